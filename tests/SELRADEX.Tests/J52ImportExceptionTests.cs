/*
 * Checks the AdminReportingService exception reports that compare data imported from Tally with
 * the application's masters. Rows go straight into the tally tables by SQL, tagged with a unique
 * Accounts.Tag() value so that each assertion can pick out its own rows in a shared database. One
 * test covers import errors by day and by week; the other covers ledgers, customer mappings and
 * stock items found on only one side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J52ImportExceptionTests
    {
        [Fact]
        public void J52_import_exceptions_of_the_day_and_the_week()
        {
            var t = Accounts.Tag();
            DatabaseFixture.Execute("INSERT INTO tally_import_log (TallyCompanyID, Name, YearRange) VALUES (@c, @n, '2031-2032')", ("@c", "C" + t), ("@n", "Depot " + t));
            // Exceptions are logged today, 3 days ago and 10 days ago, with Position = 100 - days,
            // giving 100, 103 and 110 to tell them apart.
            foreach (var days in new[] { 0, -3, -10 })
                DatabaseFixture.Execute("INSERT INTO tally_import_exception (ImportLogID, Position, Particular, EntryDateTime) SELECT ID, @p, @w, @d FROM tally_import_log WHERE TallyCompanyID = @c",
                    ("@c", "C" + t), ("@p", 100 - days), ("@w", "Ledger missing " + days), ("@d", DateTime.Now.AddDays(days).ToString("yyyy-MM-dd HH:mm:ss")));

            // Only today's exception, position 100, is in the daily list, joined with its import
            // log's name and year range.
            var daily = Assert.Single(AdminReportingService.GetDailyDataImportExceptions(), e => e.TallyCompanyID == "C" + t);
            Assert.Equal(("Depot " + t, "2031-2032", 100, "Ledger missing 0"), (daily.Name, daily.YearRange, daily.Position, daily.Particular));
            var weekly = AdminReportingService.GetWeeklyDataImportExceptions().Where(e => e.TallyCompanyID == "C" + t);
            // The weekly list leaves out the 10-day-old row and returns the other two oldest
            // first: 103, then 100.
            Assert.Equal(new[] { 103, 100 }, weekly.Select(e => e.Position));
        }

        [Fact]
        public void J52_ledgers_mappings_and_stock_items_the_masters_do_not_match()
        {
            var t = Accounts.Tag();
            var team = new Accounts.Team(t);
            team.Customer("Matched " + t, "Matched ledger " + t);
            team.Customer("App only " + t, "App ledger " + t);
            // This junior has no manager, so a customer assigned to him has no senior or group
            // incharge above.
            var loneJunior = EmployeeService.Save("Lone " + t, "9000000000", "", false, false, false, 3, "Lone" + t, "pw", 1, new[] { team.Inventory.ID }, null, new List<MenuAccess>());
            CustomerService.Save("Unmapped " + t, "PAN", "9000000000", "", team.Inventory.ID, team.Location.ID, loneJunior.ID, 0m, false, null, null,
                new Dictionary<string, string> { { "Sales", "Unmapped ledger " + t } });
            // The matched and unmapped ledgers exist on both sides and so are not reported; "Tally
            // only" exists in Tally alone.
            foreach (var ledger in new[] { "Matched ledger ", "Unmapped ledger ", "Tally only " })
                DatabaseFixture.Execute("INSERT INTO tally_ledger (Name, CreditLimit) VALUES (@n, 0)", ("@n", ledger + t));

            var ledgers = AdminReportingService.GetCustomerExceptions().Where(e => e.CustomerLedger.EndsWith(t));
            // A ledger found only in the application has a null Tally column; one found only in
            // Tally has a null Application column.
            Assert.Equal(new (string, string, string)[] { ("App ledger " + t, "App only " + t, null), ("Tally only " + t, null, "Tally only " + t) },
                ledgers.Select(e => (e.CustomerLedger, e.Application, e.Tally)));

            var mappings = AdminReportingService.GetCustomerMappingExceptions().Where(e => e.Customer.EndsWith(t));
            Assert.Equal(new[] { ("App only " + t, "No ledger in Tally"), ("Unmapped " + t, "No junior, senior and group incharge") },
                mappings.Select(e => (e.Customer, e.FaultFlag)));

            // A sales voucher line naming a stock item that no product matches is reported with a
            // null Application name.
            Accounts.Voucher("Matched ledger " + t, "Sales", "SV" + t, "2031-06-10", 100);
            J58SalesReportTests.Line("SV" + t, "Mystery " + t, null, null, 1, 100);
            var product = Assert.Single(AdminReportingService.GetProductExceptions(), e => e.Tally == "Mystery " + t);
            Assert.Null(product.Application);
        }
    }
}
