/*
 * Fetches report rows by calling database routines that are exposed as methods on the
 * ServerEntities context, and returns them as lists. Every method follows the same path: it opens
 * a fresh context, passes its arguments unchanged to one routine, copies the rows into a List
 * while the context is still open, and then disposes the context. No state is shared between
 * methods and no call depends on another, so they can be called in any order. Any exception is
 * swallowed and becomes an empty list, so an empty result can mean either no matching rows or a
 * failed query.
 */
using System;
using System.Collections.Generic;
using SELRADEX.ServerData;
using System.Linq;
using System.Data.Entity.Core.Objects;
using System.Collections;

namespace SELRADEX.Services
{
    /// <summary>
    /// Has only static methods and no fields, so an instance would carry nothing, and callers reach
    /// every report through the type name. The regions only group reports by area and have no
    /// effect on behaviour.
    /// </summary>
    public class uPlanReportingService
    {
        #region uPlanReport

        #region Rolling Indent

        /// <summary>
        /// Takes one InventoryId and one GroupInchargeId plus a MonthYear string. SeniorWiseBreakup
        /// is forwarded as a flag, and nothing in .NET changes the rows based on it.
        /// </summary>
        public static List<uplan_usp_rolling_indent_export_Result> ExportRollingIndent(long FinancialYearId, string MonthYear, long InventoryId, long GroupInchargeId, bool SeniorWiseBreakup)
        {
            // The try covers opening the context, running the routine and reading the rows, so a
            // connection failure, a routine error and a mapping error all end in the catch below.
            try
            {
                // A new context per call means no connection or tracked object outlives the
                // method. The using block disposes the context even when an exception is thrown
                // inside it.
                using (var db = new ServerEntities())
                {
                    // AsEnumerable only changes the static type. No rows are filtered, sorted or
                    // reshaped in .NET, so the order and content come entirely from the database
                    // routine.
                    IEnumerable<uplan_usp_rolling_indent_export_Result> Result = db.uplan_usp_rolling_indent_export(FinancialYearId, MonthYear, InventoryId, GroupInchargeId, SeniorWiseBreakup).AsEnumerable();
                    // ToList runs inside the using block so that all rows are read while the
                    // context is alive. Returning the lazy sequence instead would leave it to be
                    // read after the context is disposed.
                    return Result.ToList();
                }
            }
            catch
            {
                // The bare catch keeps nothing about the failure. The caller gets a new empty
                // list, never null and never an exception. For example, if the database is
                // unreachable, the caller sees a list with Count 0.
                return new List<uplan_usp_rolling_indent_export_Result>();
            }
        }

        /// <summary>
        /// Filters only by year and a GroupInchargeIds string, with no month or inventory argument.
        /// The string is passed through untouched, so its format is whatever the routine expects.
        /// </summary>
        public static List<uplan_usp_rolling_indent_submission_status_Result> GetRollingIndentSubmissionStatus(long FinancialYearId, string GroupInchargeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_rolling_indent_submission_status_Result> Result = db.uplan_usp_rolling_indent_submission_status(FinancialYearId, GroupInchargeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                // The same empty-list fallback as ExportRollingIndent, so a status screen cannot
                // tell a failed query from a year with no submissions.
                return new List<uplan_usp_rolling_indent_submission_status_Result>();
            }
        }

        /// <summary>
        /// Takes a MonthYear string and one InventoryID, while the final-indent and comparison
        /// reports below take a MonthIds string. ShowPackingSize comes first here, matching the
        /// routine's parameter order.
        /// </summary>
        public static List<uplan_usp_rolling_indent_summary_Result> GetRollingIndentSummary(bool ShowPackingSize, long FinancialYearId, string MonthYear, string ProductIds, long InventoryID, string GroupInchargeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // Arguments are positional and several of them are strings. Swapping
                    // ProductIds and GroupInchargeIds would still compile but would send each
                    // filter to the wrong routine parameter.
                    IEnumerable<uplan_usp_rolling_indent_summary_Result> Result = db.uplan_usp_rolling_indent_summary(ShowPackingSize, FinancialYearId, MonthYear, ProductIds, InventoryID, GroupInchargeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_rolling_indent_summary_Result>();
            }
        }

