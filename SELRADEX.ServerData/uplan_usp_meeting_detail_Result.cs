/*
 * Carries one meeting entry with its type, organiser, date, crop, product, distributor and place;
 * the attendance counts are ints, while date, pincode and estimated cost are strings.
 */
namespace SELRADEX.ServerData
{
    public partial class uplan_usp_meeting_detail_Result
    {
        public long ID { get; set; }
        public string MeetingNo { get; set; }
        public string MeetingType { get; set; }
        public string EmployeeName { get; set; }
        public string MeetingDate { get; set; }
        public string Crop { get; set; }
        public string Product { get; set; }
        public string Distributor { get; set; }
        public string Location { get; set; }
        public string Pincode { get; set; }
        public string Attendees { get; set; }
        /// <summary>
        /// Not nullable, so an unset count reads 0.
        /// </summary>
        public int NoOfFarmersPresent { get; set; }
        public int NoOfRetailerOrDistributorPresent { get; set; }
        public string EstimatedCost { get; set; }
    }
}
