/*
 * Checks the box-tracking reports on one scenario that the static constructor builds once. Four
 * boxes of one batch are registered at a factory; the next day two go to a depot and one is sold,
 * and the day after that the depot receives the two. Icms helpers save the product, inventories,
 * boxes and movements, and each movement carries a date, an inventory, a movement type, an
 * optional customer and a reference. The facts only read, so both see the same rows.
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
    /// Four boxes registered at a factory on 1 March; on 2 March two leave for a depot and one is sold
    /// to a customer; on 3 March the depot receives the two.
    /// </summary>
    [Collection("Database")]
    public class J61IcmsReportTests
    {
        /// <summary>
        /// Days in March 2031; Day2 and Day3 are derived from Day1.
        /// </summary>
        static readonly DateTime Day1 = new DateTime(2031, 3, 1), Day2 = Day1.AddDays(1), Day3 = Day1.AddDays(2);
        static (long Product, long PackingSize) P;
        static long Factory, Depot, Customer;

        /// <summary>
        /// A static constructor runs once for the class, so both facts share this data and its
        /// fixed names.
        /// </summary>
        static J61IcmsReportTests()
        {
            P = Icms.Product("J61");
            Factory = Icms.Inventory("Factory J61");
            Depot = Icms.Inventory("Depot J61");
            long Employee(string name, int type, long? manager) =>
                EmployeeService.Save(name, "", "", false, false, false, type, name, "x", 1, new long[0], manager, new List<MenuAccess>()).ID;
            // Builds the chain from the top: GI first, then the senior under GI, then the junior
            // under the senior.
            long junior = Employee("Junior J61", 3, Employee("Senior J61", 2, Employee("GI J61", 1, null)));
            // The customer sits at the factory under the junior, and the despatch history reports
            // GI J61 as its group incharge.
            Customer = CustomerService.Save("Customer J61", "", "", Factory, 0, junior, null, false, "", "", new Dictionary<string, string>()).ID;

            // Four boxes in batch B61 whose barcodes start with J61R.
            var boxes = Icms.Boxes("J61R", Factory, P, "B61", 4, mfg: "02/2031", exp: "01/2033");
            // Type 1 registers every box at the factory on Day1. Type 4 marks the transfers, 5 the
            // sale and 2 the depot receipts, as the class summary lays out; the fourth box never
            // moves again.
            foreach (var box in boxes) Icms.Move(box, Day1, Factory, 1);
            Icms.Move(boxes[0], Day2, Factory, 4, null, "TR-1");
            Icms.Move(boxes[1], Day2, Factory, 4, null, "TR-1");
            Icms.Move(boxes[2], Day2, Factory, 5, Customer, "SO-7/1");
            Icms.Move(boxes[0], Day3, Depot, 2);
            Icms.Move(boxes[1], Day3, Depot, 2);
        }

        /// <summary>
        /// Both inventories as a comma-separated list.
        /// </summary>
        string Ids => Factory + "," + Depot;

        [Fact]
        public void J61_production_by_batch_and_by_date_range()
        {
            var row = Assert.Single(ICMSReportingService.GetProductionByBatchNo("B61", Ids, null));
            Assert.Equal(("Factory J61", "Insecticide J61", "Product J61", "02/2031"), (row.Inventory, row.Category, row.Product, row.MfgDate));
            // The 4 cases show as 48.00 units with the unit suffix, which is 12 units a case; this
            // matches the 2 cases and 24 units below.
            Assert.Equal(4m, row.QuantityInCase);
            Assert.Equal("48.00 LJ61", row.QuantityInUnit);
            // Production is recorded at the factory only.
            Assert.Empty(ICMSReportingService.GetProductionByBatchNo("B61", Depot.ToString(), null));

            Assert.Equal(4m, Assert.Single(ICMSReportingService.GetProductionByDaterange(Day1, Day1, Ids, P.Product.ToString())).QuantityInCase);
            // No boxes were registered on Day2 or Day3.
            Assert.Empty(ICMSReportingService.GetProductionByDaterange(Day2, Day3, Ids, null));
        }

        [Fact]
        public void J62_despatch_transfer_receipt_and_movement_reports()
        {
            // All three Day2 despatches, transfers and the sale alike, with their destination and
            // reference.
            var detail = ICMSReportingService.GetDailyStockDespatchDetail(Day2, Ids);
            Assert.Equal(new[] { "J61R-1 Depot J61 TR-1", "J61R-2 Depot J61 TR-1", "J61R-3 Customer J61 SO-7/1" },
                detail.Select(d => d.Barcode + " " + d.CNF_Customer + " " + d.OrderAndPartNo));
            // Day3 holds only receipts.
            Assert.Empty(ICMSReportingService.GetDailyStockDespatchDetail(Day3, Ids));

            var summary = ICMSReportingService.GetDailyStockDespatchSummary(Day2, Factory.ToString());
            // Grouped by destination and sorted here, because the service's row order is not
            // checked.
            Assert.Equal(new[] { "Customer J61 1", "Depot J61 2" }, summary.Select(s => s.CNFOrCustomer + " " + s.DespatchQuantity).OrderBy(s => s));

            var history = ICMSReportingService.GetStockDespatchHistory(Day1, Day3, Ids, P.Product.ToString(), P.PackingSize.ToString(), "B61,other");
            // Only the customer row has a group incharge, so the depot row has an empty field
            // between two spaces; "B61,other" matches on B61.
            Assert.Equal(new[] { "Customer J61 GI J61 1", "Depot J61  2" }, history.Select(h => h.Customer + " " + h.GroupIncharge + " " + h.DespatchQuantity));
            Assert.Empty(ICMSReportingService.GetStockDespatchHistory(Day3, Day3, Ids, null, null, null));
            Assert.Empty(ICMSReportingService.GetStockDespatchHistory(Day1, Day3, Ids, null, null, "other"));

            // Only the two transfers, not the sale.
            var transfers = ICMSReportingService.GetDailyStockTransferDetail(Day2, Factory.ToString());
            Assert.Equal(new[] { "Factory J61>Depot J61 J61R-1", "Factory J61>Depot J61 J61R-2" },
                transfers.Select(t => t.SourceInventory + ">" + t.DestinationInventory + " " + t.Barcode));

            Assert.Equal(new[] { "J61R-1", "J61R-2" }, ICMSReportingService.GetDailyStockReceiveDetail(Day3, Ids).Select(r => r.Barcode));
            // The Day1 registrations are not receipts.
            Assert.Empty(ICMSReportingService.GetDailyStockReceiveDetail(Day1, Ids));

            // The Day2 transfer of 2 cases (24 units) pairs with the Day3 receipt at the depot.
            var move = Assert.Single(ICMSReportingService.GetStockMovementByLocation(Day1, Day3, Factory.ToString(), Depot.ToString()));
            Assert.Equal((Day2, 2m, 24m, "Depot J61", Day3, 2, 24m),
                (move.TransferDate.Value, move.TransferQuantityInCase.Value, move.TransferQuantityInUnit.Value, move.DestinationInventory,
                 move.ReceiveDate.Value, move.ReceiveQuantityInCase.Value, move.ReceiveQuantityInUnit.Value));
            // The depot sent nothing out.
            Assert.Empty(ICMSReportingService.GetStockMovementByLocation(Day1, Day3, Depot.ToString(), null));
        }
    }
}
