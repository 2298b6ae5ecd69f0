/*
 * Builds a plant's material stock once, in the static constructor, through the purchase order,
 * goods receipt and purchase return services. It then checks the FAARReportingService raw and
 * packing material reports against that stock. The two categories place the resin among raw
 * materials and the bottle among packing materials, and each report returns only its own kind. A
 * switch of 1 reports quantities in the unit; 0 reports values at the order rate.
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
    /// A raw material (rate 50) and a packing material (rate 2) ordered and received 40 days ago (lots of
    /// 100 and 500); today 30 of the raw lot go back to the supplier.
    /// </summary>
    [Collection("Database")]
    public class J57FaarMaterialStockTests
    {
        /// <summary>
        /// Dates are relative to today, so the ageing bands come out the same on whatever day the
        /// tests run.
        /// </summary>
        static readonly DateTime Received = DateTime.Today.AddDays(-40);
        static string Inv;

        static J57FaarMaterialStockTests()
        {
            var unit = UnitService.Save("Kilogram J57", "KgJ57");
            long inventory = Icms.Inventory("Plant J57");
            Inv = inventory.ToString();
            var raw = MaterialService.Save("Resin J57", MaterialCategoryService.Save(1, "Technical J57").ID, unit.ID, 0, 0);
            var pack = MaterialService.Save("Bottle J57", MaterialCategoryService.Save(2, "Bottles J57").ID, unit.ID, 0, 0);
            var vendor = VendorService.Save("Vendor J57", "", "", "", new[] { inventory });
            var order = PurchaseOrderService.Save(inventory, vendor.ID, Received, Received, "", "", "", "", new List<PurchaseOrderDetail> {
                new PurchaseOrderDetail { MaterialID = raw.ID, Quantity = 100, UnitID = unit.ID, RatePerUnit = 50 },
                new PurchaseOrderDetail { MaterialID = pack.ID, Quantity = 500, UnitID = unit.ID, RatePerUnit = 2 } });
            var receipt = GoodsReceiveService.Save(order.ID, Received, new List<GoodsReceiveDetail> {
                new GoodsReceiveDetail { MaterialID = raw.ID, UnitID = unit.ID, LotNumber = "L57", RequiredQuantity = 100, ReceivedQuantity = 100 },
                new GoodsReceiveDetail { MaterialID = pack.ID, UnitID = unit.ID, LotNumber = "P57", RequiredQuantity = 500, ReceivedQuantity = 500 } });
            // The return is raised against the goods-receive detail ID of the received raw lot and
            // takes 30 of its 100.
            var lot = receipt.britevo_goods_receive_detail.Single(d => d.MaterialID == raw.ID);
            PurchaseReturnService.SaveOrUpdate(new PurchaseReturnMaterial { ID = lot.ID, MaterialID = raw.ID, StockQuantity = 100, ReturnQuantity = 30 });
        }

        /// <summary>
        /// Formats each movement row as one line of its fields; a null unit prints as nothing and
        /// leaves a trailing space.
        /// </summary>
        static string Movement(IEnumerable<faar_usp_rmstock_movement_Result> rows) => string.Join("; ", rows.Select(r =>
            $"{r.Inventory} {r.Category} {r.Material} {r.OpeningQuantityOrValue} {r.InwardQuantityOrValue} {r.OutwardQuantityOrValue} {r.ClosingQuantityOrValue} {r.Unit}"));

        [Fact]
        public void J57_raw_material_movement_and_ageing()
        {
            // A period of the receipt day alone shows the 100 arriving.
            Assert.Equal("Plant J57 Technical J57 Resin J57 0 100 0 100 KgJ57",
                Movement(FAARReportingService.GetRawMaterialsStockMovement(Received, Received, 1, Inv, null)));
            // From the next day to today: 100 opening, 30 returned and 70 left.
            Assert.Equal("Plant J57 Technical J57 Resin J57 100 0 30 70 KgJ57",
                Movement(FAARReportingService.GetRawMaterialsStockMovement(Received.AddDays(1), DateTime.Today, 1, Inv, null)));
            // As value: 100 × 50 = 5000 opening, 30 × 50 = 1500 out, 3500 closing.
            Assert.Equal("Plant J57 Technical J57 Resin J57 5000 0 1500 3500 ",
                Movement(FAARReportingService.GetRawMaterialsStockMovement(Received.AddDays(1), DateTime.Today, 0, Inv, null)));

            var age = Assert.Single(FAARReportingService.GetRawMaterialsStockAgeingByHoldingTime(DateTime.Today, 1, Inv, null));
            // The remaining 70 of lot L57, received 40 days ago, fall in the 31-60 day band, whose
            // sequence is 2.
            Assert.Equal(("L57", "31-60 Days", 2, 70m), (age.BatchNo, age.AgeGroup, age.AgeSequence.Value, age.QuantityOrValue.Value));
            // Before the receipt there is no stock to age.
            Assert.Empty(FAARReportingService.GetRawMaterialsStockAgeingByHoldingTime(Received.AddDays(-1), 1, Inv, null));
        }

        [Fact]
        public void J57_packing_material_reports_hold_only_packing_material()
        {
            var pm = Assert.Single(FAARReportingService.GetPackingMaterialsStockMovement(Received, DateTime.Today, 1, Inv, null));
            Assert.Equal(("Bottle J57", 0m, 500m, 0m, 500m), (pm.Material, pm.OpeningQuantityOrValue.Value, pm.InwardQuantityOrValue.Value, pm.OutwardQuantityOrValue.Value, pm.ClosingQuantityOrValue.Value));
            var age = Assert.Single(FAARReportingService.GetPackingMaterialsStockAgeingByHoldingTime(DateTime.Today, 0, Inv, null));
            // The 500 bottles at rate 2 are worth 1000.
            Assert.Equal(("P57", 1000m), (age.BatchNo, age.QuantityOrValue.Value));
            Assert.DoesNotContain(FAARReportingService.GetRawMaterialsStockMovement(Received, DateTime.Today, 1, Inv, null), r => r.Material == "Bottle J57");
        }
    }
}
