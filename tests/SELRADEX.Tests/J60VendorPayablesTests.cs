/*
 * Checks the vendor payable reports against vouchers written straight into tally_vendor_voucher.
 * One vendor has two purchases at a depot, one at a plant and a part payment against the first; a
 * second vendor has only a payment. Purchases are stored negative and payments positive. A payment
 * names its bill by voucher number, so the bill must be inserted first.
 */
using System;
using System.Linq;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J60VendorPayablesTests
    {
        /// <summary>
        /// BillID comes from a subquery on the bill's number, so a null or unknown number stores
        /// NULL.
        /// </summary>
        static void Voucher(long inventoryId, string vendor, string type, string number, string date, decimal amount, string due = null, string bill = null) =>
            DatabaseFixture.Execute("INSERT INTO tally_vendor_voucher (InventoryID, LedgerName, VoucherTypeName, VoucherNumber, Date, Amount, DueDate, BillID) " +
                "VALUES (@i, @l, @t, @n, @d, @a, @due, (SELECT ID FROM tally_vendor_voucher WHERE VoucherNumber = @b))",
                ("@i", inventoryId), ("@l", vendor), ("@t", type), ("@n", number), ("@d", date), ("@a", amount), ("@due", due), ("@b", bill));

        [Fact]
        public void J60_vendor_bills_and_payments_give_movement_ageing_payments_statement_and_open_bills()
        {
            var t = Accounts.Tag();
            var state = StateService.Save("V" + t, "State " + t);
            var depot = InventoryService.Save("Depot " + t, 2, state.ID, "", "", "", "", "", "", "", "", "", "", "").ID;
            var plant = InventoryService.Save("Plant " + t, 1, state.ID, "", "", "", "", "", "", "", "", "", "", "").ID;
            var vendor = VendorService.Save("Vendor " + t, "", "", "", new[] { depot, plant });
            var other = VendorService.Save("Other " + t, "", "", "", new[] { depot });
            // P1 (1000, due 31 Mar) is paid 600 on 10 Apr; P2 (800) and P3 (200, at the plant) stay open.
            Voucher(depot, vendor.Name, "Purchase", "P1" + t, "2031-03-01", -1000, "2031-03-31");
            Voucher(depot, vendor.Name, "Payment", "Y1" + t, "2031-04-10", 600, null, "P1" + t);
            Voucher(depot, vendor.Name, "Purchase", "P2" + t, "2031-04-05", -800, "2031-05-05");
            Voucher(plant, vendor.Name, "Purchase", "P3" + t, "2031-04-07", -200, "2031-05-07");
            Voucher(depot, other.Name, "Payment", "Y2" + t, "2031-04-12", 50);
            var (start, end) = (new DateTime(2031, 4, 1), new DateTime(2031, 4, 30));
            var ids = vendor.ID.ToString();

            // For April at the depot: opening 1000 from March's P1, a debit of 600 from Y1, a
            // credit of 800 from P2, and a closing of 1000 + 800 - 600 = 1200.
            var movement = FAARReportingService.GetCreditorsMovement(start, end, depot.ToString(), ids);
            Assert.Equal(new[] { "Opening", "Debit", "Credit", "Closing" }, movement.Select(m => m.BalanceType));
            Assert.Equal(new decimal?[] { 1000, 600, 800, 1200 }, movement.Select(m => m.Amount));
            // Two inventories give four rows each.
            Assert.Equal(8, FAARReportingService.GetCreditorsMovement(start, end, depot + "," + plant, ids).Count);

            // As on 20 May at the depot, P2 (due 5 May, 15 days overdue) sits in 0-30 with 800. P1
            // (due 31 March, 50 days overdue) sits in 31-60 with 1000 - 600 = 400.
            var ageing = FAARReportingService.GetVendorsAgeing(new DateTime(2031, 5, 20), ids, depot.ToString(), 0, 30, 31, 60, null, null, null, null);
            Assert.Equal(new[] { 800m, 400m }, ageing.Select(a => a.FinalBalance));
            // Without the inventory filter, the first bracket adds P3's 200 from the plant: 800 +
            // 200 = 1000.
            Assert.Equal(1000, FAARReportingService.GetVendorsAgeing(new DateTime(2031, 5, 20), ids, null, 0, 30, 31, 60, null, null, null, null)[0].FinalBalance);

            var payment = Assert.Single(FAARReportingService.GetVendorsPayment(start, end, depot.ToString(), ids));
            Assert.Equal((600m, "Depot " + t), (payment.Amount.Value, payment.Inventory));
            // Adding the other vendor to the list brings in Y2.
            Assert.Equal(2, FAARReportingService.GetVendorsPayment(start, end, depot.ToString(), ids + "," + other.ID).Count);

            var statement = FAARReportingService.GetVendorsStatement(start, end, depot.ToString(), ids);
            // Opening -1000, P2 -800, Y1 +600, and a closing of -1200 marked Cr.
            Assert.Equal(new decimal?[] { -1000, -800, 600, -1200 }, statement.Select(s => s.SignedAmount));
            Assert.Equal(("Closing Balance", "Cr"), (statement[3].VouchertypeName, statement[3].DrCr));

            // A null inventory covers both sites; P1's credit period from 1 to 31 March is 30
            // days.
            var open = FAARReportingService.GetVendorsOpenBillsAsOnDate(null, ids);
            Assert.Equal(new decimal?[] { 400, 800, 200 }, open.Select(o => o.DueAmount));
            Assert.Equal(30, open[0].BillCreditPeriod);
        }
    }
}
