-- SELRADEX database on SQLite (the stand-in for SQL Server): every table and view of the model
-- (Model/Server.ssdl), the triggers that keep the columns the database maintains, and the source
-- tables that outside programs fill and the procedures read. The example and the tests make a
-- fresh database file from this script.

-- Tables of the model

CREATE TABLE selradex_configure_input_test (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TestID integer,
  MaterialID integer,
  IsMandatory bit,
  Parameter nvarchar,
  ToleranceLimit nvarchar,
  Question nvarchar,
  AcceptableResult nvarchar,
  ComparisonTypeId int,
  IsActive bit
);

CREATE TABLE britevo_input_qc_result (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  GoodsReceiveDetailID integer,
  ConfigInputTestID integer,
  ResultValue nvarchar,
  Remarks nvarchar,
  ResultDate datetime,
  StatusId int,
  UserId integer,
  ApprovedId int
);

CREATE TABLE britevo_goods_receive_detail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  GoodsReceiveID integer,
  MaterialID integer,
  UnitID integer,
  LotNumber nvarchar,
  RequiredQuantity decimal(18,2),
  RejectedQuantity decimal(18,2),
  ReceivedQuantity decimal(18,2),
  StockQuantity decimal(18,2),
  AvailableQuantity decimal(18,2),
  SpecialNote nvarchar,
  QCStartOn datetime,
  LastStatusId int,
  LastStatusDate datetime
);

CREATE TABLE britevo_batch_issuematerial (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  ReproductionNo int,
  RepackingNo int,
  GoodsReceiveDetailID integer,
  Quantity decimal(18,2),
  IsAditionalMaterial bit,
  IsUsed bit
);

CREATE TABLE britevo_batch_header (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InventoryID integer,
  ProductID integer,
  LastReProductionNo int,
  LastRePackingNo int,
  BatchNo nvarchar,
  ProductionQuantity decimal(18,2),
  Unit nvarchar,
  ActualQuantity decimal(18,2),
  ProductionResponsiblePersonID integer,
  PackingResponsiblePersonID integer,
  SpecialInstruction nvarchar,
  IsActive bit
);

CREATE TABLE britevo_batch_additional_packingmaterial (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  RepackingNo int,
  MaterialID integer,
  Quantity decimal(18,2),
  Unit nvarchar
);

CREATE TABLE selradex_material_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CategoryID integer,
  Name nvarchar,
  UnitID integer,
  ReOrderLevel decimal(18,2),
  ActualStock decimal(18,2),
  SafetyLevel decimal(18,2),
  IsActive bit
);

CREATE TABLE britevo_batch_additional_rawmaterial (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  ReproductionNo int,
  MaterialID integer,
  Quantity decimal(18,2),
  Unit nvarchar
);

CREATE TABLE britevo_batch_packingmaterial (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  MaterialID integer,
  Quantity decimal(18,2),
  Unit nvarchar
);

CREATE TABLE britevo_batch_rawmaterial (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  MaterialID integer,
  Quantity decimal(18,2),
  Unit nvarchar
);

CREATE TABLE britevo_purchase_order_detail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PurchaseOrderID integer,
  MaterialID integer,
  OrderedQuantity decimal(18,2),
  UnitID integer,
  RemainingQuantity decimal(18,2),
  QuotedRatePerUnit decimal(18,2)
);

CREATE TABLE britevo_purchase_order_header (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PONumber nvarchar,
  InventoryID integer,
  VendorID integer,
  OrderDate datetime,
  ExpectedDeliveryDate datetime,
  DeliveryAddress nvarchar,
  InvoicingAddress nvarchar,
  ContactPerson nvarchar,
  ContactNo nvarchar,
  StatusId int,
  IsActive bit
);

CREATE TABLE britevo_goods_receive_header (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  GRNumber nvarchar,
  PurchaseOrderID integer,
  ReceivedDate datetime,
  IsEditable bit
);

CREATE TABLE selradex_inventory_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  Address nvarchar,
  StateID integer,
  InventoryTypeID int,
  DeliveryAddress nvarchar,
  InvoicingAddress nvarchar,
  ContactPersonName nvarchar,
  ContactPersonMobileNo nvarchar,
  CSTNo nvarchar,
  MVATNo nvarchar,
  ECCNo nvarchar,
  Commissionerate nvarchar,
  Range nvarchar,
  RangeCode nvarchar,
  Division nvarchar,
  PaymentTerms nvarchar,
  IsActive bit,
  PreviousID integer,
  LedgerName nvarchar
);

CREATE TABLE selradex_configuration_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InventoryID integer,
  KEY nvarchar,
  VALUE nvarchar,
  IsActive bit
);

CREATE TABLE selradex_customer_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  PANNo nvarchar,
  Address nvarchar,
  InventoryID integer,
  LocationID integer,
  JuniorRepresentativeID integer,
  CurrentCreditLimit decimal(18,2),
  CanHoldOrder bit,
  LastOnHoldReason nvarchar,
  LastOnHoldDate datetime,
  LastOnHoldReleaseDate datetime,
  MobileNo nvarchar,
  Latitude decimal(18,2),
  Longitude decimal(18,2),
  IsActive bit,
  LocationImage nvarchar
);

CREATE TABLE cms_customer_creditlimit (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CustomerID integer,
  ChangeRequired nvarchar,
  AmountOfChnage decimal(18,2),
  ProposedLimit decimal(18,2),
  ProposedBusinessPlan decimal(18,2),
  RequesterJustification nvarchar,
  RequestedOn datetime,
  RequesterID integer,
  ApprovedLimit decimal(18,2),
  VerifierJustification nvarchar,
  VerifiedOn datetime,
  VerifierID integer,
  StatusId int
);

CREATE TABLE selradex_employee_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Code nvarchar,
  Name nvarchar,
  Address nvarchar,
  MobileNo nvarchar,
  Email nvarchar,
  HasSelfAccount bit,
  EmployeeTypeID int,
  UserID integer,
  Latitude decimal(18,2),
  Longitude decimal(18,2),
  IsActive bit NOT NULL,
  OrderApprovalRequire bit,
  CanApproveOrder bit
);

CREATE TABLE cms_distributor_addressinfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  TypeOfLocation nvarchar,
  PlantAddressStreet nvarchar,
  PlantAddressPO nvarchar,
  PlantAddressDistrictID integer,
  PlantAddressStateID integer,
  PlantAddressPIN nvarchar,
  PostalAddressStreet nvarchar,
  PostalAddressPO nvarchar,
  PostalAddressDistrictID integer,
  PostalAddressStateID integer,
  PostalAddressPIN nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE cms_distributor_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CustomerID integer,
  SerialNo nvarchar,
  DistributorType nvarchar,
  OrganizationName nvarchar,
  NatureOfEntity nvarchar,
  OtherNatureOfEntity nvarchar,
  PANNo nvarchar,
  AuthorizedPersonPhoto nvarchar,
  AuthorizedPersonName nvarchar,
  AuthorizedPersonGender nvarchar,
  AuthorizedPersonDateOfBirth datetime,
  AuthorizedPersonRelationship nvarchar,
  JuniorRepresentativeID integer,
  LastUpdatedBy integer,
  LastUpdatedOn datetime,
  VerifiedBy integer,
  VerifiedOn datetime,
  RejectionReason nvarchar,
  CompanyId int NOT NULL,
  StatusId int NOT NULL,
  IsReinstatement bit NOT NULL
);

