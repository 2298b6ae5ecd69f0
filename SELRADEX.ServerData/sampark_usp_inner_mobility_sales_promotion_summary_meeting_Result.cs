/*
 * Holds one meeting summary display row: group, location, date, products and meeting type, all as
 * text.
 */
namespace SELRADEX.ServerData
{
    public partial class sampark_usp_inner_mobility_sales_promotion_summary_meeting_Result
    {
        public string GroupName { get; set; }
        public string Location { get; set; }
        public string MeetingDate { get; set; }
        public string Products { get; set; }
        public string MeetingType { get; set; }
    }
}
