/*
 * Holds one ongoing product demo summary row: group, location, start date, last stage and
 * products, all as text.
 */
namespace SELRADEX.ServerData
{
    public partial class sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing_Result
    {
        public string GroupName { get; set; }
        public string Location { get; set; }
        public string StartDate { get; set; }
        public string LastStage { get; set; }
        public string Products { get; set; }
    }
}
