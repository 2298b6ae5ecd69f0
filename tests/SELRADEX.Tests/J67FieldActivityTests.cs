/*
 * Checks the field activity, sales promotion and daily tracker reports of uPlanReportingService
 * against data shaped like what the mobile app writes. Setup saves a one-branch hierarchy through
 * the services, with a tag prefixing every name. AppRecordsDay inserts one full working day as raw
 * SQL. Each test records days inside and outside the asked period, some for an employee outside
 * the hierarchy, and asserts that only the asked employees and dates come back. Expectations
 * compare formatted strings, so the dd/MM/yyyy dates and two-decimal amounts are part of what is
 * tested.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    // J67 to J69: the field-staff reports, on a sales hierarchy saved through the services and the
    // day, visits, meetings, campaigns and demonstrations the mobile app records for it.
    [Collection("Database")]
    public class J67FieldActivityTests
    {
        /// <summary>
        /// Holds the IDs that Setup creates, so a test can pick the employees, customer, retailer
        /// and product by role.
        /// </summary>
        private sealed class Field { public long GroupIncharge, Senior, Junior, FieldStaff, Other, Customer, Retailer, Product; }

        /// <summary>
        /// Saves an employee with a single inventory and an optional manager, which is how Setup
        /// chains the hierarchy. The login is the name without spaces, so the tag keeps it unique.
        /// </summary>
        private static long Employee(string name, EmployeeType type, long inventoryId, long? managerId) =>
            EmployeeService.Save(name, "9067000000", null, false, false, false, (int)type, name.Replace(" ", ""), "pw", 1,
                new[] { inventoryId }, managerId, new List<MenuAccess>()).ID;

        // A group incharge, senior, junior and field executive, an employee of another group, a
        // customer and a retailer of the junior, and a product.
        private static Field Setup(string tag)
        {
            var state = StateService.Save(tag, tag + " Jharkhand");
            var inventory = InventoryService.Save(tag + " Depot", (int)InventoryType.WAREHOUSE, state.ID, null, null, null, null, null, null, null, null, null, null, null);
            // No save call is used for the district, so it is inserted by SQL and its ID is read
            // back by its tagged name.
            DatabaseFixture.Execute("INSERT INTO selradex_district_master (Name, StateID, IsActive) VALUES (@n, @s, 1)", ("@n", tag + " Ranchi"), ("@s", state.ID));
            long districtId;
            using (var db = new ServerEntities()) districtId = db.selradex_district_master.Single(d => d.Name == tag + " Ranchi").ID;
            var location = LocationService.Save(state.ID, districtId, tag + " Bundu");
            var f = new Field();
            // Each employee's manager is the one just above, with the group incharge at the top.
            f.GroupIncharge = Employee(tag + " Group Incharge", EmployeeType.GROUP_INCHARGE, inventory.ID, null);
            f.Senior = Employee(tag + " Senior", EmployeeType.SENIOR_SALES_EXECUTIVE, inventory.ID, f.GroupIncharge);
            f.Junior = Employee(tag + " Junior", EmployeeType.JUNIOR_SALES_EXECUTIVE, inventory.ID, f.Senior);
            f.FieldStaff = Employee(tag + " Field", EmployeeType.FIELD_EXECUTIVE, inventory.ID, f.Junior);
            // Other has no manager, so it stays outside every report scoped to this hierarchy and
            // serves as the row that must be filtered out.
            f.Other = Employee(tag + " Other Junior", EmployeeType.JUNIOR_SALES_EXECUTIVE, inventory.ID, null);
            // The customer is assigned to the junior, with a credit limit of 50000.
            f.Customer = CustomerService.Save(tag + " Krishi Kendra", "9067000001", "Bundu", inventory.ID, location.ID, f.Junior, 50000m, false, null, null, new Dictionary<string, string>()).ID;
            // The retailer is assigned to the junior and linked to the customer.
            f.Retailer = RetailerService.Save(tag + " Retailer", "9067000002", null, tag + " Shop", null, null, null, "Ranchi", "835204", f.Junior, f.Customer).ID;
            var category = ProductCategoryService.Save(tag + " Herbicides");
            // The group passed here, "<tag> Group", is what the J68 summaries show as GroupName.
            f.Product = ProductService.Save(category.ID, tag + " Glyphosate", 2, 0, tag + " Group", "SL", (int)ProductType.BULK, null, 0, new List<PackingSizeMRP>()).ID;
            return f;
        }

        // What the mobile app writes for one working day of an employee: day start and end with two
        // GPS points, the daily report, a distributor and a retailer visit, a farmer visit, a meeting
        // (two attendees, two photos), a campaign (one attendee, one photo) and a demonstration whose
        // first stage has two photos; a demonstration with an end date gets its second stage then.
        private static void AppRecordsDay(Field f, long employeeId, string day, string tag, string demoEnd = null) =>
            DatabaseFixture.Execute(@"
INSERT INTO sampark_dailytracker_info (EmployeeID, VehicleType, StartDateTime, StartKm, StartImage, EndDateTime, EndKm, Status)
  VALUES (@e, 2, @d || ' 09:00:00', 1150, @t || ' start.jpg', @d || ' 18:30:00', 1200.5, 2);
INSERT INTO sampark_tracking_point (DailyTrackerID, TrackingDateTime, Latitude, Longitude, TrackingStatus)
  SELECT MAX(ID), @d || ' 10:00:00', 23.3441, 85.3096, 'GPS On' FROM sampark_dailytracker_info;
INSERT INTO sampark_tracking_point (DailyTrackerID, TrackingDateTime, Latitude, Longitude, TrackingStatus)
  SELECT MAX(ID), @d || ' 11:00:00', 23.3441, 85.4096, 'GPS On' FROM sampark_dailytracker_info;
INSERT INTO sampark_daily_report (EmployeeID, ReportDate, Description) VALUES (@e, @d || ' 19:00:00', @t || ' report');
INSERT INTO sampark_channel_partner_visit (EmployeeID, VisitDate, CustomerID, RetailerID, PurposeOfVisit, HasAnyOrderCollected, HasAnyPaymentCollected)
  VALUES (@e, @d || ' 12:00:00', @c, NULL, 'Order', 1, 0), (@e, @d || ' 13:00:00', NULL, @r, 'Display', 0, 1);
INSERT INTO sampark_farmer_visit (EmployeeID, VisitDate, FarmerName, Location, Pincode, MobileNo, CustomerType, PurposeOfVisit, Crop, Remarks)
  VALUES (@e, @d || ' 14:00:00', @t || ' Farmer', 'Bundu', '835204', '9067000009', 'Farmer', 'Advice', 'Paddy', 'Interested');
INSERT INTO sampark_meeting_header (MeetingNo, MeetingDate, MeetingTypeID, Location, Pincode, CustomerID, ProductId, NoOfFarmersPresent,
    NoOfCustomerOrRetailerPresent, EstimatedCost, NoOfAttendees, VideoPath, EmployeeID, IsActive)
  VALUES (@t || ' M', @d || ' 15:00:00', 2, 'Bundu', '835204', @c, @p, 20, 2, 2500, 22, 'meeting.mp4', @e, 1);
INSERT INTO sampark_meeting_attendee (MeetingID, Name) SELECT MAX(ID), 'Ramesh' FROM sampark_meeting_header;
INSERT INTO sampark_meeting_attendee (MeetingID, Name) SELECT MAX(ID), 'Suresh' FROM sampark_meeting_header;
INSERT INTO sampark_meeting_image (MeetingID, ImageLink) SELECT MAX(ID), @t || ' m1.jpg' FROM sampark_meeting_header;
INSERT INTO sampark_meeting_image (MeetingID, ImageLink) SELECT MAX(ID), @t || ' m2.jpg' FROM sampark_meeting_header;
INSERT INTO sampark_campaign_header (CampaignNo, CampaignTypeID, StartDate, EndDate, TypeOfVehicle, Location, CustomerID, Products,
    DistanceCovered, EstimatedCost, VideoPath, Comments, EmployeeID, IsActive)
  VALUES (@t || ' C', 2, @d || ' 08:00:00', @d || ' 17:00:00', 'Toto', 'Bundu', @c, 'Glyphosate', 35, 4000, 'campaign.mp4', 'Good turnout', @e, 1);
INSERT INTO sampark_campaign_attendee (CampaignID, Name) SELECT MAX(ID), 'Mahesh' FROM sampark_campaign_header;
INSERT INTO sampark_campaign_image (CampaignID, ImageLink) SELECT MAX(ID), @t || ' c1.jpg' FROM sampark_campaign_header;
INSERT INTO sampark_product_demonstration (EmployeeID, StartDate, EndDate, Location, Pincode, FarmerName, MobileNo, CustomerID, ProductID, Crop, ConductBy)
  VALUES (@e, @d || ' 16:00:00', @end, 'Bundu', '835204', @t || ' Demo Farmer', '9067000008', @c, @p, 'Paddy', 'Self');
INSERT INTO sampark_product_demonstration_attendee (ProductDemonstrationID, Name) SELECT MAX(ID), 'Dinesh' FROM sampark_product_demonstration;
INSERT INTO sampark_product_demonstration_stage (ProductDemonstrationID, StageNo, StageDate, Observation, Remarks, VideoPath)
  SELECT MAX(ID), 1, @d || ' 16:30:00', 'Weeds 80%', 'Sprayed', 'demo.mp4' FROM sampark_product_demonstration;
INSERT INTO sampark_product_demonstration_image (ProductDemonstrationStageID, ImageLink) SELECT MAX(ID), @t || ' d1.jpg' FROM sampark_product_demonstration_stage;
INSERT INTO sampark_product_demonstration_image (ProductDemonstrationStageID, ImageLink) SELECT MAX(ID), @t || ' d2.jpg' FROM sampark_product_demonstration_stage;
INSERT INTO sampark_product_demonstration_stage (ProductDemonstrationID, StageNo, StageDate, Observation, Remarks)
  SELECT MAX(ID), 2, @end, 'Weeds 5%', 'Harvested' FROM sampark_product_demonstration WHERE @end IS NOT NULL;",
                ("@e", employeeId), ("@d", day), ("@t", tag), ("@c", f.Customer), ("@r", f.Retailer), ("@p", f.Product), ("@end", demoEnd));

        [Fact]
        public void J67_mobility_and_activity_reports_give_the_selected_employees_period_only()
        {
            // Each test uses its own tag, so names and logins stay unique across tests sharing the
            // database.
            var f = Setup("J67");
            // The "in" day lies inside the period, "before" falls one day earlier, and "other"
            // belongs to Other, so only the first may show up below. Child rows in AppRecordsDay
            // attach to MAX(ID) of their parent table, so days must be recorded one after another.
            AppRecordsDay(f, f.Junior, "2030-06-10", "J67 in");
            AppRecordsDay(f, f.Junior, "2030-06-09", "J67 before");
            AppRecordsDay(f, f.Other, "2030-06-10", "J67 other");
            // Tagging a location means setting coordinates and an image on the master row, which
            // is what the tag location report reads.
            DatabaseFixture.Execute("UPDATE selradex_customer_master SET Latitude = 23.34, Longitude = 85.31, LocationImage = 'kendra.jpg' WHERE ID = @c", ("@c", f.Customer));
            DatabaseFixture.Execute("UPDATE selradex_retailer_master SET Latitude = 23.35, Longitude = 85.32, LocationImage = 'shop.jpg' WHERE ID = @r", ("@r", f.Retailer));
            string ids = f.Junior.ToString();
            DateTime day = new DateTime(2030, 6, 10);

            // Only the junior's in-period report comes back, and its date is compared without the
            // 19:00 time.
            var report = Assert.Single(uPlanReportingService.GetDailyReportDetail(ids, day, day));
            Assert.Equal(new object[] { "J67 Junior", day, "J67 in report" }, new object[] { report.Employee, report.Date.Value.Date, report.Description });
            // A senior's report covers the customer and retailer of the junior below it, listed
            // under the senior's name.
            var tagged = uPlanReportingService.GetTagLocationInfoReport((int)EmployeeType.SENIOR_SALES_EXECUTIVE, f.Senior.ToString());
            Assert.Equal(new[] { "J67 Senior|Customer|J67 Krishi Kendra|kendra.jpg", "J67 Senior|Retailer|J67 Retailer|shop.jpg" },
                tagged.Select(r => r.Employee + "|" + r.Type + "|" + r.CustomerOrRetailer + "|" + r.LocationImage));

            var summary = uPlanReportingService.GetActivitySmmmary(f.Junior, day, day);
            // All seven captions count the single in-period day once each, and the tracker row of
            // that day makes Days Worked 1.
            Assert.Equal(new[] { "Days Worked 1", "Distributors Visited 1", "Retailers Visited 1", "Meetings Done 1", "Campaigns Done 1", "Demonstrations Done 1", "Farmers Contacted 1" },
                summary.Select(r => r.Caption + " " + r.Value));
            var activity = Assert.Single(uPlanReportingService.GetActivityDetail(ids, day, day));
            // The per-employee detail gives the same counts as strings.
            Assert.Equal(new[] { "J67 Junior", "1", "1", "1", "1", "1" },
                new[] { activity.Employee, activity.DistributorsVisited, activity.RetailersVisited, activity.MeetingsDone, activity.DemonstrationDone, activity.FarmersContacted });

            var meeting = Assert.Single(uPlanReportingService.GetMeetingDetail(ids, day, day));
            // The meeting date is shown as dd/MM/yyyy, the attendee names are joined with ", ",
            // and the cost is a two-decimal string. Twenty farmers and two customers or retailers
            // were present, as seeded.
            Assert.Equal(new object[] { "Farmer Meeting", "10/06/2030", "J67 Glyphosate", "J67 Krishi Kendra", "Ramesh, Suresh", 20, 2, "2500.00" },
                new object[] { meeting.MeetingType, meeting.MeetingDate, meeting.Product, meeting.Distributor, meeting.Attendees, meeting.NoOfFarmersPresent, meeting.NoOfRetailerOrDistributorPresent, meeting.EstimatedCost });
            Assert.Equal("J67 in Farmer", Assert.Single(uPlanReportingService.GetFarmerOutreach(ids, day, day)).FarmerName);
            var demo = Assert.Single(uPlanReportingService.GetProductDemonstration(ids, day, day));
            // The demonstration without an end date has only stage 1 and is reported as Ongoing.
            Assert.Equal(new object[] { "J67 Junior", 1, "Stage 1", "Ongoing", "J67 in Demo Farmer", "J67 Glyphosate", "Dinesh" },
                new object[] { demo.VisitedBy, demo.VisitNo, demo.Stage, demo.Status, demo.FarmerName, demo.Product, demo.Attendees });
            // The order and payment flags 1 and 0 read as Yes and No. The visit with a customer is
            // a Distributor, and the visit with a retailer is a Retailer.
            Assert.Equal(new[] { "Distributor|J67 Krishi Kendra|Yes|No", "Retailer|J67 Retailer|No|Yes" },
                uPlanReportingService.GetChannelPartnerVisit(ids, day, day).Select(v => v.ChannelPartnerType + "|" + v.Name + "|" + v.HasAnyOrderCollected + "|" + v.HasAnyPaymentCollected));
            var campaign = Assert.Single(uPlanReportingService.GetCampaignReport(ids, day, day));
            // Distance is returned as a decimal, while the estimated cost is a two-decimal string.
            Assert.Equal(new object[] { "TOTO Campaign", "J67 Krishi Kendra", 35m, "4000.00", "Mahesh" },
                new object[] { campaign.CampaignType, campaign.Distributor, campaign.DistanceCovered, campaign.EstimatedCost, campaign.Attendees });

            // Each tracking point gets a row with its own time and the next point's time, and the
            // last point has an empty next time.
            var track = uPlanReportingService.GetDayStartEndReport(ids, day, day);
            Assert.Equal(new[] { "10/06/2030 09:00-18:30 10:00>11:00", "10/06/2030 09:00-18:30 11:00>" },
                track.Select(t => t.Date + " " + t.StartedOn + "-" + t.EndedOn + " " + t.PreviousTime + ">" + t.NextTime));
            // Both points sit at latitude 23.3441 and differ by 0.1 degree of longitude. That is
            // about 111.32 km × 0.1 × cos(23.3441°), roughly 10.22 km, hence the range.
            Assert.InRange(track[0].Distance.Value, 10.1, 10.3);
        }

        [Fact]
        public void Tag_location_covers_the_staff_below_the_selected_type_and_drops_a_reset_location()
        {
            var f = Setup("J67T");
            // A second retailer is assigned to the field executive, three levels below the group
            // incharge.
            var fieldRetailer = RetailerService.Save("J67T Field Retailer", "9067000003", null, "J67T Stall", null, null, null, "Ranchi", "835204", f.FieldStaff, f.Customer).ID;
            DatabaseFixture.Execute("UPDATE selradex_customer_master SET Latitude = 23.34, Longitude = 85.31, LocationImage = 'kendra.jpg' WHERE ID = @c", ("@c", f.Customer));
            DatabaseFixture.Execute("UPDATE selradex_retailer_master SET Latitude = 23.35, Longitude = 85.32, LocationImage = 'shop.jpg' WHERE ID IN (@r, @s)", ("@r", f.Retailer), ("@s", fieldRetailer));

            // The group incharge sees the whole branch down to the field executive's retailer, and
            // the customer row comes before the retailer rows.
            Assert.Equal(new[] { "Customer J67T Krishi Kendra", "Retailer J67T Field Retailer", "Retailer J67T Retailer" },
                uPlanReportingService.GetTagLocationInfoReport((int)EmployeeType.GROUP_INCHARGE, f.GroupIncharge.ToString()).Select(r => r.Type + " " + r.CustomerOrRetailer));
            // At the bottom of the hierarchy, only the field executive's own retailer remains.
            Assert.Equal(new[] { "J67T Field|J67T Field Retailer" },
                uPlanReportingService.GetTagLocationInfoReport((int)EmployeeType.FIELD_EXECUTIVE, f.FieldStaff.ToString()).Select(r => r.Employee + "|" + r.CustomerOrRetailer));
            // Null IDs with the junior type cover every junior in the database, so the assertion
            // only looks for this test's junior among them.
            Assert.Contains(uPlanReportingService.GetTagLocationInfoReport((int)EmployeeType.JUNIOR_SALES_EXECUTIVE, null), r => r.EmployeeId == f.Junior && r.CustomerOrRetailer == "J67T Krishi Kendra");

            // After ResetLocation, the customer drops out of the report while both retailers stay.
            CustomerService.ResetLocation(f.Customer);
            Assert.Equal(new[] { "Retailer", "Retailer" }, uPlanReportingService.GetTagLocationInfoReport((int)EmployeeType.GROUP_INCHARGE, f.GroupIncharge.ToString()).Select(r => r.Type));
        }

        [Fact]
        public void Null_employee_ids_and_dates_select_all_and_a_day_without_activity_counts_zero()
        {
            var f = Setup("J67N");
            AppRecordsDay(f, f.Junior, "2030-08-01", "J67N a");
            AppRecordsDay(f, f.Other, "2030-08-02", "J67N b");

            // Null IDs and dates select every visit, and filtering to the J67N names leaves two
            // visits for each of the two recorded days, 4 in all.
            Assert.Equal(4, uPlanReportingService.GetChannelPartnerVisit(null, null, null).Count(v => v.EmployeeName.StartsWith("J67N")));
            // Two comma-separated IDs with null dates return both employees' farmer visits.
            Assert.Equal(new[] { "J67N a Farmer", "J67N b Farmer" },
                uPlanReportingService.GetFarmerOutreach(f.Junior + "," + f.Other, null, null).Select(v => v.FarmerName));
            // Other worked only on 2030-08-02, so on 08-01 all seven captions are still listed,
            // each with the value "0".
            Assert.Equal(Enumerable.Repeat("0", 7), uPlanReportingService.GetActivitySmmmary(f.Other, new DateTime(2030, 8, 1), new DateTime(2030, 8, 1)).Select(r => r.Value));
        }

        [Fact]
        public void J68_sales_promotion_summaries_details_and_photos_of_one_employee()
        {
            var f = Setup("J68");
            AppRecordsDay(f, f.Junior, "2030-07-01", "J68 ongoing");
            // Only this day's demonstration gets an end date, on 07-20, and with it a second
            // stage. The 06-30 day lies outside July, and Other's day belongs to another employee.
            AppRecordsDay(f, f.Junior, "2030-07-02", "J68 complete", "2030-07-20 10:00:00");
            AppRecordsDay(f, f.Junior, "2030-06-30", "J68 before");
            AppRecordsDay(f, f.Other, "2030-07-01", "J68 other");
            DateTime start = new DateTime(2030, 7, 1), end = new DateTime(2030, 7, 31);

            // One meeting for each in-period day of the junior, in date order.
            Assert.Equal(new[] { "J68 Group|01/07/2030|Farmer Meeting", "J68 Group|02/07/2030|Farmer Meeting" },
                uPlanReportingService.GetMeetingSummary(f.Junior, start, end).Select(m => m.GroupName + "|" + m.MeetingDate + "|" + m.MeetingType));
            Assert.Equal(new[] { "01/07/2030|TOTO Campaign", "02/07/2030|TOTO Campaign" },
                uPlanReportingService.GetCampaignSummary(f.Junior, start, end).Select(c => c.CampaignDate + "|" + c.CampaignType));
            // Only the demonstration with an end date is complete, and its end date is that of its
            // second stage.
            var complete = Assert.Single(uPlanReportingService.GetProductdemoCompleteSummary(f.Junior, start, end));
            Assert.Equal(new[] { "J68 Group", "02/07/2030", "20/07/2030", "J68 Glyphosate" }, new[] { complete.GroupName, complete.StartDate, complete.EndDate, complete.Products });
            // The demonstration without an end date is ongoing, with stage 1 as its last stage.
            var ongoing = Assert.Single(uPlanReportingService.GetProductdemoOngoingSummary(f.Junior, start, end));
            Assert.Equal(new[] { "01/07/2030", "Stage 1" }, new[] { ongoing.StartDate, ongoing.LastStage });

            var campaigns = uPlanReportingService.GetCampaignDetail(f.Junior, start, end);
            // One campaign for each in-period day.
            Assert.Equal(2, campaigns.Count);
            Assert.Equal(new object[] { "Toto", "campaign.mp4", "Good turnout", 1, "Mahesh" },
                new object[] { campaigns[0].TypeOfVehicle, campaigns[0].Video, campaigns[0].Comments, campaigns[0].NoOfImages, campaigns[0].Attendees });
            // The single image tagged "J68 ongoing" shows that campaigns[0] is the 07-01 campaign.
            Assert.Equal(new[] { "J68 ongoing c1.jpg" }, uPlanReportingService.GetCampaignImages(campaigns[0].ID).Select(i => i.ImageLink));

            var meetings = uPlanReportingService.GetMeetingDetail(f.Junior, start, end);
            Assert.Equal(new[] { "01/07/2030", "02/07/2030" }, meetings.Select(m => m.MeetingDate));
            // meetings[1] is the 07-02 meeting, with its two seeded images and two attendees.
            Assert.Equal(new object[] { "J68 Krishi Kendra", "J68 Glyphosate", 2, "Ramesh, Suresh" },
                new object[] { meetings[1].Customer, meetings[1].Products, meetings[1].NoOfImages, meetings[1].Attendees });
            Assert.Equal(new[] { "J68 complete m1.jpg", "J68 complete m2.jpg" }, uPlanReportingService.GetMeetingImages(meetings[1].ID).Select(i => i.ImageLink));

            var stages = uPlanReportingService.GetProductDemoDetail(f.Junior, start, end);
            // There is one row per stage: the ongoing demonstration's stage 1, then both stages of
            // the completed one. No images were inserted for the second stage.
            Assert.Equal(new[] { "Ongoing|1|01/07/2030|2", "Completed|1|02/07/2030|2", "Completed|2|20/07/2030|0" },
                stages.Select(s => s.Status + "|" + s.StageNo + "|" + s.StageDate + "|" + s.NoOfImages));
            Assert.Equal(new[] { "J68 complete d1.jpg", "J68 complete d2.jpg" },
                uPlanReportingService.GetProductDemoImages(stages[1].ProductDemonstrationStageID).Select(i => i.ImageLink));
            // A stage without images gives an empty result.
            Assert.Empty(uPlanReportingService.GetProductDemoImages(stages[2].ProductDemonstrationStageID));
        }

        [Fact]
        public void J69_daily_tracker_reports_for_the_selected_months()
        {
            var f = Setup("J69");
            // The month is stored with its own tagged MonthYear so it can be found again by that
            // name.
            DatabaseFixture.Execute("INSERT INTO selradex_financial_monthyear_master (MonthNumber, MonthName, Year, MonthYear, StartDate, EndDate, IsActive) " +
                "VALUES (3, 'March', 2031, 'J69 March-2031', '2031-03-01 00:00:00', '2031-03-31 23:59:59', 1)");
            long month;
            using (var db = new ServerEntities()) month = db.selradex_financial_monthyear_master.Single(m => m.MonthYear == "J69 March-2031").ID;
            AppRecordsDay(f, f.Junior, "2031-03-03", "J69");
            AppRecordsDay(f, f.Junior, "2031-03-09", "J69");
            AppRecordsDay(f, f.Junior, "2031-04-01", "J69");
            AppRecordsDay(f, f.FieldStaff, "2031-03-04", "J69");
            AppRecordsDay(f, f.Other, "2031-03-03", "J69");
            // A day that is started but never ended has no end time and no end km.
            DatabaseFixture.Execute("INSERT INTO sampark_dailytracker_info (EmployeeID, VehicleType, StartDateTime, StartKm) VALUES (@e, 1, '2031-03-05 09:15:00', 1300)", ("@e", f.Junior));

            var detail = uPlanReportingService.GetDailyTrackerDetailReport(f.Junior.ToString(), month.ToString());
            // The junior's March 2031 days are listed in date order: 3 March is a Monday, 5 March
            // a Wednesday and 9 March a Sunday, while the 1 April day falls outside. Travel is
            // 1200.50 - 1150.00 = 50.50. The unfinished day leaves its end fields and total blank
            // and shows Day Started.
            Assert.Equal(new[] { "Monday 09:00 18:30 Employee 1150.00 1200.50 50.50 Day Ended", "Wednesday 09:15  Developer 1300.00   Day Started", "Sunday 09:00 18:30 Employee 1150.00 1200.50 50.50 Day Ended" },
                detail.Select(d => string.Join(" ", d.DayOfWeek, d.StartTime, d.EndTime, d.Mode, d.StartKm, d.EndKm, d.TotalKmTravelled, d.Status)));
            Assert.Equal("J69 start.jpg", detail[0].StartImage);

            var summary = uPlanReportingService.GetDailyTrackerSummaryReport(f.GroupIncharge.ToString(), month.ToString());
            // For the group incharge, the summary covers the junior and the field executive below
            // it but not Other, expected in employee and then date order.
            Assert.Equal(new[] { "J69 Field 04/03/2031", "J69 Junior 03/03/2031", "J69 Junior 05/03/2031", "J69 Junior 09/03/2031" },
                summary.Select(s => s.Employee + " " + s.Date.Value.ToString("dd/MM/yyyy")));

            var usage = Assert.Single(uPlanReportingService.GetApplicationUsingDaysReport(f.Junior.ToString(), month.ToString()));
            // March 2031 has 31 days, 3 of them worked (the 3rd, 5th and 9th) and 5 of them
            // Sundays. Non-working days are those neither worked nor Sunday: 31 - 3 - 4 unworked
            // Sundays = 24.
            Assert.Equal(new object[] { f.Junior, "J69 March-2031", 31, 3, 24, 5, "03/03/2031, 05/03/2031, 09/03/2031", "02/03/2031, 09/03/2031, 16/03/2031, 23/03/2031, 30/03/2031" },
                new object[] { usage.ID, usage.MonthYear, usage.TotalNoOfDays, usage.NoOfDaysWorking, usage.NoOfDaysNonWorking, usage.NoOfSunDays, usage.DatesOfWorking, usage.DatesOfSunDays });
            // The 4th counts as non-working for the junior because that day belongs to the field
            // executive, and the 2nd is left out as a Sunday.
            Assert.StartsWith("01/03/2031, 04/03/2031, 06/03/2031", usage.DatesOfNonWorking);
        }
    }
}
