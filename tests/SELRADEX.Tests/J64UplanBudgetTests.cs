/*
 * Checks the budget summary reports over a UplanWorld with budgets in two inventories across three
 * months, plus three sales. Each report adds up the budget sheet by month, product, packing size,
 * inventory or employee, and the assertions trace those sums. Rows outside the month list, the
 * inventory or the year drop out.
 */
using System.Linq;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J64UplanBudgetTests
    {
        /// <summary>
        /// The output-type arguments, taken from the BudgetOutputType enum: quantity or value.
        /// </summary>
        const int Quantity = (int)BudgetOutputType.QUANTITY, Value = (int)BudgetOutputType.VALUE;

        [Fact]
        public void J64_budget_reports_add_up_the_budget_sheet_by_month_product_and_people()
        {
            var w = new UplanWorld();
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 10, 1000);
            w.Budget(w.Months[0], w.Inventory, w.Junior2, w.Pack2, 5, 600);
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 20, 2000);
            w.Budget(w.Months[0], w.Inventory2, w.Junior1, w.Pack1, 7, 700);
            // Months[2] is outside the month list that most reports below get, so its 99 shows
            // only in the yearly total.
            w.Budget(w.Months[2], w.Inventory, w.Junior1, w.Pack1, 99, 9900);
            w.Sale(w.Date(0, 10), w.Junior1, w.Pack1, 8, 800);
            w.Sale(w.Date(1, 3), w.Junior2, w.Pack2, 4, 480);
            // A month offset of 12 falls outside the year, so this sale is left out of the yearly
            // gross.
            w.Sale(w.Date(12, 2), w.Junior1, w.Pack1, 9, 999);
            string months = w.Months[0] + "," + w.Months[1], product = w.Product.ToString(), name = "Product " + w.Tag;

            // Month 0 adds 10 + 5 = 15 across both packs at Inventory; Inventory2's 7 is filtered
            // out.
            var byProduct = uPlanReportingService.GetProductWiseSummaryBudget(false, Quantity, w.Year, months, w.Inventory.ToString(), product);
            Assert.Equal(new[] { (name, "Ltr", w.Months[0], 15m), (name, "Ltr", w.Months[1], 20m) },
                byProduct.Select(r => (r.ProductPackingSize, r.Unit, r.MonthId, r.QuantityOrValue.Value)));

            var byGroupIncharge = uPlanReportingService.GetSRWiseSummaryBudget(Value, w.Year, w.Months[0].ToString(), false, (int)EmployeeType.GROUP_INCHARGE, w.GroupIncharge.ToString());
            // By value, grouped by inventory: 1000 + 600 = 1600 at Inv and 700 at Inv2.
            Assert.Equal(new[] { ("GI " + w.Tag, "Value", "Inv " + w.Tag, 1600m), ("GI " + w.Tag, "Value", "Inv2 " + w.Tag, 700m) },
                byGroupIncharge.Select(r => (r.Representative, r.Unit, r.Inventory, r.QuantityOrValue.Value)));
            var fullTeam = uPlanReportingService.GetSRWiseSummaryBudget(Value, w.Year, w.Months[0].ToString(), true, (int)EmployeeType.GROUP_INCHARGE, w.GroupIncharge.ToString());
            // With the full-team flag, rows split by junior as well as by inventory.
            Assert.Equal(new[] { ("Junior1 " + w.Tag, 1000m), ("Junior1 " + w.Tag, 700m), ("Junior2 " + w.Tag, 600m) },
                fullTeam.Select(r => (r.Representative, r.QuantityOrValue.Value)));

            var bySenior = uPlanReportingService.GetSRWiseProductLevelBudget(Quantity, w.Year, months, product, (int)EmployeeType.SENIOR_SALES_EXECUTIVE, w.Senior.ToString(), w.Inventory);
            // The same sums as by product, 15 and 20, reached from the senior's level.
            Assert.Equal(new[] { (w.Months[0], 15m), (w.Months[1], 20m) }, bySenior.Select(r => (r.MonthId, r.QuantityOrValue.Value)));

            var byPack = uPlanReportingService.GetSRWisePackingSizeLevelBudget(Quantity, w.Year, months, product, (int)EmployeeType.JUNIOR_SALES_EXECUTIVE, w.Junior1.ToString(), w.Inventory);
            // Junior1 has budget only on Pack1.
            Assert.Equal(new[] { ("1 Ltr", w.Months[0], 10m), ("1 Ltr", w.Months[1], 20m) }, byPack.Select(r => (r.PackingSize, r.MonthId, r.QuantityOrValue.Value)));

            var crossed = uPlanReportingService.GetProductLevelvsGroupInchargeBudget(true, Value, w.Year, months, product, w.GroupIncharge.ToString(), w.Inventory);
            // Pack1 at Inventory over two months is 1000 + 2000 = 3000; Pack2 has 600.
            Assert.Equal(new[] { (name + " 1 Ltr", 3000m), (name + " 500 ml", 600m) }, crossed.Select(r => (r.ProductPackingSize, r.QuantityOrValue.Value)));

            var yearly = uPlanReportingService.GetGroupInchargeWiseYearlySummaryBudget(w.Year, w.GroupIncharge.ToString());
            // Junior1's year budget is 1000 + 2000 + 700 + 9900 = 13600, and the gross sale is 800
            // without the 999 sale; Junior2 has 600 and 480.
            Assert.Equal(new[] { (w.Junior1, w.Senior, 13600m, 800m), (w.Junior2, w.Senior, 600m, 480m) },
                yearly.Select(r => (r.JuniorID, r.SeniorID, r.Budget.Value, r.GrossSale.Value)));
        }

        [Fact]
        public void J64_null_lists_select_everything_within_the_year()
        {
            var w = new UplanWorld();
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 10, 1000);
            w.Budget(w.Months[2], w.Inventory2, w.Junior1, w.Pack2, 3, 300);
            // NextYearMonth lies in the following year, so it must not appear.
            w.Budget(w.NextYearMonth, w.Inventory, w.Junior1, w.Pack1, 7, 700);

            // Null month, inventory and product lists select everything within the year; the
            // name-prefix filter drops rows from other tests.
            var rows = uPlanReportingService.GetProductWiseSummaryBudget(true, Quantity, w.Year, null, null, null).Where(r => r.ProductPackingSize.StartsWith("Product " + w.Tag));

            Assert.Equal(new[] { (w.Months[0], "Inv " + w.Tag, 10m), (w.Months[2], "Inv2 " + w.Tag, 3m) }, rows.Select(r => (r.MonthId, r.Inventory, r.QuantityOrValue.Value)));
        }
    }
}