        /// <summary>
        /// Has the same parameter list as GetRollingIndentvsSales, and only the routine and the
        /// result type differ. A filter added to one of them does not reach the other.
        /// </summary>
        public static List<uplan_usp_rolling_indent_final_indent_summary_Result> GetFinalIndentSummary(bool ShowPackingSize, long FinancialYearId, string MonthIds, string ProductIds, long InventoryId, string GroupInchargeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // Passes ShowPackingSize through as a flag; no grouping by packing size
                    // happens in .NET, so any difference in row shape comes from the routine.
                    IEnumerable<uplan_usp_rolling_indent_final_indent_summary_Result> Result = db.uplan_usp_rolling_indent_final_indent_summary(ShowPackingSize, FinancialYearId, MonthIds, ProductIds, InventoryId, GroupInchargeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_rolling_indent_final_indent_summary_Result>();
            }
        }

        /// <summary>
        /// Compares rolling indent with sales and takes a single long InventoryId, whereas the
        /// purchase comparison below takes an InventoryIds string.
        /// </summary>
        public static List<uplan_usp_rolling_indent_vs_sales_Result> GetRollingIndentvsSales(bool ShowPackingSize, long FinancialYearId, string MonthIds, string ProductIds, long InventoryId, string GroupInchargeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_rolling_indent_vs_sales_Result> Result = db.uplan_usp_rolling_indent_vs_sales(ShowPackingSize, FinancialYearId, MonthIds, ProductIds, InventoryId, GroupInchargeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_rolling_indent_vs_sales_Result>();
            }
        }

        /// <summary>
        /// The only rolling-indent report here with no group-incharge filter. Its inventory filter
        /// is a string of ids rather than one long, so callers building filters for the sales
        /// comparison cannot reuse the inventory argument unchanged.
        /// </summary>
        public static List<uplan_usp_rolling_indent_vs_purchase_Result> GetRollingIndentvsPurchase(bool ShowPackingSize, long FinancialYearId, string MonthIds, string ProductIds, string InventoryIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_rolling_indent_vs_purchase_Result> Result = db.uplan_usp_rolling_indent_vs_purchase(ShowPackingSize, FinancialYearId, MonthIds, ProductIds, InventoryIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                // On failure the caller gets an empty list of the purchase result type, the same
                // as a real result with no matching rows.
                return new List<uplan_usp_rolling_indent_vs_purchase_Result>();
            }
        }

        #endregion

        #region Budget Vs Performance

        /// <summary>
        /// Budget and performance reports come in pairs with identical parameter lists, such as
        /// this method and GetProductWiseSummaryPerformance. DisplayQuantityOrValue is an int
        /// forwarded without any check, so no range is enforced in this layer.
        /// </summary>
        public static List<uplan_usp_budget_product_wise_summary_Result> GetProductWiseSummaryBudget(bool ShowPackingSize, int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, string InventoryIds, string ProductIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // InventoryIds comes before ProductIds here, while the SR-wise product-level
                    // methods below put ProductIds before EmployeeIds and a single InventoryId
                    // last. The order follows each routine's signature.
                    IEnumerable<uplan_usp_budget_product_wise_summary_Result> Result = db.uplan_usp_budget_product_wise_summary(ShowPackingSize, DisplayQuantityOrValue, FinancialYearId, MonthIds, InventoryIds, ProductIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_budget_product_wise_summary_Result>();
            }
        }

