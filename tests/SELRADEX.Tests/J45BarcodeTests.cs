/*
 * Tests the barcode side of stock: product options keyed by a barcode root, numbered boxes
 * registered under a root, and stock movements that set each box's place and status and add to its
 * history. The static Icms helpers save a unit, pack size, category and product, then an
 * inventory, then an option with its boxes. Move sends one box through
 * TransactionService.StockTransaction. Tests call the helpers in that order because boxes need an
 * option and an option needs a product and pack size. Each test uses its own tag in names and
 * barcode roots, so records saved by other tests do not match its lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>Products, inventories and boxes saved through the services for the ICMS and FAAR tests.</summary>
    public static class Icms
    {
        /// <summary>A product with one pack size of 12 units a case at the given MRP; returns (product, pack size).</summary>
        public static (long Product, long PackingSize) Product(string tag, decimal mrp = 100m)
        {
            var unit = UnitService.Save("Litre " + tag, "L" + tag);
            // The pack size's display name becomes part of a box's PackingSize text, shown as "1
            // Ltr J46 (12)" in the J46 test.
            var size = PackingSizeService.Save("1 Ltr " + tag, 12, 12m, unit.ID);
            var category = ProductCategoryService.Save("Insecticide " + tag);
            var product = ProductService.Save(category.ID, "Product " + tag, 2, 0, "G", "T", 1, "", 0,
                new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = size.ID, MRP = mrp } });
            return (product.ID, size.ID);
        }

        /// <summary>
        /// Saves a state and an inventory in it and returns only the inventory ID; the remaining
        /// string fields are passed empty.
        /// </summary>
        public static long Inventory(string name)
        {
            var state = StateService.Save("S", "State " + name);
            return InventoryService.Save(name, 1, state.ID, "", "", "", "", "", "", "", "", "", "", "").ID;
        }

        /// <summary>Registers a new option of the product and the given number of boxes under it.</summary>
        public static List<CustomBarcode> Boxes(string root, long inventory, (long Product, long PackingSize) p, string batch, int count,
            decimal mrp = 100m, string mfg = "01/2031", string exp = "12/2032")
        {
            // The option is got or created by the root, so a second call with the same root keeps
            // the first option's batch and values, as the J45 test shows. The boxes are then
            // numbered after the option's highest box number.
            ProductOptionService.SaveOrUpdate(inventory, p.Product, p.PackingSize, batch, mfg, exp, mrp, root);
            return ProductBarcodeService.Save(count, root);
        }

        /// <summary>
        /// Moves one box as one unit with operator 0. It returns false when the service refuses the
        /// movement, which the J47 test relies on.
        /// </summary>
        public static bool Move(CustomBarcode box, DateTime date, long inventory, int status, long? customer = null, string no = "T")
        {
            return TransactionService.StockTransaction(no, date, customer, inventory, box.ProductBarcodeID, box.Barcode, 1m, status, 0);
        }
    }

    [Collection("Database")]
    public class J45BarcodeTests
    {
        [Fact]
        public void J45_option_is_got_or_created_by_barcode_and_batches_are_listed()
        {
            var p = Icms.Product("J45");
            var option = ProductOptionService.SaveOrUpdate(null, p.Product, p.PackingSize, "B45-1", "01/2031", "12/2032", 120m, "J45A");
            // A newly created option has no boxes yet, so its highest box number starts at 0.
            Assert.Equal(0, option.MaxBoxNo);
            // The same root "J45A" is passed with a different batch, dates and MRP, yet the
            // existing option comes back unchanged, so the root alone identifies the option.
            var again = ProductOptionService.SaveOrUpdate(null, p.Product, p.PackingSize, "other", "", "", 1m, "J45A");
            Assert.Equal(option.ID, again.ID);
            Assert.Equal("B45-1", again.BatchNo);
            ProductOptionService.SaveOrUpdate(null, p.Product, p.PackingSize, "B45-2", "01/2031", "12/2032", 120m, "J45B");

            // Batches are keyed by batch number, so two options of the same product and pack size
            // give two keys. Key order is not relied on, hence the OrderBy.
            var batches = ProductOptionService.GetBatchNosByProductsAndPackingSizes(new[] { p.Product }, new[] { p.PackingSize });
            Assert.Equal(new[] { "B45-1", "B45-2" }, batches.Keys.OrderBy(k => k));
        }

        [Fact]
        public void J46_boxes_are_numbered_looked_up_counted_and_traced()
        {
            var p = Icms.Product("J46");
            long factory = Icms.Inventory("Factory J46");
            // This user's UserID is recorded as the operator of the registration movements below
            // and is read back from the history.
            var operatorUser = EmployeeService.Save("Scanner J46", "", "", false, false, false, 4, "j46", "x", 1, new long[0], null, new List<MenuAccess>());
            var boxes = Icms.Boxes("J46R", factory, p, "B46", 2);
            Assert.Equal(new[] { "J46R-1", "J46R-2" }, boxes.Select(b => b.Barcode));
            Assert.Equal("1 Ltr J46 (12)", boxes[0].PackingSize);
            // Numbering continues from the option's highest box number: two more boxes after 1 and
            // 2 become 3 and 4, and MaxBoxNo becomes 4.
            var more = ProductBarcodeService.Save(2, "J46R");
            Assert.Equal(new[] { "J46R-3", "J46R-4" }, more.Select(b => b.Barcode));

            var box = ProductBarcodeService.GetByBarcode("J46R-3");
            Assert.Equal("Product J46", box.icms_product_option.selradex_product_master.Name);
            Assert.Equal(4, box.icms_product_option.MaxBoxNo);

            var date = new DateTime(2031, 1, 5);
            foreach (var b in boxes.Concat(more))
                Assert.True(TransactionService.StockTransaction("R1", date, null, factory, b.ProductBarcodeID, b.Barcode, 1m, 1, operatorUser.UserID.Value));
            // All four boxes were put in at the factory with status 1; now box 4 gets status 2 and
            // box 3 gets status 9 at the same place.
            Icms.Move(more[1], date.AddDays(1), factory, 2);
            Icms.Move(more[0], date.AddDays(1), factory, 9, null);

            // All four boxes are still found by inventory, product, pack size and batch, whatever
            // status they now have.
            Assert.Equal(4, ProductBarcodeService.GetByParams(factory, p.Product, p.PackingSize, "B46").Count);
            // Only three cases count as available. The box moved with status 9 is left out while
            // the one with status 2 still counts, as the per-box checks below confirm.
            Assert.Contains("<b>Available Quantity:</b> 3 Case", ProductBarcodeService.CheckAvailableQuantity(factory, p.Product, p.PackingSize));
            Assert.Contains("1 Case", ProductBarcodeService.CheckAvailableQuantity(factory, more[1].ProductBarcodeID));
            Assert.Equal("No Data Found For this Product & Packing Size.", ProductBarcodeService.CheckAvailableQuantity(factory, more[0].ProductBarcodeID));

            // History lists one entry per accepted movement, in order: status 1 reads as
            // "Registration" and status 2 as "Stand By". Box 3's second entry, made with status 9,
            // has a null Status.
            var history = ProductBarcodeService.GetBarcodeHistory("J46R-4");
            Assert.Equal(new[] { "Registration", "Stand By" }, history.Select(h => h.Status));
            Assert.All(history, h => Assert.Equal("Factory J46", h.Inventory));
            Assert.Equal("Scanner J46", history[0].Operator);
            Assert.Null(ProductBarcodeService.GetBarcodeHistory("J46R-3")[1].Status);
        }

        [Fact]
        public void J47_a_movement_sets_the_box_place_and_status_and_an_unknown_box_or_one_not_in_stock_there_is_refused()
        {
            var p = Icms.Product("J47");
            long factory = Icms.Inventory("Factory J47"), depot = Icms.Inventory("Depot J47");
            var box = Icms.Boxes("J47R", factory, p, "B47", 1)[0];

            // The box was only registered and never moved into stock, yet a first movement
            // straight to the depot is accepted and sets both LastInventoryID and LastStatusID.
            Assert.True(Icms.Move(box, new DateTime(2031, 2, 1), depot, 3));
            var stored = ProductBarcodeService.GetByBarcode(box.Barcode);
            Assert.Equal(depot, stored.LastInventoryID);
            Assert.Equal(3, stored.LastStatusID);

            // Two calls are refused: barcode ID 0 with an unknown barcode, and a real barcode ID
            // paired with a barcode string that is not its own. Neither changes the box's place or
            // adds to its history.
            Assert.False(TransactionService.StockTransaction("T", null, null, factory, 0, "J47-none", 1m, 1, 0));
            Assert.False(TransactionService.StockTransaction("T", null, null, factory, box.ProductBarcodeID, "J47-none", 1m, 1, 0));
            Assert.Equal(depot, ProductBarcodeService.GetByBarcode(box.Barcode).LastInventoryID);
            Assert.Single(ProductBarcodeService.GetBarcodeHistory(box.Barcode));

            // The box is at the depot, so a movement naming the factory is refused. One at the
            // depot with status 5 is accepted, and repeating it is refused, leaving two history
            // entries.
            Assert.False(Icms.Move(box, new DateTime(2031, 2, 2), factory, 4));
            Assert.True(Icms.Move(box, new DateTime(2031, 2, 3), depot, 5));
            Assert.False(Icms.Move(box, new DateTime(2031, 2, 4), depot, 5));
            Assert.Equal(2, ProductBarcodeService.GetBarcodeHistory(box.Barcode).Count);
        }
    }
}
