/*
 * Checks the CMSReportingService credit limit reports after one limit request is approved and a
 * second rejected on the same day. The customer's limit in the tally_ledger table is set to 5000.
 * The reports take customer IDs as a comma-separated string and compare the approved 8000 with
 * that accounts limit.
 */
using System;
using System.Linq;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J54CreditLimitReportTests
    {
        [Fact]
        public void J54_approved_limits_are_reported_and_compared_with_the_limits_in_the_accounts()
        {
            var t = Accounts.Tag();
            var team = new Accounts.Team(t);
            var customer = team.Customer("Cust " + t, "Ledger " + t);
            var other = team.Customer("Other " + t, "Other ledger " + t);
            DatabaseFixture.Execute("INSERT INTO tally_ledger (Name, CreditLimit) VALUES (@n, 5000)", ("@n", "Ledger " + t));
            var first = CreditLimitService.SaveForApproval(customer.ID, "Increase", 90000m, 7000m, 8000m, "more trade", team.Junior.ID, team.Gi.ID);
            CreditLimitService.SaveAsApproved(first.ID, 8000m, "good payer", team.Gi.ID);
            var second = CreditLimitService.SaveForApproval(customer.ID, "Increase", 120000m, 4000m, 12000m, "season", team.Junior.ID, team.Gi.ID);
            CreditLimitService.SaveAsRejected(second.ID, "too soon", team.Gi.ID);
            var ids = customer.ID.ToString();
            var today = DateTime.Today;

            var history = CMSReportingService.GetCreditlimitHistory(today, today, ids);
            Assert.Equal(new[] { "Approved", "Reject" }, history.Select(h => h.ApprovedOrRejected));
            // The first request had no approved limit before it; the second sees the 8000 approved
            // by the first.
            Assert.Equal(new decimal?[] { null, 8000 }, history.Select(h => h.CreditlimitOnRequestDate));
            Assert.Equal("Junior " + t, history[0].Junior);
            Assert.Empty(CMSReportingService.GetCreditlimitHistory(today.AddDays(1), today.AddDays(2), ids));

            // The other customer has no approved limit, so only one of the two listed IDs returns;
            // a date before the approval returns nothing.
            var asOn = Assert.Single(CMSReportingService.GetCreditlimitAsOnDate(today, customer.ID + "," + other.ID));
            Assert.Equal((customer.ID, 8000m), (asOn.ID, asOn.ApprovedCreditLimit.Value));
            Assert.Empty(CMSReportingService.GetCreditlimitAsOnDate(today.AddDays(-1), ids));

            // Reconcile lists both customers and gives amounts as text with two decimals; the
            // difference is 8000 - 5000 = 3000.
            var reconcile = CMSReportingService.GetCreditlimitReconcile(today, customer.ID + "," + other.ID);
            Assert.Equal(new[] { customer.ID, other.ID }, reconcile.Select(r => r.ID));
            Assert.Equal(("8000.00", "5000.00", "3000.00"), (reconcile[0].ApprovedCreditLimit, reconcile[0].TallyCreditLimit, reconcile[0].Difference));

            var daily = Assert.Single(CMSReportingService.GetCreditlimitDaily(today), d => d.Customer == "Cust " + t);
            Assert.Equal((5000m, 8000m, 3000m), (daily.TallyCreditLimit, daily.CurrentCreditLimit, daily.Difference.Value));
            // The customer appears in today's daily report, the day of approval, but not in
            // tomorrow's.
            Assert.DoesNotContain(CMSReportingService.GetCreditlimitDaily(today.AddDays(1)), d => d.Customer == "Cust " + t);
        }
    }
}