        /// <summary>
        /// Takes no product or inventory filter. ShowFullTeam and EmployeeType are forwarded
        /// together with EmployeeIds, and the database decides how they affect which employees
        /// appear.
        /// </summary>
        public static List<uplan_usp_budget_salesrepresentative_wise_summary_Result> GetSRWiseSummaryBudget(int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, bool ShowFullTeam, int EmployeeType, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_budget_salesrepresentative_wise_summary_Result> Result = db.uplan_usp_budget_salesrepresentative_wise_summary(DisplayQuantityOrValue, FinancialYearId, MonthIds, ShowFullTeam, EmployeeType, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_budget_salesrepresentative_wise_summary_Result>();
            }
        }

        /// <summary>
        /// Differs from GetSRWisePackingSizeLevelBudget only in the routine it calls, so both take
        /// the same seven arguments in the same order.
        /// </summary>
        public static List<uplan_usp_budget_salesrepresentative_wise_product_level_Result> GetSRWiseProductLevelBudget(int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, string ProductIds, int EmployeeType, string EmployeeIds, long InventoryId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_budget_salesrepresentative_wise_product_level_Result> Result = db.uplan_usp_budget_salesrepresentative_wise_product_level(DisplayQuantityOrValue, FinancialYearId, MonthIds, ProductIds, EmployeeType, EmployeeIds, InventoryId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_budget_salesrepresentative_wise_product_level_Result>();
            }
        }

        /// <summary>
        /// Unlike the product-wise summary, it has no ShowPackingSize flag; the choice of
        /// packing-size level is made by calling this method instead of the product-level one.
        /// </summary>
        public static List<uplan_usp_budget_salesrepresentative_wise_packingsize_level_Result> GetSRWisePackingSizeLevelBudget(int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, string ProductIds, int EmployeeType, string EmployeeIds, long InventoryId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_budget_salesrepresentative_wise_packingsize_level_Result> Result = db.uplan_usp_budget_salesrepresentative_wise_packingsize_level(DisplayQuantityOrValue, FinancialYearId, MonthIds, ProductIds, EmployeeType, EmployeeIds, InventoryId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                // The empty list has the same type as a real result, so the caller's code runs the
                // same way whether the query failed or matched nothing.
                return new List<uplan_usp_budget_salesrepresentative_wise_packingsize_level_Result>();
            }
        }

        /// <summary>
        /// Unlike the SR-wise methods, it takes no EmployeeType, only the EmployeeIds string, and
        /// it adds ShowPackingSize at the front.
        /// </summary>
        public static List<uplan_usp_budget_product_level_x_groupincharge_Result> GetProductLevelvsGroupInchargeBudget(bool ShowPackingSize, int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, string ProductIds, string EmployeeIds, long InventoryId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_budget_product_level_x_groupincharge_Result> Result = db.uplan_usp_budget_product_level_x_groupincharge(ShowPackingSize, DisplayQuantityOrValue, FinancialYearId, MonthIds, ProductIds, EmployeeIds, InventoryId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_budget_product_level_x_groupincharge_Result>();
            }
        }

        /// <summary>
        /// The lightest budget report: only the year and an EmployeeIds string. No month filter is
        /// passed, so the rows returned for the year depend only on the routine.
        /// </summary>
        public static List<uplan_usp_budget_yearly_summary_Result> GetGroupInchargeWiseYearlySummaryBudget(long FinancialYearId, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_budget_yearly_summary_Result> Result = db.uplan_usp_budget_yearly_summary(FinancialYearId, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_budget_yearly_summary_Result>();
            }
        }

        /// <summary>
        /// The performance twin of GetProductWiseSummaryBudget. Its parameter list matches that
        /// method's, so the two stay interchangeable for callers only while both lists are kept in
        /// step.
        /// </summary>
        public static List<uplan_usp_performance_product_wise_summary_Result> GetProductWiseSummaryPerformance(bool ShowPackingSize, int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, string InventoryIds, string ProductIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_product_wise_summary_Result> Result = db.uplan_usp_performance_product_wise_summary(ShowPackingSize, DisplayQuantityOrValue, FinancialYearId, MonthIds, InventoryIds, ProductIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_product_wise_summary_Result>();
            }
        }

