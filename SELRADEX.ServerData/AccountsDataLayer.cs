using System;
using System.Collections.Generic;
using System.Data.Entity.Infrastructure;
using System.Data.Entity.Core.Objects;

namespace SELRADEX.ServerData
{
    #region SP Wrappers

    #region administration

    /// <summary>
    /// Stored report rows. These classes carry no keys or navigation; every column is read as a
    /// string.
    /// </summary>
    public class administration_usp_customers_Result
    {
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string Customer { get; set; }
    }

    public class administration_usp_employees_Result
    {
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string FieldStaff { get; set; }
    }

    public class administration_usp_products_Result
    {
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public string ProductType { get; set; }
        public string RollingIndentAccessibility { get; set; }
        /// <summary>
        /// Comes back as a string, not a bool, so compare it as text.
        /// </summary>
        public string IsActive { get; set; }
    }

    public class administration_usp_retailers_Result
    {
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string Customer { get; set; }
        public string Retailer { get; set; }
        public string PinCode { get; set; }
        public string MobileNo { get; set; }
    }

    #endregion

    #region AUTOMATION

    /// <summary>
    /// Amount is nullable, so a customer can come back with no collection amount; treat null as "no
    /// value" rather than zero when totalling.
    /// </summary>
    public class automation_usp_collection_by_groupincharge_Result
    {
        public string GroupIncharge { get; set; }
        public string Customer { get; set; }
        public decimal? Amount { get; set; }
        public string Senior { get; set; }
    }

    public class automation_usp_collection_by_senior_Result
    {
        public string Senior { get; set; }
        public string Customer { get; set; }
        public decimal? Amount { get; set; }
    }

    /// <summary>
    /// Same shape as the overdue red list row; the two are kept as separate classes, one per
    /// report.
    /// </summary>
    public class automation_usp_customers_due_orangelist_Result
    {
        public long ID { get; set; }
        public string CustomerName { get; set; }
        public string GICName { get; set; }
        public decimal? OutStanding { get; set; }
        public DateTime? LastDate { get; set; }
        public decimal? Amount { get; set; }
    }

    public class automation_usp_customers_overdue_redlist_Result
    {
        public long ID { get; set; }
        public string CustomerName { get; set; }
        public string GICName { get; set; }
        public decimal? OutStanding { get; set; }
        public DateTime? LastDate { get; set; }
        public decimal? Amount { get; set; }
    }

    /// <summary>
    /// The Application and Tally columns carry the two sides of the comparison for each customer
    /// ledger or product.
    /// </summary>
    public class automation_usp_customer_exceptions_Result
    {
        public string CustomerLedger { get; set; }
        public string Application { get; set; }
        public string Tally { get; set; }
    }

    public class automation_usp_customer_mapping_exceptions_Result
    {
        public string Customer { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        public string EvreNia { get; set; }
        public string Tally { get; set; }
        public string FaultFlag { get; set; }
    }

    /// <summary>
    /// Same shape as the weekly exception row. Position is a non-nullable int, so that column needs
    /// a value in every row.
    /// </summary>
    public class automation_usp_dataimport_daily_exception_Result
    {
        public string Name { get; set; }
        public string YearRange { get; set; }
        public string TallyCompanyID { get; set; }
        public int Position { get; set; }
        public string Particular { get; set; }
        public DateTime? EntryDateTime { get; set; }
    }

    public class automation_usp_dataimport_weekly_exception_Result
    {
        public string Name { get; set; }
        public string YearRange { get; set; }
        public string TallyCompanyID { get; set; }
        public int Position { get; set; }
        public string Particular { get; set; }
        public DateTime? EntryDateTime { get; set; }
    }

