/*
 * Holds one customer with name, PAN, address, mobile number, coordinates, credit limit and hold
 * state. It navigates to the campaigns, ledgers, hold history, retailers, sales orders, credit
 * limit rows and distributors linked to the customer. The constructor gives every collection an
 * empty set, while the single employee, inventory and location references stay null until they are
 * assigned or loaded.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_customer_master
    {
        public selradex_customer_master()
        {
            // Each collection starts empty, so code can add to or enumerate a new customer's lists
            // without null checks.
            this.sampark_campaign_header = new HashSet<sampark_campaign_header>();
            this.selradex_customer_ledger_master = new HashSet<selradex_customer_ledger_master>();
            this.selradex_customer_onhold = new HashSet<selradex_customer_onhold>();
            this.selradex_retailer_master = new HashSet<selradex_retailer_master>();
            this.unitrack_sales_order_header = new HashSet<unitrack_sales_order_header>();
            this.cms_customer_creditlimit = new HashSet<cms_customer_creditlimit>();
            this.cms_distributor_master = new HashSet<cms_distributor_master>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public string PANNo { get; set; }
        public string Address { get; set; }
        /// <summary>
        /// These keys are nullable, so a customer row may exist without an inventory, a location or
        /// a junior representative.
        /// </summary>
        public Nullable<long> InventoryID { get; set; }
        public Nullable<long> LocationID { get; set; }
        public Nullable<long> JuniorRepresentativeID { get; set; }
        /// <summary>
        /// This is a single stored figure; the cms_customer_creditlimit rows form a separate
        /// collection, and nothing here keeps the two in step.
        /// </summary>
        public Nullable<decimal> CurrentCreditLimit { get; set; }
        /// <summary>
        /// These LastOnHold fields hold the latest state; the full history is kept in
        /// selradex_customer_onhold rows.
        /// </summary>
        public Nullable<bool> CanHoldOrder { get; set; }
        public string LastOnHoldReason { get; set; }
        public Nullable<System.DateTime> LastOnHoldDate { get; set; }
        public Nullable<System.DateTime> LastOnHoldReleaseDate { get; set; }
        public string MobileNo { get; set; }
        /// <summary>
        /// Latitude and Longitude are decimal rather than double, so the stored digits are kept
        /// exactly; they are null when no position is recorded.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string LocationImage { get; set; }
    
        public virtual ICollection<sampark_campaign_header> sampark_campaign_header { get; set; }
        public virtual ICollection<selradex_customer_ledger_master> selradex_customer_ledger_master { get; set; }
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
        public virtual selradex_location_master selradex_location_master { get; set; }
        public virtual ICollection<selradex_customer_onhold> selradex_customer_onhold { get; set; }
        public virtual ICollection<selradex_retailer_master> selradex_retailer_master { get; set; }
        public virtual ICollection<unitrack_sales_order_header> unitrack_sales_order_header { get; set; }
        public virtual ICollection<cms_customer_creditlimit> cms_customer_creditlimit { get; set; }
        public virtual ICollection<cms_distributor_master> cms_distributor_master { get; set; }
    }
}
