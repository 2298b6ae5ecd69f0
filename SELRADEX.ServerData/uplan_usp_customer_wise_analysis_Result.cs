/*
 * Carries one customer's yearly sales analysis with area and representatives; every field, figures
 * and percentages included, is a string, so sums, comparisons or sorts need parsing first.
 */
namespace SELRADEX.ServerData
{
    public partial class uplan_usp_customer_wise_analysis_Result
    {
        public string Customer { get; set; }
        public string Area { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        /// <summary>
        /// The year labels sit in CurrentYear, PreviousYear and BeforePreviousYear, apart from the
        /// figures.
        /// </summary>
        public string CurrentYear { get; set; }
        public string PreviousYear { get; set; }
        public string BeforePreviousYear { get; set; }
        public string PreviousYearSale { get; set; }
        public string PreviousYearCollection { get; set; }
        public string PreviousYearClosingBalance { get; set; }
        public string PreviousYearSalesOutstandingPercent { get; set; }
        public string PreviousYearPesticidesSale { get; set; }
        public string PreviousYearPesticidesSalePercent { get; set; }
        public string BeforePreviousYearSale { get; set; }
        /// <summary>
        /// Spelled as it stands; renaming it changes the member name every reader must use.
        /// </summary>
        public string GrothPercentOfSale { get; set; }
        public string PreviousYearCreditlimit { get; set; }
        public string PreviousYearChequeDishonour { get; set; }
    }
}
