using System.Linq;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J64UplanBudgetTests
    {
        const int Quantity = (int)BudgetOutputType.QUANTITY, Value = (int)BudgetOutputType.VALUE;

        [Fact]
        public void J64_budget_reports_add_up_the_budget_sheet_by_month_product_and_people()
        {
            var w = new UplanWorld();
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 10, 1000);
            w.Budget(w.Months[0], w.Inventory, w.Junior2, w.Pack2, 5, 600);
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 20, 2000);
            w.Budget(w.Months[0], w.Inventory2, w.Junior1, w.Pack1, 7, 700);
            w.Budget(w.Months[2], w.Inventory, w.Junior1, w.Pack1, 99, 9900);
            w.Sale("2030-04-10 00:00:00.000", w.Junior1, w.Pack1, 8, 800);
            w.Sale("2030-05-03 00:00:00.000", w.Junior2, w.Pack2, 4, 480);
            w.Sale("2031-04-02 00:00:00.000", w.Junior1, w.Pack1, 9, 999);
            string months = w.Months[0] + "," + w.Months[1], product = w.Product.ToString(), name = "Product " + w.Tag;

            var byProduct = uPlanReportingService.GetProductWiseSummaryBudget(false, Quantity, w.Year, months, w.Inventory.ToString(), product);
            Assert.Equal(new[] { (name, "Ltr", w.Months[0], 15m), (name, "Ltr", w.Months[1], 20m) },
                byProduct.Select(r => (r.ProductPackingSize, r.Unit, r.MonthId, r.QuantityOrValue.Value)));

            var byGroupIncharge = uPlanReportingService.GetSRWiseSummaryBudget(Value, w.Year, w.Months[0].ToString(), false, (int)EmployeeType.GROUP_INCHARGE, w.GroupIncharge.ToString());
            Assert.Equal(new[] { ("GI " + w.Tag, "Value", "Inv " + w.Tag, 1600m), ("GI " + w.Tag, "Value", "Inv2 " + w.Tag, 700m) },
                byGroupIncharge.Select(r => (r.Representative, r.Unit, r.Inventory, r.QuantityOrValue.Value)));
            var fullTeam = uPlanReportingService.GetSRWiseSummaryBudget(Value, w.Year, w.Months[0].ToString(), true, (int)EmployeeType.GROUP_INCHARGE, w.GroupIncharge.ToString());
            Assert.Equal(new[] { ("Junior1 " + w.Tag, 1000m), ("Junior1 " + w.Tag, 700m), ("Junior2 " + w.Tag, 600m) },
                fullTeam.Select(r => (r.Representative, r.QuantityOrValue.Value)));

            var bySenior = uPlanReportingService.GetSRWiseProductLevelBudget(Quantity, w.Year, months, product, (int)EmployeeType.SENIOR_SALES_EXECUTIVE, w.Senior.ToString(), w.Inventory);
            Assert.Equal(new[] { (w.Months[0], 15m), (w.Months[1], 20m) }, bySenior.Select(r => (r.MonthId, r.QuantityOrValue.Value)));

            var byPack = uPlanReportingService.GetSRWisePackingSizeLevelBudget(Quantity, w.Year, months, product, (int)EmployeeType.JUNIOR_SALES_EXECUTIVE, w.Junior1.ToString(), w.Inventory);
            Assert.Equal(new[] { ("1 Ltr", w.Months[0], 10m), ("1 Ltr", w.Months[1], 20m) }, byPack.Select(r => (r.PackingSize, r.MonthId, r.QuantityOrValue.Value)));

            var crossed = uPlanReportingService.GetProductLevelvsGroupInchargeBudget(true, Value, w.Year, months, product, w.GroupIncharge.ToString(), w.Inventory);
            Assert.Equal(new[] { (name + " 1 Ltr", 3000m), (name + " 500 ml", 600m) }, crossed.Select(r => (r.ProductPackingSize, r.QuantityOrValue.Value)));

            var yearly = uPlanReportingService.GetGroupInchargeWiseYearlySummaryBudget(w.Year, w.GroupIncharge.ToString());
            Assert.Equal(new[] { (w.Junior1, w.Senior, 13600m, 800m), (w.Junior2, w.Senior, 600m, 480m) },
                yearly.Select(r => (r.JuniorID, r.SeniorID, r.Budget.Value, r.GrossSale.Value)));
        }
    }
}
