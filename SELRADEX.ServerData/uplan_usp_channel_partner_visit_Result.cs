/*
 * Carries one channel partner visit; the two collection answers are strings, not bools, so compare
 * their text.
 */
namespace SELRADEX.ServerData
{
    public partial class uplan_usp_channel_partner_visit_Result
    {
        public long ID { get; set; }
        public string EmployeeName { get; set; }
        public string Date { get; set; }
        public string ChannelPartnerType { get; set; }
        public string Name { get; set; }
        public string PurposeOfVisit { get; set; }
        public string HasAnyOrderCollected { get; set; }
        public string HasAnyPaymentCollected { get; set; }
    }
}
