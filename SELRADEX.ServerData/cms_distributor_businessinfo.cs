/*
 * Business and licensing section of one distributor, keyed by DistributorID. It covers GST
 * registration and number, micronutrient and pesticide licences with issuers and nullable validity
 * dates, and notes on existing and nearest distributors. Yes/no answers such as HasRegisteredGST
 * are strings, unlike the bool flags in cms_distributor_companyinfo.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_businessinfo
    {
        public long DistributorID { get; set; }
        public string HasRegisteredGST { get; set; }
        public string HasCompositeGST { get; set; }
        public string GSTNo { get; set; }
        public string MicronutrientLicenseNo { get; set; }
        /// <summary>
        /// Validity dates are nullable, so a licence may be recorded without an expiry.
        /// </summary>
        public Nullable<System.DateTime> MicronutrientLicenseValidUpto { get; set; }
        public string MicronutrientLicenseIssuedBy { get; set; }
        public string ExistingDistributorOfEvsaroSeeds { get; set; }
        public string ExistingNetworkEffect { get; set; }
        public string NearestDistributorsName { get; set; }
        /// <summary>
        /// NearestDistributorsDistance is free text, not a number, so no unit is enforced and no
        /// arithmetic applies.
        /// </summary>
        public string NearestDistributorsDistance { get; set; }
        public string PesticideLicenseNo { get; set; }
        public Nullable<System.DateTime> PesticideLicenseValidUpto { get; set; }
        public string PesticideLicenseIssuedBy { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
