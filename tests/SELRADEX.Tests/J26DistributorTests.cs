/*
 * Drives the distributor application workflow through DistributorService against the shared
 * database. DistributorData builds a three-level sales team, drafts and fills applications, makes
 * customers and products, and approves applications at chosen limits. The tests use these helpers
 * to take brand (full form) and non-brand (short form) applications through drafting, section
 * saves, submission, rejection, approval, customer linking and reinstatement. They also cover
 * where uploaded documents land by company, wholesale replacement of the experience lists, credit
 * limit history rows, lookups by state, employee, PAN, GST and PIN, and the change list of the
 * latest edit. Names, PANs, logins, GST numbers and PINs come from Unique, so rows left by other
 * tests in the same database are unlikely to match a lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>A sales team and a brand application taken through every section, for J26 to J28 and J55.</summary>
    internal static class DistributorData
    {
        /// <summary>
        /// Fixed action time passed to every save, so stored timestamps do not depend on when the
        /// test runs.
        /// </summary>
        public static readonly DateTime On = new DateTime(2024, 5, 6, 7, 8, 9);

        /// <summary>
        /// Prefix plus the first eight GUID hex digits, upper-cased; for example, Unique("PAN")
        /// gives "PAN" followed by eight characters such as 9F3C01AB.
        /// </summary>
        public static string Unique(string prefix) => prefix + Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        /// <summary>
        /// Saves an employee of typeId reporting to managerId, with a unique name and login, no
        /// inventories and no menu access. It returns the saved row so callers can use its
        /// generated ID.
        /// </summary>
        public static selradex_employee_master Employee(int typeId, long? managerId) =>
            EmployeeService.Save(Unique("Emp"), "9000000000", null, false, false, false, typeId, Unique("login"), "pw", 1,
                new long[0], managerId, new List<MenuAccess>());

        /// <summary>A group incharge, a senior under him and a junior under the senior.</summary>
        public static (selradex_employee_master Gi, selradex_employee_master Senior, selradex_employee_master Junior) Team()
        {
            // Each level is saved before the one below it because the lower level needs its
            // manager's generated ID; types 1, 2 and 3 are group incharge, senior and junior.
            var gi = Employee(1, null);
            var senior = Employee(2, gi.ID);
            return (gi, senior, Employee(3, senior.ID));
        }

        /// <summary>
        /// Saves a proprietorship draft under companyId (1 unless given), with juniorId in both
        /// employee slots; J26 checks such a draft has StatusId 1 and DistributorType BRAND.
        /// </summary>
        public static cms_distributor_master Draft(long juniorId, int companyId = 1) =>
            DistributorService.SaveAsDraft(Unique("Agro "), "Proprietorship", null, Unique("PAN"), companyId, "Ram Das", "Male",
                new DateTime(1980, 1, 2), "Owner", juniorId, juniorId, On);

        /// <summary>Fills every section of an application the way the form posts it.</summary>
        public static void Fill(long id, long by, long stateId, long productId)
        {
            // One PIN and one stateId serve both addresses, so J26 can read the state back and J28
            // can find the application by postal PIN; callers pass stateId 0 where the state is
            // not checked.
            var pin = Unique("7");
            var gst = Unique("GST");
            // Each section save must return a non-null entity; a null stops the test at the
            // section that failed.
            Assert.NotNull(DistributorService.SaveOrUpdateAddressInfo(id, "Urban", "Plant Rd", "Plant PO", null, stateId, pin,
                "Main Rd", "Main PO", null, stateId, pin, by, On));
            Assert.NotNull(DistributorService.SaveOrUpdateBankingInfo(id, "State Bank", "Main Branch", "SBIN0001", "1234", "Current",
                "Yes", "CC Bank", "CC Branch", 5m, 50000m, "Cheque", "000111", by, On));
            Assert.NotNull(DistributorService.SaveOrUpdateBusinessInfo(id, "Yes", "No", gst, "PL-1", new DateTime(2026, 3, 31), "DAO",
                "ML-1", new DateTime(2026, 3, 31), "DAO", "No", "Good", "Near Agro", "5 km", by, On));
            Assert.NotNull(DistributorService.SaveOrUpdateCompanyInfo(id, "1999", 10, "Yes", "No", "Yes", true, "Urea Co", false, null,
                false, null, "No", null, "Two blocks", "Fast Courier", "None", by, On));
            Assert.NotNull(DistributorService.SaveOrUpdateContactInfo(id, "Shyam", "Partner", "WhatsApp", "033-1", "033-2", "9800000001",
                "9800000002", "a@b.in", by, On));
            // Unlike the other sections, the credit limit save takes no acting user or time.
            Assert.NotNull(DistributorService.SaveOrUpdateCreditlimitInfo(id, 2000000m, 500000m, "Good market"));
            Assert.NotNull(DistributorService.SaveOrUpdateFileInfo(id, "Aadhaar", "Yes", "Yes", "No", "Voter Card", "Yes", "Yes", "Yes",
                "Yes", "Yes", "Yes", "Yes", "Yes", "Yes", "No", "Yes", "Yes", "Yes", "No", "Yes", "Yes", 25000m, by, On));
            Assert.NotNull(DistributorService.SaveOrUpdateOfficialInfo(id, "Yes", "200 sqft", "Office Rd", "No", "1000 sqft", "Godown Rd",
                4, "Yes", 2, "Delivery", "No", null, null, "Yes", "No", by, On));
            // The SELRADEX and ELVOVEL sections take the same arguments but get opposite answers
            // and different cheque banks, so a value read back shows which section stored it.
            Assert.NotNull(DistributorService.SaveOrUpdateSELRADEXInfo(id, "Yes", "Yes", "Yes", "Yes", "Yes", "Yes", "Yes", "Yes",
                "Yes", "State Bank", "Yes", "Yes", "Yes", "Yes", by, On));
            Assert.NotNull(DistributorService.SaveOrUpdateELVOVELInfo(id, "No", "No", "No", "No", "No", "No", "No", "No",
                "No", "CC Bank", "No", "No", "No", "No", by, On));
            // The thirteen file names are all distinct; J26 finds pan.pdf in the file-info
            // section, and the documents test finds the photo on the application itself.
            Assert.NotNull(DistributorService.SaveOrUpdateDocumentInfo(id, "photo.jpg", "id.pdf", "address.pdf", "pan.pdf", "gst.pdf",
                "licence.pdf", "renewal.pdf", "statement.pdf", "cheque.pdf", "s-blank.pdf", "s-form.pdf", "e-blank.pdf", "e-form.pdf"));
            // Every list has one row except crops sold, which has one per category (four, the
            // count J26 asserts); the sales plan row points at productId so the product's name can
            // be read back.
            Assert.NotNull(DistributorService.SaveOrUpdateExperienceAndPlanInfo(id,
                new List<DistributorshipPesticidesExp> { new DistributorshipPesticidesExp { CompanyName = "Pest Co", VintageOfRelationship = 5, KeyProductsSoldLastYear = "Cyper", ApproximateTurnoverLastYear = 10m } },
                new List<DistributorshipMicronutrientsExp> { new DistributorshipMicronutrientsExp { CompanyName = "Micro Co", VintageOfRelationship = 3, KeyProductsSoldLastYear = "Zinc", ApproximateTurnoverLastYear = 4m } },
                new List<DistributorshipMarketExp> { new DistributorshipMarketExp { MarketOrRegionName = "North", ApproximateTurnover = 30m, NoOfRetailers = 40, NameOfKeyRetailers = "Ravi" } },
                new List<DistributorshipCropsCultivated> { new DistributorshipCropsCultivated { TypeName = "Kharif", Crop = "Paddy", ApproximateArea = "500 acre", ApproximateVolumeInMT = 7m } },
                new List<DistributorshipCropsSold> {
                    new DistributorshipCropsSold { Category = "Herbicides", Molecules = "Glyphosate", Crops = "Tea", KeyBrands = "H1", ApproximateVolumeInMT = 1m },
                    new DistributorshipCropsSold { Category = "Fungicides", Molecules = "Mancozeb", Crops = "Potato", KeyBrands = "F1", ApproximateVolumeInMT = 2m },
                    new DistributorshipCropsSold { Category = "Pesticides", Molecules = "Chlorpyrifos", Crops = "Paddy", KeyBrands = "P1", ApproximateVolumeInMT = 3m },
                    new DistributorshipCropsSold { Category = "Micronutrients", Molecules = "Zinc Sulphate", Crops = "Wheat", KeyBrands = "M1", ApproximateVolumeInMT = 4m } },
                new List<DistributorshipSalesPlan> { new DistributorshipSalesPlan { ProductId = productId, QuantityYear1 = 8m, QuantityYear2 = 9m } }));
        }

        /// <summary>A customer of the junior, at a location and inventory of a new state.</summary>
        public static selradex_customer_master Customer(long juniorId)
        {
            // A new state, a location in it and an inventory in it are saved first, because the
            // customer is created with the inventory and location IDs and assigned to the junior.
            var state = StateService.Save("WB", Unique("State"));
            var location = LocationService.Save(state.ID, 0, Unique("Town"));
            var inventory = InventoryService.Save(Unique("Depot"), 1, state.ID, null, null, null, null, null, null, null, null, null, null, null);
            return CustomerService.Save(Unique("Customer "), Unique("PAN"), "9800000009", "Main Rd", inventory.ID, location.ID, juniorId,
                null, false, null, null, new Dictionary<string, string>());
        }

        /// <summary>A brand application with a proposed limit, submitted and approved at the given limit.</summary>
        public static cms_distributor_master Approved(long juniorId, long verifierId, decimal proposed, decimal approved)
        {
            // Sets the proposed limit, submits with the verifier in the approver slot, then
            // approves at the given figure; for example, Approved(junior, gi, 500000m, 400000m)
            // approves 400000 against a 500000 proposal.
            var d = Draft(juniorId);
            DistributorService.SaveOrUpdateCreditlimitInfo(d.ID, 1000000m, proposed, "Plan");
            DistributorService.SaveOrUpdateForApproval(d.ID, d.OrganizationName, d.NatureOfEntity, null, d.PANNo, 1, d.AuthorizedPersonName,
                d.AuthorizedPersonGender, d.AuthorizedPersonDateOfBirth, d.AuthorizedPersonRelationship, juniorId, verifierId, juniorId, On);
            return DistributorService.SaveOrUpdateAsApproved(d.ID, verifierId, approved, "Verified", On);
        }

        public static selradex_product_master Product()
        {
            // The product needs a category ID, so the category is saved first; the product gets no
            // packing sizes.
            var category = ProductCategoryService.Save(Unique("Cat"));
            return ProductService.Save(category.ID, Unique("Prod"), 2, 0, null, null, 1, null, 0, new List<PackingSizeMRP>());
        }
    }

    /// <summary>
    /// Putting these tests in the shared Database collection makes xUnit run them one at a time
    /// with the other classes that write the same database.
    /// </summary>
    [Collection("Database")]
    public class J26DistributorTests
    {
        [Fact]
        public void J26_brand_application_is_drafted_filled_and_submitted()
        {
            var team = DistributorData.Team();
            var state = StateService.Save("WB", DistributorData.Unique("State"));
            var product = DistributorData.Product();
            var draft = DistributorData.Draft(team.Junior.ID);
            Assert.Equal(1, draft.StatusId);
            Assert.Equal("BRAND", draft.DistributorType);

            // The header is edited as a draft and then submitted after every section is filled, so
            // neither header save may drop the stored sections.
            DistributorData.Fill(draft.ID, team.Junior.ID, state.ID, product.ID);
            var edited = DistributorService.SaveOrUpdateAsDraft(draft.ID, draft.OrganizationName, "Partnership", null, draft.PANNo, 1,
                "Ram Das", "Male", null, "Partner", team.Junior.ID, team.Junior.ID, DistributorData.On);
            // Submission moves the status to 2, with the group incharge in the slot that Approved
            // uses for the verifier.
            var submitted = DistributorService.SaveOrUpdateForApproval(draft.ID, draft.OrganizationName, "Partnership", null, draft.PANNo, 1,
                "Ram Das", "Male", null, "Partner", team.Junior.ID, team.Gi.ID, team.Junior.ID, DistributorData.On);

            Assert.Equal("Partnership", edited.NatureOfEntity);
            Assert.Equal(2, submitted.StatusId);
            // Every assertion reads from the entity returned by submission, so all sections and
            // nested navigations, down to the postal state and the plan's product, must come back
            // loaded.
            Assert.Equal(state.ID, submitted.cms_distributor_addressinfo.selradex_state_master_postaladdress.ID);
            Assert.Equal("SBIN0001", submitted.cms_distributor_bankinginfo.PrimaryIFSCode);
            Assert.Equal("Fast Courier", submitted.cms_distributor_companyinfo.PreferredTransporterOrCourier);
            Assert.Equal("Shyam", submitted.cms_distributor_contactinfo.RepresentativeName);
            Assert.Equal(500000m, submitted.cms_distributor_creditlimitinfo.ProposedLimit);
            Assert.Equal("Voter Card", submitted.cms_distributor_fileinfo.AddressProofType);
            Assert.Equal("Godown Rd", submitted.cms_distributor_officialinfo.GodownAddress);
            Assert.Equal("State Bank", submitted.cms_distributor_selradex.BankNameOfBlankCheque);
            Assert.Equal("CC Bank", submitted.cms_distributor_elvovel.BankNameOfBlankCheque);
            Assert.Equal("pan.pdf", submitted.cms_distributor_fileinfo.PANFile);
            Assert.Equal(4, submitted.cms_distributor_crops_sold.Count);
            Assert.Equal(product.Name, submitted.cms_distributor_sales_plan.Single().selradex_product_master.Name);
        }

        [Fact]
        public void J26_non_brand_application_keeps_company_3_through_draft_and_submission()
        {
            var team = DistributorData.Team();
            // These shorter overloads take no nature of entity, company or person details, and the
            // drafts they create are typed NON-BRAND.
            var draft = DistributorService.SaveAsDraft(DistributorData.Unique("Shop "), DistributorData.Unique("PAN"), team.Junior.ID, team.Junior.ID, DistributorData.On);
            var id = draft.ID;
            Assert.NotNull(DistributorService.SaveOrUpdateBusinessInfo(id, "No", "No", null, "PL-9", null, "DAO", null, null, null, team.Junior.ID, DistributorData.On));
            Assert.NotNull(DistributorService.SaveOrUpdateCompanyInfo(id, "One village", team.Junior.ID, DistributorData.On));
            Assert.NotNull(DistributorService.SaveOrUpdateFileInfo(id, "Yes", team.Junior.ID, DistributorData.On));
            Assert.NotNull(DistributorService.SaveOrUpdateSELRADEXInfo(id, "Yes", team.Junior.ID, DistributorData.On));
            Assert.NotNull(DistributorService.SaveOrUpdateELVOVELInfo(id, "No", team.Junior.ID, DistributorData.On));
            // A non-brand draft already appears in the non-brand submitted-or-rejected list before
            // it is submitted.
            Assert.Contains(DistributorService.GetAllNonBrandSubmittedOrRejected(), r => r.ID == id);
            DistributorService.SaveOrUpdateAsDraft(id, "Renamed " + draft.OrganizationName, draft.PANNo, team.Junior.ID, team.Junior.ID, DistributorData.On);

            var submitted = DistributorService.SaveOrUpdateForApproval(id, "Renamed " + draft.OrganizationName, draft.PANNo, team.Junior.ID, team.Gi.ID, team.Junior.ID, DistributorData.On);
            // SaveForApproval creates an application that is already submitted, with no draft
            // step.
            var direct = DistributorService.SaveForApproval(DistributorData.Unique("Shop "), DistributorData.Unique("PAN"), team.Junior.ID, team.Gi.ID, team.Junior.ID, DistributorData.On);

            Assert.Equal(new[] { "NON-BRAND", "NON-BRAND" }, new[] { draft.DistributorType, direct.DistributorType });
            // Neither call is given a company, yet both applications end up with company 3 and
            // status 2.
            Assert.Equal(new[] { 3, 3, 2, 2 }, new[] { submitted.CompanyId, direct.CompanyId, submitted.StatusId, direct.StatusId });
            Assert.Equal("One village", submitted.cms_distributor_companyinfo.AreaOfOperation);
            Assert.Equal("Yes", submitted.cms_distributor_selradex.BlankCheque3Leaf);
            Assert.Equal("No", submitted.cms_distributor_elvovel.BlankCheque3Leaf);
        }

        [Fact]
        public void Documents_go_to_the_checklist_of_the_distributors_company_and_blanks_keep_stored_files()
        {
            var team = DistributorData.Team();
            // Company 2 and company 1 drafts show that each company's blank cheque and full form
            // files go only to its own checklist.
            var selradex = DistributorData.Draft(team.Junior.ID, 2).ID;
            var elvovel = DistributorData.Draft(team.Junior.ID, 1).ID;
            foreach (var id in new[] { selradex, elvovel })
            {
                // The first save offers both companies' file pairs; the second sends an empty
                // photo, a new ID proof and nulls.
                DistributorService.SaveOrUpdateDocumentInfo(id, "p1.jpg", "id1.pdf", null, null, null, null, null, null, null, "sb.pdf", "sf.pdf", "eb.pdf", "ef.pdf");
                DistributorService.SaveOrUpdateDocumentInfo(id, "", "id2.pdf", null, null, null, null, null, null, null, null, null, null, null);
            }

            var s = DistributorService.GetById(selradex);
            var e = DistributorService.GetById(elvovel);
            // The empty photo keeps p1.jpg while the new name replaces id1.pdf, so an empty or
            // null file name leaves the stored file in place.
            Assert.Equal(new[] { "p1.jpg", "id2.pdf" }, new[] { s.AuthorizedPersonPhoto, s.cms_distributor_fileinfo.IDProofFile });
            // Of the four blank files offered, the company 2 application keeps only the SELRADEX
            // pair and the company 1 application only the ELVOVEL pair; the other pair stays null.
            Assert.Equal(new[] { "sb.pdf", "sf.pdf", null, null }, new[] { s.cms_distributor_selradex.BlankChequeFile, s.cms_distributor_selradex.FullFormFile, s.cms_distributor_elvovel.BlankChequeFile, s.cms_distributor_elvovel.FullFormFile });
            Assert.Equal(new[] { null, null, "eb.pdf", "ef.pdf" }, new[] { e.cms_distributor_selradex.BlankChequeFile, e.cms_distributor_selradex.FullFormFile, e.cms_distributor_elvovel.BlankChequeFile, e.cms_distributor_elvovel.FullFormFile });
        }

        [Fact]
        public void Experience_and_plan_lists_are_replaced_wholesale()
        {
            var team = DistributorData.Team();
            var id = DistributorData.Draft(team.Junior.ID).ID;
            DistributorData.Fill(id, team.Junior.ID, 0, DistributorData.Product().ID);

            // Every list is replaced exactly as given, so the rows from Fill are removed rather
            // than merged.
            var replaced = DistributorService.SaveOrUpdateExperienceAndPlanInfo(id,
                new List<DistributorshipPesticidesExp> { new DistributorshipPesticidesExp { CompanyName = "New Co" } },
                new List<DistributorshipMicronutrientsExp>(), new List<DistributorshipMarketExp>(), new List<DistributorshipCropsCultivated>(),
                new List<DistributorshipCropsSold>(), new List<DistributorshipSalesPlan>());

            Assert.Equal("New Co", replaced.cms_distributor_pesticides_exp.Single().CompanyName);
            Assert.Empty(replaced.cms_distributor_micronutrients_exp);
            Assert.Empty(replaced.cms_distributor_crops_sold);
            Assert.Empty(replaced.cms_distributor_sales_plan);

            // A failed replacement (no sales plan list) keeps every section as it was.
            Assert.Null(DistributorService.SaveOrUpdateExperienceAndPlanInfo(id, new List<DistributorshipPesticidesExp>(),
                new List<DistributorshipMicronutrientsExp>(), new List<DistributorshipMarketExp>(), new List<DistributorshipCropsCultivated>(),
                new List<DistributorshipCropsSold>(), null));
            // A fresh read shows the earlier replacement survives the call that returned null.
            Assert.Equal("New Co", DistributorService.GetById(id).cms_distributor_pesticides_exp.Single().CompanyName);
        }
        [Fact]
        public void J27_application_is_rejected_resubmitted_approved_linked_and_reinstated()
        {
            var team = DistributorData.Team();
            var d = DistributorData.Draft(team.Junior.ID);
            DistributorService.SaveOrUpdateCreditlimitInfo(d.ID, 2000000m, 500000m, "Plan");
            // This lambda is reused for the resubmission after rejection, so both submissions
            // carry identical details.
            Func<cms_distributor_master> submit = () => DistributorService.SaveOrUpdateForApproval(d.ID, d.OrganizationName, "Proprietorship", null,
                d.PANNo, 1, "Ram Das", "Male", null, "Owner", team.Junior.ID, team.Gi.ID, team.Junior.ID, DistributorData.On);
            submit();
            Assert.Equal(team.Junior.Name, DistributorService.GetAllPendingForApproval().Single(r => r.ID == d.ID).selradex_employee_master_junior.Name);

            // Rejection sets status 4 and keeps the reason; the application then moves from the
            // pending list to the brand submitted-or-rejected list.
            var rejected = DistributorService.SaveOrUpdateAsRejected(d.ID, team.Gi.ID, "Incomplete", DistributorData.On);
            Assert.Equal(new object[] { 4, "Incomplete" }, new object[] { rejected.StatusId, rejected.RejectionReason });
            Assert.Contains(DistributorService.GetAllBrandSubmittedOrRejected(), r => r.ID == d.ID);
            Assert.DoesNotContain(DistributorService.GetAllPendingForApproval(), r => r.ID == d.ID);

            submit();
            // Approval at 400000, below the proposed 500000, sets status 3 and stores 400000 as
            // the approved limit.
            var approved = DistributorService.SaveOrUpdateAsApproved(d.ID, team.Gi.ID, 400000m, "Verified", DistributorData.On);
            Assert.Equal(3, approved.StatusId);
            Assert.Equal(400000m, approved.cms_distributor_creditlimitinfo.ApprovedLimit);
            var listed = DistributorService.GetAllApprovedDistributors().Single(r => r.ID == d.ID);
            // The approved list is flattened, with the group incharge and senior as names and the
            // approved limit as a number.
            Assert.Equal(new object[] { team.Gi.Name, team.Senior.Name, 400000m }, new object[] { listed.GroupIncharge, listed.Senior, listed.ApprovedCreditLimit });
            Assert.Contains(DistributorService.GetAllReinstatementRequire(), r => r.ID == d.ID);

            var customer = DistributorData.Customer(team.Junior.ID);
            // Linking stores the customer ID and replaces the organisation name with the
            // customer's name.
            var linked = DistributorService.SaveOrUpdateWithCustomer(d.ID, customer.ID);
            Assert.Equal(new object[] { customer.ID, customer.Name }, new object[] { linked.CustomerID, linked.OrganizationName });
            var row = DistributorService.GetById(d.ID).selradex_customer_master.cms_customer_creditlimit.Single();
            // Linking also writes one credit limit row for the customer: "initial", approved
            // 400000, proposed 500000, status 2.
            Assert.Equal(new object[] { "initial", 400000m, 500000m, 2 }, new object[] { row.ChangeRequired, row.ApprovedLimit, row.ProposedLimit, row.StatusId });
            Assert.Contains(DistributorService.GetAllApprovedCustomers(), r => r.ID == d.ID && r.CustomerID == customer.ID);

            // The four-argument overload resubmits an approved application as a reinstatement:
            // status back to 2, IsReinstatement set, company kept, and it leaves the reinstatement
            // list.
            var reinstating = DistributorService.SaveOrUpdateForApproval(d.ID, team.Gi.ID, team.Junior.ID, DistributorData.On);
            Assert.Equal(new object[] { 2, true, 1 }, new object[] { reinstating.StatusId, reinstating.IsReinstatement, reinstating.CompanyId });
            Assert.DoesNotContain(DistributorService.GetAllReinstatementRequire(), r => r.ID == d.ID);

            var nonBrand = DistributorService.SaveForApproval(DistributorData.Unique("Shop "), DistributorData.Unique("PAN"), team.Junior.ID, team.Gi.ID, team.Junior.ID, DistributorData.On);
            // Non-brand approval takes no limit or remarks and still sets status 3.
            Assert.Equal(3, DistributorService.SaveOrUpdateAsApproved(nonBrand.ID, team.Gi.ID, DistributorData.On).StatusId);
        }

        [Fact]
        public void Linking_adds_a_credit_limit_row_only_for_a_new_or_changed_limit_and_never_for_a_reinstatement()
        {
            var team = DistributorData.Team();
            var customer = DistributorData.Customer(team.Junior.ID);
            var first = DistributorData.Approved(team.Junior.ID, team.Gi.ID, 500000m, 400000m);
            DistributorService.SaveOrUpdateWithCustomer(first.ID, customer.ID);
            // Linking the same application again with an unchanged limit adds no row.
            DistributorService.SaveOrUpdateWithCustomer(first.ID, customer.ID);
            var second = DistributorData.Approved(team.Junior.ID, team.Gi.ID, 700000m, 600000m);
            // A second application approved at a different limit adds a row marked "Increse", the
            // text the service stores.
            DistributorService.SaveOrUpdateWithCustomer(second.ID, customer.ID);
            DistributorService.SaveOrUpdateForApproval(second.ID, team.Gi.ID, team.Junior.ID, DistributorData.On);
            DistributorService.SaveOrUpdateAsApproved(second.ID, team.Gi.ID, 800000m, "Again", DistributorData.On);
            // After a reinstatement approved at 800000, linking still succeeds but writes no row,
            // so only two rows remain.
            Assert.NotNull(DistributorService.SaveOrUpdateWithCustomer(second.ID, customer.ID));

            // Rows are read through the first application because both applications link to the
            // same customer; ordering by ID gives insertion order.
            var rows = DistributorService.GetById(first.ID).selradex_customer_master.cms_customer_creditlimit.OrderBy(r => r.ID).ToList();
            Assert.Equal(new[] { "initial", "Increse" }, rows.Select(r => r.ChangeRequired));
            Assert.Equal(new decimal?[] { 400000m, 600000m }, rows.Select(r => r.ApprovedLimit));
        }

        [Fact]
        public void J28_lookups_find_the_approved_distributor_by_state_employee_PAN_GST_and_PIN()
        {
            var team = DistributorData.Team();
            var state = StateService.Save("WB", DistributorData.Unique("State"));
            // The application is filled after approval, so section saves still work on an approved
            // application and the lookups read from those sections.
            var id = DistributorData.Approved(team.Junior.ID, team.Gi.ID, 500000m, 400000m).ID;
            DistributorData.Fill(id, team.Junior.ID, state.ID, DistributorData.Product().ID);
            var d = DistributorService.GetById(id);
            var pan = d.PANNo;
            var gst = d.cms_distributor_businessinfo.GSTNo;
            var pin = d.cms_distributor_addressinfo.PostalAddressPIN;

            // The state is new, so exactly this application is found there; a null state returns
            // every approved application.
            Assert.Equal(id, DistributorService.GetAllApprovedByState(state.ID).Single().ID);
            Assert.Contains(DistributorService.GetAllApprovedByState(null), r => r.ID == id);
            // Types 1, 2 and 3 find the application through the group incharge, senior and junior;
            // type 1 with the senior's ID finds nothing, and type 0 with ID 0 returns all.
            Assert.Equal(id, DistributorService.GetAllApprovedByEmployee(1, team.Gi.ID).Single().ID);
            Assert.Equal(id, DistributorService.GetAllApprovedByEmployee(2, team.Senior.ID).Single().ID);
            Assert.Equal(id, DistributorService.GetAllApprovedByEmployee(3, team.Junior.ID).Single().ID);
            Assert.Empty(DistributorService.GetAllApprovedByEmployee(1, team.Senior.ID));
            Assert.Contains(DistributorService.GetAllApprovedByEmployee(0, 0), r => r.ID == id);

            // The uniqueness checks compare without regard to case and skip the application whose
            // ID is passed, so a lower-cased PAN clashes but the application's own PAN under its
            // own ID does not.
            Assert.Equal(new[] { false, true }, new[] { DistributorService.IsUniquePANNo(null, pan.ToLower()), DistributorService.IsUniquePANNo(id, pan) });
            Assert.Equal(id, DistributorService.GetByPANNo(pan.ToLower()).ID);
            Assert.Equal(new[] { false, true }, new[] { DistributorService.IsUniquePANNoAndName(null, pan, d.OrganizationName.ToLower()), DistributorService.IsUniquePANNoAndName(null, pan, "Other") });
            Assert.Equal(new[] { false, true }, new[] { DistributorService.IsUniqueGST(null, gst.ToLower()), DistributorService.IsUniqueGST(id, gst) });
            Assert.Equal(id, DistributorService.GetByGSTNo(gst).ID);
            // GetByPIN also excludes the ID it is given, leaving nothing when the only match is
            // that application.
            Assert.Equal(id, DistributorService.GetByPIN(null, pin).Single().ID);
            Assert.Empty(DistributorService.GetByPIN(id, pin));
        }

        [Fact]
        public void J28_latest_changes_list_the_fields_of_the_last_edit_with_who_made_it()
        {
            var team = DistributorData.Team();
            var d = DistributorData.Draft(team.Junior.ID);
            // The first edit, by the junior, changes only the nature of entity, from
            // Proprietorship to Partnership.
            DistributorService.SaveOrUpdate(d.ID, "Partnership", null, d.AuthorizedPersonName, "Male", d.AuthorizedPersonDateOfBirth, "Owner", team.Junior.ID, DistributorData.On);
            // The second edit, by the senior, changes the name from Ram Das to Hari Das and the
            // relationship from Owner to Partner.
            DistributorService.SaveOrUpdate(d.ID, "Partnership", null, "Hari Das", "Male", d.AuthorizedPersonDateOfBirth, "Partner", team.Senior.ID, DistributorData.On);

            var changes = DistributorService.GetLatestChangesById(d.ID);

            // Only the second edit's two fields are listed, in this order; the first edit's change
            // is left out.
            Assert.Equal(new[] { "AuthorizedPersonName", "AuthorizedPersonRelationship" }, changes.Select(c => c.ColumnName));
            Assert.Equal(new[] { "Ram Das", "Hari Das" }, new[] { changes[0].OldValue, changes[0].NewValue });
            Assert.All(changes, c => Assert.Equal(new object[] { d.ID, team.Senior.Name }, new object[] { c.DistributorID, c.ChangedBy }));
            // A draft that was never edited after creation has no changes.
            Assert.Empty(DistributorService.GetLatestChangesById(DistributorData.Draft(team.Junior.ID).ID));
        }
    }
}
