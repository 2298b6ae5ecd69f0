/*
 * Static helpers that each open a new ServerEntities context, run one database cleanup routine or
 * read one setting, and dispose the context before returning. No state is kept between calls, so
 * they can be called in any order. None of them catch exceptions, so a failing routine reaches the
 * caller.
 */
using SELRADEX.Utils;
using SELRADEX.ServerData;
using System.Data.SqlClient;

namespace SELRADEX.Services
{
    public class ImportService
    {
        #region Properties

        /// <summary>
        /// Built anew on every read: a context is created only to copy its connection string and is
        /// then disposed, so each read pays that setup cost.
        /// </summary>
        public static string ConnectionString
        {
            get
            {
                string ConnectionString = "";
                using (var db = new ServerEntities())
                {

                    ConnectionString = db.Database.Connection.ConnectionString;
                }
                return ConnectionString;
            }
        }

        #endregion

        #region Budget Data Methods

        public static void CleanBudgetData(long FinancialYearId, long JuniorRepresentativeID)
        {
            using (var db = new ServerEntities())
            {
                // Both ids are passed straight through in this order; nothing is checked here, so
                // zero or unknown ids reach the routine as given.
                db.uplan_usp_budget_sheet_cleaner(FinancialYearId, JuniorRepresentativeID);
            }
        }

        #endregion

        #region Collection Data Methods

        public static void CleanCollectionData(bool IsWB)
        {
            using (var db = new ServerEntities())
            {
                db.uplan_usp_collection_register_cleaner(IsWB);
            }
        }

        #endregion

        #region Expense Data Methods

        public static void CleanExpenseData(long FinancialYearId, long InventoryId)
        {
            using (var db = new ServerEntities())
            {
                db.uplan_usp_expense_register_cleaner(FinancialYearId, InventoryId);
            }
        }

        #endregion

        #region Outstanding Data Methods

        public static void CleanOutstandingData(long FinancialYearId)
        {
            using (var db = new ServerEntities())
            {
                db.uplan_usp_outstanding_register_cleaner(FinancialYearId);
            }
        }

        #endregion

        #region Sales Data Methods

        public static void CleanSalesData()
        {
            using (var db = new ServerEntities())
            {
                // No argument is sent, so any scoping is left entirely to the routine itself.
                db.uplan_usp_sales_register_cleaner();
            }
        }

        #endregion

        #region Rolling Indent

        public static void CleanRollingIndentData()
        {
            using (var db = new ServerEntities())
            {
                db.uplan_usp_rolling_indent_cleaner();
            }
        }

        #endregion

    }
}
