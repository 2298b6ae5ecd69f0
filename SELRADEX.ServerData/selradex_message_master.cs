/*
 * A message with a subject and content, tied to one inventory by InventoryID, with optional
 * publish and expiry dates.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class selradex_message_master
    {
        public long ID { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public string Subject { get; set; }
        public string Content { get; set; }
        public Nullable<System.DateTime> PublishDate { get; set; }
        public Nullable<System.DateTime> ExpiryDate { get; set; }
    
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
    }
}
