/*
 * Carries one on-hold history entry for a customer under a group incharge.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_onhold_customers_history_Result
    {
        public long GroupInchargeID { get; set; }
        public string GroupIncharge { get; set; }
        public long CustomerID { get; set; }
        public string CustomerName { get; set; }
        public Nullable<System.DateTime> ActionDate { get; set; }
        /// <summary>
        /// Text, not bool, so compare the stored string rather than test it as true or false.
        /// </summary>
        public string CanHoldOrder { get; set; }
        public string OnHoldReason { get; set; }
    }
}
