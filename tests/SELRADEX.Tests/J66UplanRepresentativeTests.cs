/*
 * Checks the representative-level uPlan reports: on-time collection, a senior's monthly sales
 * review, and the juniors' monthly pesticide and non-pesticide movement. The first test seeds
 * budgets, sales, expenses, receipts and outstanding bills for two juniors under one senior, and
 * every expected figure is a sum or ratio of those values. The second test covers the
 * previous-year window of a leap-year February.
 */
using System;
using System.Globalization;
using System.Linq;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J66UplanRepresentativeTests
    {
        [Fact]
        public void J66_representative_analysis_adds_up_budget_sales_expense_collection_and_outstanding_of_the_month()
        {
            var w = new UplanWorld();
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 10, 1000);
            w.Budget(w.Months[0], w.Inventory, w.Junior2, w.Pack2, 5, 600);
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 20, 2000);
            w.Sale(w.Date(0, 10), w.Junior1, w.Pack1, 8, 800);
            w.Sale(w.Date(1, 3), w.Junior2, w.Pack2, 4, 480);
            w.Sale(w.Date(1, 8), w.Junior1, w.Pack1, 2, 320, w.Product2);
            // Expenses of 50 and 70 are booked to the two juniors in the two months and together
            // feed ExpensePercent.
            var expense = "INSERT INTO uplan_expense_register (MonthID, InventoryID, JuniorRepresentativeID, Amount) VALUES (@m, @i, @j, @a)";
            DatabaseFixture.Execute(expense, ("@m", w.Months[0]), ("@i", w.Inventory), ("@j", w.Junior1), ("@a", 50m));
            DatabaseFixture.Execute(expense, ("@m", w.Months[1]), ("@i", w.Inventory), ("@j", w.Junior2), ("@a", 70m));
            // Every receipt is against the same 800 bill dated Date(0, 10) and due Date(1, 10),
            // and only the receipt number, date, amount and dishonoured flag differ.
            var receipt = "INSERT INTO uplan_collection_register (IsWB, InventoryID, CustomerID, PartyLedgerName, VoucherNumber, VoucherDate, DueDate, BillAmount, ReceiptNumber, ReceiptDate, ReceiptType, ReceiptAmount, IsChequeDishonoured) "
                + "VALUES (0, @i, @c, 'Customer1 Ledger', 'S/1', @v, @d, 800, @n, @r, 'Cheque', @a, @x)";
            DatabaseFixture.Execute(receipt, ("@i", w.Inventory), ("@c", w.Customer1), ("@v", w.Date(0, 10)), ("@d", w.Date(1, 10)), ("@n", "R/1"), ("@r", w.Date(1, 5)), ("@a", 500m), ("@x", false));
            DatabaseFixture.Execute(receipt, ("@i", w.Inventory), ("@c", w.Customer1), ("@v", w.Date(0, 10)), ("@d", w.Date(1, 10)), ("@n", "R/2"), ("@r", w.Date(1, 20)), ("@a", 300m), ("@x", false));
            DatabaseFixture.Execute(receipt, ("@i", w.Inventory), ("@c", w.Customer1), ("@v", w.Date(0, 10)), ("@d", w.Date(1, 10)), ("@n", "R/3"), ("@r", w.Date(1, 6)), ("@a", 100m), ("@x", true));
            var due = "INSERT INTO uplan_outstanding_register (MonthID, InventoryID, CustomerID, BillDate, Amount) VALUES (@m, @i, @c, @d, @a)";
            DatabaseFixture.Execute(due, ("@m", w.Months[1]), ("@i", w.Inventory), ("@c", w.Customer2), ("@d", w.Date(1, 3)), ("@a", 480m));
            // The bill dated Date(1, 3) lands in the up-to-90-days bucket of the review, and the
            // one dated Date(-3, 15) lands in the 121-to-150-days bucket.
            DatabaseFixture.Execute(due, ("@m", w.Months[1]), ("@i", w.Inventory), ("@c", w.Customer1), ("@d", w.Date(-3, 15)), ("@a", 100m));
            const int Senior = (int)EmployeeType.SENIOR_SALES_EXECUTIVE, Junior = (int)EmployeeType.JUNIOR_SALES_EXECUTIVE;
            // Turns UplanWorld's date strings into DateTime values for the services that take
            // dates.
            DateTime Day(int month, int day) => DateTime.Parse(w.Date(month, day), CultureInfo.InvariantCulture);

            // Only R/1 qualifies, because R/2 is paid after its due date and R/3 is a dishonoured
            // cheque.
            var onTime = uPlanReportingService.GetOnTimeCollectionReport(w.Inventory, Day(1, 1), Day(1, 30), Junior, w.Junior1.ToString());
            var receipt1 = Assert.Single(onTime);
            Assert.Equal((w.Junior1, "R/1", 500m, "Customer1 Ledger", 800m), (receipt1.RepresentativeID.Value, receipt1.ReceiptNumber, receipt1.ReceiptAmount.Value, receipt1.PartyLedgerName, receipt1.BillAmount.Value));

            var review = Assert.Single(uPlanReportingService.GetSRWiseMonthlySalesReview(w.Year, "May", w.Inventory, Senior, w.Senior.ToString()));
            // Budget is 1000 + 600 + 2000 = 3600 for both the year and the months till May, and
            // the actual sale is 800 + 480 + 320 = 1600. Collection is 500 + 300 = 800 without the
            // dishonoured 100, and outstanding is 480 + 100 = 580.
            Assert.Equal((w.Senior, 3600m, 3600m, 1600m, 800m, 580m, 480m, 100m),
                (review.RepresentativeID.Value, review.BudgetCurrentYear.Value, review.BudgetCurrentTillMonth.Value, review.ActualCurrentSale.Value,
                 review.CurrentMonthCollection.Value, review.OutStandingTillmonth.Value, review.OutStandingLessThanEqual90Days.Value, review.OutStandingBetween121To150Days.Value));
            // Achieved is 1600 / 3600 = 44.44 and expense is (50 + 70) / 1600 = 7.50. Pesticides
            // are (800 + 480) / 1600 = 80.00 against 320 / 1600 = 20.00 for Product2. On-time is
            // 500 / 800 = 62.50, and one senior owns every sale, so contribution is 100.00.
            Assert.Equal(new[] { "44.44", "7.50", "80.00", "20.00", "20.00", "80.00", "62.50", "100.00" },
                new[] { review.TargetAchivedCurrentTillMonth, review.ExpensePercent, review.PesticidesPercent, review.NonPesticidesPercent,
                        review.FocusPercent, review.CorePercent, review.OnTimeCollectionPercent, review.ContributionOfSalesYTD });

            var juniors = w.Junior1 + "," + w.Junior2;
            // Junior1's target of 20 is its Months[1] budget and Junior2's actual of 4 is its
            // Date(1, 3) sale, so "May" here is the month of Months[1].
            var pesticides = uPlanReportingService.GetSRWiseMonthlyPesticidesMovement(w.Year, "May", w.Inventory, Junior, juniors);
            Assert.Equal(new[] { (w.Junior1, 20m, 0m), (w.Junior2, 0m, 4m) }, pesticides.Select(r => (r.RepresentativeID.Value, r.TargetQuantity, r.ActualQuantity)));
            // Only Junior1's Product2 sale shows, with a zero target because no budget was set for
            // it.
            var others = uPlanReportingService.GetSRWiseMonthlyNonPesticidesMovement(w.Year, "May", w.Inventory, Junior, juniors);
            Assert.Equal(new[] { (w.Junior1, "Nutrient " + w.Tag, 0m, 2m) }, others.Select(r => (r.RepresentativeID.Value, r.Product, r.TargetQuantity, r.ActualQuantity)));
        }

        [Fact]
        public void J66_previous_years_february_ends_on_its_own_last_day()
        {
            var w = new UplanWorld();
            // A financial year 2043-44 whose February-2044 row runs to the leap day, the 29th.
            var year = FinancialYearService.Save("01/04/2043", "31/03/2044", "2043 " + w.Tag, "43").ID;
            DatabaseFixture.Execute("INSERT INTO selradex_financial_monthyear_master (FinancialYearID, MonthName, MonthYear, StartDate, EndDate, IsActive) "
                + "VALUES (@y, 'February', 'February-2044', '2044-02-01 00:00:00.000', '2044-02-29 23:59:59.000', 1)", ("@y", year));
            w.Sale("2043-02-28 10:00:00.000", w.Junior1, w.Pack1, 1, 100);
            // February 2043 has 28 days, so this 1 March sale must not be taken as a 29th day of
            // the previous year's February.
            w.Sale("2043-03-01 10:00:00.000", w.Junior1, w.Pack1, 1, 300);

            var review = Assert.Single(uPlanReportingService.GetSRWiseMonthlySalesReview(year, "February", w.Inventory, (int)EmployeeType.SENIOR_SALES_EXECUTIVE, w.Senior.ToString()));
            // Only the 100 sale of 2043-02-28 counts.
            Assert.Equal(100m, review.ActualPreviousSale);
        }
    }
}
