using System;
using System.Linq;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J63UplanRollingIndentTests
    {
        [Fact]
        public void J63_rolling_indent_reports_add_up_the_sheets_budget_sales_and_purchases()
        {
            var w = new UplanWorld();
            w.Indent(w.Months[0], w.Months[0], w.Junior1, w.Pack1, 12, "2030-04-02 10:00:00.000");
            w.Indent(w.Months[0], w.Months[1], w.Junior1, w.Pack1, 15, "2030-04-02 10:00:00.000");
            w.Indent(w.Months[0], w.Months[0], w.Junior2, w.Pack2, 6, "2030-04-03 09:00:00.000");
            w.Indent(w.Months[1], w.Months[1], w.Junior1, w.Pack1, 18, "2030-05-02 11:00:00.000");
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 10, 1000);
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 20, 2000);
            w.Sale("2030-04-10 00:00:00.000", w.Junior1, w.Pack1, 8, 800);
            w.Sale("2030-05-03 00:00:00.000", w.Junior2, w.Pack2, 4, 480);
            DatabaseFixture.Execute("INSERT INTO uplan_purchase_register (VoucherDate, InventoryID, ProductID, PackingSizeID, Quantity) VALUES (@d, @i, @p, @s, 30)",
                ("@d", "2030-04-20 00:00:00.000"), ("@i", w.Inventory), ("@p", w.Product), ("@s", w.Pack1));
            string months = w.Months[0] + "," + w.Months[1], product = w.Product.ToString(), gi = w.GroupIncharge.ToString(), name = "Product " + w.Tag;

            var export = uPlanReportingService.ExportRollingIndent(w.Year, "April-2030", w.Inventory, w.GroupIncharge, false).Where(r => r.ProductID == w.Product).ToList();
            Assert.Equal(12, export.Count);
            Assert.All(export, r => Assert.Equal(w.GroupIncharge, r.RepresentativeId));
            Assert.Equal(new decimal?[] { 10, 12, 20, 15, null, null }, export.Where(r => r.PackingSizeID == w.Pack1).Select(r => r.Quantity));
            Assert.Equal(new[] { "Budget", "Indent" }, export.Take(2).Select(r => r.Caption));
            var bySenior = uPlanReportingService.ExportRollingIndent(w.Year, "April-2030", w.Inventory, w.GroupIncharge, true);
            Assert.Contains(bySenior, r => r.RepresentativeId == w.Senior && r.PackingSizeID == w.Pack2 && r.MonYearIndex == 1 && r.Caption == "Indent" && r.Quantity == 6);

            var status = uPlanReportingService.GetRollingIndentSubmissionStatus(w.Year, gi);
            Assert.Equal(new[] { ("April-2030", "Yes", (DateTime?)new DateTime(2030, 4, 3, 9, 0, 0)), ("May-2030", "Yes", new DateTime(2030, 5, 2, 11, 0, 0)), ("June-2030", "No", null) },
                status.Select(r => (r.MonYear, r.IsSubmitted, r.EntryDateTime)));

            var summary = uPlanReportingService.GetRollingIndentSummary(false, w.Year, "April-2030", product, w.Inventory, gi);
            Assert.Equal(new[] { (1, "Budget", 10m), (1, "Indent", 18m), (2, "Budget", 20m), (2, "Indent", 15m) },
                summary.Select(r => (r.MonYearIndex, r.Caption, r.Quantity.Value)));

            var final = uPlanReportingService.GetFinalIndentSummary(true, w.Year, months, product, w.Inventory, gi);
            Assert.Equal(new[] { (name + " 1 Ltr", w.Months[0], 12m), (name + " 1 Ltr", w.Months[1], 18m), (name + " 500 ml", w.Months[0], 6m) },
                final.Select(r => (r.ProductPackingSize, r.MonthId.Value, r.FinalIndentQuantity.Value)));

            var sales = uPlanReportingService.GetRollingIndentvsSales(false, w.Year, months, product, w.Inventory, gi);
            Assert.Equal(new[] { (w.Months[0], 18m, 8m), (w.Months[1], 18m, 4m) }, sales.Select(r => (r.MonthId.Value, r.FinalIndentQuantity.Value, r.ActualQuantity.Value)));

            var purchase = uPlanReportingService.GetRollingIndentvsPurchase(true, w.Year, months, product, w.Inventory.ToString());
            Assert.Equal(new[] { (name + " 1 Ltr", w.Months[0], (decimal?)12, (decimal?)30), (name + " 1 Ltr", w.Months[1], 18, null), (name + " 500 ml", w.Months[0], 6, null) },
                purchase.Select(r => (r.ProductPackingSize, r.MonthId.Value, r.FinalIndentQuantity, r.ActualQuantity)));
        }
    }
}
