/*
 * Carries one customer on hold with its group incharge and the last reason given, all as plain
 * settable properties.
 */
namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_onhold_customers_Result
    {
        public long GroupInchargeID { get; set; }
        public string GroupIncharge { get; set; }
        public long CustomerID { get; set; }
        public string CustomerName { get; set; }
        public string LastOnHoldReason { get; set; }
    }
}
