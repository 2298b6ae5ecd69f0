/*
 * Checks the rolling-indent reports over a UplanWorld holding indent sheets for two months,
 * budgets, sales and one purchase register row. Each indent names a sheet month and the month it
 * is for. The month-0 sheet indents 12 and 15 of Pack1 for months 0 and 1, plus 6 of Pack2 for
 * month 0, and the month-1 sheet indents 18 of Pack1 for month 1. The assertions trace how the
 * reports pick and add these figures.
 */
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
            w.Indent(w.Months[0], w.Months[0], w.Junior1, w.Pack1, 12, w.Date(0, 2, 10));
            w.Indent(w.Months[0], w.Months[1], w.Junior1, w.Pack1, 15, w.Date(0, 2, 10));
            w.Indent(w.Months[0], w.Months[0], w.Junior2, w.Pack2, 6, w.Date(0, 3, 9));
            w.Indent(w.Months[1], w.Months[1], w.Junior1, w.Pack1, 18, w.Date(1, 2, 11));
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 10, 1000);
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 20, 2000);
            w.Sale(w.Date(0, 10), w.Junior1, w.Pack1, 8, 800);
            w.Sale(w.Date(1, 3), w.Junior2, w.Pack2, 4, 480);
            // The purchase register is written directly: 30 of Pack1 at the inventory in month 0.
            DatabaseFixture.Execute("INSERT INTO uplan_purchase_register (VoucherDate, InventoryID, ProductID, PackingSizeID, Quantity) VALUES (@d, @i, @p, @s, 30)",
                ("@d", w.Date(0, 20)), ("@i", w.Inventory), ("@p", w.Product), ("@s", w.Pack1));
            string months = w.Months[0] + "," + w.Months[1], product = w.Product.ToString(), gi = w.GroupIncharge.ToString(), name = "Product " + w.Tag;

            // Filtered to this product: three months, two captions and two packing sizes make 12
            // rows.
            var export = uPlanReportingService.ExportRollingIndent(w.Year, w.MonthYear(0), w.Inventory, w.GroupIncharge, false).Where(r => r.ProductID == w.Product).ToList();
            Assert.Equal(12, export.Count);
            Assert.All(export, r => Assert.Equal(w.GroupIncharge, r.RepresentativeId));
            // Pack1 alternates Budget and Indent by month: 10 and 12, then 20 and 15 from the
            // month-0 sheet, and nothing for the third month.
            Assert.Equal(new decimal?[] { 10, 12, 20, 15, null, null }, export.Where(r => r.PackingSizeID == w.Pack1).Select(r => r.Quantity));
            Assert.Equal(new[] { "Budget", "Indent" }, export.Take(2).Select(r => r.Caption));
            var bySenior = uPlanReportingService.ExportRollingIndent(w.Year, w.MonthYear(0), w.Inventory, w.GroupIncharge, true);
            // With the senior flag, Junior2's 6 on Pack2 appears under the senior.
            Assert.Contains(bySenior, r => r.RepresentativeId == w.Senior && r.PackingSizeID == w.Pack2 && r.MonYearIndex == 1 && r.Caption == "Indent" && r.Quantity == 6);

            var status = uPlanReportingService.GetRollingIndentSubmissionStatus(w.Year, gi);
            // The first two months have sheets; the third has none, so it reads No with no time.
            Assert.Equal(new[] { (w.MonthYear(0), "Yes", (DateTime?)new DateTime(w.Base, 4, 3, 9, 0, 0)), (w.MonthYear(1), "Yes", new DateTime(w.Base, 5, 2, 11, 0, 0)), (w.MonthYear(2), "No", null) },
                status.Select(r => (r.MonYear, r.IsSubmitted, r.EntryDateTime)));

            var summary = uPlanReportingService.GetRollingIndentSummary(false, w.Year, w.MonthYear(0), product, w.Inventory, gi);
            // Without the pack split, month index 1 adds 12 + 6 = 18 for the indent.
            Assert.Equal(new[] { (1, "Budget", 10m), (1, "Indent", 18m), (2, "Budget", 20m), (2, "Indent", 15m) },
                summary.Select(r => (r.MonYearIndex, r.Caption, r.Quantity.Value)));

            var final = uPlanReportingService.GetFinalIndentSummary(true, w.Year, months, product, w.Inventory, gi);
            // The final indent takes each month's own sheet, so month 1 shows 18, not the 15 from
            // the earlier sheet.
            Assert.Equal(new[] { (name + " 1 Ltr", w.Months[0], 12m), (name + " 1 Ltr", w.Months[1], 18m), (name + " 500 ml", w.Months[0], 6m) },
                final.Select(r => (r.ProductPackingSize, r.MonthId.Value, r.FinalIndentQuantity.Value)));

            var sales = uPlanReportingService.GetRollingIndentvsSales(false, w.Year, months, product, w.Inventory, gi);
            // The final indent for month 0 adds both packs, 12 + 6 = 18; actual sales are 8 and 4.
            Assert.Equal(new[] { (w.Months[0], 18m, 8m), (w.Months[1], 18m, 4m) }, sales.Select(r => (r.MonthId.Value, r.FinalIndentQuantity.Value, r.ActualQuantity.Value)));

            var purchase = uPlanReportingService.GetRollingIndentvsPurchase(true, w.Year, months, product, w.Inventory.ToString());
            // Only Pack1 in month 0 has a purchase, of 30; the other rows are null.
            Assert.Equal(new[] { (name + " 1 Ltr", w.Months[0], (decimal?)12, (decimal?)30), (name + " 1 Ltr", w.Months[1], 18, null), (name + " 500 ml", w.Months[0], 6, null) },
                purchase.Select(r => (r.ProductPackingSize, r.MonthId.Value, r.FinalIndentQuantity, r.ActualQuantity)));
        }
    }
}
