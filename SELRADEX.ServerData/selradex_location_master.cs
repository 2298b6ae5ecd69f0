/*
 * A location record: name, optional district and state keys, an active flag, links up to a
 * district and a state, and links down to the customers placed at it.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_location_master
    {
        public selradex_location_master()
        {
            // The empty set lets callers add customers to a new location without a null check.
            this.selradex_customer_master = new HashSet<selradex_customer_master>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public Nullable<long> DistrictID { get; set; }
        public Nullable<long> StateID { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual selradex_district_master selradex_district_master { get; set; }
        public virtual selradex_state_master selradex_state_master { get; set; }
        public virtual ICollection<selradex_customer_master> selradex_customer_master { get; set; }
    }
}
