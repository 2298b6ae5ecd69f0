/*
 * Checks the CMSReportingService distributorship reports against a distributor made by the
 * DistributorData helpers. The distributor is approved, has every section filled and is then
 * linked to a customer. The first test reads each section report back for that one distributor.
 * The second checks that the profile and supporting reports keep to a comma-separated ID list, and
 * that the profile report returns unlisted distributors too when given null.
 */
using System.Linq;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J55DistributorshipReportTests
    {
        [Fact]
        public void J55_reports_return_what_the_approved_distributors_sections_hold()
        {
            var team = DistributorData.Team();
            var state = StateService.Save("WB", DistributorData.Unique("State"));
            var product = DistributorData.Product();
            // The distributor is approved with 500000 as the required and 400000 as the approved
            // credit limit, as the info report later shows.
            var d = DistributorData.Approved(team.Junior.ID, team.Gi.ID, 500000m, 400000m);
            DistributorData.Fill(d.ID, team.Junior.ID, state.ID, product.ID);
            var customer = DistributorData.Customer(team.Junior.ID);
            // Once the customer is linked, the info and profile reports name the organisation
            // after that customer.
            DistributorService.SaveOrUpdateWithCustomer(d.ID, customer.ID);

            // The info report flattens the distributor, its team and its sections into one row,
            // with some yes/no fields as booleans and others as "Yes"/"No" text.
            var info = CMSReportingService.GetDistributorshipInfo(d.ID).Single();
            Assert.Equal(new object[] { customer.Name, team.Gi.Name, team.Senior.Name, team.Junior.Name, state.Name, "Shyam", "SBIN0001" },
                new object[] { info.OrganizationName, info.GroupIncharge, info.Senior, info.Junior, info.PostalAddressState, info.RepresentativeName, info.PrimaryIFSCode });
            Assert.Equal(new object[] { true, false, 2000000m, 500000m, 400000m, 3, 1, "Riverside Agri Products Pvt Ltd" },
                new object[] { info.IsDealingInFartilizer, info.IsDealingInSeeds, info.ProposedBusinessVolume, info.RequiredCreditLimit, info.ApprovedCreditLimit, info.StatusId, info.CompanyId, info.Company });
            Assert.Equal(new[] { "Godown Rd", "Voter Card", null, "Yes", "e-blank.pdf", "No" },
                new[] { info.GodownAddress, info.AddressProofType, info.SELRADEXBlankChequeFile, info.SELRADEXFilledupPage1MandetoryFields, info.TORNETROBlankChequeFile, info.TORNETROFilledupPage1MandetoryFields });

            Assert.Equal("Pest Co", CMSReportingService.GetDistributorshipPesticidesExp(d.ID).Single().CompanyName);
            Assert.Equal("Micro Co", CMSReportingService.GetDistributorshipMicronutrientsExp(d.ID).Single().CompanyName);
            Assert.Equal(40, CMSReportingService.GetDistributorshipMarketExp(d.ID).Single().NoOfRetailers);
            Assert.Equal("Paddy", CMSReportingService.GetDistributorshipCropsCultivated(d.ID).Single().Crop);
            Assert.Equal("Glyphosate", CMSReportingService.GetDistributorshipHerbicidesSold(d.ID).Single().Molecules);
            Assert.Equal("Mancozeb", CMSReportingService.GetDistributorshipFungicidesSold(d.ID).Single().Molecules);
            Assert.Equal("Chlorpyrifos", CMSReportingService.GetDistributorshipPesticidesSold(d.ID).Single().Molecules);
            Assert.Equal("Zinc Sulphate", CMSReportingService.GetDistributorshipMicronutrientsSold(d.ID).Single().Molecules);
            // The sales plan row gives the product, its year 1 and year 2 quantities in MT, and a
            // category.
            var plan = CMSReportingService.GetDistributorshipSalesPlan(d.ID).Single();
            Assert.Equal(new object[] { product.Name, 8m, 9m }, new object[] { plan.Product, plan.Year1QuantityInMT, plan.Year2QuantityInMT });
            Assert.NotNull(plan.Category);

            // The supporting report returns 13 rows in a fixed order, two of them with null links;
            // the second and third rows also carry their proof types.
            var files = CMSReportingService.GetDistributorshipSupproting(d.ID.ToString());
            Assert.Equal(new[] { "photo.jpg", "id.pdf", "address.pdf", "pan.pdf", "gst.pdf", "licence.pdf", "renewal.pdf", "statement.pdf", "cheque.pdf", null, null, "e-blank.pdf", "e-form.pdf" },
                files.Select(f => f.FileLink));
            Assert.Equal(new[] { "Aadhaar", "Voter Card" }, new[] { files[1].ProofType, files[2].ProofType });

            var profile = CMSReportingService.GetDistributorshipProfileQuery(d.ID.ToString()).Single();
            var pin = DistributorService.GetById(d.ID).cms_distributor_addressinfo.PostalAddressPIN;
            // The correspondence address joins the road, post office, state name and PIN with ",
            // ".
            Assert.Equal(new object[] { customer.Name, "Main Rd, Main PO, " + state.Name + ", " + pin, "9800000001", 50000m },
                new object[] { profile.PartyName, profile.FullCorrespondenceAddress, profile.MobileNo, profile.SecurityDeposite });
        }
        [Fact]
        public void Profile_and_supporting_reports_take_only_the_listed_ids()
        {
            var junior = DistributorData.Team().Junior.ID;
            // Three drafts are made and only the first and third are listed, so the middle one
            // must be left out.
            var ids = new[] { DistributorData.Draft(junior).ID, DistributorData.Draft(junior).ID, DistributorData.Draft(junior).ID };
            var list = ids[0] + "," + ids[2];

            Assert.Equal(new[] { ids[0], ids[2] }, CMSReportingService.GetDistributorshipProfileQuery(list).Select(r => r.ID).OrderBy(i => i));
            // The supporting report has several rows per distributor, so the IDs are made distinct
            // before comparing.
            Assert.Equal(new[] { ids[0], ids[2] }, CMSReportingService.GetDistributorshipSupproting(list).Select(r => r.ID).Distinct());
            // A null list does not filter: the profile report then includes the unlisted middle
            // draft.
            Assert.Contains(CMSReportingService.GetDistributorshipProfileQuery(null), r => r.ID == ids[1]);
        }
    }
}