CREATE TABLE cms_distributor_bankinginfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  PrimaryBankName nvarchar,
  PrimaryBranchNameWithAddress nvarchar,
  PrimaryIFSCode nvarchar,
  PrimaryAccountNo nvarchar,
  PrimaryAccountType nvarchar,
  HasCCODBankFacility nvarchar,
  CCODBankName nvarchar,
  CCODBranchNameWithAddress nvarchar,
  CCODLimitInLakhs decimal(18,2),
  SecurityDeposite decimal(18,2),
  PaidThrough nvarchar,
  ChequeNo nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE cms_distributor_businessinfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  HasRegisteredGST nvarchar,
  HasCompositeGST nvarchar,
  GSTNo nvarchar,
  MicronutrientLicenseNo nvarchar,
  MicronutrientLicenseValidUpto datetime,
  MicronutrientLicenseIssuedBy nvarchar,
  ExistingDistributorOfEvsaroSeeds nvarchar,
  ExistingNetworkEffect nvarchar,
  NearestDistributorsName nvarchar,
  NearestDistributorsDistance nvarchar,
  PesticideLicenseNo nvarchar,
  PesticideLicenseValidUpto datetime,
  PesticideLicenseIssuedBy nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE cms_distributor_companyinfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  YearOfEstablishment nvarchar,
  PesticidesOrMicronutrientsDealingYears int,
  IsExistingDistributorOfPesticide nvarchar,
  IsExistingDistributorOfMicronutrient nvarchar,
  HasOtherAgricultureBusiness nvarchar,
  IsDealingInFartilizer bit NOT NULL,
  FartilizerDistributorOf nvarchar,
  IsDealingInSeeds bit NOT NULL,
  SeedsDistributorOf nvarchar,
  IsDealingInOthers bit NOT NULL,
  OthersDistributorOf nvarchar,
  HasNonAgricultureBusiness nvarchar,
  NonAgricultureBusinessOverview nvarchar,
  AreaOfOperation nvarchar,
  PreferredTransporterOrCourier nvarchar,
  Suggestion nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE cms_distributor_contactinfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  RepresentativeName nvarchar,
  RepresentativeType nvarchar,
  CommunicationMode nvarchar,
  OfficeNo nvarchar,
  ResidenceNo nvarchar,
  MobileNo nvarchar,
  WhatsAppNo nvarchar,
  Email nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE cms_distributor_creditlimitinfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  ProposedLimit decimal(18,2),
  ProposedBusinessPlan decimal(18,2),
  RequesterJustification nvarchar,
  ApprovedLimit decimal(18,2),
  VerifierJustification nvarchar
);

CREATE TABLE cms_distributor_crops_cultivated (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DistributorID integer,
  TypeName nvarchar,
  Crop nvarchar,
  ApproximateArea nvarchar,
  ApproximateVolumeInMT decimal(18,2)
);

CREATE TABLE cms_distributor_crops_sold (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DistributorID integer,
  Category nvarchar,
  Molecules nvarchar,
  Crops nvarchar,
  KeyBrands nvarchar,
  ApproximateVolumeInMT decimal(18,2)
);

CREATE TABLE cms_distributor_elvovel (
  DistributorID integer NOT NULL PRIMARY KEY,
  FilledupPage1MandetoryFields nvarchar,
  FilledupPage2MandetoryFields nvarchar,
  FilledupPage3MandetoryFields nvarchar,
  FilledupPage4MandetoryFields nvarchar,
  FilledupPage6MandetoryFields nvarchar,
  RepresentativeSignatureOnPage1 nvarchar,
  RepresentativePhotographOnPage1 nvarchar,
  RepresentativeSignatureOnPage6 nvarchar,
  BlankChequeFile nvarchar,
  BlankCheque3Leaf nvarchar,
  BankNameOfBlankCheque nvarchar,
  BlankChequeNonCooperativeBank nvarchar,
  BlankChequeValidSignature nvarchar,
  BlankChequeContainsNoDate nvarchar,
  BlankChequeIsNoCrossed nvarchar,
  FullFormFile nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE cms_distributor_fileinfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  IDProofType nvarchar,
  IDProofFile nvarchar,
  IDProofTalliesWIthPAN nvarchar,
  IDProofSignedAndStamped nvarchar,
  PesticideLicenseRenewalFile nvarchar,
  PesticideLicenseRenewalApplied nvarchar,
  AddressProofType nvarchar,
  AddressProofFile nvarchar,
  AddressProofTalliesWithIDProof nvarchar,
  AddressProofTalliesWIthPAN nvarchar,
  AddressProofSignedAndStamped nvarchar,
  PANFile nvarchar,
  PANTalliesWithIDProof nvarchar,
  PANSignedAndStamped nvarchar,
  GSTCertificateFile nvarchar,
  GSTCertificateTalliesWithIDProof nvarchar,
  GSTCertificateSignedAndStamped nvarchar,
  PesticideLicenseFile nvarchar,
  PesticideLicenseTalliesWithIDProof nvarchar,
  IsPesticideLicenseValidFromDate nvarchar,
  PesticideLicenseRenewalAppCollected nvarchar,
  PesticideLicenseSignedAndStamped nvarchar,
  BankStatementFile nvarchar,
  BankStatementTalliesWithIDProof nvarchar,
  BankStatementForLast3Months nvarchar,
  BankStatementSignificantTransaction nvarchar,
  BankStatementSignedAndStamped nvarchar,
  CancelledChequeFile nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime,
  SecurityDepositeCollected nvarchar,
  SecurityDepositeAmount decimal(18,2)
);

CREATE TABLE cms_distributor_market_exp (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DistributorID integer,
  MarketOrRegionName nvarchar,
  ApproximateTurnover decimal(18,2),
  NoOfRetailers int,
  NameOfKeyRetailers nvarchar
);

CREATE TABLE cms_distributor_micronutrients_exp (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DistributorID integer,
  CompanyName nvarchar,
  VintageOfRelationship int,
  KeyProductsSoldLastYear nvarchar,
  ApproximateTurnoverLastYear decimal(18,2)
);

CREATE TABLE cms_distributor_officialinfo (
  DistributorID integer NOT NULL PRIMARY KEY,
  IsOfficeOwnedByDistributor nvarchar,
  ApproxOfficeSize nvarchar,
  OfficeAddress nvarchar,
  IsGodownOwnedByDistributor nvarchar,
  ApproxGodownSize nvarchar,
  GodownAddress nvarchar,
  NumberOfEmployees int,
  Has2Wheelers nvarchar,
  NoOf2Wheelers int,
  UsedFor2Wheelers nvarchar,
  Has4Wheelers nvarchar,
  NoOf4Wheelers int,
  UsedFor4Wheelers nvarchar,
  HasLandPercel nvarchar,
  HasHouseProperty nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE cms_distributor_pesticides_exp (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DistributorID integer,
  CompanyName nvarchar,
  VintageOfRelationship int,
  KeyProductsSoldLastYear nvarchar,
  ApproximateTurnoverLastYear decimal(18,2)
);

CREATE TABLE cms_distributor_sales_plan (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DistributorID integer,
  ProductID integer,
  Year1QuantityInMT decimal(18,2),
  Year2QuantityInMT decimal(18,2)
);

CREATE TABLE selradex_product_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  ExpYear int,
  ExpMonth int,
  CategoryID integer,
  GroupName nvarchar,
  ProductType int,
  IsActive bit,
  TypeName nvarchar,
  Description nvarchar,
  DefaultImage nvarchar,
  DefaultVideo nvarchar
);