        /// <summary>
        /// The performance twin of GetSRWiseSummaryBudget, with the same six arguments in the same
        /// order.
        /// </summary>
        public static List<uplan_usp_performance_salesrepresentative_wise_summary_Result> GetSRWiseSummaryPerformance(int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, bool ShowFullTeam, int EmployeeType, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_salesrepresentative_wise_summary_Result> Result = db.uplan_usp_performance_salesrepresentative_wise_summary(DisplayQuantityOrValue, FinancialYearId, MonthIds, ShowFullTeam, EmployeeType, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_salesrepresentative_wise_summary_Result>();
            }
        }

        /// <summary>
        /// The performance twin of GetSRWiseProductLevelBudget. InventoryId is the only long filter
        /// besides the year, and it is passed last.
        /// </summary>
        public static List<uplan_usp_performance_salesrepresentative_wise_product_level_Result> GetSRWiseProductLevelPerformance(int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, string ProductIds, int EmployeeType, string EmployeeIds, long InventoryId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_salesrepresentative_wise_product_level_Result> Result = db.uplan_usp_performance_salesrepresentative_wise_product_level(DisplayQuantityOrValue, FinancialYearId, MonthIds, ProductIds, EmployeeType, EmployeeIds, InventoryId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_salesrepresentative_wise_product_level_Result>();
            }
        }

        /// <summary>
        /// The performance twin of GetSRWisePackingSizeLevelBudget, with identical arguments and
        /// the same swallow-and-return-empty handling.
        /// </summary>
        public static List<uplan_usp_performance_salesrepresentative_wise_packingsize_level_Result> GetSRWisePackingSizeLevelPerformance(int DisplayQuantityOrValue, long FinancialYearId, string MonthIds, string ProductIds, int EmployeeType, string EmployeeIds, long InventoryId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_salesrepresentative_wise_packingsize_level_Result> Result = db.uplan_usp_performance_salesrepresentative_wise_packingsize_level(DisplayQuantityOrValue, FinancialYearId, MonthIds, ProductIds, EmployeeType, EmployeeIds, InventoryId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_salesrepresentative_wise_packingsize_level_Result>();
            }
        }

        /// <summary>
        /// Sits in the budget and performance region but takes JuniorIds instead of EmployeeIds.
        /// The string is forwarded as is and is not split or checked here.
        /// </summary>
        public static List<uplan_usp_customer_wise_analysis_Result> GetCustomerWiseAnalysis(long FinancialYearId, string JuniorIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // Only two arguments reach the routine, so no month, product or inventory
                    // filtering is possible through this method.
                    IEnumerable<uplan_usp_customer_wise_analysis_Result> Result = db.uplan_usp_customer_wise_analysis(FinancialYearId, JuniorIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_customer_wise_analysis_Result>();
            }
        }
        #endregion

        #region SR Analysis

        /// <summary>
        /// The only method in this region filtered by a date range rather than a financial year.
        /// StartDate and EndDate are nullable, and a null is passed straight to the routine with no
        /// default chosen here.
        /// </summary>
        public static List<uplan_usp_performance_ontime_collection_Result> GetOnTimeCollectionReport(long InventoryId, DateTime? StartDate, DateTime? EndDate, int EmployeeTypeId, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_ontime_collection_Result> Result = db.uplan_usp_performance_ontime_collection(InventoryId, StartDate, EndDate, EmployeeTypeId, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_ontime_collection_Result>();
            }
        }

        /// <summary>
        /// Takes MonthName as a string alongside FinancialYearId. No conversion to a month number
        /// or date happens in .NET.
        /// </summary>
        public static List<uplan_usp_performance_salesrepresentative_monthly_sales_review_Result> GetSRWiseMonthlySalesReview(long FinancialYearId, string MonthName, long InventoryId, int EmployeeTypeId, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_salesrepresentative_monthly_sales_review_Result> Result = db.uplan_usp_performance_salesrepresentative_monthly_sales_review(FinancialYearId, MonthName, InventoryId, EmployeeTypeId, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_salesrepresentative_monthly_sales_review_Result>();
            }
        }

