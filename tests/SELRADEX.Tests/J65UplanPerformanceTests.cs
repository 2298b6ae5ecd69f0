/*
 * Checks the uPlan performance reports and the customer-wise analysis against data that each test
 * seeds for itself. A test writes budgets and sales through an UplanWorld and inserts collection
 * and outstanding rows as raw SQL. It then calls one static report method of uPlanReportingService
 * and compares the returned rows as tuples. Row order and the choice between null and zero are
 * therefore part of each expectation.
 */
using System.Linq;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// Joining the "Database" xUnit collection keeps these tests from running in parallel with the
    /// other tests of that collection.
    /// </summary>
    [Collection("Database")]
    public class J65UplanPerformanceTests
    {
        /// <summary>
        /// The report methods take the output type as an int, so both enum values are cast once
        /// here.
        /// </summary>
        const int Quantity = (int)BudgetOutputType.QUANTITY, Value = (int)BudgetOutputType.VALUE;

        [Fact]
        public void J65_performance_reports_set_the_sales_register_against_the_budget_sheet()
        {
            // A fresh world per test keeps its rows apart from those of other tests sharing the
            // database.
            var w = new UplanWorld();
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 10, 1000);
            w.Budget(w.Months[0], w.Inventory, w.Junior2, w.Pack2, 5, 600);
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 20, 2000);
            // Three sales: one in each selected month and one at Date(12, 5), which none of the
            // expected figures below include.
            w.Sale(w.Date(0, 10), w.Junior1, w.Pack1, 8, 800);
            w.Sale(w.Date(1, 3), w.Junior2, w.Pack2, 4, 480);
            w.Sale(w.Date(12, 5), w.Junior1, w.Pack1, 2, 200);
            // The services take their ID and month lists as comma-separated strings.
            string months = w.Months[0] + "," + w.Months[1], product = w.Product.ToString(), gi = w.GroupIncharge.ToString();

            var byProduct = uPlanReportingService.GetProductWiseSummaryPerformance(false, Value, w.Year, months, w.Inventory.ToString(), product);
            // Product-wise totals by value per month: Months[0] has budget 1000 + 600 = 1600
            // against the 800 sale, and Months[1] has budget 2000 against the 480 sale.
            Assert.Equal(new[] { (w.Months[0], (decimal?)1600, (decimal?)800), (w.Months[1], 2000, 480) },
                byProduct.Select(r => (r.MonthId, r.BudgetQuantityOrValue, r.ActualQuantityOrValue)));

            var team = uPlanReportingService.GetSRWiseSummaryPerformance(Quantity, w.Year, months, true, (int)EmployeeType.GROUP_INCHARGE, gi);
            // A month with no rows on one side comes back as null, not zero: Junior1 sold nothing
            // in Months[1], and Junior2 had no budget there.
            Assert.Equal(new[] { ("Junior1 " + w.Tag, w.Months[0], (decimal?)10, (decimal?)8), ("Junior1 " + w.Tag, w.Months[1], 20, null),
                                 ("Junior2 " + w.Tag, w.Months[0], 5, null), ("Junior2 " + w.Tag, w.Months[1], null, 4) },
                team.Select(r => (r.Representative, r.MonthId, r.BudgetQuantityOrValue, r.ActualQuantityOrValue)));

            var junior = uPlanReportingService.GetSRWiseProductLevelPerformance(Value, w.Year, months, product, (int)EmployeeType.JUNIOR_SALES_EXECUTIVE, w.Junior2.ToString(), w.Inventory);
            // Filtered to Junior2 by value: its 600 budget of Months[0] has no sale, and its 480
            // sale of Months[1] has no budget.
            Assert.Equal(new[] { (w.Months[0], (decimal?)600, (decimal?)null), (w.Months[1], null, 480) },
                junior.Select(r => (r.MonthId, r.BudgetQuantityOrValue, r.ActualQuantityOrValue)));

            var packs = uPlanReportingService.GetSRWisePackingSizeLevelPerformance(Quantity, w.Year, months, product, (int)EmployeeType.SENIOR_SALES_EXECUTIVE, w.Senior.ToString(), w.Inventory);
            // The senior's view splits the same quantities by pack, so the 1 Ltr rows carry
            // Junior1's Pack1 figures and the 500 ml rows Junior2's Pack2 figures.
            Assert.Equal(new[] { ("1 Ltr", w.Months[0], (decimal?)10, (decimal?)8), ("1 Ltr", w.Months[1], 20, null), ("500 ml", w.Months[0], 5, null), ("500 ml", w.Months[1], null, 4) },
                packs.Select(r => (r.PackingSize, r.MonthId, r.BudgetQuantityOrValue, r.ActualQuantityOrValue)));
        }

        [Fact]
        public void J65_customer_wise_analysis_gives_the_previous_years_sale_collection_and_closing_balance()
        {
            var w = new UplanWorld();
            w.Sale(w.Date(0, 10), w.Junior1, w.Pack1, 8, 800);
            // This sale is of w.Product2, which the expectations count in the total sale but not
            // as pesticides.
            w.Sale(w.Date(1, 12), w.Junior1, w.Pack1, 2, 200, w.Product2);
            w.Sale(w.Date(12, 5), w.Junior1, w.Pack1, 9, 900);
            // No service call here writes receipts or outstanding bills, so they are inserted
            // directly, each receipt with IsWB 0.
            var receipt = "INSERT INTO uplan_collection_register (IsWB, InventoryID, CustomerID, ReceiptDate, ReceiptAmount, IsChequeDishonoured) VALUES (0, @i, @c, @d, @a, @x)";
            DatabaseFixture.Execute(receipt, ("@i", w.Inventory), ("@c", w.Customer1), ("@d", w.Date(1, 5)), ("@a", 500m), ("@x", false));
            // This dishonoured 100 is left out of the expected collection of 500 and counted once
            // in PreviousYearChequeDishonour.
            DatabaseFixture.Execute(receipt, ("@i", w.Inventory), ("@c", w.Customer1), ("@d", w.Date(1, 6)), ("@a", 100m), ("@x", true));
            var due = "INSERT INTO uplan_outstanding_register (MonthID, InventoryID, CustomerID, BillDate, Amount) VALUES (@m, @i, @c, @d, @a)";
            DatabaseFixture.Execute(due, ("@m", w.Months[1]), ("@i", w.Inventory), ("@c", w.Customer1), ("@d", w.Date(0, 10)), ("@a", 700m));
            // Two outstanding rows exist for the same bill, and the expected closing balance of
            // 250 is the Months[2] amount, not the 700 of Months[1] or their sum.
            DatabaseFixture.Execute(due, ("@m", w.Months[2]), ("@i", w.Inventory), ("@c", w.Customer1), ("@d", w.Date(0, 10)), ("@a", 250m));

            // The expected labels make Base the previous year and Base + 1 the current one for
            // this Year2 call.
            var rows = uPlanReportingService.GetCustomerWiseAnalysis(w.Year2, w.Junior1.ToString());

            var row = Assert.Single(rows);
            Assert.Equal(("Customer1 " + w.Tag, "Town " + w.Tag, "Senior " + w.Tag, (w.Base + 1) + " " + w.Tag, w.Base + " " + w.Tag),
                (row.Customer, row.Area, row.Senior, row.CurrentYear, row.PreviousYear));
            // Sale is 800 + 200 = 1000, while the 900 of Date(12, 5) stays out. Outstanding
            // percent is 250 / 1000 = 25.00, and the pesticides sale is the w.Product 800, or
            // 80.00 percent. Nothing before the previous year gives 0.00, and the credit limit
            // prints as 50000.00.
            Assert.Equal(new[] { "1000.00", "500.00", "250.00", "25.00", "800.00", "80.00", "0.00", "50000.00", "1" },
                new[] { row.PreviousYearSale, row.PreviousYearCollection, row.PreviousYearClosingBalance, row.PreviousYearSalesOutstandingPercent,
                        row.PreviousYearPesticidesSale, row.PreviousYearPesticidesSalePercent, row.BeforePreviousYearSale, row.PreviousYearCreditlimit,
                        row.PreviousYearChequeDishonour });
        }
    }
}
