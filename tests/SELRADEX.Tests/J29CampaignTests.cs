/*
 * Inserts two campaign headers for a new junior straight into sampark_campaign_header, then checks
 * that CampaignService lists them newest first with the employee loaded. It also checks that each
 * DeleteOrRestore call flips IsActive, which decides whether a campaign appears in the uPlan
 * campaign report.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    // J29: the campaign headers the mobile app records, listed and toggled through CampaignService.
    [Collection("Database")]
    public class J29CampaignTests
    {
        [Fact]
        public void J29_campaigns_list_newest_first_with_their_employee_and_toggle_active()
        {
            var state = StateService.Save("J29", "J29 Bihar");
            var inventory = InventoryService.Save("J29 Depot", (int)InventoryType.WAREHOUSE, state.ID, null, null, null, null, null, null, null, null, null, null, null);
            var employee = EmployeeService.Save("J29 Junior", "9029000000", null, false, false, false, (int)EmployeeType.JUNIOR_SALES_EXECUTIVE, "J29Junior", "pw", 1,
                new[] { inventory.ID }, null, new List<MenuAccess>());
            // J29-0002 starts a day after J29-0001 and is inserted second, so it leads the list.
            DatabaseFixture.Execute("INSERT INTO sampark_campaign_header (CampaignNo, CampaignTypeID, StartDate, Location, Products, EmployeeID, IsActive) " +
                "VALUES ('J29-0001', 1, '2030-05-01 08:00:00', 'Gaya', 'Glyphosate', @e, 1), ('J29-0002', 3, '2030-05-02 08:00:00', 'Gaya', 'Atrazine', @e, 1)", ("@e", employee.ID));

            var campaigns = CampaignService.GetAll().Where(c => c.EmployeeID == employee.ID).ToList();
            Assert.Equal(new[] { "J29-0002", "J29-0001" }, campaigns.Select(c => c.CampaignNo));
            Assert.Equal("J29 Junior", campaigns[0].selradex_employee_master.Name);

            // The first call deactivates the row and returns it, the second call reactivates it,
            // and an unknown ID returns null.
            Assert.False(CampaignService.DeleteOrRestore(campaigns[0].ID).IsActive);
            Assert.False(CampaignService.GetAll().Single(c => c.ID == campaigns[0].ID).IsActive);
            // A deleted campaign leaves the campaign reports; restoring brings it back.
            Assert.Equal(new[] { "Tableau Campaign" }, uPlanReportingService.GetCampaignReport(employee.ID.ToString(), null, null).Select(c => c.CampaignType));
            Assert.True(CampaignService.DeleteOrRestore(campaigns[0].ID).IsActive);
            Assert.Equal(new[] { "Tableau Campaign", "Group Campaign" }, uPlanReportingService.GetCampaignReport(employee.ID.ToString(), null, null).Select(c => c.CampaignType));
            Assert.Null(CampaignService.DeleteOrRestore(-1));
        }
    }
}
