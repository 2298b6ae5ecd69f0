/*
 * Tests the collection and due-bill alert queries against vouchers posted through the Accounts
 * helpers for a tagged team of group incharge, senior and junior. The collection reports total one
 * day's receipts per customer for a manager. The due lists sort a customer's sales bills by due
 * date relative to today. Each test also checks that an ID of the wrong level, or an unrelated
 * inventory, gets nothing back.
 */
using System;
using System.Linq;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J53AutomationAlertsTests
    {
        [Fact]
        public void J53_a_days_collection_goes_to_the_customers_group_incharge_and_senior()
        {
            var t = Accounts.Tag();
            var team = new Accounts.Team(t);
            team.Customer("Cust " + t, "Ledger " + t);
            // Receipts are posted as negative amounts; the report shows both as a positive 700 +
            // 300 = 1000 and leaves out the 900 sales voucher.
            Accounts.Voucher("Ledger " + t, "Receipt", "R1" + t, "2031-08-05", -700);
            Accounts.Voucher("Ledger " + t, "Receipt", "R2" + t, "2031-08-05 17:30:00", -300);
            Accounts.Voucher("Ledger " + t, "Sales", "S1" + t, "2031-08-05", 900, "2031-09-04");

            // The query time is 09:00, yet the 17:30 receipt still counts, so the whole calendar
            // day is matched.
            var byGi = Assert.Single(AdminReportingService.GetCollectionByGroupincharge(team.Gi.ID, new DateTime(2031, 8, 5, 9, 0, 0)));
            Assert.Equal(("Cust " + t, 1000m, "Senior " + t, "GI " + t), (byGi.Customer, byGi.Amount.Value, byGi.Senior, byGi.GroupIncharge));
            var bySenior = Assert.Single(AdminReportingService.GetCollectionBySenior(team.Senior.ID, new DateTime(2031, 8, 5)));
            Assert.Equal(1000, bySenior.Amount);
            Assert.Empty(AdminReportingService.GetCollectionBySenior(team.Senior.ID, new DateTime(2031, 8, 6)));
            // The senior's ID finds no customer through the group incharge query.
            Assert.Empty(AdminReportingService.GetCollectionByGroupincharge(team.Senior.ID, new DateTime(2031, 8, 5)));
        }

        [Fact]
        public void J53_orange_list_has_bills_falling_due_red_list_bills_overdue_and_monthly_list_bills_due_that_month()
        {
            var t = Accounts.Tag();
            var team = new Accounts.Team(t);
            var customer = team.Customer("Cust " + t, "Ledger " + t);
            string Day(int days) => DateTime.Today.AddDays(days).ToString("yyyy-MM-dd");
            // S1 is 10 days overdue, S2 falls due in 3 days and S3 in 60; the receipt of 100 is
            // settled against S1, leaving 200 on it.
            Accounts.Voucher("Ledger " + t, "Sales", "S1" + t, Day(-40), 300, Day(-10));
            Accounts.Voucher("Ledger " + t, "Sales", "S2" + t, Day(-27), 250, Day(3));
            Accounts.Voucher("Ledger " + t, "Sales", "S3" + t, Day(-1), 900, Day(60));
            Accounts.Voucher("Ledger " + t, "Receipt", "R1" + t, Day(-5), -100);
            Accounts.Settle("S1" + t, "R1" + t, 100);

            var orange = Assert.Single(AutomationReportingService.GetCustomerDueOrangeList(team.Gi.ID, team.Inventory.ID));
            // The orange row carries the bill falling due (250) and the customer's whole
            // outstanding: 300 + 250 + 900 - 100 = 1350.
            Assert.Equal((customer.ID, 250m, 1350m, DateTime.Today.AddDays(3), "GI " + t), (orange.ID, orange.Amount.Value, orange.OutStanding.Value, orange.LastDate.Value, orange.GICName));
            var red = Assert.Single(AutomationReportingService.GetCustomerOverdueRedList(team.Gi.ID, team.Inventory.ID));
            Assert.Equal((200m, DateTime.Today.AddDays(-10)), (red.Amount.Value, red.LastDate.Value));
            Assert.Empty(AutomationReportingService.GetCustomerOverdueRedList(team.Senior.ID, team.Inventory.ID));

            var due = AutomationReportingService.GetMonthlyDueBills(team.Inventory.ID, DateTime.Today.AddDays(60));
            var bill = Assert.Single(due, b => b.CustomerID == customer.ID);
            // The credit period runs from voucher date to due date: day -1 to day 60 is 61 days.
            Assert.Equal(("S3" + t, 900m, 61), (bill.VoucherNumber, bill.BalanceAmount.Value, bill.BillCreditPeriod.Value));
            Assert.DoesNotContain(AutomationReportingService.GetMonthlyDueBills(team.Inventory.ID + 1000, DateTime.Today.AddDays(60)), b => b.CustomerID == customer.ID);
        }
    }
}
