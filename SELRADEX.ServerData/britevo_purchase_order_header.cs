/*
 * Represents one purchase order with number, inventory, vendor, order and delivery dates, delivery
 * and invoicing addresses, contact and status. It owns its order lines and the goods receipts made
 * against it, so one order can be received across several receipts. The constructor starts both
 * collections empty.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class britevo_purchase_order_header
    {
        public britevo_purchase_order_header()
        {
            this.britevo_goods_receive_header = new HashSet<britevo_goods_receive_header>();
            this.britevo_purchase_order_detail = new HashSet<britevo_purchase_order_detail>();
        }
    
        public long ID { get; set; }
        public string PONumber { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public Nullable<long> VendorID { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public Nullable<System.DateTime> ExpectedDeliveryDate { get; set; }
        public string DeliveryAddress { get; set; }
        public string InvoicingAddress { get; set; }
        public string ContactPerson { get; set; }
        public string ContactNo { get; set; }
        /// <summary>
        /// StatusId is a nullable int whose values are not defined in this class.
        /// </summary>
        public Nullable<int> StatusId { get; set; }
        /// <summary>
        /// Nullable bool, so a test such as IsActive == true treats null as inactive.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<britevo_goods_receive_header> britevo_goods_receive_header { get; set; }
        public virtual ICollection<britevo_purchase_order_detail> britevo_purchase_order_detail { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
        public virtual selradex_vendor_master selradex_vendor_master { get; set; }
    }
}