CREATE TABLE icms_product_option (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InventoryID integer,
  ProductID integer,
  PackingSizeID integer,
  BatchNo nvarchar,
  MfgDate nvarchar,
  ExpDate nvarchar,
  MRP decimal(18,2),
  Barcode nvarchar,
  MaxBoxNo int
);

CREATE TABLE icms_product_barcode (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductOptionID integer,
  BoxNo int,
  Barcode nvarchar,
  LastInventoryID integer,
  LastStatusID int
);

CREATE TABLE selradex_packingsize_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PackingSize nvarchar,
  UnitPerCase int,
  QuantityPerCase decimal(18,2),
  UnitID integer,
  IsActive bit
);

CREATE TABLE britevo_batch_packingsize (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  PackingSizeID integer,
  Quantity decimal(18,2),
  Unit nvarchar
);

CREATE TABLE britevo_packing_quantity (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PackingProcessID integer,
  PackingSizeID integer,
  PackedQuantity decimal(18,2)
);

CREATE TABLE britevo_packing_process (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  BatchProcessID integer,
  RePackingNo int,
  PlanDate datetime,
  ScheduledStartDate datetime,
  MaterialIssueDate datetime,
  ActualStartDate datetime,
  PhysicalMaterialIssued bit,
  ActualEndDate datetime,
  NoOfLabours int,
  Observation nvarchar,
  QCStartOn datetime,
  LastStatusDate datetime,
  LastStatusId int,
  IsActive bit
);

CREATE TABLE britevo_batch_process (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  ReproductionNo int,
  PlanDate datetime,
  ExpectedStartDate datetime,
  ExpectedEndDate datetime,
  MaterialIssueDate datetime,
  ActualStartDate datetime,
  PhysicalMaterialIssued bit,
  ActualEndDate datetime,
  ActualOutputQuantity decimal(18,2),
  NoOfLabours int,
  Observation nvarchar,
  QCStartOn datetime,
  IsPrePackingQCDone bit,
  IsPostPackingQCDone bit,
  LastStatusDate datetime,
  LastStatusId int,
  IsActive bit
);

CREATE TABLE britevo_output_qc_result (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  BatchProcessID integer,
  ConfigOutputTestID integer,
  ResultValue nvarchar,
  Remarks nvarchar,
  ResultDate datetime,
  StatusId int,
  UserId integer,
  ApprovedId int
);

CREATE TABLE selradex_configure_output_test (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TestID integer,
  ProductID integer,
  IsMandatory bit,
  Parameter nvarchar,
  ToleranceLimit nvarchar,
  Question nvarchar,
  AcceptableResult nvarchar,
  ComparisonTypeId int,
  OutputQCTypeId int,
  IsActive bit
);

CREATE TABLE selradex_test_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  AppliedOnInput bit,
  AppliedOnOutput bit,
  AppliedOnPacking bit,
  IsActive bit
);

CREATE TABLE selradex_configure_packing_test (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TestID integer,
  ProductID integer,
  IsMandatory bit,
  Parameter nvarchar,
  ToleranceLimit nvarchar,
  Question nvarchar,
  AcceptableResult nvarchar,
  ComparisonTypeId int,
  IsActive bit
);

CREATE TABLE britevo_packing_qc_result (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PackingProcessID integer,
  ConfigPackingTestID integer,
  ResultValue nvarchar,
  Remarks nvarchar,
  ResultDate datetime,
  StatusId int,
  UserId integer,
  ApprovedId int
);

CREATE TABLE britevo_packing_process_status (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  BatchProcessID integer,
  StatusDate datetime,
  StatusId int
);

CREATE TABLE selradex_product_packingsize (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductID integer,
  PackingSizeID integer,
  MRP decimal(18,2),
  RollingIndentAccessibility bit NOT NULL
);

CREATE TABLE selradex_unit_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  ShortName nvarchar,
  IsActive bit
);

CREATE TABLE unitrack_sales_order_detail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OrderID integer,
  ProductID integer,
  PackingSizeID integer,
  OrderedQuantity decimal(18,2),
  RemainingQuantity decimal(18,2)
);

CREATE TABLE unitrack_sales_order_header (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OrderNo nvarchar,
  OrderDate datetime,
  InventoryID integer,
  ReceivedTypeID int,
  CustomerID integer,
  CNFID integer,
  TransporterName nvarchar,
  DeliveryInstruction nvarchar,
  EmployeeID integer,
  LastStatusID int,
  AppName nvarchar,
  MessageSent int NOT NULL
);

CREATE TABLE unitrack_sales_order_part_header (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OrderID integer,
  PartNo int,
  ExpectedDeliveryDate datetime,
  ScheduledDeliveryDate datetime,
  LastStatusID int,
  BillNo nvarchar
);

CREATE TABLE unitrack_sales_order_part_detail (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OrderPartID integer,
  ProductID integer,
  PackingSizeID integer,
  Quantity decimal(18,2)
);

CREATE TABLE unitrack_sales_order_part_status (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OrderPartID integer,
  StatusDate datetime,
  StatusId int,
  Comment nvarchar,
  OperatorID integer
);

CREATE TABLE unitrack_sales_order_status (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  OrderID integer,
  StatusDate datetime,
  StatusID int,
  Comment nvarchar,
  OperatorID integer
);

CREATE TABLE selradex_product_category_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  IsActive bit
);

CREATE TABLE cms_distributor_selradex (
  DistributorID integer NOT NULL PRIMARY KEY,
  FilledupPage1MandetoryFields nvarchar,
  FilledupPage2MandetoryFields nvarchar,
  FilledupPage3MandetoryFields nvarchar,
  FilledupPage4MandetoryFields nvarchar,
  FilledupPage6MandetoryFields nvarchar,
  RepresentativeSignatureOnPage1 nvarchar,
  RepresentativePhotographOnPage1 nvarchar,
  RepresentativeSignatureOnPage6 nvarchar,
  BlankChequeFile nvarchar,
  BlankCheque3Leaf nvarchar,
  BankNameOfBlankCheque nvarchar,
  BlankChequeNonCooperativeBank nvarchar,
  BlankChequeValidSignature nvarchar,
  BlankChequeContainsNoDate nvarchar,
  BlankChequeIsNoCrossed nvarchar,
  FullFormFile nvarchar,
  LastUpdatedBy integer,
  LastUpdatedOn datetime
);

CREATE TABLE selradex_district_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  StateID integer,
  IsActive bit NOT NULL
);

CREATE TABLE selradex_location_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  DistrictID integer,
  StateID integer,
  IsActive bit
);

CREATE TABLE selradex_state_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Code nvarchar,
  Name nvarchar,
  IsActive bit
);

CREATE TABLE sampark_campaign_header (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CampaignNo nvarchar,
  CampaignTypeID int,
  StartDate datetime,
  EndDate datetime,
  TypeOfVehicle nvarchar,
  Location nvarchar,
  VillageName nvarchar,
  Pincode nvarchar,
  CustomerID integer,
  Products nvarchar,
  Latitude decimal(18,2),
  Longitude decimal(18,2),
  DistanceCovered decimal(18,2),
  EstimatedCost decimal(18,2),
  VideoPath nvarchar,
  Comments nvarchar,
  EmployeeID integer,
  IsActive bit
);

