/*
 * Links one vendor to one inventory through VendorID and InventoryID, both nullable. A vendor
 * reaches its inventories through its collection of these rows.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class selradex_vendor_inventory
    {
        public long ID { get; set; }
        public Nullable<long> VendorID { get; set; }
        public Nullable<long> InventoryID { get; set; }
    
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
        public virtual selradex_vendor_master selradex_vendor_master { get; set; }
    }
}
