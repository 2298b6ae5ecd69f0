/*
 * Flat record of one distributor's full details: organisation, address, contacts, tax and licence
 * numbers, business profile, bank, premises, proof-document checks, credit limits and checklists
 * for each company. It has no behaviour, and every value is a settable property. Most Has and Is
 * answers are strings while a few flags are bool, dates are nullable DateTime and amounts nullable
 * decimal, so each field needs its own null or text handling.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_info_Result
    {
        public long ID { get; set; }
        public string SerialNo { get; set; }
        public string DistributorType { get; set; }
        public string OrganizationName { get; set; }
        /// <summary>
        /// GroupIncharge, Senior and Junior are names as text, the same trio carried by
        /// cms_usp_customer_creditlimit_reconcile_Result.
        /// </summary>
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string TypeOfLocation { get; set; }
        /// <summary>
        /// The address is split into five text parts here, while
        /// cms_usp_distributor_profile_query_Result carries it as one FullCorrespondenceAddress
        /// string.
        /// </summary>
        public string PostalAddressStreet { get; set; }
        public string PostalAddressPO { get; set; }
        public string PostalAddressDistrict { get; set; }
        public string PostalAddressState { get; set; }
        public string PostalAddressPIN { get; set; }
        public string NatureOfEntity { get; set; }
        public string OtherNatureOfEntity { get; set; }
        public string RepresentativeName { get; set; }
        public string RepresentativeType { get; set; }
        public string OfficeNo { get; set; }
        public string ResidenceNo { get; set; }
        public string MobileNo { get; set; }
        public string WhatsAppNo { get; set; }
        public string Email { get; set; }
        public string CommunicationMode { get; set; }
        public string PANNo { get; set; }
        /// <summary>
        /// HasRegisteredGST and HasCompositeGST are strings, not bools, so tests must compare text;
        /// GSTNo is a separate string.
        /// </summary>
        public string HasRegisteredGST { get; set; }
        public string HasCompositeGST { get; set; }
        public string GSTNo { get; set; }
        public string PesticideLicenseNo { get; set; }
        /// <summary>
        /// Each licence has a number, a nullable expiry date and an issuer; a null date means none
        /// was recorded, so date checks must test HasValue first.
        /// </summary>
        public Nullable<System.DateTime> PesticideLicenseValidUpto { get; set; }
        public string PesticideLicenseIssuedBy { get; set; }
        public string MicronutrientLicenseNo { get; set; }
        /// <summary>
        /// Same three-part shape as the pesticide licence above.
        /// </summary>
        public Nullable<System.DateTime> MicronutrientLicenseValidUpto { get; set; }
        public string MicronutrientLicenseIssuedBy { get; set; }
        /// <summary>
        /// A string, like every file and photo field in this row.
        /// </summary>
        public string AuthorizedPersonPhoto { get; set; }
        public string AuthorizedPersonName { get; set; }
        public string AuthorizedPersonGender { get; set; }
        public string AuthorizedPersonRelationship { get; set; }
        /// <summary>
        /// Text, while PesticidesOrMicronutrientsDealingYears is a nullable int, so the two cannot
        /// be compared without parsing.
        /// </summary>
        public string YearOfEstablishment { get; set; }
        public Nullable<int> PesticidesOrMicronutrientsDealingYears { get; set; }
        public string IsExistingDistributorOfPesticide { get; set; }
        public string IsExistingDistributorOfMicronutrient { get; set; }
        public string HasOtherAgricultureBusiness { get; set; }
        /// <summary>
        /// The three IsDealingIn flags are non-null bools, each followed by a text DistributorOf
        /// field; unlike the string flags around them, they read false when never set.
        /// </summary>
        public bool IsDealingInFartilizer { get; set; }
        public string FartilizerDistributorOf { get; set; }
        public bool IsDealingInSeeds { get; set; }
        public string SeedsDistributorOf { get; set; }
        public bool IsDealingInOthers { get; set; }
        public string OthersDistributorOf { get; set; }
        public string HasNonAgricultureBusiness { get; set; }
        public string NonAgricultureBusinessOverview { get; set; }
        public string AreaOfOperation { get; set; }
        public string PreferredTransporterOrCourier { get; set; }
        public string Suggestion { get; set; }
        public string PrimaryBankName { get; set; }
        public string PrimaryBranchNameWithAddress { get; set; }
        public string PrimaryIFSCode { get; set; }
        public string PrimaryAccountNo { get; set; }
        public string PrimaryAccountType { get; set; }
        public string HasCCODBankFacility { get; set; }
        public string CCODBankName { get; set; }
        public string CCODBranchNameWithAddress { get; set; }
        /// <summary>
        /// Nullable decimal, so null is distinct from zero; SecurityDeposite just below is a
        /// different property from SecurityDepositeAmount later in the row.
        /// </summary>
        public Nullable<decimal> CCODLimitInLakhs { get; set; }
        public Nullable<decimal> SecurityDeposite { get; set; }
        public string PaidThrough { get; set; }
        public string ChequeNo { get; set; }
        public string IsOfficeOwnedByDistributor { get; set; }
        public string ApproxOfficeSize { get; set; }
        public string OfficeAddress { get; set; }
        public string IsGodownOwnedByDistributor { get; set; }
        public string ApproxGodownSize { get; set; }
        public string GodownAddress { get; set; }
        /// <summary>
        /// NumberOfEmployees and both vehicle counts are nullable ints.
        /// </summary>
        public Nullable<int> NumberOfEmployees { get; set; }
        /// <summary>
        /// Each vehicle group is a string Has flag, a nullable count and a text use; they are
        /// independent properties, so a count can be set whatever the flag says.
        /// </summary>
        public string Has2Wheelers { get; set; }
        public Nullable<int> NoOf2Wheelers { get; set; }
        public string UsedFor2Wheelers { get; set; }
        public string Has4Wheelers { get; set; }
        public Nullable<int> NoOf4Wheelers { get; set; }
        public string UsedFor4Wheelers { get; set; }
        public string HasLandPercel { get; set; }
        public string HasHouseProperty { get; set; }
        /// <summary>
        /// From here each proof document follows one pattern: a Type or File string, then string
        /// answers for checks such as TalliesWith and SignedAndStamped.
        /// </summary>
        public string IDProofType { get; set; }
        public string IDProofFile { get; set; }
        public string IDProofTalliesWIthPAN { get; set; }
        public string IDProofSignedAndStamped { get; set; }
        public string PesticideLicenseRenewalApplied { get; set; }
        public string PesticideLicenseRenewalFile { get; set; }
        public string AddressProofType { get; set; }
        public string AddressProofFile { get; set; }
        public string AddressProofTalliesWithIDProof { get; set; }
        public string AddressProofTalliesWIthPAN { get; set; }
        public string AddressProofSignedAndStamped { get; set; }
        /// <summary>
        /// The PAN is checked only against the ID proof, while the address proof is checked against
        /// both the ID proof and the PAN.
        /// </summary>
        public string PANFile { get; set; }
        public string PANTalliesWithIDProof { get; set; }
        public string PANSignedAndStamped { get; set; }
        public string GSTCertificateFile { get; set; }
        public string GSTCertificateTalliesWithIDProof { get; set; }
        public string GSTCertificateSignedAndStamped { get; set; }
        /// <summary>
        /// The pesticide licence gets extra answers beyond the other documents: valid-from-date and
        /// renewal-application-collected, apart from PesticideLicenseRenewalApplied and its file
        /// above.
        /// </summary>
        public string PesticideLicenseFile { get; set; }
        public string PesticideLicenseTalliesWithIDProof { get; set; }
        public string IsPesticideLicenseValidFromDate { get; set; }
        public string PesticideLicenseRenewalAppCollected { get; set; }
        public string PesticideLicenseSignedAndStamped { get; set; }
        /// <summary>
        /// Bank statement checks add answers for a three-month span and for significant
        /// transactions.
        /// </summary>
        public string BankStatementFile { get; set; }
        public string BankStatementTalliesWithIDProof { get; set; }
        public string BankStatementForLast3Months { get; set; }
        public string BankStatementSignificantTransaction { get; set; }
        public string BankStatementSignedAndStamped { get; set; }
        /// <summary>
        /// A string answer paired with the nullable SecurityDepositeAmount; nothing here keeps
        /// SecurityDepositeAmount and SecurityDeposite equal.
        /// </summary>
        public string SecurityDepositeCollected { get; set; }
        public Nullable<decimal> SecurityDepositeAmount { get; set; }
        public string CancelledChequeFile { get; set; }
        public string ExistingDistributorOfEvsaroSeeds { get; set; }
        /// <summary>
        /// ExistingNetworkEffect and the nearest distributor's name and distance are all free text,
        /// so the distance is not numeric.
        /// </summary>
        public string ExistingNetworkEffect { get; set; }
        public string NearestDistributorsName { get; set; }
        public string NearestDistributorsDistance { get; set; }
        /// <summary>
        /// ProposedBusinessVolume, RequiredCreditLimit and ApprovedCreditLimit are nullable
        /// decimals; ApprovedCreditLimit has the same name and type as in ApprovedCustomer and
        /// ApprovedDistributor.
        /// </summary>
        public Nullable<decimal> ProposedBusinessVolume { get; set; }
        public Nullable<decimal> RequiredCreditLimit { get; set; }
        public Nullable<decimal> ApprovedCreditLimit { get; set; }
        /// <summary>
        /// Checklist answers are kept per company. This block and the TORNETRO block below hold the
        /// same items, and there is no Page5 field in either.
        /// </summary>
        public string SELRADEXFilledupPage1MandetoryFields { get; set; }
        public string SELRADEXFilledupPage2MandetoryFields { get; set; }
        public string SELRADEXFilledupPage3MandetoryFields { get; set; }
        public string SELRADEXFilledupPage4MandetoryFields { get; set; }
        public string SELRADEXFilledupPage6MandetoryFields { get; set; }
        public string SELRADEXRepresentativeSignatureOnPage1 { get; set; }
        public string SELRADEXRepresentativePhotographOnPage1 { get; set; }
        public string SELRADEXRepresentativeSignatureOnPage6 { get; set; }
        /// <summary>
        /// BlankChequeFile holds the cheque file, and each of the five answers after it records one
        /// check on that cheque.
        /// </summary>
        public string SELRADEXBlankChequeFile { get; set; }
        public string SELRADEXBlankCheque3Leaf { get; set; }
        public string SELRADEXBlankChequeNonCooperativeBank { get; set; }
        public string SELRADEXBlankChequeValidSignature { get; set; }
        public string SELRADEXBlankChequeContainsNoDate { get; set; }
        public string SELRADEXBlankChequeIsNoCrossed { get; set; }
        public string SELRADEXFullFormFile { get; set; }
        /// <summary>
        /// StatusId and CompanyId are non-null ints with no values listed in this type; Company
        /// holds a name as text beside CompanyId.
        /// </summary>
        public int StatusId { get; set; }
        /// <summary>
        /// A non-null bool that reads false when never set.
        /// </summary>
        public bool IsReinstatement { get; set; }
        public int CompanyId { get; set; }
        public string Company { get; set; }
        /// <summary>
        /// Same checklist items as the SELRADEX block above, answered separately for this company.
        /// </summary>
        public string TORNETROFilledupPage1MandetoryFields { get; set; }
        public string TORNETROFilledupPage2MandetoryFields { get; set; }
        public string TORNETROFilledupPage3MandetoryFields { get; set; }
        public string TORNETROFilledupPage4MandetoryFields { get; set; }
        public string TORNETROFilledupPage6MandetoryFields { get; set; }
        public string TORNETRORepresentativeSignatureOnPage1 { get; set; }
        public string TORNETRORepresentativePhotographOnPage1 { get; set; }
        public string TORNETRORepresentativeSignatureOnPage6 { get; set; }
        public string TORNETROBlankChequeFile { get; set; }
        public string TORNETROBlankCheque3Leaf { get; set; }
        public string TORNETROBlankChequeNonCooperativeBank { get; set; }
        public string TORNETROBlankChequeValidSignature { get; set; }
        public string TORNETROBlankChequeContainsNoDate { get; set; }
        public string TORNETROBlankChequeIsNoCrossed { get; set; }
        /// <summary>
        /// Both blocks keep the same suffixes in the same order, so a new checklist item needs a
        /// matching property with the other prefix to keep them in step.
        /// </summary>
        public string TORNETROFullFormFile { get; set; }
    }
}