CREATE TABLE sampark_dailytracker_info (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EmployeeID integer,
  VehicleType int,
  StartDateTime datetime,
  StartKm decimal(18,2),
  StartImage nvarchar,
  StartComment nvarchar,
  EndDateTime datetime,
  EndKm decimal(18,2),
  EndImage nvarchar,
  EndComment nvarchar,
  Status int,
  Place nvarchar
);

CREATE TABLE sampark_meeting_header (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MeetingNo nvarchar,
  MeetingDate datetime,
  MeetingTypeID int,
  Location nvarchar,
  Pincode nvarchar,
  CustomerID integer,
  FarmerName nvarchar,
  FarmerMobileNo nvarchar,
  ProductId integer,
  NoOfFarmersPresent int,
  NoOfCustomerOrRetailerPresent int,
  EstimatedCost decimal(18,2),
  Latitude decimal(18,2),
  Longitude decimal(18,2),
  NoOfAttendees int,
  VideoPath nvarchar,
  EmployeeID integer,
  IsActive bit
);

CREATE TABLE selradex_employee_hierarchy (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ParentID integer,
  ChildID integer
);

CREATE TABLE selradex_employee_inventory (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EmployeeID integer,
  InventoryID integer
);

CREATE TABLE selradex_employee_type (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EmpType nvarchar,
  IsActive bit NOT NULL
);

CREATE TABLE selradex_user_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  LoginID nvarchar,
  Password nvarchar,
  UserTypeID int,
  AccessType int NOT NULL,
  RoleID int,
  IsActive bit,
  DeviceId nvarchar
);

CREATE TABLE selradex_role_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Role nvarchar,
  AccessType int NOT NULL,
  IsSystemDefined bit NOT NULL,
  IsActive bit NOT NULL
);

CREATE TABLE selradex_role_menu_priviledge (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  RoleID int,
  MenuID integer,
  IsAdd bit,
  IsEdit bit,
  IsDelete bit,
  IsPrint bit,
  IsView bit
);

CREATE TABLE selradex_menu_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ModuleID integer,
  Name nvarchar,
  Url nvarchar,
  Direct nvarchar,
  Icon nvarchar,
  TypeID int,
  AddOption bit,
  EditOption bit,
  DeleteOption bit,
  PrintOption bit,
  ViewOption bit,
  IsActive bit NOT NULL,
  Url2 nvarchar,
  Color nvarchar
);

CREATE TABLE selradex_module_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ModuleName nvarchar,
  IsActive bit
);

CREATE TABLE selradex_user_menu_priviledge (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  UserID integer,
  MenuID integer,
  IsAdd bit,
  IsEdit bit,
  IsDelete bit,
  IsPrint bit,
  IsView bit
);

CREATE TABLE selradex_customer_ledger_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CustomerID integer NOT NULL,
  Name nvarchar,
  TypeName nvarchar,
  IsActive bit NOT NULL
);

CREATE TABLE selradex_ledger_type_master (
  Name nvarchar NOT NULL PRIMARY KEY,
  Suffix nvarchar,
  IsActive bit NOT NULL
);

CREATE TABLE selradex_customer_onhold (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CustomerID integer,
  CanHoldOrder bit,
  ActionDate datetime,
  OnHoldReason nvarchar
);

CREATE TABLE selradex_retailer_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CustomerID integer,
  Name nvarchar,
  ShopName nvarchar,
  ShopLocation nvarchar,
  MarketName nvarchar,
  BlockName nvarchar,
  DistrictName nvarchar,
  Pincode nvarchar,
  MobileNo nvarchar,
  WhatsAppNo nvarchar,
  EmployeeID integer,
  Latitude decimal(18,2),
  Longitude decimal(18,2),
  IsActive bit,
  LocationImage nvarchar
);

CREATE TABLE selradex_message_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InventoryID integer,
  Subject nvarchar,
  Content nvarchar,
  PublishDate datetime,
  ExpiryDate datetime
);

CREATE TABLE selradex_vendor_inventory (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  VendorID integer,
  InventoryID integer
);

CREATE TABLE selradex_vendor_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  Address nvarchar,
  ContactPerson nvarchar,
  ContactNo nvarchar,
  IsActive bit
);

CREATE TABLE selradex_material_category_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  MaterialTypeID int,
  IsActive bit
);

CREATE TABLE britevo_batch_process_status (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductionID integer,
  StatusDate datetime,
  StatusId int
);

CREATE TABLE britevo_input_material_status (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  GoodsReceiveDetailID integer,
  Quantity decimal(18,2),
  StatusDate datetime,
  StatusId int
);

CREATE TABLE selradex_financial_year_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  YearRange nvarchar,
  YearRangeShort nvarchar,
  StartDate datetime,
  EndDate datetime,
  IsActive bit
);

CREATE TABLE selradex_financial_monthyear_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FinancialYearID integer,
  MonthNumber int,
  MonthName nvarchar,
  MonthNameShort nvarchar,
  Year int,
  MonthYear nvarchar,
  MonthShortYear nvarchar,
  Week int,
  Quarter int,
  StartDate datetime,
  EndDate datetime,
  IsActive bit NOT NULL
);

CREATE TABLE uplan_track_master (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  FormName nvarchar,
  LastUpdateDate datetime,
  IsActive bit NOT NULL
);

CREATE TABLE selradex_product_master_log (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductID integer NOT NULL,
  Name nvarchar,
  ExpYear int,
  ExpMonth int,
  CategoryID integer,
  GroupName nvarchar,
  TypeName nvarchar,
  ProductType int,
  Description nvarchar,
  IsActive bit,
  EffectiveFrom integer,
  EffectiveTo integer
);

-- Views

-- A junior sales executive with the senior above him and the group incharge above that. An
-- employee with a self account is his own parent in the hierarchy, so he stands in as his own
-- junior (and a group incharge also as his own senior).
CREATE VIEW selradex_uvw_junior_sales_executive AS
SELECT gi.ID AS GroupInchargeID, gi.Name AS GroupIncharge, gi.MobileNo AS GroupInchargeMobileNo,
       se.ID AS SeniorID, se.Name AS Senior, se.MobileNo AS SeniorMobileNo,
       je.ID AS JuniorID, je.Name AS Junior, je.MobileNo AS JuniorMobileNo
FROM selradex_employee_master je
JOIN selradex_employee_hierarchy hj ON hj.ChildID = je.ID
JOIN selradex_employee_master se ON se.ID = hj.ParentID
JOIN selradex_employee_hierarchy hs ON hs.ChildID = se.ID
JOIN selradex_employee_master gi ON gi.ID = hs.ParentID
WHERE (je.EmployeeTypeID = 3 OR je.ID = se.ID) AND (se.EmployeeTypeID = 2 OR se.ID = gi.ID) AND gi.EmployeeTypeID = 1
  AND je.IsActive = 1 AND se.IsActive = 1 AND gi.IsActive = 1;

-- A field executive with the junior, senior and group incharge above him.
CREATE VIEW selradex_uvw_fieldstaff_executive AS
SELECT j.GroupInchargeID, j.GroupIncharge, j.GroupInchargeMobileNo, j.SeniorID, j.Senior, j.SeniorMobileNo,
       j.JuniorID, j.Junior, j.JuniorMobileNo,
       fe.ID AS FieldStaffID, fe.Name AS FieldStaff, fe.MobileNo AS FieldStaffMobileNo