    /// <summary>
    /// DueOn is returned by the report rather than computed here. It need not equal BillDate plus
    /// BillCreditPeriod days, and any of the three may be null.
    /// </summary>
    public class automation_usp_monthly_due_bills_Result
    {
        public long? CustomerID { get; set; }
        public string PartyLedgerName { get; set; }
        public string VoucherNumber { get; set; }
        public DateTime? BillDate { get; set; }
        public decimal? BillAmount { get; set; }
        public decimal? BalanceAmount { get; set; }
        public int? BillCreditPeriod { get; set; }
        public DateTime? DueOn { get; set; }
    }

    public class automation_usp_product_exceptions_Result
    {
        public string Product { get; set; }
        public string Application { get; set; }
        public string Tally { get; set; }
    }

    #endregion

    #endregion

    /// <summary>
    /// One credit-limit change request for a customer. The requester fields are filled when it is
    /// raised and the verifier fields when it is decided; StatusId is nullable, so a row can exist
    /// with no status.
    /// </summary>
    public class cms_customer_creditlimit
    {
        public long ID { get; set; }
        public Nullable<long> CustomerID { get; set; }
        public string ChangeRequired { get; set; }
        /// <summary>
        /// Spelling is kept as it stands, since the property name has to match what the data layer
        /// maps.
        /// </summary>
        public Nullable<decimal> AmountOfChnage { get; set; }
        public Nullable<decimal> ProposedLimit { get; set; }
        public Nullable<decimal> ProposedBusinessPlan { get; set; }
        public string RequesterJustification { get; set; }
        public Nullable<System.DateTime> RequestedOn { get; set; }
        public Nullable<long> RequesterID { get; set; }
        /// <summary>
        /// Can differ from ProposedLimit, and stays null until the request is verified.
        /// </summary>
        public Nullable<decimal> ApprovedLimit { get; set; }
        public string VerifierJustification { get; set; }
        public Nullable<System.DateTime> VerifiedOn { get; set; }
        public Nullable<long> VerifierID { get; set; }
        public Nullable<int> StatusId { get; set; }
    
        public virtual selradex_customer_master selradex_customer_master { get; set; }
        /// <summary>
        /// There are two links to the employee table, one for RequesterID and one for VerifierID,
        /// so each role needs its own named navigation.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master_requester { get; set; }
        public virtual selradex_employee_master selradex_employee_master_verifier { get; set; }
    }