        /// <summary>
        /// Takes the same five arguments in the same order as GetSRWiseMonthlySalesReview; only the
        /// routine called differs.
        /// </summary>
        public static List<uplan_usp_performance_salesrepresentative_monthly_pesticides_movement_Result> GetSRWiseMonthlyPesticidesMovement(long FinancialYearId, string MonthName, long InventoryId, int EmployeeTypeId, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_salesrepresentative_monthly_pesticides_movement_Result> Result = db.uplan_usp_performance_salesrepresentative_monthly_pesticides_movement(FinancialYearId, MonthName, InventoryId, EmployeeTypeId, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_salesrepresentative_monthly_pesticides_movement_Result>();
            }
        }

        /// <summary>
        /// The non-pesticides counterpart of the method above. The two can be called with identical
        /// arguments to build side-by-side views.
        /// </summary>
        public static List<uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement_Result> GetSRWiseMonthlyNonPesticidesMovement(long FinancialYearId, string MonthName, long InventoryId, int EmployeeTypeId, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement_Result> Result = db.uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement(FinancialYearId, MonthName, InventoryId, EmployeeTypeId, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement_Result>();
            }
        }
        #endregion

        #region SR And Manager

        /// <summary>
        /// Takes an EmployeeIds string and an optional date range. The routine's name has a
        /// different prefix from most methods here, but the call path is the same.
        /// </summary>
        public static List<sampark_usp_mobility_daily_report_detail_Result> GetDailyReportDetail(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_daily_report_detail_Result> Result = db.sampark_usp_mobility_daily_report_detail(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_daily_report_detail_Result>();
            }
        }
        #endregion

        #region Mobility Activity

        /// <summary>
        /// Takes no date range, only an employee type and an ids string, so the result depends
        /// solely on what the routine returns for those employees.
        /// </summary>
        public static List<uplan_usp_tag_location_Result> GetTagLocationInfoReport(int EmployeeTypeId, string EmployeeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_tag_location_Result> Result = db.uplan_usp_tag_location(EmployeeTypeId, EmployeeIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_tag_location_Result>();
            }
        }

        /// <summary>
        /// Filters by one long EmployeeId, whereas GetActivityDetail below takes an EmployeeIds
        /// string, so summary and detail cannot be called with the same first argument.
        /// </summary>
        public static List<sampark_usp_mobility_activity_summary_Result> GetActivitySmmmary(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_activity_summary_Result> Result = db.sampark_usp_mobility_activity_summary(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_activity_summary_Result>();
            }
        }

        /// <summary>
        /// The multi-employee counterpart of GetActivitySmmmary. Null dates are forwarded as null.
        /// </summary>
        public static List<uplan_usp_mobility_activity_detail_Result> GetActivityDetail(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_mobility_activity_detail_Result> Result = db.uplan_usp_mobility_activity_detail(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_mobility_activity_detail_Result>();
            }
        }
        #endregion

        #region sampark mobility summary & detail report

        /// <summary>
        /// The four summary methods in this region, for meetings, campaigns, and completed and
        /// ongoing product demos, share one signature: a single EmployeeId and an optional date
        /// range.
        /// </summary>
        public static List<sampark_usp_inner_mobility_sales_promotion_summary_meeting_Result> GetMeetingSummary(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_inner_mobility_sales_promotion_summary_meeting_Result> Result = db.sampark_usp_inner_mobility_sales_promotion_summary_meeting(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_inner_mobility_sales_promotion_summary_meeting_Result>();
            }
        }

        /// <summary>
        /// Matches GetMeetingSummary argument for argument, so the same inputs can feed both.
        /// </summary>
        public static List<sampark_usp_inner_mobility_sales_promotion_summary_campaign_Result> GetCampaignSummary(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_inner_mobility_sales_promotion_summary_campaign_Result> Result = db.sampark_usp_inner_mobility_sales_promotion_summary_campaign(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_inner_mobility_sales_promotion_summary_campaign_Result>();
            }
        }