FROM selradex_employee_master fe
JOIN selradex_employee_hierarchy hf ON hf.ChildID = fe.ID
JOIN selradex_uvw_junior_sales_executive j ON j.JuniorID = hf.ParentID
WHERE fe.EmployeeTypeID = 4 AND fe.IsActive = 1;

-- An order line with what is booked of it and the finished goods its inventory holds, less what
-- the part orders of that inventory have booked and not yet delivered (Booked, Scheduled, Billed).
CREATE VIEW unitrack_uvw_booking_order_detail AS
SELECT d.ID, d.OrderID, d.ProductID, p.Name AS ProductName, d.PackingSizeID, ps.PackingSize,
       d.OrderedQuantity, COALESCE(d.OrderedQuantity, 0) - COALESCE(d.RemainingQuantity, 0) AS BookedQuantity,
       d.RemainingQuantity,
       (SELECT COUNT(*) FROM icms_product_barcode b JOIN icms_product_option o ON o.ID = b.ProductOptionID
        WHERE b.LastInventoryID = h.InventoryID AND o.ProductID = d.ProductID AND o.PackingSizeID = d.PackingSizeID
          AND b.LastStatusID IN (1, 2, 3))
       - COALESCE((SELECT SUM(pd.Quantity) FROM unitrack_sales_order_part_detail pd
        JOIN unitrack_sales_order_part_header ph ON ph.ID = pd.OrderPartID
        JOIN unitrack_sales_order_header oh ON oh.ID = ph.OrderID
        WHERE oh.InventoryID = h.InventoryID AND pd.ProductID = d.ProductID AND pd.PackingSizeID = d.PackingSizeID
          AND ph.LastStatusID IN (4, 6, 10)), 0) AS AvailableQuantity
FROM unitrack_sales_order_detail d
JOIN unitrack_sales_order_header h ON h.ID = d.OrderID
LEFT JOIN selradex_product_master p ON p.ID = d.ProductID
LEFT JOIN selradex_packingsize_master ps ON ps.ID = d.PackingSizeID;

-- Every customer with its latest credit-limit request, if any.
CREATE VIEW cms_uvw_customer_creditlimit AS
SELECT c.ID AS CustomerID, r.ID, c.Name, CAST(c.CurrentCreditLimit AS TEXT) AS CurrentCreditLimit,
       r.ProposedLimit, r.RequestedOn, e.Name AS RequestedBy, r.VerifierID, COALESCE(r.StatusId, 0) AS StatusId
FROM selradex_customer_master c
LEFT JOIN cms_customer_creditlimit r ON r.ID = (SELECT MAX(x.ID) FROM cms_customer_creditlimit x WHERE x.CustomerID = c.ID)
LEFT JOIN selradex_employee_master e ON e.ID = r.RequesterID;

-- The customers of the sister company Evsaro Seeds (CommonEntities). Its own system fills
-- evsaro_customer_master.
CREATE TABLE evsaro_customer_master (
  ID INTEGER PRIMARY KEY,
  PANNo nvarchar
);
CREATE VIEW evsaro_uvw_customer_pan AS SELECT ID AS Id, PANNo FROM evsaro_customer_master;

-- Triggers for the columns the database keeps

-- The last status of a batch's newest process comes from the batch's status rows.
CREATE TRIGGER britevo_batch_process_status_ai AFTER INSERT ON britevo_batch_process_status BEGIN
  UPDATE britevo_batch_process SET LastStatusId = NEW.StatusId, LastStatusDate = NEW.StatusDate
  WHERE ID = (SELECT MAX(ID) FROM britevo_batch_process WHERE ProductionID = NEW.ProductionID);
END;
-- A batch's processes are numbered 0 (production), 1, 2, ... (re-productions); the header keeps the
-- last number, the additional raw material planned with a new process gets it, and the runs it
-- replaces leave the stage lists.
CREATE TRIGGER britevo_batch_process_ai AFTER INSERT ON britevo_batch_process BEGIN
  UPDATE britevo_batch_process SET ReproductionNo = (SELECT COUNT(*) FROM britevo_batch_process WHERE ProductionID = NEW.ProductionID AND ID < NEW.ID) WHERE ID = NEW.ID;
  UPDATE britevo_batch_header SET LastReProductionNo = (SELECT ReproductionNo FROM britevo_batch_process WHERE ID = NEW.ID) WHERE ID = NEW.ProductionID;
  UPDATE britevo_batch_additional_rawmaterial SET ReproductionNo = (SELECT ReproductionNo FROM britevo_batch_process WHERE ID = NEW.ID)
  WHERE ProductionID = NEW.ProductionID AND ReproductionNo IS NULL;
  UPDATE britevo_batch_process SET IsActive = 0 WHERE ProductionID = NEW.ProductionID AND ID < NEW.ID;
  UPDATE britevo_batch_process SET
    LastStatusId = (SELECT StatusId FROM britevo_batch_process_status WHERE ProductionID = NEW.ProductionID ORDER BY ID DESC LIMIT 1),
    LastStatusDate = (SELECT StatusDate FROM britevo_batch_process_status WHERE ProductionID = NEW.ProductionID ORDER BY ID DESC LIMIT 1)
  WHERE ID = NEW.ID AND EXISTS (SELECT 1 FROM britevo_batch_process_status WHERE ProductionID = NEW.ProductionID);
END;

-- Output QC start (status 5) gives the batch's newest process one result row per active test
-- configured for its product.
CREATE TRIGGER britevo_batch_process_status_qc AFTER INSERT ON britevo_batch_process_status
WHEN NEW.StatusId = 5 AND NOT EXISTS (SELECT 1 FROM britevo_output_qc_result WHERE BatchProcessID = (SELECT MAX(ID) FROM britevo_batch_process WHERE ProductionID = NEW.ProductionID)) BEGIN
  INSERT INTO britevo_output_qc_result (BatchProcessID, ConfigOutputTestID)
  SELECT (SELECT MAX(ID) FROM britevo_batch_process WHERE ProductionID = NEW.ProductionID), t.ID
  FROM britevo_batch_header h JOIN selradex_configure_output_test t ON t.ProductID = h.ProductID
  WHERE h.ID = NEW.ProductionID AND t.IsActive = 1;
END;

-- The last status of a batch process's newest packing process comes from its status rows.
CREATE TRIGGER britevo_packing_process_status_ai AFTER INSERT ON britevo_packing_process_status BEGIN
  UPDATE britevo_packing_process SET LastStatusId = NEW.StatusId, LastStatusDate = NEW.StatusDate
  WHERE ID = (SELECT MAX(ID) FROM britevo_packing_process WHERE BatchProcessID = NEW.BatchProcessID);
