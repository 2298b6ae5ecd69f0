/*
 * Holds one district within a state, together with the locations under it and two separate
 * collections of distributor address rows.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_district_master
    {
        public selradex_district_master()
        {
            // All three collections start empty, so items can be added to a new district without a
            // null check.
            this.selradex_location_master = new HashSet<selradex_location_master>();
            this.cms_distributor_addressinfo = new HashSet<cms_distributor_addressinfo>();
            this.cms_distributor_addressinfo1 = new HashSet<cms_distributor_addressinfo>();
        }

        public long ID { get; set; }
        public string Name { get; set; }
        public Nullable<long> StateID { get; set; }
        public bool IsActive { get; set; }

        public virtual ICollection<selradex_location_master> selradex_location_master { get; set; }
        public virtual selradex_state_master selradex_state_master { get; set; }
        public virtual ICollection<cms_distributor_addressinfo> cms_distributor_addressinfo { get; set; }
        /// <summary>
        /// Same element type as cms_distributor_addressinfo but a separate relationship; the two
        /// collections are not merged here.
        /// </summary>
        public virtual ICollection<cms_distributor_addressinfo> cms_distributor_addressinfo1 { get; set; }
    }
}
