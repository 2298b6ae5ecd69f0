/*
 * Carries one farmer contact entry with the visitor, date, place, crop and purpose; Date, Pincode
 * and MobileNo are strings, so leading zeros are kept but dates sort as text.
 */
namespace SELRADEX.ServerData
{
    public partial class uplan_usp_farmer_outreach_Result
    {
        public long ID { get; set; }
        public string EmployeeName { get; set; }
        public string Date { get; set; }
        public string FarmerName { get; set; }
        public string Location { get; set; }
        public string Pincode { get; set; }
        public string MobileNo { get; set; }
        public string CustomerType { get; set; }
        public string PurposeOfVisit { get; set; }
        public string Crop { get; set; }
        public string Remarks { get; set; }
    }
}