END;
-- A batch process's first packing process is numbered 0 (packing), its repackings go on from the
-- batch's last number (1, 2, ... across its re-productions); the header keeps the last number, the
-- additional packing material planned with a new process gets it, and the runs it replaces leave
-- the stage lists.
CREATE TRIGGER britevo_packing_process_ai AFTER INSERT ON britevo_packing_process BEGIN
  UPDATE britevo_packing_process SET RePackingNo = CASE WHEN EXISTS (SELECT 1 FROM britevo_packing_process WHERE BatchProcessID = NEW.BatchProcessID AND ID < NEW.ID)
    THEN (SELECT MAX(pp.RePackingNo) + 1 FROM britevo_packing_process pp JOIN britevo_batch_process bp ON bp.ID = pp.BatchProcessID
      WHERE bp.ProductionID = (SELECT ProductionID FROM britevo_batch_process WHERE ID = NEW.BatchProcessID) AND pp.ID < NEW.ID) ELSE 0 END WHERE ID = NEW.ID;
  UPDATE britevo_batch_header SET LastRePackingNo = (SELECT RePackingNo FROM britevo_packing_process WHERE ID = NEW.ID)
  WHERE ID = (SELECT ProductionID FROM britevo_batch_process WHERE ID = NEW.BatchProcessID);
  UPDATE britevo_batch_additional_packingmaterial SET RepackingNo = (SELECT RePackingNo FROM britevo_packing_process WHERE ID = NEW.ID)
  WHERE ProductionID = (SELECT ProductionID FROM britevo_batch_process WHERE ID = NEW.BatchProcessID) AND RepackingNo IS NULL;
  UPDATE britevo_packing_process SET IsActive = 0 WHERE BatchProcessID = NEW.BatchProcessID AND ID < NEW.ID;
  UPDATE britevo_packing_process SET
    LastStatusId = (SELECT StatusId FROM britevo_packing_process_status WHERE BatchProcessID = NEW.BatchProcessID ORDER BY ID DESC LIMIT 1),
    LastStatusDate = (SELECT StatusDate FROM britevo_packing_process_status WHERE BatchProcessID = NEW.BatchProcessID ORDER BY ID DESC LIMIT 1)
  WHERE ID = NEW.ID AND EXISTS (SELECT 1 FROM britevo_packing_process_status WHERE BatchProcessID = NEW.BatchProcessID);
END;

-- Packing QC start (status 5) gives the batch process's newest packing process one result row
-- per active packing test configured for its product.
CREATE TRIGGER britevo_packing_process_status_qc AFTER INSERT ON britevo_packing_process_status
WHEN NEW.StatusId = 5 AND NOT EXISTS (SELECT 1 FROM britevo_packing_qc_result WHERE PackingProcessID = (SELECT MAX(ID) FROM britevo_packing_process WHERE BatchProcessID = NEW.BatchProcessID)) BEGIN
  INSERT INTO britevo_packing_qc_result (PackingProcessID, ConfigPackingTestID)
  SELECT (SELECT MAX(ID) FROM britevo_packing_process WHERE BatchProcessID = NEW.BatchProcessID), t.ID
  FROM britevo_batch_process p JOIN britevo_batch_header h ON h.ID = p.ProductionID JOIN selradex_configure_packing_test t ON t.ProductID = h.ProductID
  WHERE p.ID = NEW.BatchProcessID AND t.IsActive = 1;
END;

-- The last status of a received lot, from its receipt and QC rows (1 to 7; 8 to 11 move
-- quantities, so a passed lot stays issuable while it has some); its stock is the received
-- quantity (status 1), and it is available for issue with the stock at QC success (status 4).
CREATE TRIGGER britevo_input_material_status_ai AFTER INSERT ON britevo_input_material_status BEGIN
  UPDATE britevo_goods_receive_detail SET
    LastStatusId = CASE WHEN NEW.StatusId < 8 THEN NEW.StatusId ELSE LastStatusId END,
    LastStatusDate = CASE WHEN NEW.StatusId < 8 THEN NEW.StatusDate ELSE LastStatusDate END,
    StockQuantity = CASE WHEN NEW.StatusId = 1 THEN NEW.Quantity ELSE StockQuantity END,
    AvailableQuantity = CASE WHEN NEW.StatusId = 4 THEN NEW.Quantity ELSE AvailableQuantity END
  WHERE ID = NEW.GoodsReceiveDetailID;
END;
-- QC start (status 3) gives a lot one result row per active test configured for its material.
CREATE TRIGGER britevo_input_material_status_qc AFTER INSERT ON britevo_input_material_status
WHEN NEW.StatusId = 3 AND NOT EXISTS (SELECT 1 FROM britevo_input_qc_result WHERE GoodsReceiveDetailID = NEW.GoodsReceiveDetailID) BEGIN
  INSERT INTO britevo_input_qc_result (GoodsReceiveDetailID, ConfigInputTestID)
  SELECT d.ID, t.ID FROM britevo_goods_receive_detail d JOIN selradex_configure_input_test t ON t.MaterialID = d.MaterialID
  WHERE d.ID = NEW.GoodsReceiveDetailID AND t.IsActive = 1;
END;

-- A recorded QC result waits for approval: the lot goes to status 5, the batch and the packing run to 7.
CREATE TRIGGER britevo_input_qc_result_au AFTER UPDATE OF ResultValue ON britevo_input_qc_result BEGIN
  INSERT INTO britevo_input_material_status (GoodsReceiveDetailID, Quantity, StatusDate, StatusId)
  SELECT ID, StockQuantity, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), 5 FROM britevo_goods_receive_detail WHERE ID = NEW.GoodsReceiveDetailID;
END;
CREATE TRIGGER britevo_output_qc_result_au AFTER UPDATE OF ResultValue ON britevo_output_qc_result BEGIN
  INSERT INTO britevo_batch_process_status (ProductionID, StatusDate, StatusId)
  SELECT ProductionID, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), 7 FROM britevo_batch_process WHERE ID = NEW.BatchProcessID;
END;
CREATE TRIGGER britevo_packing_qc_result_au AFTER UPDATE OF ResultValue ON britevo_packing_qc_result BEGIN
  INSERT INTO britevo_packing_process_status (BatchProcessID, StatusDate, StatusId)
  SELECT BatchProcessID, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime'), 7 FROM britevo_packing_process WHERE ID = NEW.PackingProcessID;
END;

-- The number of a purchase order, of a goods receipt, of an order, and of a part order within its order.
CREATE TRIGGER britevo_purchase_order_header_ai AFTER INSERT ON britevo_purchase_order_header WHEN NEW.PONumber IS NULL BEGIN
  UPDATE britevo_purchase_order_header SET PONumber = printf('%06d', NEW.ID) WHERE ID = NEW.ID;
END;
CREATE TRIGGER britevo_goods_receive_header_ai AFTER INSERT ON britevo_goods_receive_header WHEN NEW.GRNumber IS NULL BEGIN
  UPDATE britevo_goods_receive_header SET GRNumber = printf('%06d', NEW.ID) WHERE ID = NEW.ID;
END;
CREATE TRIGGER unitrack_sales_order_header_ai AFTER INSERT ON unitrack_sales_order_header WHEN NEW.OrderNo IS NULL BEGIN
  UPDATE unitrack_sales_order_header SET OrderNo = printf('%06d', NEW.ID) WHERE ID = NEW.ID;
END;
CREATE TRIGGER unitrack_sales_order_part_header_ai AFTER INSERT ON unitrack_sales_order_part_header WHEN NEW.PartNo IS NULL BEGIN
  UPDATE unitrack_sales_order_part_header SET PartNo = (SELECT COALESCE(MAX(PartNo), 0) + 1 FROM unitrack_sales_order_part_header
    WHERE OrderID = NEW.OrderID) WHERE ID = NEW.ID;
END;

-- The last status of an order and of a part order.
CREATE TRIGGER unitrack_sales_order_status_ai AFTER INSERT ON unitrack_sales_order_status BEGIN
  UPDATE unitrack_sales_order_header SET LastStatusID = NEW.StatusID WHERE ID = NEW.OrderID;
