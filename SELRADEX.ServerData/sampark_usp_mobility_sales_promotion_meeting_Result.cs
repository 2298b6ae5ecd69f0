/*
 * Plain settable properties that carry one meeting record, with no logic of their own.
 */
namespace SELRADEX.ServerData
{
    public class sampark_usp_mobility_sales_promotion_meeting_Result
    {
        public long ID { get; set; }
        public string MeetingDate { get; set; }
        public string MeetingType { get; set; }
        public string Customer { get; set; }
        public string Products { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Cost is held as text, not a number, so sums or comparisons need parsing first.
        /// </summary>
        public string EstimatedCost { get; set; }
        public string Video { get; set; }
        public int NoOfImages { get; set; }
        public string Attendees { get; set; }
    }
}
