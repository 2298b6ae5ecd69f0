/*
 * Reads administration and automation report data by calling stored procedures through the
 * ServerEntities context, one static method per procedure. Every method opens its own context,
 * copies the procedure's result into a list before the context is disposed, and returns that list.
 * Any exception, whether from connecting, executing or reading, is caught and turned into an empty
 * list, so a caller cannot tell a failure from a procedure that returned no rows. The methods
 * share no state and may be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Validation;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    /// <summary>
    /// Holds only static report queries, so no instance is needed and nothing is kept between
    /// calls.
    /// </summary>
    public class AdminReportingService
    {
        public static List<administration_usp_employees_Result> GetEmployees()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // AsEnumerable moves the rest of the work into memory, and ToList on the next
                    // line reads every row while the context is still open; returning the lazy
                    // sequence instead would make the rows be read after the using block has
                    // disposed the context.
                    var filteredList = dbContext.administration_usp_employees().AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                // Reached on any exception, so a database failure reaches the caller as an empty
                // employee list rather than as an error.
                return new List<administration_usp_employees_Result>();
            }
        }

        public static List<administration_usp_customers_Result> GetCustomers()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.administration_usp_customers().AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<administration_usp_customers_Result>();
            }
        }

        public static List<administration_usp_retailers_Result> GetRetailers()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.administration_usp_retailers().AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<administration_usp_retailers_Result>();
            }
        }

        public static List<administration_usp_products_Result> GetProducts()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.administration_usp_products().AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<administration_usp_products_Result>();
            }
        }
        public static List<automation_usp_dataimport_daily_exception_Result> GetDailyDataImportExceptions()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // DateTime.Now supplies the local date and time of the machine running this
                    // code at the moment of the call, so the result depends on when and where it
                    // runs; a caller has no way to ask for another day.
                    var filteredList = dbContext.automation_usp_dataimport_daily_exception(DateTime.Now).AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_dataimport_daily_exception_Result>();
            }
        }
        public static List<automation_usp_dataimport_weekly_exception_Result> GetWeeklyDataImportExceptions()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // Uses the same clock as the daily report: the procedure receives the current
                    // local time, and the procedure itself decides which week that selects.
                    var filteredList = dbContext.automation_usp_dataimport_weekly_exception(DateTime.Now).AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_dataimport_weekly_exception_Result>();
            }
        }
        public static List<automation_usp_customer_exceptions_Result> GetCustomerExceptions()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.automation_usp_customer_exceptions().AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_customer_exceptions_Result>();
            }
        }
        
        public static List<automation_usp_customer_mapping_exceptions_Result> GetCustomerMappingExceptions()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.automation_usp_customer_mapping_exceptions().AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_customer_mapping_exceptions_Result>();
            }
        }

        public static List<automation_usp_product_exceptions_Result> GetProductExceptions()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.automation_usp_product_exceptions().AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_product_exceptions_Result>();
            }
        }

        /// <summary>
        /// Passes the group-in-charge ID and the date to the procedure unchanged; no range or
        /// existence check happens here, so an unknown ID or an odd date is judged only by the
        /// procedure, and a procedure error still comes back as an empty list.
        /// </summary>
        public static List<automation_usp_collection_by_groupincharge_Result> GetCollectionByGroupincharge(long GroupinchargeId, DateTime Date)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.automation_usp_collection_by_groupincharge(GroupinchargeId, Date).AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_collection_by_groupincharge_Result>();
            }
        }

        /// <summary>
        /// Follows the same pattern as the group-in-charge query but is keyed on a senior's ID; the
        /// date is passed exactly as given, including its time part.
        /// </summary>
        public static List<automation_usp_collection_by_senior_Result> GetCollectionBySenior(long SeniorId, DateTime Date)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var filteredList = dbContext.automation_usp_collection_by_senior(SeniorId, Date).AsEnumerable();
                    return filteredList.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_collection_by_senior_Result>();
            }
        }
    }
}
