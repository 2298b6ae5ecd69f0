/*
 * Runs three stored-procedure reports, each through its own ServerEntities context, and turns each
 * result set into a list. All methods are static and share no state. Each one opens a context,
 * queries it and disposes it. Any exception during the call or while reading rows is swallowed and
 * an empty list is returned, so callers cannot tell a failed query from a report with no rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class AutomationReportingService
    {
        /// <summary>
        /// Get customer due orange list
        /// </summary>
        public static List<automation_usp_customers_due_orangelist_Result> GetCustomerDueOrangeList(long GroupInchargeId, long InventoryId)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    var result = db.automation_usp_customers_due_orangelist(GroupInchargeId,InventoryId);

                    // ToList reads every row here, inside the using block, before the context is
                    // disposed; returning the unread result would leave callers reading from a
                    // disposed context.
                    return result.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_customers_due_orangelist_Result>();
            }

        }

        /// <summary>
        /// Get customer over due red list
        /// </summary>
        public static List<automation_usp_customers_overdue_redlist_Result> GetCustomerOverdueRedList(long GroupInchargeId, long InventoryId)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    var result = db.automation_usp_customers_overdue_redlist(GroupInchargeId, InventoryId);

                    return result.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_customers_overdue_redlist_Result>();
            }
        }



        /// <summary>
        /// Get monthly due bill report
        /// </summary>
        public static List<automation_usp_monthly_due_bills_Result> GetMonthlyDueBills(long InventoryId, DateTime CurrentDateTime)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // The reference moment is supplied by the caller rather than taken from the
                    // clock here, so the same inputs give the same report.
                    var result = db.automation_usp_monthly_due_bills(InventoryId, CurrentDateTime);

                    return result.ToList();
                }
            }
            catch
            {
                return new List<automation_usp_monthly_due_bills_Result>();
            }
        }
    }
}
