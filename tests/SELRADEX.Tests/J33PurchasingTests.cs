/*
 * End-to-end xUnit tests of the purchasing flow against the database: purchase orders, goods
 * receipts, input QC on received lots, and purchase returns. Each test first builds its own master
 * data with Masters. It then drives the services through Order, Receive and PassedLots, and checks
 * status values, stock quantities and which lists a record appears in at each stage. The four
 * helpers are internal static so that the production tests can build their QC-passed raw and
 * packing lots in the same way.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// In xUnit, test classes that share a collection name do not run in parallel with each other.
    /// That keeps these database-writing tests from interleaving with the other "Database" classes.
    /// </summary>
    [Collection("Database")]
    public class J33PurchasingTests
    {
        /// <summary>An inventory, a unit, a vendor of that inventory and materials of the given type.</summary>
        internal static (long Inventory, long Unit, long Vendor, long[] Materials) Masters(int materialType, int count, long? inventoryId = null)
        {
            // The "N" format gives 32 hex digits without hyphens, and the first eight are kept.
            // Every name created in this call carries this key, so separate calls never reuse a
            // name.
            var key = Guid.NewGuid().ToString("N").Substring(0, 8);
            var state = StateService.Save("S" + key, "State " + key);
            // When inventoryId is given, no new inventory is saved and the caller's is reused.
            // This is how a second material type is put into the same factory.
            var inventory = inventoryId ?? InventoryService.Save("Factory " + key, 1, state.ID, "Address", "Person", "9800000000", null, null, null, null, null, null, null, null).ID;
            var unit = UnitService.Save("Kilogram " + key, "kg" + key);
            var category = MaterialCategoryService.Save(materialType, "Category " + key);
            // The vendor is linked to exactly the one inventory built or passed above.
            var vendor = VendorService.Save("Vendor " + key, "Person", "9800000001", "Address", new[] { inventory });
            // Range(1, count) numbers the materials 1..count. All of them share the single
            // category and unit made above, so every material has the given type.
            var materials = Enumerable.Range(1, count).Select(i => MaterialService.Save("Material " + key + " " + i, category.ID, unit.ID, 0, 0).ID).ToArray();
            return (inventory, unit.ID, vendor.ID, materials);
        }

        /// <summary>
        /// Every order line uses the same unit and a rate of 10. The delivery date is seven days
        /// after today.
        /// </summary>
        internal static britevo_purchase_order_header Order(long inventory, long vendor, long unit, params (long Material, decimal Quantity)[] lines)
        {
            return PurchaseOrderService.Save(inventory, vendor, DateTime.Today, DateTime.Today.AddDays(7), "Delivery", "Invoicing", "Person", "9800000002",
                lines.Select(l => new PurchaseOrderDetail { MaterialID = l.Material, Quantity = l.Quantity, UnitID = unit, RatePerUnit = 10 }).ToList());
        }

        internal static britevo_goods_receive_detail Receive(long order, long unit, long material, decimal quantity)
        {
            // Each call makes a separate receipt with one line whose required and received
            // quantities are equal. It returns that line, which the tests treat as the lot. The
            // lot number comes from the material ID, so repeated receipts of one material share
            // it.
            return GoodsReceiveService.Save(order, DateTime.Now, new[] { new GoodsReceiveDetail { MaterialID = material, UnitID = unit, LotNumber = "LOT-" + material, RequiredQuantity = quantity, ReceivedQuantity = quantity } }.ToList())
                .britevo_goods_receive_detail.Single();
        }

        /// <summary>A lot per material, ordered, received and passed through QC with one configured test.</summary>
        internal static long[] PassedLots(long inventory, long unit, long vendor, long[] materials, decimal quantity)
        {
            // A full GUID in the name makes a new test on every call.
            var test = TestService.Save("Purity " + Guid.NewGuid().ToString("N"), true, false, false);
            // One order covers all the materials, each line for the same quantity, and each
            // material is then received against it separately.
            var po = Order(inventory, vendor, unit, materials.Select(m => (m, quantity)).ToArray());
            return materials.Select(m =>
            {
                // The test is configured for the material before QCStart, so QCStart has a
                // configured test to create a result for. J35 shows one result per configured
                // test.
                ConfigureInputTestService.Save(test.ID, m, true, "Purity", "1", "Purity %", "98", (int)ComparisonType.NUMERIC);
                var lot = Receive(po.ID, unit, m, quantity);
                InputQCService.QCStart(lot.ID, DateTime.Now);
                // Every result of the lot is approved. J35 shows that only when all results are
                // approved does the lot reach QC_SUCCESS and become issuable.
                foreach (var r in InputQCResultService.GetAllByGoodsReceiveDetailID(lot.ID)) InputQCResultService.Approved(r.ID);
                return lot.ID;
            }).ToArray();
        }

        [Fact]
        public void J33_order_is_created_edited_listed_and_deleted()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 2);
            var po = Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 100), (m.Materials[1], 50));
            Assert.Equal((int)POStstus.OPENED, po.StatusId);
            // A new order starts open, with each line's remaining quantity equal to its ordered
            // quantity (100 and 50, sorted by material).
            Assert.Equal(new[] { 100m, 50m }, po.britevo_purchase_order_detail.OrderBy(d => d.MaterialID).Select(d => d.RemainingQuantity.Value));
            Assert.Contains(PurchaseOrderService.GetAllEditable(m.Inventory), o => o.ID == po.ID && o.selradex_vendor_master.ID == m.Vendor);

            // The edit replaces both lines with a single line for the second material at quantity
            // 70 and rate 12.
            var edited = PurchaseOrderService.SaveOrUpdate(po.ID, m.Inventory, m.Vendor, DateTime.Today, null, "New delivery", "Invoicing", "Person", "9800000002",
                new[] { new PurchaseOrderDetail { MaterialID = m.Materials[1], Quantity = 70, UnitID = m.Unit, RatePerUnit = 12 } }.ToList());
            Assert.NotNull(edited);
            var line = PurchaseOrderService.GetById(po.ID).britevo_purchase_order_detail.Single();
            // The saved Quantity and RatePerUnit are read back as OrderedQuantity and
            // QuotedRatePerUnit.
            Assert.Equal((m.Materials[1], 70m, 12m), (line.MaterialID.Value, line.OrderedQuantity.Value, line.QuotedRatePerUnit.Value));

            // An open order, edited but not yet received, is offered for goods receive.
            Assert.Contains(PurchaseOrderService.GetAllForGoodsReceive(m.Inventory), o => o.ID == po.ID);
            // A failing edit keeps the stored lines.
            Assert.Null(PurchaseOrderService.SaveOrUpdate(po.ID, m.Inventory, m.Vendor, DateTime.Today, null, "Delivery", "Invoicing", "Person", "9800000002", null));
            // The single line written by the earlier edit is still there after the null-line edit.
            Assert.Single(PurchaseOrderService.GetById(po.ID).britevo_purchase_order_detail);
            // Deleting sets IsActive to false instead of removing the header. Its lines are
            // removed, and the order leaves both the editable and the goods-receive lists.
            Assert.False(PurchaseOrderService.Delete(po.ID).IsActive);
            Assert.Empty(PurchaseOrderService.GetById(po.ID).britevo_purchase_order_detail);
            Assert.DoesNotContain(PurchaseOrderService.GetAllForGoodsReceive(m.Inventory), o => o.ID == po.ID);
            Assert.DoesNotContain(PurchaseOrderService.GetAllEditable(m.Inventory), o => o.ID == po.ID);
        }

        [Fact]
        public void J33_orders_and_receipts_are_numbered_and_listed_newest_first()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 1);
            var first = Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 100));
            var second = Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 100));
            // The later order has the higher ID and is listed first.
            Assert.Equal(new[] { second.ID, first.ID }, PurchaseOrderService.GetAllEditable(m.Inventory).Select(o => o.ID));
            // Two receipts against the same order, for 10 and 20 of 100, create two separate
            // receipts; the order stays open for the second.
            var older = Receive(first.ID, m.Unit, m.Materials[0], 10).GoodsReceiveID.Value;
            var newer = Receive(first.ID, m.Unit, m.Materials[0], 20).GoodsReceiveID.Value;
            var listed = GoodsReceiveService.GetAllEditable(m.Inventory);
            Assert.Equal(new[] { newer, older }, listed.Select(g => g.ID));
            // Every listed receipt, not only these two, must carry a GR number.
            Assert.All(listed, g => Assert.NotNull(g.GRNumber));
        }

        [Fact]
        public void J34_receipt_in_two_parts_makes_the_order_partly_then_fully_delivered()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 1);
            var po = Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 100));

            // 40 of the ordered 100 is received.
            var first = Receive(po.ID, m.Unit, m.Materials[0], 40);
            var lot = InputQCService.GetById(first.ID);
            // The received line becomes a lot waiting for QC, with stock equal to the 40 received.
            Assert.Equal(((int)MaterialStatus.WAITING_FOR_QC, 40m), (lot.LastStatusId.Value, lot.StockQuantity.Value));
            Assert.Contains(InputQCService.GetAllWaitingForQC(m.Inventory), l => l.ID == first.ID);
            Assert.Contains(GoodsReceiveService.GetAllEditable(m.Inventory), g => g.ID == first.GoodsReceiveID);
            // With 60 of 100 still outstanding, the order is partly delivered and still offered
            // for goods receive.
            Assert.Equal((int)POStstus.PARTIALLY_DELIVERED, PurchaseOrderService.GetById(po.ID).StatusId);
            Assert.Contains(PurchaseOrderService.GetAllForGoodsReceive(m.Inventory), o => o.ID == po.ID);

            // 40 + 60 = 100 covers the ordered quantity, so the order becomes delivered and leaves
            // the goods-receive list.
            Receive(po.ID, m.Unit, m.Materials[0], 60);
            Assert.Equal((int)POStstus.DELIVERED, PurchaseOrderService.GetById(po.ID).StatusId);
            Assert.DoesNotContain(PurchaseOrderService.GetAllForGoodsReceive(m.Inventory), o => o.ID == po.ID);
        }

        [Fact]
        public void J34_edited_receipt_replaces_its_lots_and_reopens_the_order_when_nothing_is_left()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 1);
            var po = Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 100));
            var old = Receive(po.ID, m.Unit, m.Materials[0], 40);
            var grn = old.GoodsReceiveID.Value;

            // A failing edit keeps the stored lot.
            Assert.Null(GoodsReceiveService.SaveOrUpdate(grn, null));
            // The original lot is still the receipt's only line.
            Assert.Equal(old.ID, GoodsReceiveService.GetById(grn).britevo_goods_receive_detail.Single().ID);

            // The replacement lot carries a new lot number and the full ordered 100.
            var line = new GoodsReceiveDetail { MaterialID = m.Materials[0], UnitID = m.Unit, LotNumber = "LOT-2", RequiredQuantity = 100, ReceivedQuantity = 100 };
            Assert.NotNull(GoodsReceiveService.SaveOrUpdate(grn, new[] { line }.ToList()));
            Assert.Equal(100m, GoodsReceiveService.GetById(grn).britevo_goods_receive_detail.Single().ReceivedQuantity);
            // A fresh context reads the tables directly, confirming that the old lot row and its
            // status rows are deleted, not merely detached.
            using (var db = new ServerEntities())
                Assert.False(db.britevo_goods_receive_detail.Any(d => d.ID == old.ID) || db.britevo_input_material_status.Any(s => s.GoodsReceiveDetailID == old.ID));
            // 100 received of 100 ordered makes the order delivered.
            Assert.Equal((int)POStstus.DELIVERED, PurchaseOrderService.GetById(po.ID).StatusId);

            // With every line taken off the receipt nothing is received, so the order is new and editable again.
            Assert.NotNull(GoodsReceiveService.SaveOrUpdate(grn, new List<GoodsReceiveDetail>()));
            Assert.Equal((int)POStstus.OPENED, PurchaseOrderService.GetById(po.ID).StatusId);
            // An order that is opened again also returns to the editable list.
            Assert.Contains(PurchaseOrderService.GetAllEditable(m.Inventory), o => o.ID == po.ID);
        }

        [Fact]
        public void J35_lot_whose_results_all_pass_becomes_issuable()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 1);
            var test = TestService.Save("Moisture " + Guid.NewGuid().ToString("N"), true, false, false);
            // Both configurations use the same test: one compares a numeric value, the other a
            // text value.
            ConfigureInputTestService.Save(test.ID, m.Materials[0], true, "Moisture", "1", "Moisture %", "5", (int)ComparisonType.NUMERIC);
            ConfigureInputTestService.Save(test.ID, m.Materials[0], true, "Colour", null, "Colour", "White", (int)ComparisonType.TEXT);
            var po = Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 50));
            var lot = Receive(po.ID, m.Unit, m.Materials[0], 50);

            // Starting QC creates one result per configuration, which is why the count below is 2.
            Assert.NotNull(InputQCService.QCStart(lot.ID, DateTime.Now));
            Assert.Contains(InputQCService.GetAllQCInProgress(m.Inventory), l => l.ID == lot.ID);
            // Once QC has started on a lot, its receipt is no longer editable.
            Assert.DoesNotContain(GoodsReceiveService.GetAllEditable(m.Inventory), g => g.ID == lot.GoodsReceiveID);
            var results = InputQCResultService.GetAllByGoodsReceiveDetailID(lot.ID);
            Assert.Equal(2, results.Count);
            // Each result must store the value entered. With values entered, the lot waits for
            // approval.
            foreach (var r in results) Assert.Equal("4", InputQCResultService.SaveOrUpdate(r.ID, "4", "ok", DateTime.Now, null).ResultValue);
            Assert.Contains(InputQCService.GetAllQCWaitingForApproval(m.Inventory), l => l.ID == lot.ID);

            InputQCResultService.Approved(results[0].ID);
            // With one of two results approved, the lot stays in QC and is not issuable.
            Assert.Contains(InputQCService.GetAllByMaterialStatus((int)MaterialStatus.QC_INPROGRESS, m.Inventory), l => l.ID == lot.ID);
            Assert.Empty(InputQCService.GetAllByMaterialID(m.Materials[0], m.Inventory));

            InputQCResultService.Approved(results[1].ID);
            var issuable = InputQCService.GetAllByMaterialID(m.Materials[0], m.Inventory).Single();
            // After the last approval, the lot is issuable with its whole received 50 available.
            Assert.Equal((lot.ID, (int)MaterialStatus.QC_SUCCESS, 50m), (issuable.ID, issuable.LastStatusId.Value, issuable.AvailableQuantity.Value));
        }

        [Fact]
        public void J35_rejected_result_puts_the_lot_among_the_failed_and_keeps_it_unissuable()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 1);
            var test = TestService.Save("Moisture " + Guid.NewGuid().ToString("N"), true, false, false);
            ConfigureInputTestService.Save(test.ID, m.Materials[0], true, "Moisture", "1", "Moisture %", "5", (int)ComparisonType.NUMERIC);
            var lot = Receive(Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 50)).ID, m.Unit, m.Materials[0], 50);
            InputQCService.QCStart(lot.ID, DateTime.Now);
            var result = InputQCResultService.GetAllByGoodsReceiveDetailID(lot.ID).Single();
            // A value is entered before rejection, in the same way as before approval in the
            // passing case.
            InputQCResultService.SaveOrUpdate(result.ID, "9", "too wet", DateTime.Now, null);

            // Rejecting a result sets its approval status to REJECTED. This moves the lot into the
            // failed list and out of the issuable list.
            Assert.Equal((int)QCApprovalStatus.REJECTED, InputQCResultService.Reject(result.ID).ApprovedId);
            Assert.Contains(InputQCService.GetAllQCFailedOrRejected(m.Inventory), l => l.ID == lot.ID);
            Assert.Empty(InputQCService.GetAllByMaterialID(m.Materials[0], m.Inventory));
        }

        [Fact]
        public void J36_return_reduces_the_stored_stock()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 1);
            var lot = PassedLots(m.Inventory, m.Unit, m.Vendor, m.Materials, 50).Single();
            var grn = InputQCService.GetById(lot).GoodsReceiveID.Value;
            // A receipt whose lot has passed QC is offered for purchase return.
            Assert.Contains(PurchaseReturnService.GetAllReturnableGoodsReceive(m.Inventory), g => g.ID == grn);

            // The screen shows stock 50 for both returns; the second must start from the stored 40.
            var screen = new PurchaseReturnMaterial { ID = lot, MaterialID = m.Materials[0], StockQuantity = 50, ReturnQuantity = 10 };
            PurchaseReturnService.SaveOrUpdate(screen);
            screen.ReturnQuantity = 20;
            // The same screen object is resaved with return quantity 20 and the displayed stock
            // still at 50.
            PurchaseReturnService.SaveOrUpdate(screen);
            var returned = PurchaseReturnService.GetAllReturnableMaterialByGoodsReceive(grn).Single();
            // 50 - 10 - 20 = 20 must be both the stored stock and the available quantity.
            Assert.Equal((20m, 20m), (returned.StockQuantity.Value, returned.AvailableQuantity.Value));
            // The issuable list shows the same reduced 20.
            Assert.Equal(20m, InputQCService.GetAllByMaterialID(m.Materials[0], m.Inventory).Single().AvailableQuantity);
        }

        [Fact]
        public void J36_returned_quantity_can_be_received_again()
        {
            var m = Masters((int)MaterialType.RAW_MATERIAL, 1);
            var po = Order(m.Inventory, m.Vendor, m.Unit, (m.Materials[0], 50));
            var lot = Receive(po.ID, m.Unit, m.Materials[0], 50);
            Assert.Equal((int)POStstus.DELIVERED, PurchaseOrderService.GetById(po.ID).StatusId);

            // 30 of the 50 received is returned from a lot that never went through QC.
            PurchaseReturnService.SaveOrUpdate(new PurchaseReturnMaterial { ID = lot.ID, MaterialID = m.Materials[0], StockQuantity = 50, ReturnQuantity = 30 });
            // The return puts the delivered order back in the goods-receive list as partly
            // delivered.
            var reopened = PurchaseOrderService.GetAllForGoodsReceive(m.Inventory).Single(o => o.ID == po.ID);
            Assert.Equal(((int)POStstus.PARTIALLY_DELIVERED, 80m), (reopened.StatusId.Value, reopened.britevo_purchase_order_detail.Single().RemainingQuantity.Value));

            // Receiving the returned 30 again makes the order delivered.
            Receive(po.ID, m.Unit, m.Materials[0], 30);
            Assert.Equal((int)POStstus.DELIVERED, PurchaseOrderService.GetById(po.ID).StatusId);
        }
    }
}
