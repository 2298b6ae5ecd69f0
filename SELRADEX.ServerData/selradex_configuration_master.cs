/*
 * Maps one key/value configuration row that may be tied to an inventory, with an optional active
 * flag and navigation to that inventory.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class selradex_configuration_master
    {
        public long ID { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public string KEY { get; set; }
        public string VALUE { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
    }
}