END;
CREATE TRIGGER unitrack_sales_order_part_status_ai AFTER INSERT ON unitrack_sales_order_part_status BEGIN
  UPDATE unitrack_sales_order_part_header SET LastStatusID = NEW.StatusId WHERE ID = NEW.OrderPartID;
END;

-- The remaining quantity of an order line: ordered less what its part orders hold.
CREATE TRIGGER unitrack_sales_order_part_detail_ai AFTER INSERT ON unitrack_sales_order_part_detail BEGIN
  UPDATE unitrack_sales_order_detail SET RemainingQuantity = OrderedQuantity - COALESCE((
    SELECT SUM(pd.Quantity) FROM unitrack_sales_order_part_detail pd
    JOIN unitrack_sales_order_part_header ph ON ph.ID = pd.OrderPartID
    WHERE ph.OrderID = unitrack_sales_order_detail.OrderID AND pd.ProductID = unitrack_sales_order_detail.ProductID
      AND pd.PackingSizeID = unitrack_sales_order_detail.PackingSizeID), 0)
  WHERE OrderID = (SELECT OrderID FROM unitrack_sales_order_part_header WHERE ID = NEW.OrderPartID);
END;
CREATE TRIGGER unitrack_sales_order_part_detail_au AFTER UPDATE OF Quantity ON unitrack_sales_order_part_detail BEGIN
  UPDATE unitrack_sales_order_detail SET RemainingQuantity = OrderedQuantity - COALESCE((
    SELECT SUM(pd.Quantity) FROM unitrack_sales_order_part_detail pd
    JOIN unitrack_sales_order_part_header ph ON ph.ID = pd.OrderPartID
    WHERE ph.OrderID = unitrack_sales_order_detail.OrderID AND pd.ProductID = unitrack_sales_order_detail.ProductID
      AND pd.PackingSizeID = unitrack_sales_order_detail.PackingSizeID), 0)
  WHERE OrderID = (SELECT OrderID FROM unitrack_sales_order_part_header WHERE ID = NEW.OrderPartID);
END;
CREATE TRIGGER unitrack_sales_order_part_detail_ad AFTER DELETE ON unitrack_sales_order_part_detail BEGIN
  UPDATE unitrack_sales_order_detail SET RemainingQuantity = OrderedQuantity - COALESCE((
    SELECT SUM(pd.Quantity) FROM unitrack_sales_order_part_detail pd
    JOIN unitrack_sales_order_part_header ph ON ph.ID = pd.OrderPartID
    WHERE ph.OrderID = unitrack_sales_order_detail.OrderID AND pd.ProductID = unitrack_sales_order_detail.ProductID
      AND pd.PackingSizeID = unitrack_sales_order_detail.PackingSizeID), 0)
  WHERE OrderID = (SELECT OrderID FROM unitrack_sales_order_part_header WHERE ID = OLD.OrderPartID);
END;

-- Source tables: what outside programs fill and the procedures read (no entity set).

-- accounts (Tally import)
-- The customer ledgers in the accounts, with the credit limit the accounts keep. The accounting
-- import fills it.
CREATE TABLE tally_ledger (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  Name nvarchar,
  CreditLimit decimal(18,2)
);
-- The vouchers of the customer ledgers (Sales, Receipt, Credit Note, ...). Amount is signed: a debit
-- to the party is positive, a credit negative. A voucher that raises a bill carries the bill's
-- DueDate. The accounting import fills it.
CREATE TABLE tally_voucher (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  PartyLedgerName nvarchar,
  VoucherTypeName nvarchar,
  VoucherNumber nvarchar,
  Date datetime,
  Amount decimal(18,2),
  DueDate datetime,
  Narration nvarchar
);
-- The other ledger heads of a voucher, with their amounts. The accounting import fills it.
CREATE TABLE tally_voucher_line (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  VoucherID integer,
  LedgerName nvarchar,
  Amount decimal(18,2)
);
-- What a receipt or credit note (VoucherID) settles of a bill (BillID, the voucher that raised the
-- bill). The accounting import fills it.
CREATE TABLE tally_bill_settlement (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  BillID integer,
  VoucherID integer,
  Amount decimal(18,2)
);
-- The stock items of a sales voucher (a sale, or a return on a credit note), with the product and
-- packing size the import maps each to (null when it maps none). Quantity and Amount are signed as
-- the voucher: a sale positive, a return negative. The accounting import fills it.
CREATE TABLE tally_sales_voucher_line (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  VoucherID integer,
  StockItemName nvarchar,
  ProductID integer,
  PackingSizeID integer,
  Quantity decimal(18,2),
  Amount decimal(18,2)
);
-- The vendor bills (Purchase, with a DueDate) and payments (Payment, BillID the bill paid) in the
-- books of an inventory; LedgerName is the vendor's name in the vendor master. Amount is signed: a
-- debit to the vendor is positive, a credit negative. The accounting import fills it.
CREATE TABLE tally_vendor_voucher (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  InventoryID integer,
  LedgerName nvarchar,
  VoucherTypeName nvarchar,
  VoucherNumber nvarchar,
  Date datetime,
  Amount decimal(18,2),
  DueDate datetime,
  BillID integer
);
-- One row per upload of a Tally company's data. The accounting import fills it.
CREATE TABLE tally_import_log (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TallyCompanyID nvarchar,
  Name nvarchar,
  YearRange nvarchar,
  XmlUploadDate datetime,
  TallyUploadDate datetime
);
-- The entries of an upload that the import could not take (Position in the upload, Particular what
-- went wrong). The accounting import fills it.
CREATE TABLE tally_import_exception (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ImportLogID integer,
  Position int,
  Particular nvarchar,
  EntryDateTime datetime
);


-- uplan registers (spreadsheet import)
-- The budget sheet: a junior's monthly budget per inventory, product and packing size. The uPlan
-- spreadsheet import fills it.
CREATE TABLE uplan_budget_sheet (
  MonthID integer,
  InventoryID integer,
  JuniorRepresentativeID integer,
  ProductID integer,
  PackingSizeID integer,
  Quantity decimal(18,2),
  Value decimal(18,2)
);

-- The sales register: what each junior sold, by voucher date. The uPlan spreadsheet import fills it.
CREATE TABLE uplan_sales_register (
  VoucherDate datetime,
  InventoryID integer,
  JuniorRepresentativeID integer,
  CustomerID integer,
  ProductID integer,
  PackingSizeID integer,
  Quantity decimal(18,2),
  Value decimal(18,2)
);

-- The collection register: each receipt against a customer's bill, a dishonoured cheque flagged, the
-- West Bengal sheet flagged IsWB. The uPlan spreadsheet import fills it.
CREATE TABLE uplan_collection_register (
  IsWB bit,
  InventoryID integer,
  CustomerID integer,
  PartyLedgerName nvarchar,
  VoucherNumber nvarchar,
  VoucherDate datetime,
  DueDate datetime,
  BillAmount decimal(18,2),
  ReceiptNumber nvarchar,
  ReceiptDate datetime,
  ReceiptType nvarchar,
  ReceiptAmount decimal(18,2),
  IsChequeDishonoured bit
);

