/*
 * Carries one representative's monthly sales review for an inventory. It holds budgets and actual
 * sales for the current and previous years, collections, outstanding amounts split into age bands,
 * and mix and expense percentages. Money figures are nullable decimals, while every percent and
 * comparison is a string, so those need parsing before arithmetic.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_performance_salesrepresentative_monthly_sales_review_Result
    {
        public Nullable<long> RepresentativeID { get; set; }
        public string Representative { get; set; }
        /// <summary>
        /// Carried as text beside the amounts, which are plain decimals with no currency of their
        /// own.
        /// </summary>
        public string CurrencySymbol { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public string InventoryName { get; set; }
        public string CurrentYear { get; set; }
        public string PreviousYear { get; set; }
        public Nullable<System.DateTime> FirstDate { get; set; }
        public Nullable<System.DateTime> LastDate { get; set; }
        public Nullable<decimal> BudgetCurrentYear { get; set; }
        public Nullable<decimal> BudgetPreviousYear { get; set; }
        public Nullable<decimal> BudgetCurrentTillMonth { get; set; }
        public Nullable<decimal> BudgetPreviousTillMonth { get; set; }
        public Nullable<decimal> ActualCurrentSale { get; set; }
        public Nullable<decimal> ActualPreviousSale { get; set; }
        /// <summary>
        /// Spelled as it stands, like TargetAchivedPreviousTillMonth; these names are what readers
        /// must use.
        /// </summary>
        public string TargetAchivedCurrentTillMonth { get; set; }
        public string TargetAchivedPreviousTillMonth { get; set; }
        public string TillSalesComparedToLastYear { get; set; }
        public string ExpensePercent { get; set; }
        public Nullable<decimal> CurrentMonthCollection { get; set; }
        public Nullable<decimal> OutStandingTillmonth { get; set; }
        /// <summary>
        /// Outstanding is split into bands: up to 90 days here, then 91–120, 121–150, 151–180 and
        /// over 180 days further down, after the percent fields rather than next to this one.
        /// </summary>
        public Nullable<decimal> OutStandingLessThanEqual90Days { get; set; }
        public string NonPesticidesPercent { get; set; }
        public string PesticidesPercent { get; set; }
        public string FocusPercent { get; set; }
        public string CorePercent { get; set; }
        public string NonCorePercent { get; set; }
        public Nullable<decimal> OutStandingBetween91To120Days { get; set; }
        public Nullable<decimal> OutStandingBetween121To150Days { get; set; }
        public Nullable<decimal> OutStandingBetween151To180Days { get; set; }
        public Nullable<decimal> OutStandingGreaterThan180Days { get; set; }
        public string StarPercent { get; set; }
        public string ContributionOfSalesYTD { get; set; }
        public string ExpenseOfContributionTillLastMonth { get; set; }
        public string OnTimeCollectionPercent { get; set; }
    }
}
