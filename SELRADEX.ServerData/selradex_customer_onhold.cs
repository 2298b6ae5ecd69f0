/*
 * Records whether a customer's orders may be held, with an optional action date and reason text.
 * The customer link is nullable and navigable.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class selradex_customer_onhold
    {
        public long ID { get; set; }
        public Nullable<long> CustomerID { get; set; }
        public Nullable<bool> CanHoldOrder { get; set; }
        public Nullable<System.DateTime> ActionDate { get; set; }
        public string OnHoldReason { get; set; }
        public virtual selradex_customer_master selradex_customer_master { get; set; }
    }
}
