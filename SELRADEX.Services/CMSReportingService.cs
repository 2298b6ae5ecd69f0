/*
 * Runs read-only report queries as static methods. Each method opens its own ServerEntities
 * context, calls one database function import with the caller's arguments unchanged, and copies
 * the rows into a list before the context is disposed. No state is shared between calls, so they
 * can run in any order. Every method catches any exception and returns an empty list, so callers
 * cannot tell a failed query from one that found no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.Entity;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class CMSReportingService
    {
        /// <summary>
        /// Get Credit Limit Reconciliation
        /// </summary>
        public static List<cms_usp_customer_creditlimit_reconcile_Result> GetCreditlimitReconcile(DateTime? CurrentDate, string CustomerIds)
        {
            // CurrentDate and CustomerIds go to the procedure as they are. A null date is sent as
            // a database null, and the procedure decides how the id string is split or matched.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // ToList runs the procedure and buffers every row here. It must run inside the
                    // using block, because the result cannot be read once the context is disposed.
                    var records = context.cms_usp_customer_creditlimit_reconcile(CurrentDate, CustomerIds).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                // This is reached on any failure, including connection or procedure errors. An
                // empty list therefore does not prove that the reconciliation has no rows.
                return new List<cms_usp_customer_creditlimit_reconcile_Result>();
            }
        }

        /// <summary>
        /// Get Credit Limit History
        /// </summary>
        public static List<cms_usp_customer_creditlimit_history_Result> GetCreditlimitHistory(DateTime? StartDate, DateTime? EndDate, string CustomerIds)
        {
            // Nothing here checks that StartDate comes before EndDate, and either date may be
            // null. Any range rule is left to the procedure.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_customer_creditlimit_history(StartDate, EndDate, CustomerIds).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                // A failed history query gives the same empty list as a customer with no limit
                // changes in the range.
                return new List<cms_usp_customer_creditlimit_history_Result>();
            }
        }

        /// <summary>
        /// Get Credit Limit Detail ason Date
        /// </summary>
        public static List<cms_usp_customer_creditlimit_asondate_Result> GetCreditlimitAsOnDate(DateTime? Date, string CustomerIds)
        {
            // Date is the single point in time for the report. Unlike the history query, there is
            // no range to supply.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_customer_creditlimit_asondate(Date, CustomerIds).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                // Callers that need to tell a failure from no rows cannot do so from this return
                // value.
                return new List<cms_usp_customer_creditlimit_asondate_Result>();
            }
        }

        /// <summary>
        /// Get Csutomer wise outstanding, overdue and available limit for given date
        /// </summary>
        public static List<cms_usp_customer_creditlimit_daily_Result> GetCreditlimitDaily(DateTime? Date)
        {
            // Only a date is passed, with no customer filter, so the result covers whatever set of
            // customers the procedure returns for that date.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_customer_creditlimit_daily(Date).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                // An empty list here can hide a timeout on a large daily run as well as a date
                // with no data.
                return new List<cms_usp_customer_creditlimit_daily_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship basic detail
        /// </summary>
        public static List<cms_usp_distributor_info_Result> GetDistributorshipInfo(long Id)
        {
            // Id is a long passed straight through. An id with no matching distributor gives an
            // empty list, not null.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_info(Id).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_info_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Pesticide Experience detail
        /// </summary>
        public static List<cms_usp_distributor_pesticides_exp_Result> GetDistributorshipPesticidesExp(long DistributorId)
        {
            // This method and the next ones each fetch one section for a single DistributorId.
            // Building a full profile from them takes one context and one database round trip per
            // section.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_pesticides_exp(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                // A failure in one section yields an empty list for that section only, so a
                // profile built from these methods can show some sections and silently lack
                // others.
                return new List<cms_usp_distributor_pesticides_exp_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Micronutrient Experience detail
        /// </summary>
        public static List<cms_usp_distributor_micronutrients_exp_Result> GetDistributorshipMicronutrientsExp(long DistributorId)
        {
            // This follows the same pattern as the pesticide experience query. Only the function
            // import and the result type differ.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_micronutrients_exp(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_micronutrients_exp_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Market Experience detail
        /// </summary>
        public static List<cms_usp_distributor_market_exp_Result> GetDistributorshipMarketExp(long DistributorId)
        {
            // Any DistributorId value is accepted, including zero or negative values. Whether such
            // an id matches rows is decided in the database.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_market_exp(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_market_exp_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Crops Cultivated detail
        /// </summary>
        public static List<cms_usp_distributor_crops_cultivated_Result> GetDistributorshipCropsCultivated(long DistributorId)
        {
            // The rows are buffered in full before return, so callers may enumerate the list many
            // times without touching the database again.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_crops_cultivated(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_crops_cultivated_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Herbicide sold detail
        /// </summary>
        public static List<cms_usp_distributor_herbicides_sold_Result> GetDistributorshipHerbicidesSold(long DistributorId)
        {
            // The sold-product sections are read separately from the experience sections, even for
            // the same distributor.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_herbicides_sold(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_herbicides_sold_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Fungicide sold detail
        /// </summary>
        public static List<cms_usp_distributor_fungicides_sold_Result> GetDistributorshipFungicidesSold(long DistributorId)
        {
            // The result type is specific to this function import, so its rows cannot be merged
            // with the other sold lists without mapping.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_fungicides_sold(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_fungicides_sold_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Pesticide Sold detail
        /// </summary>
        public static List<cms_usp_distributor_pesticides_sold_Result> GetDistributorshipPesticidesSold(long DistributorId)
        {
            // A distributor with no pesticide sales and a failed call both produce an empty list.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_pesticides_sold(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_pesticides_sold_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Micronutrient Sold detail
        /// </summary>
        public static List<cms_usp_distributor_micronutrients_sold_Result> GetDistributorshipMicronutrientsSold(long DistributorId)
        {
            // This method has the same contract as the other sold-product queries: one distributor
            // in, all matching rows out.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_micronutrients_sold(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_micronutrients_sold_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Sales Plan detail
        /// </summary>
        public static List<cms_usp_distributor_sales_plan_Result> GetDistributorshipSalesPlan(long DistributorId)
        {
            // The sales plan is fetched on its own call, so it may be read at a slightly different
            // moment than the other sections.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_sales_plan(DistributorId).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                return new List<cms_usp_distributor_sales_plan_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Supporting detail
        /// </summary>
        public static List<cms_usp_distributor_supporting_Result> GetDistributorshipSupproting(string Ids)
        {
            // Ids is a single string, unlike the long ids above. It is passed unparsed, so its
            // format is whatever the procedure expects.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_supporting(Ids).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                // A malformed Ids string that makes the procedure fail also ends here as an empty
                // list.
                return new List<cms_usp_distributor_supporting_Result>();
            }
        }

        /// <summary>
        /// Get Distributorship Profile query details
        /// </summary>
        public static List<cms_usp_distributor_profile_query_Result> GetDistributorshipProfileQuery(string Ids)
        {
            // Like the supporting query, this takes a string of ids and leaves parsing to the
            // database.
            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    var records = context.cms_usp_distributor_profile_query(Ids).AsEnumerable();
                    return records.ToList();
                }
            }
            catch
            {
                // Profile query rows for every id in the string are returned together in one flat
                // list.
                return new List<cms_usp_distributor_profile_query_Result>();
            }
        }
    }
}
