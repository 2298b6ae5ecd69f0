/*
 * Builds customer receivable data and checks the receivable reports against it. Accounts saves a
 * state, depot, location and three-level employee chain through the services, then writes Tally
 * vouchers and bill settlements straight into the tables; Settle needs both voucher numbers stored
 * first. Each J59 test runs on a fresh instance, so the constructor lays down a new tagged ledger
 * before every test. That ledger gets two sales bills, a receipt and a credit note settling the
 * first bill, a discount line and a credit limit, and a second customer gets its own receipt. The
 * tests trace statement, ageing, open-bill, performance, collection and bill-closing figures from
 * those amounts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>Customers saved through the services, and their accounts inserted as the Tally import does.</summary>
    internal static class Accounts
    {
        /// <summary>
        /// Eight hex characters of a new GUID, used as a suffix so repeated runs on the same
        /// database create distinct names.
        /// </summary>
        public static string Tag() => Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>An inventory, a location and a group incharge with a senior under him and a junior under the senior.</summary>
        public sealed class Team
        {
            public selradex_inventory_master Inventory;
            public selradex_location_master Location;
            /// <summary>
            /// Gi is level 1, Senior is level 2 under Gi, and Junior is level 3 under Senior; these
            /// levels match the employee-type argument the reports take.
            /// </summary>
            public selradex_employee_master Gi, Senior, Junior;

            public Team(string tag)
            {
                var state = StateService.Save("S" + tag, "State " + tag);
                // The inventory must exist before the employees, because each employee is saved
                // with access to it.
                Inventory = InventoryService.Save("Depot " + tag, 2, state.ID, "", "", "", "", "", "", "", "", "", "", "");
                Location = LocationService.Save(state.ID, 0, "Town " + tag);
                Gi = Employee("GI " + tag, 1, null);
                Senior = Employee("Senior " + tag, 2, Gi.ID);
                Junior = Employee("Junior " + tag, 3, Senior.ID);
            }

            /// <summary>
            /// Saves an employee with access only to this team's inventory and reporting to the
            /// given manager.
            /// </summary>
            selradex_employee_master Employee(string name, int type, long? manager) =>
                EmployeeService.Save(name, "9000000000", "", false, false, false, type, name, "pw", 1, new[] { Inventory.ID }, manager, new List<MenuAccess>());

            /// <summary>
            /// The customer sits at the team's inventory and location under the junior. The
            /// dictionary maps the Sales voucher type to the ledger name that the Tally vouchers
            /// below use.
            /// </summary>
            public selradex_customer_master Customer(string name, string ledger) =>
                CustomerService.Save(name, "PAN " + name, "9000000000", "Road " + name, Inventory.ID, Location.ID, Junior.ID, 1000m, false, null, null,
                    new Dictionary<string, string> { { "Sales", ledger } });
        }

        /// <summary>
        /// Sales amounts are passed positive and receipts and credit notes negative, matching the
        /// signed amounts the statement returns.
        /// </summary>
        public static void Voucher(string ledger, string type, string number, string date, decimal amount, string due = null, string narration = null) =>
            DatabaseFixture.Execute("INSERT INTO tally_voucher (PartyLedgerName, VoucherTypeName, VoucherNumber, Date, Amount, DueDate, Narration) VALUES (@l, @t, @n, @d, @a, @due, @nar)",
                ("@l", ledger), ("@t", type), ("@n", number), ("@d", date), ("@a", amount), ("@due", due), ("@nar", narration));

        /// <summary>
        /// Links a bill to a settling voucher by their numbers through a cross join; if either
        /// number is missing, nothing is inserted.
        /// </summary>
        public static void Settle(string bill, string voucher, decimal amount) =>
            DatabaseFixture.Execute("INSERT INTO tally_bill_settlement (BillID, VoucherID, Amount) SELECT b.ID, r.ID, @a FROM tally_voucher b, tally_voucher r WHERE b.VoucherNumber = @b AND r.VoucherNumber = @r",
                ("@b", bill), ("@r", voucher), ("@a", amount));
    }

    /// <summary>
    /// xUnit runs the tests of one collection one after another, so the Database collection never
    /// runs these in parallel.
    /// </summary>
    [Collection("Database")]
    public class J59CustomerReceivablesTests
    {
        // Bill S1 (1000, due 10 May) closed by receipt R1 (600) and credit note C1 (400); bill S2 (500, due 31 May) stays open.
        readonly string t = Accounts.Tag();
        readonly selradex_customer_master customer, other;
        string L => "Ledger " + t;
        /// <summary>
        /// The comma-separated customer ID list the reports filter on; here it holds only the first
        /// customer.
        /// </summary>
        string Ids => customer.ID.ToString();

        /// <summary>
        /// xUnit creates a new instance for every test, so this runs before each fact with a new
        /// tag.
        /// </summary>
        public J59CustomerReceivablesTests()
        {
            var team = new Accounts.Team(t);
            customer = team.Customer("Cust " + t, L);
            // The second customer's R2 receipt shows only when its ID is in the filter list.
            other = team.Customer("Other " + t, "Other ledger " + t);
            Accounts.Voucher(L, "Sales", "S1" + t, "2031-04-10", 1000, "2031-05-10");
            Accounts.Voucher(L, "Sales", "S2" + t, "2031-05-01", 500, "2031-05-31");
            Accounts.Voucher(L, "Receipt", "R1" + t, "2031-05-15", -600, null, "cheque");
            Accounts.Voucher(L, "Credit Note", "C1" + t, "2031-05-20", -400);
            Accounts.Voucher("Other ledger " + t, "Receipt", "R2" + t, "2031-05-15", -50);
            Accounts.Settle("S1" + t, "R1" + t, 600);
            Accounts.Settle("S1" + t, "C1" + t, 400);
            // Gives C1 a ledger line, which the credit-note report prints as its ledger heads.
            DatabaseFixture.Execute("INSERT INTO tally_voucher_line (VoucherID, LedgerName, Amount) SELECT ID, 'Discount', 400 FROM tally_voucher WHERE VoucherNumber = @n", ("@n", "C1" + t));
            // The credit limit is stored on the ledger by name, not on the customer.
            DatabaseFixture.Execute("INSERT INTO tally_ledger (Name, CreditLimit) VALUES (@n, 5000)", ("@n", L));
        }

        [Fact]
        public void J59_statement_shows_bills_and_receipts_with_the_balance_they_give()
        {
            // For May, S1 dated 10 April falls before the period and forms the opening balance of
            // 1000; the closing balance is 1000 + 500 - 600 - 400 = 500.
            var rows = FAARReportingService.GetCustomersStatement(new DateTime(2031, 5, 1), new DateTime(2031, 5, 31), null, false, Ids);

            Assert.Equal(new[] { "Opening Balance", "Sales", "Receipt", "Credit Note", "Closing Balance" }, rows.Select(r => r.VouchertypeName));
            Assert.Equal(new decimal?[] { 1000, 500, -600, -400, 500 }, rows.Select(r => r.SignedAmount));
            // The receipt's amount is negative, so it is marked Cr.
            Assert.Equal("Cr", rows[2].DrCr);
            Assert.All(rows, r => Assert.Equal(L, r.PartyLedgerName));
            Assert.Equal("Road Cust " + t, rows[0].CustomerAddress);
            // With the fourth argument true, rows come back without a ledger name.
            Assert.All(FAARReportingService.GetCustomersStatement(new DateTime(2031, 5, 1), new DateTime(2031, 5, 31), null, true, Ids), r => Assert.Null(r.PartyLedgerName));

            var movement = FAARReportingService.GetDebtorsMovement(new DateTime(2031, 5, 1), new DateTime(2031, 5, 31), L, null);
            // Opening 1000, May sales of 500, the 600 receipt plus the 400 credit note as 1000,
            // and a closing of 500.
            Assert.Equal(new decimal?[] { 1000, 500, 1000, 500 }, movement.Select(m => m.Amount));
            Assert.Equal("Junior " + t, movement[0].Junior);
        }

        [Fact]
        public void J59_ageing_puts_an_open_bill_in_the_bracket_its_due_date_gives()
        {
            // Brackets 0-30 and 31-60, with the remaining twelve limits null. As on 30 June S1 is
            // fully settled, and S2, due 31 May, is 30 days overdue, so its 500 falls in 0-30.
            var rows = FAARReportingService.GetCustomersAgeing(new DateTime(2031, 6, 30), null, Ids, 0, 30, 31, 60, null, null, null, null, null, null, null, null, null, null, null, null);
            Assert.Equal(new decimal?[] { 500, 0 }, rows.Select(r => r.AgeingAmount));
            Assert.Equal("0-30", rows[0].AgeBracket);
            Assert.Equal(500, rows[0].ClosingBalance);
            Assert.Equal("GI " + t, rows[0].GroupIncharge);

            // By 15 July S2 is 45 days overdue and moves to 31-60.
            rows = FAARReportingService.GetCustomersAgeing(new DateTime(2031, 7, 15), null, Ids, 0, 30, 31, 60, null, null, null, null, null, null, null, null, null, null, null, null);
            Assert.Equal(new decimal?[] { 0, 500 }, rows.Select(r => r.AgeingAmount));

            // S2 alone is open: its credit period from 1 to 31 May is 30 days, and 30 days pass
            // from its due date to 30 June.
            var open = FAARReportingService.GetCustomersOpenBillsAsOnDate(new DateTime(2031, 4, 1), new DateTime(2031, 6, 30), null, Ids);
            Assert.Equal("S2" + t, Assert.Single(open).VoucherNumber);
            Assert.Equal(500, open[0].DueAmount);
            Assert.Equal(30, open[0].BillCreditPeriod);
            Assert.Equal("30", open[0].OverdueDays);
            // As on 15 May the receipt has settled 600 of S1 and the credit note nothing yet.
            open = FAARReportingService.GetCustomersOpenBillsAsOnDate(new DateTime(2031, 4, 1), new DateTime(2031, 5, 15), null, Ids);
            // S1's remaining 1000 - 600 = 400 is listed before S2's 500.
            Assert.Equal(new decimal?[] { 400, 500 }, open.Select(o => o.DueAmount));

            // The last payment is R1's 600; the single closed bill S1 ran from 10 April to 20 May,
            // which is 40 days.
            var performance = Assert.Single(FAARReportingService.GetCustomersPerformance(new DateTime(2031, 6, 30), null, Ids));
            Assert.Equal(500, performance.ClosingBalance);
            Assert.Equal(500, performance.AgeLessThan90);
            Assert.Equal(600, performance.LastPaymentAmount);
            Assert.Equal(1, performance.TotalNoOfClosedBills);
            Assert.Equal(40, performance.AvgBillsClosedDays);
            Assert.Equal("No", performance.PartyExistsInCMS);
        }

        [Fact]
        public void J59_performance_splits_sales_lines_on_pesticides()
        {
            // The financial year from 1 April 2041 to 31 March 2042 holds the 30 June 2041 date
            // queried below, and S3 in October 2040 lies in the year before it.
            FinancialYearService.Save("01/04/2041", "31/03/2042", "2041 " + t, "41 " + t);
            var category = ProductCategoryService.Save("Category " + t);
            // The product type is the sixth argument; "Pesticides" and "Nutrients" decide which
            // column a line is added to.
            long Product(string name, string type) => ProductService.Save(category.ID, name + t, 2, 0, "", type, 1, "", 0, new List<PackingSizeMRP>()).ID;
            Accounts.Voucher(L, "Sales", "S3" + t, "2040-10-10", 5400);
            Accounts.Voucher(L, "Sales", "S4" + t, "2041-05-10", 4000);
            J58SalesReportTests.Line("S3" + t, "Guard", Product("Guard", "Pesticides"), null, 1, 5400);
            J58SalesReportTests.Line("S4" + t, "Feed", Product("Feed", "Nutrients"), null, 1, 4000);

            // Last year has 5400 of pesticide sales and no non-pesticide line, so that column is
            // null rather than 0; this year has S4's 4000 of non-pesticide sales.
            var performance = Assert.Single(FAARReportingService.GetCustomersPerformance(new DateTime(2041, 6, 30), null, Ids));
            Assert.Equal(new decimal?[] { 5400, null, 4000 },
                new[] { performance.LastYearTotalPesticidesSale, performance.LastYearTotalNonpesticidesSale, performance.CurrentYearTillDateNonPesticidesSale });
        }

        [Fact]
        public void J59_receipts_credit_notes_and_closed_bills()
        {
            var may = (Start: new DateTime(2031, 5, 1), End: new DateTime(2031, 5, 31));
            var both = customer.ID + "," + other.ID;

            var collection = FAARReportingService.GetCustomersCollection(may.Start, may.End, both);
            // Receipts come back as positive amounts; sorting makes the check independent of row
            // order.
            Assert.Equal(new decimal?[] { 600, 50 }, collection.OrderByDescending(c => c.Amount).Select(c => c.Amount));
            Assert.Equal(600, Assert.Single(FAARReportingService.GetCustomersCollection(may.Start, may.End, Ids)).Amount);
            // Both receipts are dated 15 May, after this end date.
            Assert.Empty(FAARReportingService.GetCustomersCollection(may.Start, new DateTime(2031, 5, 14), both));

            var note = Assert.Single(FAARReportingService.GetCustomersCreditNote(may.Start, may.End, both));
            Assert.Equal(400, note.Amount);
            // Built from the Discount line, with the amount shown to two decimals.
            Assert.Equal("Discount: 400.00", note.LedgerHeadsAndAmount);
            Assert.Equal("Depot " + t, note.Inventory);

            var applied = FAARReportingService.GetCashApplications(may.Start, may.End, Ids);
            // R1 and C1 each appear as applied to S1.
            Assert.Equal(new[] { "R1" + t, "C1" + t }, applied.Select(a => a.ReceiptNumber));
            Assert.All(applied, a => Assert.Equal("S1" + t, a.VoucherNumber));

            var closed = FAARReportingService.GetBillsClosedDays(may.Start, may.End, Ids);
            Assert.Equal(new decimal?[] { 600, 400 }, closed.Select(c => c.ReceiptAmount));
            // Each settlement row carries 20 May, the date C1 brought S1's receipts up to its full
            // 1000.
            Assert.All(closed, c => Assert.Equal(new DateTime(2031, 5, 20), c.BillClosedDate));
            Assert.Equal(1000, closed[0].TotalReceiptAmount);
            Assert.Equal(600, closed[0].NetAmount);
            // The bill closes on 20 May, so an end date of 19 May finds no closed bill.
            Assert.Empty(FAARReportingService.GetBillsClosedDays(may.Start, new DateTime(2031, 5, 19), Ids));

            var average = Assert.Single(FAARReportingService.GetAverageBillsClosedDays(may.Start, may.End, null, Ids));
            Assert.Equal(1, average.NoOfBills);
            // From 10 April to 20 May is 40 days.
            Assert.Equal(40, average.AvgBillClosedDays);

            var limit = Assert.Single(FAARReportingService.GetCustomersCreditLimitAsOnDate(may.End, null, Ids));
            Assert.Equal(5000, limit.CreditLimit);
            Assert.False(limit.CanHoldOrder);
            // A ledger name that no customer in the list uses returns nothing.
            Assert.Empty(FAARReportingService.GetCustomersCreditLimitAsOnDate(may.End, "No such ledger", Ids));
        }
    }
}