    /// <summary>
    /// Address section keyed by DistributorID, with separate plant and postal address blocks.
    /// </summary>
    public class cms_distributor_addressinfo
    {
        public long DistributorID { get; set; }
        public string TypeOfLocation { get; set; }
        public string PlantAddressStreet { get; set; }
        public string PlantAddressPO { get; set; }
        public Nullable<long> PlantAddressDistrictID { get; set; }
        public Nullable<long> PlantAddressStateID { get; set; }
        public string PlantAddressPIN { get; set; }
        public string PostalAddressStreet { get; set; }
        public string PostalAddressPO { get; set; }
        public Nullable<long> PostalAddressDistrictID { get; set; }
        public Nullable<long> PostalAddressStateID { get; set; }
        public string PostalAddressPIN { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        /// <summary>
        /// Plant and postal addresses each have their own district and state links, so the same
        /// master tables are referenced twice under different navigation names.
        /// </summary>
        public virtual selradex_district_master selradex_district_master_plantaddress { get; set; }
        public virtual selradex_district_master selradex_district_master_postaladdress { get; set; }
        /// <summary>
        /// Navigation for LastUpdatedBy. The other section classes follow the same pattern.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_state_master selradex_state_master_plantaddress { get; set; }
        public virtual selradex_state_master selradex_state_master_postaladdress { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// Banking section. Yes/no answers such as HasCCODBankFacility are held as strings, not bools.
    /// </summary>
    public class cms_distributor_bankinginfo
    {
        public long DistributorID { get; set; }
        public string PrimaryBankName { get; set; }
        public string PrimaryBranchNameWithAddress { get; set; }
        public string PrimaryIFSCode { get; set; }
        public string PrimaryAccountNo { get; set; }
        public string PrimaryAccountType { get; set; }
        public string HasCCODBankFacility { get; set; }
        public string CCODBankName { get; set; }
        public string CCODBranchNameWithAddress { get; set; }
        /// <summary>
        /// The unit is given in the name; a value of 5 means five lakh.
        /// </summary>
        public Nullable<decimal> CCODLimitInLakhs { get; set; }
        public Nullable<decimal> SecurityDeposite { get; set; }
        public string PaidThrough { get; set; }
        public string ChequeNo { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    public class cms_distributor_businessinfo
    {
        public long DistributorID { get; set; }
        public string HasRegisteredGST { get; set; }
        public string HasCompositeGST { get; set; }
        public string GSTNo { get; set; }
        public string MicronutrientLicenseNo { get; set; }
        public Nullable<System.DateTime> MicronutrientLicenseValidUpto { get; set; }
        public string MicronutrientLicenseIssuedBy { get; set; }
        public string ExistingDistributorOfEvsaroSeeds { get; set; }
        public string ExistingNetworkEffect { get; set; }
        public string NearestDistributorsName { get; set; }
        public string NearestDistributorsDistance { get; set; }
        public string PesticideLicenseNo { get; set; }
        public Nullable<System.DateTime> PesticideLicenseValidUpto { get; set; }
        public string PesticideLicenseIssuedBy { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// The three IsDealingIn flags are non-nullable bools and default to false. The other yes/no
    /// answers in this section are strings.
    /// </summary>
    public class cms_distributor_companyinfo
    {
        public long DistributorID { get; set; }
        public string YearOfEstablishment { get; set; }
        public Nullable<int> PesticidesOrMicronutrientsDealingYears { get; set; }
        public string IsExistingDistributorOfPesticide { get; set; }
        public string IsExistingDistributorOfMicronutrient { get; set; }
        public string HasOtherAgricultureBusiness { get; set; }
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
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    public class cms_distributor_contactinfo
    {
        public long DistributorID { get; set; }
        public string RepresentativeName { get; set; }
        public string RepresentativeType { get; set; }
        public string CommunicationMode { get; set; }
        public string OfficeNo { get; set; }
        public string ResidenceNo { get; set; }
        public string MobileNo { get; set; }
        public string WhatsAppNo { get; set; }
        public string Email { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// Distributor-level counterpart of the customer credit-limit request fields, with no dates,
    /// requester or verifier ids.
    /// </summary>
    public class cms_distributor_creditlimitinfo
    {
        public long DistributorID { get; set; }
        public Nullable<decimal> ProposedLimit { get; set; }
        public Nullable<decimal> ProposedBusinessPlan { get; set; }
        public string RequesterJustification { get; set; }
        public Nullable<decimal> ApprovedLimit { get; set; }
        public string VerifierJustification { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// The crop, sold and experience rows have their own ID. DistributorID is nullable here, unlike
    /// the one-to-one sections where it is the key.
    /// </summary>
    public class cms_distributor_crops_cultivated
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string TypeName { get; set; }
        public string Crop { get; set; }
        public string ApproximateArea { get; set; }
        public Nullable<decimal> ApproximateVolumeInMT { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    public class cms_distributor_crops_sold
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string Category { get; set; }
        public string Molecules { get; set; }
        public string Crops { get; set; }
        public string KeyBrands { get; set; }
        public Nullable<decimal> ApproximateVolumeInMT { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// Document section. File fields and the checks on each document are all strings.
    /// </summary>
    public class cms_distributor_fileinfo
    {
        public long DistributorID { get; set; }
        public string IDProofType { get; set; }
        public string IDProofFile { get; set; }
        public string IDProofTalliesWIthPAN { get; set; }
        public string IDProofSignedAndStamped { get; set; }
        public string PesticideLicenseRenewalFile { get; set; }
        public string PesticideLicenseRenewalApplied { get; set; }
        public string AddressProofType { get; set; }
        public string AddressProofFile { get; set; }
        public string AddressProofTalliesWithIDProof { get; set; }
        public string AddressProofTalliesWIthPAN { get; set; }
        public string AddressProofSignedAndStamped { get; set; }
        public string PANFile { get; set; }
        public string PANTalliesWithIDProof { get; set; }
        public string PANSignedAndStamped { get; set; }
        public string GSTCertificateFile { get; set; }
        public string GSTCertificateTalliesWithIDProof { get; set; }
        public string GSTCertificateSignedAndStamped { get; set; }
        public string PesticideLicenseFile { get; set; }
        public string PesticideLicenseTalliesWithIDProof { get; set; }
        public string IsPesticideLicenseValidFromDate { get; set; }
        public string PesticideLicenseRenewalAppCollected { get; set; }
        public string PesticideLicenseSignedAndStamped { get; set; }
        public string BankStatementFile { get; set; }
        public string BankStatementTalliesWithIDProof { get; set; }
        public string BankStatementForLast3Months { get; set; }
        public string BankStatementSignificantTransaction { get; set; }
        public string BankStatementSignedAndStamped { get; set; }
        public string CancelledChequeFile { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
        public string SecurityDepositeCollected { get; set; }
        public Nullable<decimal> SecurityDepositeAmount { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    public class cms_distributor_market_exp
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string MarketOrRegionName { get; set; }
        public Nullable<decimal> ApproximateTurnover { get; set; }
        public Nullable<int> NoOfRetailers { get; set; }
        public string NameOfKeyRetailers { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// Root of a distributor onboarding record. Each one-to-one section class uses DistributorID as
    /// its own key and points back here, so a distributor has at most one row per section.
    /// </summary>
    public class cms_distributor_master
    {
        /// <summary>
        /// Only the one-to-many navigation properties are set up here; the one-to-one sections
        /// (address, banking, business, company, contact, credit limit, files, official, and the
        /// two checklist records) stay null until loaded or assigned.
        /// </summary>
        public cms_distributor_master()
        {
            // Collections start empty rather than null, so the navigation properties can be
            // enumerated or added to straight after construction; a new distributor then has zero
            // crops, markets, experience rows and sales plans, not a missing list.
            this.cms_distributor_crops_cultivated = new HashSet<cms_distributor_crops_cultivated>();
            this.cms_distributor_crops_sold = new HashSet<cms_distributor_crops_sold>();
            this.cms_distributor_market_exp = new HashSet<cms_distributor_market_exp>();
            this.cms_distributor_micronutrients_exp = new HashSet<cms_distributor_micronutrients_exp>();
            this.cms_distributor_pesticides_exp = new HashSet<cms_distributor_pesticides_exp>();
            this.cms_distributor_sales_plan = new HashSet<cms_distributor_sales_plan>();
        }
        public long ID { get; set; }
        /// <summary>
        /// Nullable, so a distributor can exist before it is linked to a customer record.
        /// </summary>
        public Nullable<long> CustomerID { get; set; }
        public string SerialNo { get; set; }
        public string DistributorType { get; set; }
        public string OrganizationName { get; set; }
        public string NatureOfEntity { get; set; }
        public string OtherNatureOfEntity { get; set; }
        public string PANNo { get; set; }
        public string AuthorizedPersonPhoto { get; set; }
        public string AuthorizedPersonName { get; set; }
        public string AuthorizedPersonGender { get; set; }
        public Nullable<System.DateTime> AuthorizedPersonDateOfBirth { get; set; }
        public string AuthorizedPersonRelationship { get; set; }
        public Nullable<long> JuniorRepresentativeID { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
        public Nullable<long> VerifiedBy { get; set; }
        public Nullable<System.DateTime> VerifiedOn { get; set; }
        public string RejectionReason { get; set; }
        /// <summary>
        /// CompanyId and StatusId are non-nullable ints, so a new master defaults them to zero
        /// until set.
        /// </summary>
        public int CompanyId { get; set; }
        public int StatusId { get; set; }
        /// <summary>
        /// Non-nullable, so a new master defaults to false unless set.
        /// </summary>
        public Boolean IsReinstatement { get; set; }
    
        public virtual cms_distributor_addressinfo cms_distributor_addressinfo { get; set; }
        public virtual cms_distributor_bankinginfo cms_distributor_bankinginfo { get; set; }
        public virtual cms_distributor_businessinfo cms_distributor_businessinfo { get; set; }
        public virtual cms_distributor_companyinfo cms_distributor_companyinfo { get; set; }
        public virtual cms_distributor_contactinfo cms_distributor_contactinfo { get; set; }
        public virtual cms_distributor_creditlimitinfo cms_distributor_creditlimitinfo { get; set; }
        public virtual ICollection<cms_distributor_crops_cultivated> cms_distributor_crops_cultivated { get; set; }
        public virtual ICollection<cms_distributor_crops_sold> cms_distributor_crops_sold { get; set; }
        public virtual cms_distributor_fileinfo cms_distributor_fileinfo { get; set; }
        public virtual ICollection<cms_distributor_market_exp> cms_distributor_market_exp { get; set; }
        /// <summary>
        /// Navigation for CustomerID.
        /// </summary>
        public virtual selradex_customer_master selradex_customer_master { get; set; }
        /// <summary>
        /// Navigation for JuniorRepresentativeID; separate from the LastUpdatedBy and VerifiedBy
        /// employee links below, which point at the same employee table.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master_junior { get; set; }
        /// <summary>
        /// Employee navigation with no role suffix; the other employee links are the junior and the
        /// verifier.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        /// <summary>
        /// Navigation for VerifiedBy.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master_verifier { get; set; }
        public virtual ICollection<cms_distributor_micronutrients_exp> cms_distributor_micronutrients_exp { get; set; }
        public virtual cms_distributor_officialinfo cms_distributor_officialinfo { get; set; }
        public virtual ICollection<cms_distributor_pesticides_exp> cms_distributor_pesticides_exp { get; set; }
        public virtual ICollection<cms_distributor_sales_plan> cms_distributor_sales_plan { get; set; }
        /// <summary>
        /// The two checklist classes below have the same fields; each is a separate one-to-one
        /// section of the master.
        /// </summary>
        public virtual cms_distributor_selradex cms_distributor_selradex { get; set; }
        public virtual cms_distributor_elvovel cms_distributor_elvovel { get; set; }
    }

    public class cms_distributor_micronutrients_exp
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string CompanyName { get; set; }
        public Nullable<int> VintageOfRelationship { get; set; }
        public string KeyProductsSoldLastYear { get; set; }
        public Nullable<decimal> ApproximateTurnoverLastYear { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    public class cms_distributor_officialinfo
    {
        public long DistributorID { get; set; }
        public string IsOfficeOwnedByDistributor { get; set; }
        public string ApproxOfficeSize { get; set; }
        public string OfficeAddress { get; set; }
        public string IsGodownOwnedByDistributor { get; set; }
        public string ApproxGodownSize { get; set; }
        public string GodownAddress { get; set; }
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

    public class cms_distributor_pesticides_exp
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string CompanyName { get; set; }
        public Nullable<int> VintageOfRelationship { get; set; }
        public string KeyProductsSoldLastYear { get; set; }
        public Nullable<decimal> ApproximateTurnoverLastYear { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// Planned quantity per product for two years, in metric tonnes; ProductID links to the product
    /// master.
    /// </summary>
    public class cms_distributor_sales_plan
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<decimal> Year1QuantityInMT { get; set; }
        public Nullable<decimal> Year2QuantityInMT { get; set; }
    
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// Onboarding checklist keyed by DistributorID. Yes/no answers and file references are both
    /// held as strings; there is no page 5 field.
    /// </summary>
    public class cms_distributor_selradex
    {
        public long DistributorID { get; set; }
        public string FilledupPage1MandetoryFields { get; set; }
        public string FilledupPage2MandetoryFields { get; set; }
        public string FilledupPage3MandetoryFields { get; set; }
        public string FilledupPage4MandetoryFields { get; set; }
        public string FilledupPage6MandetoryFields { get; set; }
        public string RepresentativeSignatureOnPage1 { get; set; }
        public string RepresentativePhotographOnPage1 { get; set; }
        public string RepresentativeSignatureOnPage6 { get; set; }
        public string BlankChequeFile { get; set; }
        public string BlankCheque3Leaf { get; set; }
        public string BankNameOfBlankCheque { get; set; }
        public string BlankChequeNonCooperativeBank { get; set; }
        public string BlankChequeValidSignature { get; set; }
        public string BlankChequeContainsNoDate { get; set; }
        public string BlankChequeIsNoCrossed { get; set; }
        public string FullFormFile { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }

    /// <summary>
    /// Same fields as cms_distributor_selradex, kept as its own one-to-one section of the master.
    /// </summary>
    public class cms_distributor_elvovel
    {
        public long DistributorID { get; set; }
        public string FilledupPage1MandetoryFields { get; set; }
        public string FilledupPage2MandetoryFields { get; set; }
        public string FilledupPage3MandetoryFields { get; set; }
        public string FilledupPage4MandetoryFields { get; set; }
        public string FilledupPage6MandetoryFields { get; set; }
        public string RepresentativeSignatureOnPage1 { get; set; }
        public string RepresentativePhotographOnPage1 { get; set; }
        public string RepresentativeSignatureOnPage6 { get; set; }
        public string BlankChequeFile { get; set; }
        public string BlankCheque3Leaf { get; set; }
        public string BankNameOfBlankCheque { get; set; }
        public string BlankChequeNonCooperativeBank { get; set; }
        public string BlankChequeValidSignature { get; set; }
        public string BlankChequeContainsNoDate { get; set; }
        public string BlankChequeIsNoCrossed { get; set; }
        public string FullFormFile { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
        public virtual selradex_employee_master selradex_employee_master { get; set; }
    }

    #region cms

    public class cms_usp_customer_creditlimit_asondate_Result
    {
        public long ID { get; set; }
        public string Customer { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public Nullable<decimal> ApprovedCreditLimit { get; set; }
        public Nullable<DateTime> VerifiedOn { get; set; }
    }

    /// <summary>
    /// TallyCreditLimit and CurrentCreditLimit are non-nullable, so the report must return a value
    /// for both in every row. Difference is nullable and comes from the report, not from here.
    /// </summary>
    public class cms_usp_customer_creditlimit_daily_Result
    {
        public string Customer { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public decimal TallyCreditLimit { get; set; }
        public decimal CurrentCreditLimit { get; set; }
        public decimal? Difference { get; set; }
        public DateTime? VerifiedOn { get; set; }
        public DateTime? LastBillDate { get; set; }
    }

    /// <summary>
    /// ApprovedOrRejected comes as text; ApprovedLimit may be null, for example on a rejected
    /// request.
    /// </summary>
    public class cms_usp_customer_creditlimit_history_Result
    {
        public string Customer { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public DateTime? RequestedOn { get; set; }
        public decimal? CreditlimitOnRequestDate { get; set; }
        public decimal? ProposedLimit { get; set; }
        public decimal? ProposedBusinessPlan { get; set; }
        public string RequesterJustification { get; set; }
        public string ApprovedOrRejected { get; set; }
        public decimal? ApprovedLimit { get; set; }
        public string VerifierJustification { get; set; }
    }

    #endregion
}
