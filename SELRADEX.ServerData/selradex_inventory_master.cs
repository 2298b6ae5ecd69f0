/*
 * An inventory location holding its name, addresses, contact person, tax registration numbers,
 * range and division data, payment terms and ledger name, with a link to its state. The tests use
 * it as a warehouse or a factory. Its collections hold the rows of other tables that point at it:
 * batches, purchase and sales orders, employee and vendor links, configuration rows, messages and
 * customers.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_inventory_master
    {
        /// <summary>
        /// Each of the nine collections starts as an empty set, so a new inventory can take child
        /// rows at once; the single state reference is left null.
        /// </summary>
        public selradex_inventory_master()
        {
            this.britevo_batch_header = new HashSet<britevo_batch_header>();
            this.britevo_purchase_order_header = new HashSet<britevo_purchase_order_header>();
            this.selradex_employee_inventory = new HashSet<selradex_employee_inventory>();
            this.selradex_vendor_inventory = new HashSet<selradex_vendor_inventory>();
            this.unitrack_sales_order_header = new HashSet<unitrack_sales_order_header>();
            // This is a second collection of the same sales order type. The sales order header
            // refers to inventories through two keys, each key gets its own collection, and only
            // the 1 suffix tells them apart.
            this.unitrack_sales_order_header1 = new HashSet<unitrack_sales_order_header>();
            this.selradex_configuration_master = new HashSet<selradex_configuration_master>();
            this.selradex_message_master = new HashSet<selradex_message_master>();
            this.selradex_customer_master = new HashSet<selradex_customer_master>();
        }

        public long ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public Nullable<long> StateID { get; set; }
        /// <summary>
        /// Stored as an int; the tests fill it with an InventoryType value cast to int, such as
        /// WAREHOUSE or FACTORY.
        /// </summary>
        public Nullable<int> InventoryTypeID { get; set; }
        public string DeliveryAddress { get; set; }
        public string InvoicingAddress { get; set; }
        public string ContactPersonName { get; set; }
        public string ContactPersonMobileNo { get; set; }
        public string CSTNo { get; set; }
        public string MVATNo { get; set; }
        public string ECCNo { get; set; }
        public string Commissionerate { get; set; }
        public string Range { get; set; }
        public string RangeCode { get; set; }
        public string Division { get; set; }
        public string PaymentTerms { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<long> PreviousID { get; set; }
        public string LedgerName { get; set; }

        public virtual selradex_state_master selradex_state_master { get; set; }
        public virtual ICollection<britevo_batch_header> britevo_batch_header { get; set; }
        public virtual ICollection<britevo_purchase_order_header> britevo_purchase_order_header { get; set; }
        public virtual ICollection<selradex_employee_inventory> selradex_employee_inventory { get; set; }
        public virtual ICollection<selradex_vendor_inventory> selradex_vendor_inventory { get; set; }
        public virtual ICollection<unitrack_sales_order_header> unitrack_sales_order_header { get; set; }
        public virtual ICollection<unitrack_sales_order_header> unitrack_sales_order_header1 { get; set; }
        public virtual ICollection<selradex_configuration_master> selradex_configuration_master { get; set; }
        public virtual ICollection<selradex_message_master> selradex_message_master { get; set; }
        public virtual ICollection<selradex_customer_master> selradex_customer_master { get; set; }
    }
}
