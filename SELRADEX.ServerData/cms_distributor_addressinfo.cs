/*
 * Address section of one distributor, keyed by DistributorID and linked to its
 * cms_distributor_master. It holds a plant address and a postal address as parallel field sets
 * (street, PO, district ID, state ID, PIN). Each set has its own district and state navigations,
 * and the section carries a last-updated-by employee and timestamp.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_addressinfo
    {
        public long DistributorID { get; set; }
        public string TypeOfLocation { get; set; }
        public string PlantAddressStreet { get; set; }
        public string PlantAddressPO { get; set; }
        public Nullable<long> PlantAddressDistrictID { get; set; }
        public Nullable<long> PlantAddressStateID { get; set; }
        /// <summary>
        /// PINs are strings, so leading zeros are kept.
        /// </summary>
        public string PlantAddressPIN { get; set; }
        public string PostalAddressStreet { get; set; }
        public string PostalAddressPO { get; set; }
        public Nullable<long> PostalAddressDistrictID { get; set; }
        public Nullable<long> PostalAddressStateID { get; set; }
        public string PostalAddressPIN { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        /// <summary>
        /// The plant and postal navigations have the same types. The property suffix, not the type,
        /// tells which address a district or state belongs to, and it must match the ID field of
        /// the same prefix.
        /// </summary>
        public virtual selradex_district_master selradex_district_master_plantaddress { get; set; }
        public virtual selradex_district_master selradex_district_master_postaladdress { get; set; }
        /// <summary>
        /// This is the only employee navigation, and LastUpdatedBy is the only employee ID in the
        /// class.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_state_master selradex_state_master_plantaddress { get; set; }
        public virtual selradex_state_master selradex_state_master_postaladdress { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
