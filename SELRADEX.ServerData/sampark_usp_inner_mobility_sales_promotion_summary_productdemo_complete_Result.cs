/*
 * Holds one finished product demo summary row: group, location, start and end dates and products,
 * all as text.
 */
namespace SELRADEX.ServerData
{
    public partial class sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete_Result
    {
        public string GroupName { get; set; }
        public string Location { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string Products { get; set; }
    }
}
