/*
 * A vendor with a name, address, contact person and number, and an active flag. It also holds the
 * purchase-order headers that refer to it and its inventory links through
 * selradex_vendor_inventory.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_vendor_master
    {
        public selradex_vendor_master()
        {
            // Both collections start empty, so a new vendor can gain rows without a null check.
            this.britevo_purchase_order_header = new HashSet<britevo_purchase_order_header>();
            this.selradex_vendor_inventory = new HashSet<selradex_vendor_inventory>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string ContactPerson { get; set; }
        public string ContactNo { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<britevo_purchase_order_header> britevo_purchase_order_header { get; set; }
        public virtual ICollection<selradex_vendor_inventory> selradex_vendor_inventory { get; set; }
    }
}