-- The expense register: a junior's monthly expense per inventory. The uPlan spreadsheet import fills it.
CREATE TABLE uplan_expense_register (
  MonthID integer,
  InventoryID integer,
  JuniorRepresentativeID integer,
  Amount decimal(18,2)
);

-- The outstanding register: each customer's open bills at a month's end. The uPlan spreadsheet import
-- fills it.
CREATE TABLE uplan_outstanding_register (
  MonthID integer,
  InventoryID integer,
  CustomerID integer,
  BillDate datetime,
  Amount decimal(18,2)
);

-- The rolling indent: in the sheet of month MonthID a junior indents a quantity of a product and
-- packing size for month IndentMonthID (that month or a later one). The uPlan spreadsheet import
-- fills it.
CREATE TABLE uplan_rolling_indent (
  MonthID integer,
  IndentMonthID integer,
  InventoryID integer,
  JuniorRepresentativeID integer,
  ProductID integer,
  PackingSizeID integer,
  Quantity decimal(18,2),
  EntryDateTime datetime
);

-- The purchase register: finished products an inventory bought, by voucher date. The uPlan
-- spreadsheet import fills it.
CREATE TABLE uplan_purchase_register (
  VoucherDate datetime,
  InventoryID integer,
  ProductID integer,
  PackingSizeID integer,
  Quantity decimal(18,2)
);


-- sampark field activity (mobile app)
-- GPS points the mobile app tracks between a day's start and end (sampark_dailytracker_info).
CREATE TABLE sampark_tracking_point (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DailyTrackerID integer,
  TrackingDateTime datetime,
  Latitude decimal(18,6),
  Longitude decimal(18,6),
  TrackingStatus nvarchar
);

-- The daily report text the mobile app sends.
CREATE TABLE sampark_daily_report (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EmployeeID integer,
  ReportDate datetime,
  Description nvarchar
);

-- Visits to a distributor (CustomerID) or a retailer (RetailerID), recorded in the mobile app.
CREATE TABLE sampark_channel_partner_visit (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EmployeeID integer,
  VisitDate datetime,
  CustomerID integer,
  RetailerID integer,
  PurposeOfVisit nvarchar,
  HasAnyOrderCollected bit,
  HasAnyPaymentCollected bit
);

-- Farmer visits, recorded in the mobile app.
CREATE TABLE sampark_farmer_visit (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EmployeeID integer,
  VisitDate datetime,
  FarmerName nvarchar,
  Location nvarchar,
  Pincode nvarchar,
  MobileNo nvarchar,
  CustomerType nvarchar,
  PurposeOfVisit nvarchar,
  Crop nvarchar,
  Remarks nvarchar
);

-- Product demonstrations on a farmer's plot, recorded in the mobile app; EndDate is set when the
-- demonstration is complete.
CREATE TABLE sampark_product_demonstration (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  EmployeeID integer,
  StartDate datetime,
  EndDate datetime,
  Location nvarchar,
  Pincode nvarchar,
  FarmerName nvarchar,
  MobileNo nvarchar,
  CustomerID integer,
  ProductID integer,
  Crop nvarchar,
  ConductBy nvarchar
);

-- The stages (visits) of a product demonstration, recorded in the mobile app.
CREATE TABLE sampark_product_demonstration_stage (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductDemonstrationID integer,
  StageNo int,
  StageDate datetime,
  Observation nvarchar,
  Remarks nvarchar,
  VideoPath nvarchar
);

-- Photos of a demonstration stage, uploaded by the mobile app.
CREATE TABLE sampark_product_demonstration_image (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductDemonstrationStageID integer,
  ImageLink nvarchar
);

-- Attendees of a demonstration, recorded in the mobile app.
CREATE TABLE sampark_product_demonstration_attendee (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  ProductDemonstrationID integer,
  Name nvarchar
);

-- Attendees of a meeting, recorded in the mobile app.
CREATE TABLE sampark_meeting_attendee (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MeetingID integer,
  Name nvarchar
);

-- Photos of a meeting, uploaded by the mobile app.
CREATE TABLE sampark_meeting_image (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  MeetingID integer,
  ImageLink nvarchar
);

-- Attendees of a campaign, recorded in the mobile app.
CREATE TABLE sampark_campaign_attendee (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CampaignID integer,
  Name nvarchar
);

-- Photos of a campaign, uploaded by the mobile app.
CREATE TABLE sampark_campaign_image (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  CampaignID integer,
  ImageLink nvarchar
);


-- icms barcode stock ledger
-- One row per box movement. No outside program fills it: the procedure icms_usp_stock_transaction
-- (TransactionService.StockTransaction) writes it; the ICMS and FAAR finished-goods reports read it.
-- A box is in stock at InventoryID while StatusID is 1, 2 or 3 (ProductBarcodeStatus); a row with
-- another status takes it out of stock there: to CustomerID (a sale) or, with no customer, to the
-- inventory of its next row (a transfer).
CREATE TABLE icms_stock_transaction (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  TransactionNo nvarchar,
  TransactionDate datetime,
  CustomerID integer,
  InventoryID integer,
  ProductBarcodeID integer,
  Quantity decimal(18,2),
  StatusID int,
  OperatorID integer,
  EntryDateTime datetime
);


-- cms distributor change log
-- Filled by the database itself: the trigger below logs each edit of an application's fields on
-- cms_distributor_master (nothing in the code writes this table).
CREATE TABLE cms_distributor_change_log (
  ID INTEGER PRIMARY KEY AUTOINCREMENT,
  DistributorID integer,
  Field nvarchar,
  ColumnName nvarchar,
  OldValue nvarchar,
  NewValue nvarchar,
  ChangedBy integer,
  ChangeTime datetime
);
CREATE TRIGGER cms_distributor_master_au AFTER UPDATE ON cms_distributor_master BEGIN
  INSERT INTO cms_distributor_change_log (DistributorID, Field, ColumnName, OldValue, NewValue, ChangedBy, ChangeTime)
  SELECT NEW.ID, c.Field, c.ColumnName, c.OldValue, c.NewValue, NEW.LastUpdatedBy, strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')
  FROM (SELECT 'Organization Name' AS Field, 'OrganizationName' AS ColumnName, OLD.OrganizationName AS OldValue, NEW.OrganizationName AS NewValue
        UNION ALL SELECT 'Nature Of Entity', 'NatureOfEntity', OLD.NatureOfEntity, NEW.NatureOfEntity
        UNION ALL SELECT 'Other Nature Of Entity', 'OtherNatureOfEntity', OLD.OtherNatureOfEntity, NEW.OtherNatureOfEntity
        UNION ALL SELECT 'PAN No', 'PANNo', OLD.PANNo, NEW.PANNo
        UNION ALL SELECT 'Authorized Person Name', 'AuthorizedPersonName', OLD.AuthorizedPersonName, NEW.AuthorizedPersonName
        UNION ALL SELECT 'Authorized Person Gender', 'AuthorizedPersonGender', OLD.AuthorizedPersonGender, NEW.AuthorizedPersonGender
        UNION ALL SELECT 'Authorized Person Date Of Birth', 'AuthorizedPersonDateOfBirth', OLD.AuthorizedPersonDateOfBirth, NEW.AuthorizedPersonDateOfBirth
        UNION ALL SELECT 'Authorized Person Relationship', 'AuthorizedPersonRelationship', OLD.AuthorizedPersonRelationship, NEW.AuthorizedPersonRelationship) c
  WHERE c.OldValue IS NOT c.NewValue;
END;