        /// <summary>
        /// Completed and ongoing product-demo summaries come from separate routines. Combining
        /// them, if needed, is left to the caller.
        /// </summary>
        public static List<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete_Result> GetProductdemoCompleteSummary(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete_Result> Result = db.sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete_Result>();
            }
        }

        /// <summary>
        /// The ongoing counterpart of the method above, with the same arguments in the same order.
        /// </summary>
        public static List<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing_Result> GetProductdemoOngoingSummary(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing_Result> Result = db.sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing_Result>();
            }
        }

        /// <summary>
        /// The detail methods in this region are filtered by one EmployeeId and a date range. The
        /// matching image methods take a single record id instead.
        /// </summary>
        public static List<sampark_usp_mobility_sales_promotion_campaign_Result> GetCampaignDetail(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_sales_promotion_campaign_Result> Result = db.sampark_usp_mobility_sales_promotion_campaign(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_sales_promotion_campaign_Result>();
            }
        }

        /// <summary>
        /// Takes only CampaignId. An empty list here can come from either an id with no rows or a
        /// swallowed error.
        /// </summary>
        public static List<sampark_usp_mobility_sales_promotion_campaign_image_Result> GetCampaignImages(long CampaignId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_sales_promotion_campaign_image_Result> Result = db.sampark_usp_mobility_sales_promotion_campaign_image(CampaignId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_sales_promotion_campaign_image_Result>();
            }
        }

        /// <summary>
        /// Overloaded with the GetMeetingDetail further down. This one takes a long EmployeeId, and
        /// the other takes an EmployeeIds string and returns a different result type. A null first
        /// argument can only bind to the string overload.
        /// </summary>
        public static List<sampark_usp_mobility_sales_promotion_meeting_Result> GetMeetingDetail(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_sales_promotion_meeting_Result> Result = db.sampark_usp_mobility_sales_promotion_meeting(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_sales_promotion_meeting_Result>();
            }
        }

        /// <summary>
        /// Follows the same pattern as GetCampaignImages, keyed by MeetingId.
        /// </summary>
        public static List<sampark_usp_mobility_sales_promotion_meeting_image_Result> GetMeetingImages(long MeetingId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_sales_promotion_meeting_image_Result> Result = db.sampark_usp_mobility_sales_promotion_meeting_image(MeetingId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_sales_promotion_meeting_image_Result>();
            }
        }

        /// <summary>
        /// Filtered by one EmployeeId and a date range, like the campaign and meeting detail
        /// methods above.
        /// </summary>
        public static List<sampark_usp_mobility_sales_promotion_product_demo_Result> GetProductDemoDetail(long EmployeeId, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_sales_promotion_product_demo_Result> Result = db.sampark_usp_mobility_sales_promotion_product_demo(EmployeeId, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_sales_promotion_product_demo_Result>();
            }
        }

        /// <summary>
        /// Keyed by ProductDemonstrationStageId rather than by a demo or employee id. The id is
        /// forwarded unchecked, so zero or a negative value reaches the routine as is.
        /// </summary>
        public static List<sampark_usp_mobility_sales_promotion_product_demo_image_Result> GetProductDemoImages(long ProductDemonstrationStageId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_mobility_sales_promotion_product_demo_image_Result> Result = db.sampark_usp_mobility_sales_promotion_product_demo_image(ProductDemonstrationStageId).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_mobility_sales_promotion_product_demo_image_Result>();
            }
        }
        #endregion

        #region Mobility Summary Report

        /// <summary>
        /// The string-ids overload of GetMeetingDetail. Callers passing a long get the sampark
        /// overload above instead, with a different row type.
        /// </summary>
        public static List<uplan_usp_meeting_detail_Result> GetMeetingDetail(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_meeting_detail_Result> Result = db.uplan_usp_meeting_detail(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_meeting_detail_Result>();
            }
        }

        /// <summary>
        /// Like every method in this region, takes an EmployeeIds string and then optional start
        /// and end dates, in that order.
        /// </summary>
        public static List<uplan_usp_farmer_outreach_Result> GetFarmerOutreach(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_farmer_outreach_Result> Result = db.uplan_usp_farmer_outreach(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_farmer_outreach_Result>();
            }
        }

        /// <summary>
        /// Has a different routine and row type from GetProductDemoDetail, though both cover
        /// product demonstrations. The two are not interchangeable.
        /// </summary>
        public static List<uplan_usp_product_demonstration_Result> GetProductDemonstration(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_product_demonstration_Result> Result = db.uplan_usp_product_demonstration(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_product_demonstration_Result>();
            }
        }

        /// <summary>
        /// The EmployeeIds string and nullable dates are passed through without trimming or
        /// validation.
        /// </summary>
        public static List<uplan_usp_channel_partner_visit_Result> GetChannelPartnerVisit(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_channel_partner_visit_Result> Result = db.uplan_usp_channel_partner_visit(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_channel_partner_visit_Result>();
            }
        }

        /// <summary>
        /// Has a different routine and result type from GetCampaignDetail and GetCampaignSummary.
        /// This one accepts many employees through an ids string.
        /// </summary>
        public static List<uplan_usp_campaign_report_Result> GetCampaignReport(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<uplan_usp_campaign_report_Result> Result = db.uplan_usp_campaign_report(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_campaign_report_Result>();
            }
        }
        #endregion

        #region Daywise Utilisation Report

        /// <summary>
        /// Takes an EmployeeIds string and optional dates. The rows come back in whatever order the
        /// routine produces, since no sorting happens in .NET.
        /// </summary>
        public static List<sampark_usp_daystartend_log_Result> GetDayStartEndReport(string EmployeeIds, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_daystartend_log_Result> Result = db.sampark_usp_daystartend_log(EmployeeIds, StartDate, EndDate).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_daystartend_log_Result>();
            }
        }
        #endregion

        #region Manager Point

        /// <summary>
        /// Filters by EmployeeIds and a MonthIds string with no financial year argument, unlike the
        /// budget reports, which take both.
        /// </summary>
        public static List<sampark_usp_dailytracker_detail_log_Result> GetDailyTrackerDetailReport(string EmployeeIds, string MonthIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_dailytracker_detail_log_Result> Result = db.sampark_usp_dailytracker_detail_log(EmployeeIds, MonthIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_dailytracker_detail_log_Result>();
            }
        }

        /// <summary>
        /// Takes GroupInchargeIds where the detail and application-usage reports take EmployeeIds.
        /// Both strings are forwarded without conversion.
        /// </summary>
        public static List<sampark_usp_dailytracker_summary_log_Result> GetDailyTrackerSummaryReport(string GroupInchargeIds, string MonthIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_dailytracker_summary_log_Result> Result = db.sampark_usp_dailytracker_summary_log(GroupInchargeIds, MonthIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                return new List<sampark_usp_dailytracker_summary_log_Result>();
            }
        }

        /// <summary>
        /// Takes the same two string arguments as GetDailyTrackerDetailReport, in the same order.
        /// </summary>
        public static List<sampark_usp_dailytracker_applicationusing_log_Result> GetApplicationUsingDaysReport(string EmployeeIds, string MonthIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    IEnumerable<sampark_usp_dailytracker_applicationusing_log_Result> Result = db.sampark_usp_dailytracker_applicationusing_log(EmployeeIds, MonthIds).AsEnumerable();
                    return Result.ToList();
                }
            }
            catch
            {
                // The last report keeps the same rule as all the others: any failure yields an
                // empty list rather than an exception.
                return new List<sampark_usp_dailytracker_applicationusing_log_Result>();
            }
        }
        #endregion

        #endregion
    }
}
