/*
 * Flat profile row for one distributor, covering identity, contact, tax, licence, business and
 * bank details. It is a narrower set than cms_usp_distributor_info_Result and holds the address as
 * one FullCorrespondenceAddress string instead of separate postal parts.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_profile_query_Result
    {
        public long ID { get; set; }
        /// <summary>
        /// PartyName has no counterpart in cms_usp_distributor_info_Result.
        /// </summary>
        public string PartyName { get; set; }
        public string SerialNo { get; set; }
        public string OrganizationName { get; set; }
        public string FullCorrespondenceAddress { get; set; }
        public string NatureOfEntity { get; set; }
        public string RepresentativeName { get; set; }
        public string MobileNo { get; set; }
        public string WhatsAppNo { get; set; }
        public string Email { get; set; }
        public string PANNo { get; set; }
        /// <summary>
        /// A string, not a bool, like every Has and Is flag in this row, so tests must compare
        /// text.
        /// </summary>
        public string HasRegisteredGST { get; set; }
        public string GSTNo { get; set; }
        public string PesticideLicenseNo { get; set; }
        /// <summary>
        /// The only date in this row; null when no validity date is present.
        /// </summary>
        public Nullable<System.DateTime> PesticideLicenseValidUpto { get; set; }
        public string AuthorizedPersonName { get; set; }
        public string AuthorizedPersonGender { get; set; }
        public string AuthorizedPersonRelationship { get; set; }
        public string IsExistingDistributorOfPesticide { get; set; }
        public string IsExistingDistributorOfMicronutrient { get; set; }
        public string HasOtherAgricultureBusiness { get; set; }
        public string HasNonAgricultureBusiness { get; set; }
        public string AreaOfOperation { get; set; }
        public string PreferredTransporterOrCourier { get; set; }
        public string PrimaryBankName { get; set; }
        public string PrimaryBranchNameWithAddress { get; set; }
        public string PrimaryIFSCode { get; set; }
        public string PrimaryAccountNo { get; set; }
        public string HasCCODBankFacility { get; set; }
        /// <summary>
        /// Nullable decimal; null is distinct from a deposit of zero.
        /// </summary>
        public Nullable<decimal> SecurityDeposite { get; set; }
        public string IsOfficeOwnedByDistributor { get; set; }
    }
}
