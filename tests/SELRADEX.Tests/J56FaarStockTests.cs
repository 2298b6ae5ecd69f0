/*
 * Builds a factory's finished-goods stock once through the Icms helpers, then checks the
 * FAARReportingService finished-goods reports against it. Each report takes inventory and product
 * filters as ID strings (F and P), a switch of 1 for quantity or 0 for value, and a flag that
 * splits rows by batch or pack. FA and FA2 boxes hold 12 L each and FB boxes 20 L, so the factory
 * takes in 36 + 12 + 40 = 88 L, sends out 24 and keeps 64. That stock is traced through the
 * closing, movement, batch, ageing and FIFO views.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// Finished goods at a factory: batch FA (1 Ltr, 12 units a case, MRP 100) 3 boxes on 1 May; FA2 (1 Ltr,
    /// made later) 1 box and FB (5 Ltr, 4 units and 20 L a case, MRP 400) 2 boxes on 2 May. On 10 May
    /// the FA2 box is sold; on 12 May one FA box leaves for a depot, which receives it on 13 May.
    /// </summary>
    [Collection("Database")]
    public class J56FaarStockTests
    {
        static readonly DateTime May = new DateTime(2031, 5, 1);
        static long Factory, Depot;
        static string F, P;

        /// <summary>
        /// The static constructor runs once for the class, so every test reads the same shared
        /// data.
        /// </summary>
        static J56FaarStockTests()
        {
            var p = Icms.Product("J56");
            // The 5 Ltr pack reuses the unit of the product's own pack, so unsplit rows add both
            // packs into one row in that unit.
            var size5 = PackingSizeService.Save("5 Ltr J56", 4, 20m, PackingSizeService.GetById(p.PackingSize).UnitID.Value);
            Factory = Icms.Inventory("Factory J56");
            Depot = Icms.Inventory("Depot J56");
            F = Factory.ToString();
            P = p.Product.ToString();
            // The customer is saved at the factory so that the 10 May sale can be invoiced as
            // INV-56.
            long customer = CustomerService.Save("Customer J56", "", "", Factory, 0, 0, null, false, "", "", new Dictionary<string, string>()).ID;

            var fa = Icms.Boxes("J56A", Factory, p, "FA", 3, 100m, "2031-01-01", "2033-01-01");
            var fa2 = Icms.Boxes("J56C", Factory, p, "FA2", 1, 100m, "2031-03-01", "2033-03-01");
            var fb = Icms.Boxes("J56B", Factory, (p.Product, size5.ID), "FB", 2, 400m, "2031-04-01", "2031-09-01");
            // FA boxes arrive on 1 May, FA2 and FB on 2 May; the moves after them sell FA2, then
            // send one FA box out on 12 May for the depot to receive on 13 May.
            foreach (var box in fa) Icms.Move(box, May, Factory, 1);
            foreach (var box in fa2.Concat(fb)) Icms.Move(box, May.AddDays(1), Factory, 1);
            Icms.Move(fa2[0], May.AddDays(9), Factory, 5, customer, "INV-56");
            Icms.Move(fa[0], May.AddDays(11), Factory, 4);
            Icms.Move(fa[0], May.AddDays(12), Depot, 2);
        }

        /// <summary>
        /// Joins the chosen value of each row with "; ", so a whole report can be compared as one
        /// string in row order.
        /// </summary>
        static string Rows<T>(IEnumerable<T> rows, Func<T, object> f) => string.Join("; ", rows.Select(f));

        [Fact]
        public void J56_closing_is_opening_plus_inward_less_outward()
        {
            var end = May.AddDays(30);
            var closing = Assert.Single(FAARReportingService.GetFinishedGoodsStockClosing(end, 1, false, F, P));
            Assert.Equal(("Factory J56", "Insecticide J56", "Product J56", 64m, "LJ56"),
                (closing.Inventory, closing.Category, closing.ProdutctPackingSize, closing.QuantityOrValue.Value, closing.Unit));

            // 1–9 May holds only the arrivals: 0 opening and 88 in.
            var before = Assert.Single(FAARReportingService.GetFinishedGoodsStockMovement(May, May.AddDays(8), 1, false, F, P));
            Assert.Equal((0m, 88m, 0m, 88m), (before.OpeningQuantityOrValue.Value, before.InwardQuantityOrValue.Value, before.OutwardQuantityOrValue.Value, before.ClosingQuantityOrValue.Value));
            // From 10 May the opening is 88, outward is 12 sold + 12 dispatched = 24, and the
            // closing is 64.
            var after = Assert.Single(FAARReportingService.GetFinishedGoodsStockMovement(May.AddDays(9), end, 1, false, F, P));
            Assert.Equal((88m, 0m, 24m, 64m), (after.OpeningQuantityOrValue.Value, after.InwardQuantityOrValue.Value, after.OutwardQuantityOrValue.Value, after.ClosingQuantityOrValue.Value));

            Assert.Equal("FA 36; FA2 12; FB 40", Rows(FAARReportingService.GetFinishedGoodsStockInward(May, end, 1, true, F, P), r => r.BatchNo + " " + r.QuantityOrValue));
            Assert.Equal("FA 12; FA2 12", Rows(FAARReportingService.GetFinishedGoodsStockOutward(May, end, 1, true, F, P), r => r.BatchNo + " " + r.QuantityOrValue));
            // On 11 May the sold FA2 box is gone but the FA box has not yet left, so FA still
            // holds 36.
            Assert.Equal("FA 2031-01-01 36; FB 2031-04-01 40",
                Rows(FAARReportingService.GetFinishedGoodsStockAsOnDate(May.AddDays(10), 1, true, F, P), r => r.BatchNo + " " + r.MfgDate.Value.ToString("yyyy-MM-dd") + " " + r.QuantityOrValue));
            // The depot closes with the 12 L box it received; a null product filter takes every
            // product.
            Assert.Equal("Depot J56 12", Rows(FAARReportingService.GetFinishedGoodsStockClosing(end, 1, false, Depot.ToString(), null), r => r.Inventory + " " + r.QuantityOrValue));
        }

        [Fact]
        public void J56_pack_size_switch_splits_rows_and_value_switch_prices_at_mrp()
        {
            var end = May.AddDays(30);
            Assert.Equal("Product J56 (1 Ltr J56) 24 LJ56; Product J56 (5 Ltr J56) 40 LJ56",
                Rows(FAARReportingService.GetFinishedGoodsStockClosing(end, 1, true, F, P), r => r.ProdutctPackingSize + " " + r.QuantityOrValue + " " + r.Unit));
            var value = Assert.Single(FAARReportingService.GetFinishedGoodsStockClosing(end, 0, false, F, P));
            // Value prices the remaining units at MRP: 2 FA boxes × 12 × 100 + 2 FB boxes × 4 ×
            // 400 = 5600, and value rows carry no unit.
            Assert.Equal(2 * 12 * 100m + 2 * 4 * 400m, value.QuantityOrValue);
            Assert.Null(value.Unit);
            var moved = Assert.Single(FAARReportingService.GetFinishedGoodsStockMovement(May.AddDays(9), end, 0, false, F, P));
            // Each outgoing 1 Ltr box is worth 12 × 100 = 1200.
            Assert.Equal(1200m + 1200m, moved.OutwardQuantityOrValue);
            // A product filter of "0" matches no product.
            Assert.Empty(FAARReportingService.GetFinishedGoodsStockClosing(end, 1, false, F, "0"));
        }

        [Fact]
        public void J56_ageing_by_shelf_life_and_holding_time_and_fifo_exceptions()
        {
            // On 31 May, FB (expiring 1 Sep) has 3-6 months of shelf life left, while FA (expiring
            // in 2033) has over 12.
            Assert.Equal("FB 3-6 Months 40; FA > 12 Months 24",
                Rows(FAARReportingService.GetFinishedGoodsStockAgeingByShelfLife(May.AddDays(30), 1, true, F, P), r => r.BatchNo + " " + r.AgeGroup + " " + r.QuantityOrValue));
            // On 1 Jul, FB has been held 60 days since 2 May and FA 61 days since 1 May, which
            // puts them in adjacent bands.
            Assert.Equal("FB 31-60 Days 40; FA 61-90 Days 24",
                Rows(FAARReportingService.GetFinishedGoodsStockAgeingByHoldingTime(new DateTime(2031, 7, 1), 1, true, F, P), r => r.BatchNo + " " + r.AgeGroup + " " + r.QuantityOrValue));

            // Selling FA2 on 10 May while 36 L of the older FA batch (made 1 Jan) was still in
            // stock is the one FIFO exception.
            var fifo = Assert.Single(FAARReportingService.GetFinishedGoodsStockFifoException(May.AddDays(9), F));
            Assert.Equal(("INV-56", "Customer J56", "FA2", 12m, "FA", "2031-01-01", "36.00"),
                (fifo.VoucherNumber, fifo.CustomerName, fifo.BatchName, fifo.BilledQuantity.Value, fifo.PrevBatchName, fifo.PrevMfdOn, fifo.PrevQuantity));
            // The 12 May move sends out FA, the oldest batch, and raises no exception.
            Assert.Empty(FAARReportingService.GetFinishedGoodsStockFifoException(May.AddDays(11), F));
        }
    }
}
