/*
 * Holds a distributor's office, godown, staff, two- and four-wheeler, land and house property
 * details, plus who last updated them. It has no ID of its own and is keyed by DistributorID. The
 * master reaches it through a single reference, not a collection.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_officialinfo
    {
        public long DistributorID { get; set; }
        /// <summary>
        /// Yes or no answers such as ownership and vehicle flags are strings, not booleans, so
        /// whatever writes them decides the allowed values.
        /// </summary>
        public string IsOfficeOwnedByDistributor { get; set; }
        public string ApproxOfficeSize { get; set; }
        public string OfficeAddress { get; set; }
        public string IsGodownOwnedByDistributor { get; set; }
        public string ApproxGodownSize { get; set; }
        public string GodownAddress { get; set; }
        /// <summary>
        /// Counts are nullable, so an unanswered count stays null rather than zero.
        /// </summary>
        public Nullable<int> NumberOfEmployees { get; set; }
        public string Has2Wheelers { get; set; }
        public Nullable<int> NoOf2Wheelers { get; set; }
        public string UsedFor2Wheelers { get; set; }
        public string Has4Wheelers { get; set; }
        public Nullable<int> NoOf4Wheelers { get; set; }
        public string UsedFor4Wheelers { get; set; }
        public string HasLandPercel { get; set; }
        public string HasHouseProperty { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
