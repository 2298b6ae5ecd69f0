/*
 * A state with a code, a name and an active flag, and the districts, inventories, locations and
 * distributor addresses that sit in it.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_state_master
    {
        public selradex_state_master()
        {
            this.selradex_district_master = new HashSet<selradex_district_master>();
            this.selradex_inventory_master = new HashSet<selradex_inventory_master>();
            this.selradex_location_master = new HashSet<selradex_location_master>();
            // Both cms_distributor_addressinfo collections hold the same type because addresses
            // point to a state through two separate links. Each collection follows one of those
            // links, so one address can appear in both.
            this.cms_distributor_addressinfo = new HashSet<cms_distributor_addressinfo>();
            this.cms_distributor_addressinfo1 = new HashSet<cms_distributor_addressinfo>();
        }
    
        public long ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<selradex_district_master> selradex_district_master { get; set; }
        public virtual ICollection<selradex_inventory_master> selradex_inventory_master { get; set; }
        public virtual ICollection<selradex_location_master> selradex_location_master { get; set; }
        public virtual ICollection<cms_distributor_addressinfo> cms_distributor_addressinfo { get; set; }
        public virtual ICollection<cms_distributor_addressinfo> cms_distributor_addressinfo1 { get; set; }
    }
}
