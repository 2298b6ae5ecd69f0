/*
 * Stores and queries distributor applications through Entity Framework, using one short-lived
 * ServerEntities context per call. A new application is inserted as a master row together with an
 * empty row for each one-to-one section. Each section is then filled by its own update method
 * keyed on DistributorID. The master's StatusId moves among SUBMITTED, PENDING_FOR_APPROVAL,
 * APPROVED and REJECT. Most writes that return the master reload it through GetById, which opens
 * its own context and eager-loads the whole graph. Once an application is approved,
 * SaveOrUpdateWithCustomer links it to a customer record and may append a credit-limit history
 * entry.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SELRADEX.ServerData;
using SELRADEX.Utils;
using System.Linq.Expressions;

namespace SELRADEX.Services
{
	/// <summary>
	/// Every member is static and creates and disposes its own context, so no tracked entity is
	/// shared between calls. Failures are never thrown to callers: list queries return an empty
	/// list, lookups and saves return null, and uniqueness checks return false.
	/// </summary>
	public class DistributorService
	{
		/// <summary>
		/// Lists BRAND applications whose status is SUBMITTED or REJECT, ordered by organization
		/// name.
		/// </summary>
		public static List<cms_distributor_master> GetAllBrandSubmittedOrRejected()
		{
			try {
				using(var ent = new ServerEntities()) {
					// ToList materializes the query inside the using block; a deferred query
					// returned from here would fail once the context is disposed.
					return (from r in ent.cms_distributor_master
						where r.DistributorType == "BRAND" && (r.StatusId == (int)DistributorshipStatus.SUBMITTED || r.StatusId == (int)DistributorshipStatus.REJECT)
						orderby r.OrganizationName
						select r).ToList();
				}
			} 
			catch(Exception ex) {
				// Because every exception lands here, a failed connection looks to the caller the
				// same as having no matching applications.
				return new List<cms_distributor_master>();
			}
		}

		/// <summary>
		/// Same filter as GetAllBrandSubmittedOrRejected but for DistributorType "NON-BRAND". The
		/// string must match exactly what the NON-BRAND SaveAsDraft and SaveForApproval overloads
		/// write.
		/// </summary>
		public static List<cms_distributor_master> GetAllNonBrandSubmittedOrRejected()
		{
			try {
				using(var ent = new ServerEntities()) {
					return (from r in ent.cms_distributor_master
						where r.DistributorType == "NON-BRAND" && (r.StatusId == (int)DistributorshipStatus.SUBMITTED || r.StatusId == (int)DistributorshipStatus.REJECT)
						orderby r.OrganizationName
						select r).ToList();
				}
			} 
			catch(Exception ex) {
				return new List<cms_distributor_master>();
			}
		}

		/// <summary>
		/// Lists every application awaiting approval, of any type, with the newest LastUpdatedOn
		/// first.
		/// </summary>
		public static List<cms_distributor_master> GetAllPendingForApproval()
		{
			try {
				using(var ent = new ServerEntities()) {
					// Include eager-loads the selradex_employee_master_junior navigation in the
					// same query, so it is populated on the returned entities after the context is
					// disposed.
					return (from r in ent.cms_distributor_master.Include("selradex_employee_master_junior")
						where r.StatusId == (int)DistributorshipStatus.PENDING_FOR_APPROVAL
						orderby r.LastUpdatedOn descending
						select r).ToList();
				}
			} 
			catch {
				return new List<cms_distributor_master>();
			}
		}

		/// <summary>
		/// Builds ApprovedDistributor rows for approved applications, newest verification first,
		/// adding the group in-charge and senior names from the junior sales executive view.
		/// </summary>
		public static List<ApprovedDistributor> GetAllApprovedDistributors()
		{
			try {
				using(var ent = new ServerEntities()) {
					// This is an inner join: an approved application is left out when its
					// JuniorRepresentativeID is null or has no matching JuniorID in the view.
					return (from c in ent.cms_distributor_master
						join e in ent.selradex_uvw_junior_sales_executive on c.JuniorRepresentativeID equals e.JuniorID
						where c.StatusId == (int)DistributorshipStatus.APPROVED
						orderby c.VerifiedOn descending
						select new ApprovedDistributor()
						{
							// ApprovedCreditLimit prefers the linked customer's CurrentCreditLimit
							// and falls back to the application's own ApprovedLimit only when no
							// customer is linked. For example, a linked customer at 500000 yields
							// 500000 even if the application recorded 300000.
							ID = c.ID,
							CustomerID = c.CustomerID,
							GroupIncharge = e.GroupIncharge,
							Senior = e.Senior,
							OrganizationName = c.OrganizationName,
							VerifiedOn = c.VerifiedOn,
							ApprovedCreditLimit = c.selradex_customer_master != null ? c.selradex_customer_master.CurrentCreditLimit : c.cms_distributor_creditlimitinfo.ApprovedLimit
						}).ToList();
				}
			} 
			catch {
				return new List<ApprovedDistributor>();
			}
		}

		/// <summary>
		/// Lists approved applications with IsReinstatement false, newest verification first. A
		/// record leaves this list when the short SaveOrUpdateForApproval overload flags it as a
		/// reinstatement and sends it back to pending.
		/// </summary>
		public static List<cms_distributor_master> GetAllReinstatementRequire()
		{
			try {
				using(var ent = new ServerEntities()) {
					return (from r in ent.cms_distributor_master
						where r.StatusId == (int)DistributorshipStatus.APPROVED && r.IsReinstatement == false
						orderby r.VerifiedOn descending
						select r).ToList();
				}
			} 
			catch {
				return new List<cms_distributor_master>();
			}
		}

		/// <summary>
		/// Like GetAllApprovedDistributors, but limited to approved applications already linked to
		/// a customer record, sorted by organization name. Each row also carries serial number,
		/// representative name, type and company.
		/// </summary>
		public static List<ApprovedCustomer> GetAllApprovedCustomers()
		{
			try {
				using(var ent = new ServerEntities()) {
					// Two things drop rows here: the inner join drops applications whose junior
					// representative is not in the view, and the where clause drops those with no
					// linked customer record.
					return (from c in ent.cms_distributor_master
						join e in ent.selradex_uvw_junior_sales_executive on c.JuniorRepresentativeID equals e.JuniorID
						where c.StatusId == (int)DistributorshipStatus.APPROVED && c.selradex_customer_master != null
						orderby c.OrganizationName
						select new ApprovedCustomer()
						{
							// RepresentativeName is read through the contact-info section, which
							// every insert path in this class creates alongside the master row.
							ID = c.ID,
							CustomerID = c.CustomerID,
							SerialNo = c.SerialNo,
							RepresentativeName = c.cms_distributor_contactinfo.RepresentativeName,
							GroupIncharge = e.GroupIncharge,
							Senior = e.Senior,
							OrganizationName = c.OrganizationName,
							ApprovedCreditLimit = c.selradex_customer_master != null ? c.selradex_customer_master.CurrentCreditLimit : c.cms_distributor_creditlimitinfo.ApprovedLimit,
							DistributorType = c.DistributorType,
							CompanyId = c.CompanyId
						}).ToList();
				}
			} 
			catch (Exception ex) {
				return new List<ApprovedCustomer>();
			}
		}

		/// <summary>
		/// Lists approved applications filtered by the postal address state only; the plant address
		/// state is not consulted. A null StateId returns approved applications from every state.
		/// </summary>
		public static List<cms_distributor_master> GetAllApprovedByState(long? StateId)
		{
			try {
				using(var ent = new ServerEntities()) {
					return (from r in ent.cms_distributor_master
						where r.StatusId == (int)DistributorshipStatus.APPROVED && (StateId == null || (StateId != null && r.cms_distributor_addressinfo.PostalAddressStateID == StateId))
						orderby r.OrganizationName
						select r).ToList();
				}
			} 
			catch {
				return new List<cms_distributor_master>();
			}
		}

		/// <summary>
		/// Lists approved applications visible to one employee. When EmployeeTypeId and EmployeeId
		/// are both 0, every approved application is returned. Otherwise the type picks which view
		/// column must equal the id: GROUP_INCHARGE with 42 keeps rows whose GroupInchargeID is 42.
		/// A non-zero type with id 0, or a type outside the three listed, matches nothing.
		/// </summary>
		public static List<cms_distributor_master> GetAllApprovedByEmployee(int EmployeeTypeId, long EmployeeId)
		{
			try {
				using(var ent = new ServerEntities()) {
						// Distinct collapses repeated distributor rows that the join yields when
						// the view holds more than one row for the same JuniorID. No ordering is
						// applied, so row order is left to the database.
						return (from c in ent.cms_distributor_master
							join e in ent.selradex_uvw_junior_sales_executive on c.JuniorRepresentativeID equals e.JuniorID
							where (c.StatusId == (int)DistributorshipStatus.APPROVED) && 
								(EmployeeTypeId == 0 && EmployeeId == 0 ||
								(EmployeeId != 0 && (int)EmployeeType.GROUP_INCHARGE == EmployeeTypeId && e.GroupInchargeID == EmployeeId) ||
								(EmployeeId != 0 && (int)EmployeeType.SENIOR_SALES_EXECUTIVE == EmployeeTypeId && e.SeniorID == EmployeeId) ||
								(EmployeeId != 0 && (int)EmployeeType.JUNIOR_SALES_EXECUTIVE == EmployeeTypeId && e.JuniorID == EmployeeId))
							select c).Distinct().ToList();
				}
			} 
			catch {
				return new List<cms_distributor_master>();
			}
		}

		/// <summary>
		/// Loads one application with every section and child list eager-loaded: both addresses
		/// with their district and state, the sales plan with product and category, and the linked
		/// customer with its credit-limit history. Returns null when the id does not exist or the
		/// query fails. Most save methods return through this so callers get the same complete
		/// graph.
		/// </summary>
		public static cms_distributor_master GetById(long Id)
		{
			try
			{
				using (ServerEntities dc = new ServerEntities())
				{
					// Include paths are strings resolved at run time. A renamed navigation
					// property therefore fails only when this query executes, and the catch turns
					// that failure into a null result.
					return (from r in dc.cms_distributor_master
						.Include("selradex_customer_master.cms_customer_creditlimit")
						.Include("cms_distributor_creditlimitinfo")
						.Include("cms_distributor_bankinginfo")
						.Include("cms_distributor_businessinfo")
						.Include("cms_distributor_companyinfo")
						.Include("cms_distributor_contactinfo")
						.Include("cms_distributor_creditlimitinfo")
						.Include("cms_distributor_fileinfo")
						.Include("cms_distributor_officialinfo")
						.Include("cms_distributor_selradex")
						.Include("cms_distributor_elvovel")
						.Include("cms_distributor_addressinfo.selradex_district_master_postaladdress")
						.Include("cms_distributor_addressinfo.selradex_state_master_postaladdress")
						.Include("cms_distributor_addressinfo.selradex_district_master_plantaddress")
						.Include("cms_distributor_addressinfo.selradex_state_master_plantaddress")
						.Include("cms_distributor_crops_cultivated")
						.Include("cms_distributor_crops_sold")
						.Include("cms_distributor_market_exp")
						.Include("cms_distributor_micronutrients_exp")
						.Include("cms_distributor_pesticides_exp")
						.Include("cms_distributor_sales_plan.selradex_product_master.selradex_product_category_master")
					where r.ID == Id
					select r).FirstOrDefault();
				}
			}
			catch (Exception ex)
			{
				return null;
			}
		}

		/// <summary>
		/// Returns true when no other application has this PAN, compared case-insensitively by
		/// upper-casing both sides. Pass the application's own Id when editing so its current row
		/// is ignored, or null for a new application.
		/// </summary>
		public static bool IsUniquePANNo(long? Id, string PanNo)
		{
			try
			{
				using (var dc = new ServerEntities())
				{
					var data = from u in dc.cms_distributor_master
							   where (u.PANNo.ToUpper() == PanNo.ToUpper() && (Id == null || (Id != null && u.ID != Id)))
							   select u;

					// Count runs as a server-side count. Any match at all, such as one other row
					// holding the same PAN in lower case, makes the PAN non-unique.
					if (data.Count() > 0)
						return false;

					else
						return true;
				}
			}
			catch
			{
				// The catch answers false, so when the check itself fails the caller treats the
				// PAN as taken rather than free.
				return false;
			}
		}

		/// <summary>
		/// Returns the first application with this PAN, ignoring case. With no ordering, the
		/// database decides which of several matching rows comes back. Returns null when none
		/// matches or on failure.
		/// </summary>
		public static cms_distributor_master GetByPANNo(string PANNo)
		{
			try
			{
				using (ServerEntities dc = new ServerEntities())
				{
					return (from r in dc.cms_distributor_master
							where r.PANNo.ToUpper() == PANNo.ToUpper()
							select r).FirstOrDefault();

				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Like IsUniquePANNo, but a clash needs both the PAN and the organization name to match
		/// case-insensitively. The same PAN under a different name therefore counts as unique.
		/// Failure returns false.
		/// </summary>
		public static bool IsUniquePANNoAndName(long? Id, string PanNo, string Name)
		{
			try
			{
				using (var dc = new ServerEntities())
				{
					var data = from u in dc.cms_distributor_master
							   where (u.PANNo.ToUpper() == PanNo.ToUpper() && u.OrganizationName.ToUpper() == Name.ToUpper() && (Id == null || (Id != null && u.ID != Id)))
							   select u;

					if (data.Count() > 0)
						return false;

					else
						return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Checks GST numbers in the business-info section, comparing Id against DistributorID to
		/// skip the application's own row. Only rows whose HasRegisteredGST is exactly "Yes" count,
		/// so a matching number stored with any other flag value is no clash. Failure returns
		/// false.
		/// </summary>
		public static bool IsUniqueGST(long? Id, string GSTNo)
		{
			try
			{
				using (var dc = new ServerEntities())
				{
					var data = from u in dc.cms_distributor_businessinfo
							   where (u.GSTNo.ToUpper() == GSTNo.ToUpper() && u.HasRegisteredGST == "Yes" && (Id == null || (Id != null && u.DistributorID != Id)))
							   select u;

					if (data.Count() > 0)
						return false;

					else
						return true;
				}
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Finds the first application whose business-info section holds this GST number, ignoring
		/// case, with HasRegisteredGST "Yes". Returns null when none matches or on failure.
		/// </summary>
		public static cms_distributor_master GetByGSTNo(string GSTNo)
		{
			try
			{
				using (ServerEntities dc = new ServerEntities())
				{
					return (from r in dc.cms_distributor_master
							where r.cms_distributor_businessinfo.GSTNo.ToUpper() == GSTNo.ToUpper() && r.cms_distributor_businessinfo.HasRegisteredGST == "Yes"
							select r).FirstOrDefault();

				}
			}
			catch
			{
				return null;
			}
		}

		/// <summary>
		/// Lists applications whose postal PIN equals the argument ignoring case, skipping Id when
		/// it is given. It returns every match rather than a yes or no, and an empty list on
		/// failure.
		/// </summary>
		public static List<cms_distributor_master> GetByPIN(long? Id, string PostalAddressPIN)
		{
			try
			{
				using (ServerEntities dc = new ServerEntities())
				{
					return (from r in dc.cms_distributor_master
							where r.cms_distributor_addressinfo.PostalAddressPIN.ToUpper() == PostalAddressPIN.ToUpper() && (Id == null || (Id!=null && r.ID != Id))
							select r).ToList();

				}
			}
			catch
			{
				return new List<cms_distributor_master>();
			}
		}

		/// <summary>
		/// Marks an application REJECT with the verifier, time and reason, then returns the
		/// reloaded graph. If no row has this Id, data is null, the first assignment throws, and
		/// the method returns null with nothing saved.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateAsRejected(long Id, long VerifiedBy, string RejectionReason, DateTime VerifiedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					// Setting properties on the tracked entity is enough; SaveChanges detects the
					// changes and issues the update for the master row.
					data.VerifiedBy = VerifiedBy;
					data.VerifiedOn = VerifiedOn;
					data.RejectionReason = RejectionReason;
					data.StatusId = (int)DistributorshipStatus.REJECT; // Rejected
					dc.SaveChanges();

					// GetById opens a second context and runs after SaveChanges, so the reload
					// reads the REJECT status just written.
					return GetById(data.ID);
				}
			}
			catch (Exception ex) {
				return null;
			}
		}


		/// <summary>
		/// Overwrites every address field of the application's address section, nulls included, so
		/// callers must pass the full current plant and postal addresses. The row is expected to
		/// exist because every insert path here creates it; if it is missing, the method returns
		/// null.
		/// </summary>
		public static cms_distributor_addressinfo SaveOrUpdateAddressInfo(
			long DistributorID,
			string TypeOfLocation,
			string PlantAddressStreet,
			string PlantAddressPO,
			long? PlantAddressDistrictID,
			long? PlantAddressStateID,
			string PlantAddressPIN,
			string PostalAddressStreet,
			string PostalAddressPO,
			long? PostalAddressDistrictID,
			long? PostalAddressStateID,
			string PostalAddressPIN,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn
			)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_addressinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.TypeOfLocation = TypeOfLocation;
					data.PlantAddressStreet = PlantAddressStreet;
					data.PlantAddressPO = PlantAddressPO;
					data.PlantAddressDistrictID = PlantAddressDistrictID;
					data.PlantAddressStateID = PlantAddressStateID;
					data.PlantAddressPIN = PlantAddressPIN;
					data.PostalAddressStreet = PostalAddressStreet;
					data.PostalAddressPO = PostalAddressPO;
					data.PostalAddressDistrictID = PostalAddressDistrictID;
					data.PostalAddressStateID = PostalAddressStateID;
					data.PostalAddressPIN = PostalAddressPIN;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					
					// The returned entity belongs to the disposed context, and its navigation
					// properties, such as the district and state lookups, were not loaded by this
					// query.
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Overwrites every banking field of the application's banking section, nulls included.
		/// Returns null when the section row is missing or the save fails.
		/// </summary>
		public static cms_distributor_bankinginfo SaveOrUpdateBankingInfo(
			long DistributorID,
			string PrimaryBankName,
			string PrimaryBranchNameWithAddress,
			string PrimaryIFSCode,
			string PrimaryAccountNo,
			string PrimaryAccountType,
			string HasCCODBankFacility,
			string CCODBankName,
			string CCODBranchNameWithAddress,
			decimal? CCODLimitInLakhs,
			decimal? SecurityDeposite,
			string PaidThrough,
			string ChequeNo,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn
			)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_bankinginfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.PrimaryBankName = PrimaryBankName;
					data.PrimaryBranchNameWithAddress = PrimaryBranchNameWithAddress;
					data.PrimaryIFSCode = PrimaryIFSCode;
					data.PrimaryAccountNo = PrimaryAccountNo;
					data.PrimaryAccountType = PrimaryAccountType;
					data.HasCCODBankFacility = HasCCODBankFacility;
					data.CCODBankName = CCODBankName;
					data.CCODBranchNameWithAddress = CCODBranchNameWithAddress;
					data.CCODLimitInLakhs = CCODLimitInLakhs;
					data.SecurityDeposite = SecurityDeposite;
					data.PaidThrough = PaidThrough;
					data.ChequeNo = ChequeNo;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Full business-info update that also writes the existing-distributor and
		/// nearest-distributor fields; the shorter overload leaves those untouched. Every argument
		/// is written, so a null clears the stored value. The GST number stored here is what
		/// IsUniqueGST and GetByGSTNo search.
		/// </summary>
		public static cms_distributor_businessinfo SaveOrUpdateBusinessInfo(
			long DistributorID,
			string HasRegisteredGST,
			string HasCompositeGST,
			string GSTNo,
			string PesticideLicenseNo,
			DateTime? PesticideLicenseValidUpto,
			string PesticideLicenseIssuedBy,
			string MicronutrientLicenseNo,
			DateTime? MicronutrientLicenseValidUpto,
			string MicronutrientLicenseIssuedBy,
			string ExistingDistributorOfEvsaroSeeds,
			string ExistingNetworkEffect,
			string NearestDistributorsName,
			string NearestDistributorsDistance,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn
			)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_businessinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.HasRegisteredGST = HasRegisteredGST;
					data.HasCompositeGST = HasCompositeGST;
					data.GSTNo = GSTNo;
					data.MicronutrientLicenseNo = MicronutrientLicenseNo;
					data.MicronutrientLicenseValidUpto = MicronutrientLicenseValidUpto;
					data.MicronutrientLicenseIssuedBy = MicronutrientLicenseIssuedBy;
					data.ExistingDistributorOfEvsaroSeeds = ExistingDistributorOfEvsaroSeeds;
					data.ExistingNetworkEffect = ExistingNetworkEffect;
					data.NearestDistributorsName = NearestDistributorsName;
					data.NearestDistributorsDistance = NearestDistributorsDistance;
					data.PesticideLicenseNo = PesticideLicenseNo;
					data.PesticideLicenseValidUpto = PesticideLicenseValidUpto;
					data.PesticideLicenseIssuedBy = PesticideLicenseIssuedBy;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Full company-info update that writes every field, including the three dealing flags and
		/// their text. The overload taking only AreaOfOperation changes just that field and the
		/// audit pair.
		/// </summary>
		public static cms_distributor_companyinfo SaveOrUpdateCompanyInfo(
			long DistributorID,
			string YearOfEstablishment,
			int? PesticidesOrMicronutrientsDealingYears,
			string IsExistingDistributorOfPesticide,
			string IsExistingDistributorOfMicronutrient,
			string HasOtherAgricultureBusiness,
			bool IsDealingInFartilizer,
			string FartilizerDistributorOf,
			bool IsDealingInSeeds,
			string SeedsDistributorOf,
			bool IsDealingInOthers,
			string OthersDistributorOf,
			string HasNonAgricultureBusiness,
			string NonAgricultureBusinessOverview,
			string AreaOfOperation,
			string PreferredTransporterOrCourier,
			string Suggestion,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn
			)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_companyinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.YearOfEstablishment = YearOfEstablishment;
					data.PesticidesOrMicronutrientsDealingYears = PesticidesOrMicronutrientsDealingYears;
					data.IsExistingDistributorOfPesticide = IsExistingDistributorOfPesticide;
					data.IsExistingDistributorOfMicronutrient = IsExistingDistributorOfMicronutrient;
					data.HasOtherAgricultureBusiness = HasOtherAgricultureBusiness;
					data.IsDealingInFartilizer = IsDealingInFartilizer;
					data.FartilizerDistributorOf = FartilizerDistributorOf;
					data.IsDealingInSeeds = IsDealingInSeeds;
					data.SeedsDistributorOf = SeedsDistributorOf;
					data.IsDealingInOthers = IsDealingInOthers;
					data.OthersDistributorOf = OthersDistributorOf;
					data.HasNonAgricultureBusiness = HasNonAgricultureBusiness;
					data.NonAgricultureBusinessOverview = NonAgricultureBusinessOverview;
					data.AreaOfOperation = AreaOfOperation;
					data.PreferredTransporterOrCourier = PreferredTransporterOrCourier;
					data.Suggestion = Suggestion;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Overwrites every contact field. RepresentativeName set here is the value
		/// GetAllApprovedCustomers reports.
		/// </summary>
		public static cms_distributor_contactinfo SaveOrUpdateContactInfo(
			long DistributorID,
			string RepresentativeName,
			string RepresentativeType,
			string CommunicationMode,
			string OfficeNo,
			string ResidenceNo,
			string MobileNo,
			string WhatsAppNo,
			string Email,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn
			)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_contactinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.RepresentativeName = RepresentativeName;
					data.RepresentativeType = RepresentativeType;
					data.CommunicationMode = CommunicationMode;
					data.OfficeNo = OfficeNo;
					data.ResidenceNo = ResidenceNo;
					data.MobileNo = MobileNo;
					data.WhatsAppNo = WhatsAppNo;
					data.Email = Email;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Writes only the requested side of the credit limit: proposed limit, business plan and
		/// justification. ApprovedLimit and VerifierJustification are set by the approving
		/// SaveOrUpdateAsApproved overload. This update sets no LastUpdatedBy or LastUpdatedOn.
		/// </summary>
		public static cms_distributor_creditlimitinfo SaveOrUpdateCreditlimitInfo(
			long DistributorID,
			decimal? ProposedBusinessPlan,
			decimal? ProposedLimit, 
			string RequesterJustification)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_creditlimitinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.DistributorID = DistributorID;
					data.ProposedLimit = ProposedLimit;
					data.ProposedBusinessPlan = ProposedBusinessPlan;
					data.RequesterJustification = RequesterJustification;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Writes the document checklist answers and the security deposit, with every argument
		/// overwriting the stored value. The uploaded file names themselves are set only by
		/// SaveOrUpdateDocumentInfo.
		/// </summary>
		public static cms_distributor_fileinfo SaveOrUpdateFileInfo(long DistributorID, string IDProofType, string IDProofTalliesWIthPAN,
			string IDProofSignedAndStamped, string PesticideLicenseRenewalApplied, string AddressProofType, string AddressProofTalliesWithIDProof,
			string AddressProofTalliesWIthPAN, string AddressProofSignedAndStamped, string PANTalliesWithIDProof, string PANSignedAndStamped,
			string GSTCertificateTalliesWithIDProof, string GSTCertificateSignedAndStamped, string PesticideLicenseTalliesWithIDProof,
			string IsPesticideLicenseValidFromDate, string PesticideLicenseRenewalAppCollected, string PesticideLicenseSignedAndStamped,
			string BankStatementTalliesWithIDProof, string BankStatementForLast3Months, string BankStatementSignificantTransaction,
			string BankStatementSignedAndStamped, string SecurityDepositeCollected, decimal? SecurityDepositeAmount, long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_fileinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.IDProofType = IDProofType;
					data.IDProofTalliesWIthPAN = IDProofTalliesWIthPAN;
					data.IDProofSignedAndStamped = IDProofSignedAndStamped;
					data.PesticideLicenseRenewalApplied = PesticideLicenseRenewalApplied;
					data.AddressProofType = AddressProofType;
					data.AddressProofTalliesWithIDProof = AddressProofTalliesWithIDProof;
					data.AddressProofTalliesWIthPAN = AddressProofTalliesWIthPAN;
					data.AddressProofSignedAndStamped = AddressProofSignedAndStamped;
					data.PANTalliesWithIDProof = PANTalliesWithIDProof;
					data.PANSignedAndStamped = PANSignedAndStamped;
					data.GSTCertificateTalliesWithIDProof = GSTCertificateTalliesWithIDProof;
					data.GSTCertificateSignedAndStamped = GSTCertificateSignedAndStamped;
					data.PesticideLicenseTalliesWithIDProof = PesticideLicenseTalliesWithIDProof;
					data.IsPesticideLicenseValidFromDate = IsPesticideLicenseValidFromDate;
					data.PesticideLicenseRenewalAppCollected = PesticideLicenseRenewalAppCollected;
					data.PesticideLicenseSignedAndStamped = PesticideLicenseSignedAndStamped;
					data.BankStatementTalliesWithIDProof = BankStatementTalliesWithIDProof;
					data.BankStatementForLast3Months = BankStatementForLast3Months;
					data.BankStatementSignificantTransaction = BankStatementSignificantTransaction;
					data.BankStatementSignedAndStamped = BankStatementSignedAndStamped;
					data.SecurityDepositeCollected = SecurityDepositeCollected;
					data.SecurityDepositeAmount = SecurityDepositeAmount;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Overwrites every office, godown, staff, vehicle and property field of the official-info
		/// section, nulls included.
		/// </summary>
		public static cms_distributor_officialinfo SaveOrUpdateOfficialInfo(long DistributorID, string IsOfficeOwnedByDistributor,
			string ApproxOfficeSize, string OfficeAddress, string IsGodownOwnedByDistributor, string ApproxGodownSize, string GodownAddress,
			int? NumberOfEmployees, string Has2Wheelers, int? NoOf2Wheelers, string UsedFor2Wheelers, string Has4Wheelers, int? NoOf4Wheelers,
			string UsedFor4Wheelers, string HasLandPercel, string HasHouseProperty, long? LastUpdatedBy, DateTime LastUpdatedOn)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_officialinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.IsOfficeOwnedByDistributor = IsOfficeOwnedByDistributor;
					data.ApproxOfficeSize = ApproxOfficeSize;
					data.OfficeAddress = OfficeAddress;
					data.IsGodownOwnedByDistributor = IsGodownOwnedByDistributor;
					data.ApproxGodownSize = ApproxGodownSize;
					data.GodownAddress = GodownAddress;
					data.NumberOfEmployees = NumberOfEmployees;
					data.Has2Wheelers = Has2Wheelers;
					data.NoOf2Wheelers = NoOf2Wheelers;
					data.UsedFor2Wheelers = UsedFor2Wheelers;
					data.Has4Wheelers = Has4Wheelers;
					data.NoOf4Wheelers = NoOf4Wheelers;
					data.UsedFor4Wheelers = UsedFor4Wheelers;
					data.HasLandPercel = HasLandPercel;
					data.HasHouseProperty = HasHouseProperty;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Writes the full checklist of the cms_distributor_selradex section, overwriting every
		/// field. Its BlankChequeFile and FullFormFile are set separately by
		/// SaveOrUpdateDocumentInfo when CompanyId is 2.
		/// </summary>
		public static cms_distributor_selradex SaveOrUpdateSELRADEXInfo(long DistributorID, string FilledupPage1MandetoryFields,
			string FilledupPage2MandetoryFields, string FilledupPage3MandetoryFields, string FilledupPage4MandetoryFields,
			string FilledupPage6MandetoryFields, string RepresentativeSignatureOnPage1, string RepresentativePhotographOnPage1,
			string RepresentativeSignatureOnPage6, string BlankCheque3Leaf, string BankNameOfBlankCheque,
			string BlankChequeNonCooperativeBank, string BlankChequeValidSignature, string BlankChequeContainsNoDate,
			string BlankChequeIsNoCrossed, long? LastUpdatedBy, DateTime LastUpdatedOn)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_selradex.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.FilledupPage1MandetoryFields = FilledupPage1MandetoryFields;
					data.FilledupPage2MandetoryFields = FilledupPage2MandetoryFields;
					data.FilledupPage3MandetoryFields = FilledupPage3MandetoryFields;
					data.FilledupPage4MandetoryFields = FilledupPage4MandetoryFields;
					data.FilledupPage6MandetoryFields = FilledupPage6MandetoryFields;
					data.RepresentativeSignatureOnPage1 = RepresentativeSignatureOnPage1;
					data.RepresentativePhotographOnPage1 = RepresentativePhotographOnPage1;
					data.RepresentativeSignatureOnPage6 = RepresentativeSignatureOnPage6;
					data.BlankCheque3Leaf = BlankCheque3Leaf;
					data.BankNameOfBlankCheque = BankNameOfBlankCheque;
					data.BlankChequeNonCooperativeBank = BlankChequeNonCooperativeBank;
					data.BlankChequeValidSignature = BlankChequeValidSignature;
					data.BlankChequeContainsNoDate = BlankChequeContainsNoDate;
					data.BlankChequeIsNoCrossed = BlankChequeIsNoCrossed;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Same checklist as SaveOrUpdateSELRADEXInfo, written to the cms_distributor_elvovel
		/// section. Its cheque and full-form files are set by SaveOrUpdateDocumentInfo when
		/// CompanyId is 1.
		/// </summary>
		public static cms_distributor_elvovel SaveOrUpdateELVOVELInfo(long DistributorID, string FilledupPage1MandetoryFields,
			string FilledupPage2MandetoryFields, string FilledupPage3MandetoryFields, string FilledupPage4MandetoryFields,
			string FilledupPage6MandetoryFields, string RepresentativeSignatureOnPage1, string RepresentativePhotographOnPage1,
			string RepresentativeSignatureOnPage6, string BlankCheque3Leaf, string BankNameOfBlankCheque,
			string BlankChequeNonCooperativeBank, string BlankChequeValidSignature, string BlankChequeContainsNoDate,
			string BlankChequeIsNoCrossed, long? LastUpdatedBy, DateTime LastUpdatedOn)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_elvovel.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.FilledupPage1MandetoryFields = FilledupPage1MandetoryFields;
					data.FilledupPage2MandetoryFields = FilledupPage2MandetoryFields;
					data.FilledupPage3MandetoryFields = FilledupPage3MandetoryFields;
					data.FilledupPage4MandetoryFields = FilledupPage4MandetoryFields;
					data.FilledupPage6MandetoryFields = FilledupPage6MandetoryFields;
					data.RepresentativeSignatureOnPage1 = RepresentativeSignatureOnPage1;
					data.RepresentativePhotographOnPage1 = RepresentativePhotographOnPage1;
					data.RepresentativeSignatureOnPage6 = RepresentativeSignatureOnPage6;
					data.BlankCheque3Leaf = BlankCheque3Leaf;
					data.BankNameOfBlankCheque = BankNameOfBlankCheque;
					data.BlankChequeNonCooperativeBank = BlankChequeNonCooperativeBank;
					data.BlankChequeValidSignature = BlankChequeValidSignature;
					data.BlankChequeContainsNoDate = BlankChequeContainsNoDate;
					data.BlankChequeIsNoCrossed = BlankChequeIsNoCrossed;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Records uploaded file names: the photo goes on the master row and the other documents on
		/// the file-info section. Each argument replaces the stored name only when it is non-empty.
		/// A call carrying only a new PANFile therefore updates that one name and keeps all the
		/// others.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateDocumentInfo(long DistributorID, string AuthorizedPersonPhoto, string IDProofFile, string AddressProofFile, string PANFile, string GSTCertificateFile, string PesticideLicenseFile, string PesticideLicenseRenewalFile,
		string BankStatementFile, string CancelledChequeFile, string SELRADEXBlankChequeFile, string SELRADEXFullFormFile, string ELVOVELBlankChequeFile, string ELVOVELFullFormFile)
		{
			try {
				using(var dc = new ServerEntities())
				{
					// The sections are reached through this master's navigation properties while
					// the context is still open. All changes go out in the single SaveChanges
					// below.
					var data = dc.cms_distributor_master.Where(r => r.ID == DistributorID).FirstOrDefault();

					if(!string.IsNullOrEmpty(AuthorizedPersonPhoto))
						data.AuthorizedPersonPhoto = AuthorizedPersonPhoto;
					if(!string.IsNullOrEmpty(IDProofFile))
						data.cms_distributor_fileinfo.IDProofFile = IDProofFile;
					if(!string.IsNullOrEmpty(AddressProofFile))
						data.cms_distributor_fileinfo.AddressProofFile = AddressProofFile;
					if(!string.IsNullOrEmpty(PANFile))
						data.cms_distributor_fileinfo.PANFile = PANFile;
					if(!string.IsNullOrEmpty(GSTCertificateFile))
						data.cms_distributor_fileinfo.GSTCertificateFile = GSTCertificateFile;
					if(!string.IsNullOrEmpty(PesticideLicenseFile))
						data.cms_distributor_fileinfo.PesticideLicenseFile = PesticideLicenseFile;
					if(!string.IsNullOrEmpty(PesticideLicenseRenewalFile))
						data.cms_distributor_fileinfo.PesticideLicenseRenewalFile = PesticideLicenseRenewalFile;
					if(!string.IsNullOrEmpty(BankStatementFile))
						data.cms_distributor_fileinfo.BankStatementFile = BankStatementFile;
					if(!string.IsNullOrEmpty(CancelledChequeFile))
						data.cms_distributor_fileinfo.CancelledChequeFile = CancelledChequeFile;
					// Cheque and full-form files are routed by CompanyId: 2 writes to the selradex
					// row and 1 writes to the elvovel row. For any other CompanyId those four
					// arguments are ignored.
					if(data.CompanyId == 2) {
						if(!string.IsNullOrEmpty(SELRADEXBlankChequeFile))
							data.cms_distributor_selradex.BlankChequeFile = SELRADEXBlankChequeFile;
						if(!string.IsNullOrEmpty(SELRADEXFullFormFile))
							data.cms_distributor_selradex.FullFormFile = SELRADEXFullFormFile;
					}
					if(data.CompanyId == 1) {
						if(!string.IsNullOrEmpty(ELVOVELBlankChequeFile))
							data.cms_distributor_elvovel.BlankChequeFile = ELVOVELBlankChequeFile;
						if(!string.IsNullOrEmpty(ELVOVELFullFormFile))
							data.cms_distributor_elvovel.FullFormFile = ELVOVELFullFormFile;
					}
					dc.SaveChanges();
					
					// The master is returned from the closed context rather than reloaded through
					// GetById, so its unread sections are not populated by this method.
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Replaces the six child lists of an application with the supplied items. Each incoming
		/// item is copied field by field into a new entity, so no id on the input objects is
		/// reused. An empty list leaves that section with no rows.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateExperienceAndPlanInfo(long DistributorID,
			List<DistributorshipPesticidesExp> lDistributorshipPesticidesExp, 
			List<DistributorshipMicronutrientsExp> lDistributorshipMicronutrientsExp,
			List<DistributorshipMarketExp> lDistributorshipMarketExp,
			List<DistributorshipCropsCultivated> lDistributorshipCropsCultivated,
			List<DistributorshipCropsSold> lDistributorshipCropsSold,
			List<DistributorshipSalesPlan> lDistributorshipSalesPlan
			)
		{
			try {
				using(var dc = new ServerEntities())
				using(var transaction = dc.Database.BeginTransaction())
				{
					// Replaces every experience, crop and sales-plan child row of the distributor
					// with the supplied lists. All saves are one transaction, so a failure
					// part-way clears no section; a null list throws and the method returns null.
					var data = dc.cms_distributor_master.Where(r => r.ID == DistributorID).FirstOrDefault();

					// Removing existing data from all the tables

					// cms_distributor_pesticides_exp
					var lDistributorshipPesticidesExpRemoving = data.cms_distributor_pesticides_exp.ToList();
					// Removing the item from the collection alone would only break the
					// relationship; setting its entry to Deleted makes Entity Framework delete the
					// row. Each delete is saved at once, inside the open transaction.
					foreach(var item in lDistributorshipPesticidesExpRemoving){
						data.cms_distributor_pesticides_exp.Remove(item);
						dc.Entry(item).State = System.Data.Entity.EntityState.Deleted;
						dc.SaveChanges();
					}
					// New rows are added to the tracked collection, so Entity Framework fills
					// their DistributorID from the master when the final SaveChanges runs.
					foreach(var item in lDistributorshipPesticidesExp){
						data.cms_distributor_pesticides_exp.Add(new cms_distributor_pesticides_exp {
							CompanyName = item.CompanyName,
							VintageOfRelationship = item.VintageOfRelationship,
							KeyProductsSoldLastYear = item.KeyProductsSoldLastYear,
							ApproximateTurnoverLastYear = item.ApproximateTurnoverLastYear
						});
					}

					// cms_distributor_micronutrients_exp
					var lDistributorshipMicronutrientsExpRemoving = data.cms_distributor_micronutrients_exp.ToList();
					// Micronutrient experience follows the same delete-then-add pattern, with the
					// same four fields as the pesticide list.
					foreach(var item in lDistributorshipMicronutrientsExpRemoving){
						data.cms_distributor_micronutrients_exp.Remove(item);
						dc.Entry(item).State = System.Data.Entity.EntityState.Deleted;
						dc.SaveChanges();
					}
					foreach(var item in lDistributorshipMicronutrientsExp){
						data.cms_distributor_micronutrients_exp.Add(new cms_distributor_micronutrients_exp {
							CompanyName = item.CompanyName,
							VintageOfRelationship = item.VintageOfRelationship,
							KeyProductsSoldLastYear = item.KeyProductsSoldLastYear,
							ApproximateTurnoverLastYear = item.ApproximateTurnoverLastYear
						});
					}

					// cms_distributor_market_exp
					var lDistributorshipMarketExpRemoving = data.cms_distributor_market_exp.ToList();
					// Market experience rows are replaced the same way, copying region name,
					// turnover, retailer count and key retailers.
					foreach(var item in lDistributorshipMarketExpRemoving){
						data.cms_distributor_market_exp.Remove(item);
						dc.Entry(item).State = System.Data.Entity.EntityState.Deleted;
						dc.SaveChanges();
					}
					foreach(var item in lDistributorshipMarketExp){
						data.cms_distributor_market_exp.Add(new cms_distributor_market_exp {
							MarketOrRegionName = item.MarketOrRegionName,
							ApproximateTurnover = item.ApproximateTurnover,
							NoOfRetailers = item.NoOfRetailers,
							NameOfKeyRetailers = item.NameOfKeyRetailers
						});
					}

					// cms_distributor_crops_cultivated
					var lDistributorshipCropsCultivatedRemoving = data.cms_distributor_crops_cultivated.ToList();
					// Cultivated crop rows are replaced the same way.
					foreach(var item in lDistributorshipCropsCultivatedRemoving){
						data.cms_distributor_crops_cultivated.Remove(item);
						dc.Entry(item).State = System.Data.Entity.EntityState.Deleted;
						dc.SaveChanges();
					}
					foreach(var item in lDistributorshipCropsCultivated){
						data.cms_distributor_crops_cultivated.Add(new cms_distributor_crops_cultivated {
							TypeName = item.TypeName,
							Crop = item.Crop,
							ApproximateArea = item.ApproximateArea,
							ApproximateVolumeInMT = item.ApproximateVolumeInMT
						});
					}

					// cms_distributor_crops_sold
					var lDistributorshipCropsSoldRemoving = data.cms_distributor_crops_sold.ToList();
					// Crops-sold rows are replaced the same way, copying category, molecules,
					// crops, brands and volume.
					foreach(var item in lDistributorshipCropsSoldRemoving){
						data.cms_distributor_crops_sold.Remove(item);
						dc.Entry(item).State = System.Data.Entity.EntityState.Deleted;
						dc.SaveChanges();
					}
					foreach(var item in lDistributorshipCropsSold){
						data.cms_distributor_crops_sold.Add(new cms_distributor_crops_sold {
							Category = item.Category,
							Molecules = item.Molecules, 
							Crops = item.Crops, 
							KeyBrands = item.KeyBrands, 
							ApproximateVolumeInMT = item.ApproximateVolumeInMT
						});
					}

					// cms_distributor_sales_plan
					var lDistributorshipSalesPlanRemoving = data.cms_distributor_sales_plan.ToList();
					// Sales plan rows are removed last, after the other five sections.
					foreach(var item in lDistributorshipSalesPlanRemoving){
						data.cms_distributor_sales_plan.Remove(item);
						dc.Entry(item).State = System.Data.Entity.EntityState.Deleted;
						dc.SaveChanges();
					}
					// Each sales plan item maps ProductId to ProductID and its two yearly
					// quantities to Year1QuantityInMT and Year2QuantityInMT.
					foreach(var item in lDistributorshipSalesPlan){
						data.cms_distributor_sales_plan.Add(new cms_distributor_sales_plan {
							ProductID = item.ProductId,
							Year1QuantityInMT = item.QuantityYear1,
							Year2QuantityInMT = item.QuantityYear2
						});
					}

					// This SaveChanges inserts every new child row; Commit then makes the deletes
					// and inserts visible together.
					dc.SaveChanges();
					transaction.Commit();
					
					// The reload must come after Commit, because GetById uses its own context and
					// connection, which does not share this transaction.
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Creates a BRAND application in SUBMITTED status with IsReinstatement false and an empty
		/// row for each one-to-one section. Those rows must exist because every SaveOrUpdate...Info
		/// method only updates a row it finds by DistributorID. The credit-limit section is created
		/// without audit values.
		/// </summary>
		public static cms_distributor_master SaveAsDraft(
			string OrganizationName,
			string NatureOfEntity,
			string OtherNatureOfEntity,
			string PANNo,
			int CompanyId,
			string AuthorizedPersonName,
			string AuthorizedPersonGender,
			DateTime? AuthorizedPersonDateOfBirth,
			string AuthorizedPersonRelationship,
			long? JuniorRepresentativeID,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				// The whole graph is built in memory first, so no context is open while the
				// objects are assembled.
				cms_distributor_master data = new cms_distributor_master
				{
					DistributorType = "BRAND",
					OrganizationName = OrganizationName,
					NatureOfEntity = NatureOfEntity,
					OtherNatureOfEntity = OtherNatureOfEntity,
					PANNo = PANNo,
					AuthorizedPersonName = AuthorizedPersonName,
					AuthorizedPersonGender = AuthorizedPersonGender,
					AuthorizedPersonDateOfBirth = AuthorizedPersonDateOfBirth,
					AuthorizedPersonRelationship = AuthorizedPersonRelationship,
					JuniorRepresentativeID = JuniorRepresentativeID,
					LastUpdatedBy = LastUpdatedBy,
					LastUpdatedOn = LastUpdatedOn,
					CompanyId = CompanyId,
					StatusId = (int)DistributorshipStatus.SUBMITTED, // Draft
					IsReinstatement = false,

					cms_distributor_addressinfo = new cms_distributor_addressinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_bankinginfo = new cms_distributor_bankinginfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_businessinfo = new cms_distributor_businessinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_companyinfo = new cms_distributor_companyinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_contactinfo = new cms_distributor_contactinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_creditlimitinfo = new cms_distributor_creditlimitinfo {
					},
					cms_distributor_fileinfo = new cms_distributor_fileinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_officialinfo = new cms_distributor_officialinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_selradex = new cms_distributor_selradex {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_elvovel = new cms_distributor_elvovel {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					}
				};
				using(var dc = new ServerEntities())
				{
					// Adding the master adds the whole graph, so one SaveChanges inserts the
					// master and all ten section rows. Entity Framework then writes the generated
					// key back into data.ID.
					dc.cms_distributor_master.Add(data);
					dc.SaveChanges();
				}
				// GetById runs after the inserting context is disposed and reloads the complete
				// graph by the new ID.
				return GetById(data.ID);
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Updates the header fields of an existing application and returns it to SUBMITTED with
		/// IsReinstatement false. DistributorType and the section rows are not touched.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateAsDraft(
			long Id,
			string OrganizationName,
			string NatureOfEntity,
			string OtherNatureOfEntity,
			string PANNo,
			int CompanyId,
			string AuthorizedPersonName,
			string AuthorizedPersonGender,
			DateTime? AuthorizedPersonDateOfBirth,
			string AuthorizedPersonRelationship,
			long? JuniorRepresentativeID,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.OrganizationName = OrganizationName;
					data.NatureOfEntity = NatureOfEntity;
					data.OtherNatureOfEntity = OtherNatureOfEntity;
					data.PANNo = PANNo;
					data.AuthorizedPersonName = AuthorizedPersonName;
					data.AuthorizedPersonGender = AuthorizedPersonGender;
					data.AuthorizedPersonDateOfBirth = AuthorizedPersonDateOfBirth;
					data.AuthorizedPersonRelationship = AuthorizedPersonRelationship;
					data.JuniorRepresentativeID = JuniorRepresentativeID;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;
					data.CompanyId = CompanyId;
					// The status is assigned on every call, so saving a draft of a pending or
					// approved application sends it back to SUBMITTED.
					data.StatusId = (int)DistributorshipStatus.SUBMITTED; // Draft
					data.IsReinstatement = false;
				
					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Same as the BRAND SaveAsDraft, except the new application starts in PENDING_FOR_APPROVAL
		/// with VerifiedBy already set. It therefore appears in GetAllPendingForApproval straight
		/// away.
		/// </summary>
		public static cms_distributor_master SaveForApproval(
			string OrganizationName,
			string NatureOfEntity,
			string OtherNatureOfEntity,
			string PANNo,
			int CompanyId,
			string AuthorizedPersonName,
			string AuthorizedPersonGender,
			DateTime? AuthorizedPersonDateOfBirth,
			string AuthorizedPersonRelationship,
			long? JuniorRepresentativeID,
			long? VerifiedBy,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				// The graph holds the same ten empty section rows as the draft path, so later
				// section updates find their rows.
				cms_distributor_master data = new cms_distributor_master
				{
					DistributorType = "BRAND",
					OrganizationName = OrganizationName,
					NatureOfEntity = NatureOfEntity,
					OtherNatureOfEntity = OtherNatureOfEntity,
					PANNo = PANNo,
					AuthorizedPersonName = AuthorizedPersonName,
					AuthorizedPersonGender = AuthorizedPersonGender,
					AuthorizedPersonDateOfBirth = AuthorizedPersonDateOfBirth,
					AuthorizedPersonRelationship = AuthorizedPersonRelationship,
					JuniorRepresentativeID = JuniorRepresentativeID,
					VerifiedBy = VerifiedBy,
					LastUpdatedBy = LastUpdatedBy,
					LastUpdatedOn = LastUpdatedOn,
					CompanyId = CompanyId,
					StatusId = (int)DistributorshipStatus.PENDING_FOR_APPROVAL, // For Approval
					IsReinstatement = false,

					cms_distributor_addressinfo = new cms_distributor_addressinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_bankinginfo = new cms_distributor_bankinginfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_businessinfo = new cms_distributor_businessinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_companyinfo = new cms_distributor_companyinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_contactinfo = new cms_distributor_contactinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_creditlimitinfo = new cms_distributor_creditlimitinfo {
					},
					cms_distributor_fileinfo = new cms_distributor_fileinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_officialinfo = new cms_distributor_officialinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_selradex = new cms_distributor_selradex {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_elvovel = new cms_distributor_elvovel {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					}
				};
				using(var dc = new ServerEntities())
				{
					dc.cms_distributor_master.Add(data);
					dc.SaveChanges();
				}
				return GetById(data.ID);
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Updates the full set of header fields of an existing application, records VerifiedBy,
		/// and moves it to PENDING_FOR_APPROVAL with IsReinstatement false.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateForApproval(
			long Id,
			string OrganizationName,
			string NatureOfEntity,
			string OtherNatureOfEntity,
			string PANNo,
			int CompanyId,
			string AuthorizedPersonName,
			string AuthorizedPersonGender,
			DateTime? AuthorizedPersonDateOfBirth,
			string AuthorizedPersonRelationship,
			long? JuniorRepresentativeID,
			long? VerifiedBy,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.OrganizationName = OrganizationName;
					data.NatureOfEntity = NatureOfEntity;
					data.OtherNatureOfEntity = OtherNatureOfEntity;
					data.PANNo = PANNo;
					data.AuthorizedPersonName = AuthorizedPersonName;
					data.AuthorizedPersonGender = AuthorizedPersonGender;
					data.AuthorizedPersonDateOfBirth = AuthorizedPersonDateOfBirth;
					data.AuthorizedPersonRelationship = AuthorizedPersonRelationship;
					data.JuniorRepresentativeID = JuniorRepresentativeID;
					data.VerifiedBy = VerifiedBy;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;
					data.CompanyId = CompanyId;
					data.StatusId = (int)DistributorshipStatus.PENDING_FOR_APPROVAL; // For Approval
					data.IsReinstatement = false;
				
					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Resubmits an existing application for approval as a reinstatement, changing only the
		/// verifier, the audit pair, CompanyId, the status and the reinstatement flag. All other
		/// data stays as stored.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateForApproval(
			long Id,
			long VerifiedBy,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.VerifiedBy = VerifiedBy;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;
					// CompanyId is forced to 1 whatever value the application had. This also
					// decides which section SaveOrUpdateDocumentInfo uses for cheque and full-form
					// files afterwards.
					data.CompanyId = 1;
					data.StatusId = (int)DistributorshipStatus.PENDING_FOR_APPROVAL; // Sent for Approval
					// IsReinstatement true keeps the record out of GetAllReinstatementRequire. It
					// also stops SaveOrUpdateWithCustomer from adding a credit-limit history
					// entry.
					data.IsReinstatement = true;
				
					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Approves an application: status APPROVED, verifier and time, plus the approved limit and
		/// justification on the credit-limit section. SaveOrUpdateWithCustomer later reads this
		/// ApprovedLimit to build the customer's credit history.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateAsApproved(
			long Id,
			long VerifiedBy,
			decimal ApprovedLimit,
			string VerifierJustification,
			DateTime VerifiedOn
			)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.VerifiedBy = VerifiedBy;
					data.VerifiedOn = VerifiedOn;
					data.StatusId = (int)DistributorshipStatus.APPROVED; // Approved
					// The null check lets approval proceed when the credit-limit section is
					// absent, leaving the limit unset.
					if(data.cms_distributor_creditlimitinfo != null) {
						data.cms_distributor_creditlimitinfo.ApprovedLimit = ApprovedLimit;
						data.cms_distributor_creditlimitinfo.VerifierJustification = VerifierJustification;
					}

					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Updates only the entity type, the authorized-person fields and the audit pair.
		/// Organization name, PAN, company, status and reinstatement flag stay as stored.
		/// </summary>
		public static cms_distributor_master SaveOrUpdate(
			long Id,
			string NatureOfEntity,
			string OtherNatureOfEntity,
			string AuthorizedPersonName,
			string AuthorizedPersonGender,
			DateTime? AuthorizedPersonDateOfBirth,
			string AuthorizedPersonRelationship,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.NatureOfEntity = NatureOfEntity;
					data.OtherNatureOfEntity = OtherNatureOfEntity;
					data.AuthorizedPersonName = AuthorizedPersonName;
					data.AuthorizedPersonGender = AuthorizedPersonGender;
					data.AuthorizedPersonDateOfBirth = AuthorizedPersonDateOfBirth;
					data.AuthorizedPersonRelationship = AuthorizedPersonRelationship;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;
				
					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Shorter business-info update covering only the GST and licence fields. Unlike the longer
		/// overload, it keeps the existing-distributor and nearest-distributor values.
		/// </summary>
		public static cms_distributor_businessinfo SaveOrUpdateBusinessInfo(
			long DistributorID,
			string HasRegisteredGST,
			string HasCompositeGST,
			string GSTNo,
			string PesticideLicenseNo,
			DateTime? PesticideLicenseValidUpto,
			string PesticideLicenseIssuedBy,
			string MicronutrientLicenseNo,
			DateTime? MicronutrientLicenseValidUpto,
			string MicronutrientLicenseIssuedBy,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn
			)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_businessinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.HasRegisteredGST = HasRegisteredGST;
					data.HasCompositeGST = HasCompositeGST;
					data.GSTNo = GSTNo;
					data.PesticideLicenseNo = PesticideLicenseNo;
					data.PesticideLicenseValidUpto = PesticideLicenseValidUpto;
					data.PesticideLicenseIssuedBy = PesticideLicenseIssuedBy;
					data.MicronutrientLicenseNo = MicronutrientLicenseNo;
					data.MicronutrientLicenseValidUpto = MicronutrientLicenseValidUpto;
					data.MicronutrientLicenseIssuedBy = MicronutrientLicenseIssuedBy;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Changes only AreaOfOperation and the audit pair of the company-info section.
		/// </summary>
		public static cms_distributor_companyinfo SaveOrUpdateCompanyInfo(
			long DistributorID,
			string AreaOfOperation,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn
			)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_companyinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.AreaOfOperation = AreaOfOperation;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					
					return data;
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Changes only PesticideLicenseRenewalApplied and the audit pair of the file-info section,
		/// leaving the other checklist answers and file names intact.
		/// </summary>
		public static cms_distributor_fileinfo SaveOrUpdateFileInfo(long DistributorID, string PesticideLicenseRenewalApplied, long? LastUpdatedBy, DateTime LastUpdatedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_fileinfo.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.PesticideLicenseRenewalApplied = PesticideLicenseRenewalApplied;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Changes only BlankCheque3Leaf and the audit pair of the cms_distributor_selradex
		/// section.
		/// </summary>
		public static cms_distributor_selradex SaveOrUpdateSELRADEXInfo(long DistributorID, string BlankCheque3Leaf, long? LastUpdatedBy, DateTime LastUpdatedOn)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_selradex.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.BlankCheque3Leaf = BlankCheque3Leaf;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Changes only BlankCheque3Leaf and the audit pair of the cms_distributor_elvovel section.
		/// </summary>
		public static cms_distributor_elvovel SaveOrUpdateELVOVELInfo(long DistributorID, string BlankCheque3Leaf, long? LastUpdatedBy, DateTime LastUpdatedOn)
		{
			try
			{
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_elvovel.Where(r => r.DistributorID == DistributorID).FirstOrDefault();

					data.BlankCheque3Leaf = BlankCheque3Leaf;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;

					dc.SaveChanges();
					return data;
				}
			}
			catch (Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Creates a NON-BRAND application from just organization name, PAN and junior
		/// representative. CompanyId is fixed at 3, the status is SUBMITTED, IsReinstatement is
		/// false, and the same ten empty section rows are created as on the BRAND path. With
		/// CompanyId 3, SaveOrUpdateDocumentInfo stores no cheque or full-form files for it.
		/// </summary>
		public static cms_distributor_master SaveAsDraft(
			string OrganizationName,
			string PANNo,
			long? JuniorRepresentativeID,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				cms_distributor_master data = new cms_distributor_master
				{
					DistributorType = "NON-BRAND",
					OrganizationName = OrganizationName,
					PANNo = PANNo,
					JuniorRepresentativeID = JuniorRepresentativeID,
					LastUpdatedBy = LastUpdatedBy,
					LastUpdatedOn = LastUpdatedOn,
					CompanyId = 3,
					StatusId = (int)DistributorshipStatus.SUBMITTED, // Drafted
					IsReinstatement = false,

					cms_distributor_addressinfo = new cms_distributor_addressinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_bankinginfo = new cms_distributor_bankinginfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_businessinfo = new cms_distributor_businessinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_companyinfo = new cms_distributor_companyinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_contactinfo = new cms_distributor_contactinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_creditlimitinfo = new cms_distributor_creditlimitinfo {
					},
					cms_distributor_fileinfo = new cms_distributor_fileinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_officialinfo = new cms_distributor_officialinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_selradex = new cms_distributor_selradex {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_elvovel = new cms_distributor_elvovel {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					}
				};
				using(var dc = new ServerEntities())
				{
					dc.cms_distributor_master.Add(data);
					dc.SaveChanges();
				}
				return GetById(data.ID);
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Updates name, PAN and junior representative, and resets CompanyId to 3, the status to
		/// SUBMITTED and IsReinstatement to false, whatever they were before.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateAsDraft(
			long Id,
			string OrganizationName,
			string PANNo,
			long? JuniorRepresentativeID,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.OrganizationName = OrganizationName;
					data.PANNo = PANNo;
					data.JuniorRepresentativeID = JuniorRepresentativeID;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;
					data.CompanyId = 3;
					data.StatusId = (int)DistributorshipStatus.SUBMITTED; // Draft
					data.IsReinstatement = false;
				
					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Creates a NON-BRAND application directly in PENDING_FOR_APPROVAL with CompanyId 3.
		/// Unlike the BRAND overload, VerifiedBy is required here.
		/// </summary>
		public static cms_distributor_master SaveForApproval(
			string OrganizationName,
			string PANNo,
			long? JuniorRepresentativeID,
			long VerifiedBy,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				cms_distributor_master data = new cms_distributor_master
				{
					DistributorType = "NON-BRAND",
					OrganizationName = OrganizationName,
					PANNo = PANNo,
					JuniorRepresentativeID = JuniorRepresentativeID,
					VerifiedBy = VerifiedBy,
					LastUpdatedBy = LastUpdatedBy,
					LastUpdatedOn = LastUpdatedOn,
					CompanyId = 3,
					StatusId = (int)DistributorshipStatus.PENDING_FOR_APPROVAL, // For Approval
					IsReinstatement = false,

					cms_distributor_addressinfo = new cms_distributor_addressinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_bankinginfo = new cms_distributor_bankinginfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_businessinfo = new cms_distributor_businessinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_companyinfo = new cms_distributor_companyinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_contactinfo = new cms_distributor_contactinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_creditlimitinfo = new cms_distributor_creditlimitinfo {
					},
					cms_distributor_fileinfo = new cms_distributor_fileinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_officialinfo = new cms_distributor_officialinfo {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_selradex = new cms_distributor_selradex {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					},
					cms_distributor_elvovel = new cms_distributor_elvovel {
						LastUpdatedBy = LastUpdatedBy,
						LastUpdatedOn = LastUpdatedOn
					}
				};
				using(var dc = new ServerEntities())
				{
					dc.cms_distributor_master.Add(data);
					dc.SaveChanges();
				}
				return GetById(data.ID);
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Updates name, PAN and junior representative, records VerifiedBy, and moves the
		/// application to PENDING_FOR_APPROVAL with CompanyId 3 and IsReinstatement false.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateForApproval(
			long Id,
			string OrganizationName,
			string PANNo,
			long? JuniorRepresentativeID,
			long VerifiedBy,
			long? LastUpdatedBy,
			DateTime LastUpdatedOn)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.OrganizationName = OrganizationName;
					data.PANNo = PANNo;
					data.JuniorRepresentativeID = JuniorRepresentativeID;
					data.VerifiedBy = VerifiedBy;
					data.LastUpdatedBy = LastUpdatedBy;
					data.LastUpdatedOn = LastUpdatedOn;
					data.CompanyId = 3;
					data.StatusId = (int)DistributorshipStatus.PENDING_FOR_APPROVAL; // For Approval
					data.IsReinstatement = false;
				
					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Approves without touching the credit-limit section, so the application keeps whatever
		/// ApprovedLimit it already had, possibly none. SaveOrUpdateWithCustomer adds no history
		/// entry while ApprovedLimit is null.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateAsApproved(
			long Id,
			long VerifiedBy,
			DateTime VerifiedOn
			)
		{
			try {
				using(var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == Id).FirstOrDefault();

					data.VerifiedBy = VerifiedBy;
					data.VerifiedOn = VerifiedOn;
					data.StatusId = (int)DistributorshipStatus.APPROVED; // Approved

					dc.SaveChanges();
					
					return GetById(data.ID);
				}
			}
			catch(Exception ex) {
				return null;
			}
		}

		/// <summary>
		/// Returns the rows produced by the cms_usp_distributor_lastchange function import for this
		/// id, or an empty list on failure.
		/// </summary>
		public static List<cms_usp_distributor_lastchange_Result> GetLatestChangesById(long Id)
		{
			try
			{
				using (var dc = new ServerEntities())
				{
					var result = dc.cms_usp_distributor_lastchange(Id);
					// ToList runs the stored procedure and reads its rows before the context is
					// disposed.
					return result.ToList();
				}
			}
			catch
			{
				return new List<cms_usp_distributor_lastchange_Result>();
			}
		}

		/// <summary>
		/// Links an application to a customer record, copying the customer's Name into
		/// OrganizationName and the customer's JuniorRepresentativeID over the application's. If
		/// either id has no row, an exception occurs before anything is saved, and the method
		/// returns null.
		/// </summary>
		public static cms_distributor_master SaveOrUpdateWithCustomer(long DistributorID, long CustomerID)
		{
			try
			{
				using (var dc = new ServerEntities())
				{
					var data = dc.cms_distributor_master.Where(r => r.ID == DistributorID).FirstOrDefault();
					var customer = dc.selradex_customer_master.Where(r => r.ID == CustomerID).FirstOrDefault();
					// old is the customer's most recently verified APPROVED credit-limit entry,
					// read through the customer's collection while the context is open. It is null
					// when the customer has no approved entry.
					var old = customer.cms_customer_creditlimit.Where(r => r.CustomerID == CustomerID && r.StatusId == (int)CreditLimitStatus.APPROVED).OrderByDescending(r => r.VerifiedOn).FirstOrDefault();

					data.CustomerID = CustomerID;
					data.OrganizationName = customer.Name;
					data.JuniorRepresentativeID = customer.JuniorRepresentativeID;
					// The link is saved on its own first, before any credit-limit entry is
					// considered.
					dc.SaveChanges();

					// First approved limit: for a non-reinstated application with an ApprovedLimit
					// and no approved entry on the customer, an "initial" entry is added with no
					// change amount.
					if((!data.IsReinstatement && data.cms_distributor_creditlimitinfo.ApprovedLimit != null && old == null)) {

						// The entry copies proposal and justification from the credit-limit
						// section, takes the requester from the application's last update and the
						// verifier from its approval, and is stored as APPROVED.
						var newcredilimit = new cms_customer_creditlimit()
						{
							AmountOfChnage = null,
							ApprovedLimit = data.cms_distributor_creditlimitinfo?.ApprovedLimit,
							ChangeRequired = "initial",
							ProposedBusinessPlan = data.cms_distributor_creditlimitinfo?.ProposedBusinessPlan,
							ProposedLimit = data.cms_distributor_creditlimitinfo?.ProposedLimit,
							RequestedOn = data.LastUpdatedOn,
							RequesterID = data.LastUpdatedBy,
							RequesterJustification = data.cms_distributor_creditlimitinfo?.RequesterJustification,
							VerifiedOn = data.VerifiedOn,
							VerifierID = data.VerifiedBy,
							VerifierJustification = data.cms_distributor_creditlimitinfo?.VerifierJustification,
							StatusId = (int)CreditLimitStatus.APPROVED,
						};
						// Adding the entry to the customer's collection lets Entity Framework set
						// its customer key on the next save.
						customer.cms_customer_creditlimit.Add(newcredilimit);
					} else if((!data.IsReinstatement && data.cms_distributor_creditlimitinfo.ApprovedLimit != null && data.cms_distributor_creditlimitinfo.ApprovedLimit != old.ApprovedLimit)) {
						// AmountOfChnage is the absolute difference, and ChangeRequired records
						// the direction. Old 200000 and new 350000 give 150000 and "Increse"; old
						// 350000 and new 200000 give 150000 and "Decrese".
						var newcredilimit = new cms_customer_creditlimit()
						{
							AmountOfChnage = (old?.ApprovedLimit < data.cms_distributor_creditlimitinfo?.ApprovedLimit) ? (data.cms_distributor_creditlimitinfo?.ApprovedLimit - old?.ApprovedLimit) : (old?.ApprovedLimit - data.cms_distributor_creditlimitinfo?.ApprovedLimit),
							ApprovedLimit = data.cms_distributor_creditlimitinfo?.ApprovedLimit,
							ChangeRequired = (old?.ApprovedLimit < data.cms_distributor_creditlimitinfo?.ApprovedLimit) ? "Increse" : "Decrese",
							ProposedBusinessPlan = data.cms_distributor_creditlimitinfo?.ProposedBusinessPlan,
							ProposedLimit = data.cms_distributor_creditlimitinfo?.ProposedLimit,
							RequestedOn = data.LastUpdatedOn,
							RequesterID = data.LastUpdatedBy,
							RequesterJustification = data.cms_distributor_creditlimitinfo?.RequesterJustification,
							VerifiedOn = data.VerifiedOn,
							VerifierID = data.VerifiedBy,
							VerifierJustification = data.cms_distributor_creditlimitinfo?.VerifierJustification,
							StatusId = (int)CreditLimitStatus.APPROVED,
						};
						customer.cms_customer_creditlimit.Add(newcredilimit);
					}
					
					// This second save inserts the new history entry, if any. The returned master
					// comes from the closed context, not from GetById.
					dc.SaveChanges();

					return data;
				}
			}
			catch (Exception ex)
			{
				return null;
			}
		}
	}
}
