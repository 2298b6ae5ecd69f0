/*
 * Checks the sales reports that read Tally sales voucher lines. One customer ledger gets a June
 * sales voucher with a product line and a line tied to no product, plus a credit note with a
 * negative product line. The register, historic-data and product-movement reports are then queried
 * with date, product, employee-level and employee filters. Line finds its voucher by number, so
 * Accounts.Voucher must store that voucher first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J58SalesReportTests
    {
        /// <summary>
        /// Inserts one line through INSERT ... SELECT on the voucher number, so an unknown number
        /// inserts nothing. Null product and packing size IDs leave the line tied to no product.
        /// The J59 performance test reuses this helper.
        /// </summary>
        internal static void Line(string voucher, string stockItem, long? productId, long? packingSizeId, decimal quantity, decimal amount) =>
            DatabaseFixture.Execute("INSERT INTO tally_sales_voucher_line (VoucherID, StockItemName, ProductID, PackingSizeID, Quantity, Amount) " +
                "SELECT ID, @s, @p, @ps, @q, @a FROM tally_voucher WHERE VoucherNumber = @n",
                ("@n", voucher), ("@s", stockItem), ("@p", productId), ("@ps", packingSizeId), ("@q", quantity), ("@a", amount));

        [Fact]
        public void J58_sales_lines_give_the_register_the_historic_data_and_the_product_movement()
        {
            // A fresh tag in every name keeps this test's rows apart from those of other tests in
            // the shared database.
            var t = Accounts.Tag();
            var team = new Accounts.Team(t);
            team.Customer("Cust " + t, "Ledger " + t);
            var unit = UnitService.Save("Litre " + t, "L" + t);
            var size = PackingSizeService.Save("1L " + t, 10, 10m, unit.ID);
            var category = ProductCategoryService.Save("Fungicide " + t);
            var product = ProductService.Save(category.ID, "Guard " + t, 2, 0, "", "", 1, "", 0,
                new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = size.ID, MRP = 120m } });
            // The voucher's gross of 1180 differs from its lines' 1000 + 100; the register's
            // GrossAmount comes back as 1180.
            Accounts.Voucher("Ledger " + t, "Sales", "SV1" + t, "2031-06-10", 1180, "2031-07-10");
            Accounts.Voucher("Ledger " + t, "Credit Note", "CN1" + t, "2031-06-20", -236);
            Line("SV1" + t, "Guard 1L", product.ID, size.ID, 10, 1000);
            Line("SV1" + t, "Mystery " + t, null, null, 1, 100);
            Line("CN1" + t, "Guard 1L", product.ID, size.ID, -2, -200);
            var (start, end) = (new DateTime(2031, 6, 1), new DateTime(2031, 6, 30));
            var products = product.ID.ToString();
            var junior = team.Junior.ID.ToString();

            // Level 3 with the junior's ID, the customer's salesperson: all three lines come back
            // in order, the unmatched one included.
            var register = FAARReportingService.GetSaleRegisterAcrossLocation(start, end, null, 3, junior);
            Assert.Equal(new decimal?[] { 1000, 100, -200 }, register.Select(r => r.Value));
            Assert.Equal((1180m, "L" + t, "Senior " + t, "Depot " + t), (register[0].GrossAmount.Value, register[0].Unit, register[0].Senior, register[0].Inventory));
            // At group-incharge level with the product filter, only the 1000 and -200 product
            // lines remain.
            Assert.Equal(2, FAARReportingService.GetSaleRegisterAcrossLocation(start, end, products, 1, team.Gi.ID.ToString()).Count);
            // Level 2 paired with the group incharge's ID matches nothing.
            Assert.Empty(FAARReportingService.GetSaleRegisterAcrossLocation(start, end, null, 2, team.Gi.ID.ToString()));
            // An end date of 9 June puts both vouchers, dated 10 and 20 June, out of range.
            Assert.Empty(FAARReportingService.GetSaleRegisterAcrossLocation(start, new DateTime(2031, 6, 9), null, 3, junior));

            var historic = FAARReportingService.GetSaleHistoricData(start, end, true, products, 3, junior);
            // The quantities 10 and -2 come from the two product lines; the unmatched line is
            // absent.
            Assert.Equal(new decimal?[] { 10, -2 }, historic.Select(h => h.Quantity));
            Assert.Equal(("Jun", "Fungicide " + t, "Guard " + t, "1L " + t), (historic[0].Month, historic[0].Category, historic[0].Product, historic[0].PackingSize));
            // With the packing-size flag false, rows carry no packing size.
            Assert.Null(FAARReportingService.GetSaleHistoricData(start, end, false, products, 3, junior)[0].PackingSize);

            // Output type 0 reports amounts, so the credit note's line shows as a -200 movement.
            var value = FAARReportingService.GetSaleProductMovement(start, end, 0, true, products, 3, junior);
            Assert.Equal(new[] { ("Sales", 1000m), ("Credit Note", -200m) }, value.Select(m => (m.TransactionType, m.QuantityOrValue.Value)));
            Assert.Equal(("Junior " + t, "Guard " + t + " 1L " + t), (value[0].Employee, value[0].ProdutctPackingSize));
            // Output type 1 reports the quantity 10 with the unit's short name as suffix, and with
            // the flag false the name drops the packing size.
            var quantity = FAARReportingService.GetSaleProductMovement(start, end, 1, false, products, 3, junior);
            Assert.Equal((10m, "L" + t, "Guard " + t), (quantity[0].QuantityOrValue.Value, quantity[0].Sufix, quantity[0].ProdutctPackingSize));
        }
    }
}
