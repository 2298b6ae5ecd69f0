/*
 * Tests the sales order flow: taking an order, listing it, marking its message sent, editing its
 * lines and changing its status. It also covers cutting a billed quantity and undoing unbilled
 * parts when the customer is put on hold. OrderWorld saves a fresh depot and CNF inventory, a
 * chain of three employees, a customer served by the junior one, and two products sharing one pack
 * size. All of these are named with a random tag, so lists filtered by this world's depot or
 * customer hold only its own orders. Its Order, Lines and PlaceBoxesInStock helpers are also used
 * by the booking tests.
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
    /// <summary>A depot, a customer of it with his sales representatives, and two products.</summary>
    public class OrderWorld
    {
        public selradex_inventory_master Inventory, Cnf;
        public selradex_employee_master Incharge, Junior;
        public selradex_customer_master Customer;
        public selradex_product_master ProductA, ProductB;
        public selradex_packingsize_master Pack;
        public selradex_unit_master Unit;
        /// <summary>
        /// The junior employee's user account; every status change, booking and stock movement in
        /// the tests is recorded under it.
        /// </summary>
        public long UserID;

        public OrderWorld()
        {
            // Eight hex characters of a new GUID make names, codes and logins unique per world,
            // keeping each world's records apart from those of other worlds.
            var tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var state = StateService.Save("S" + tag, "State " + tag);
            Inventory = InventoryService.Save("Depot " + tag, 1, state.ID, "", "", "", "", "", "", "", "", "", "", "");
            Cnf = InventoryService.Save("CNF " + tag, 2, state.ID, "", "", "", "", "", "", "", "", "", "", "");
            var location = LocationService.Save(state.ID, 1, "Town " + tag);
            var none = new List<MenuAccess>();
            Incharge = EmployeeService.Save("GI " + tag, "1", "", false, false, false, 1, "gi" + tag, "p", 1, new[] { Inventory.ID }, null, none);
            // Each employee is saved with the previous employee's ID as the reporting argument,
            // giving the chain incharge, senior, junior, all attached to the depot.
            var senior = EmployeeService.Save("SE " + tag, "2", "", false, false, false, 2, "se" + tag, "p", 1, new[] { Inventory.ID }, Incharge.ID, none);
            Junior = EmployeeService.Save("JE " + tag, "3", "", false, false, false, 3, "je" + tag, "p", 1, new[] { Inventory.ID }, senior.ID, none);
            UserID = Junior.UserID.Value;
            // The customer belongs to the depot and the town and is assigned to the junior
            // employee.
            Customer = CustomerService.Save("Cust " + tag, "PAN" + tag, "9", "", Inventory.ID, location.ID, Junior.ID, 1000m, false, "", "", new Dictionary<string, string>());
            Unit = UnitService.Save("Litre " + tag, "L" + tag);
            Pack = PackingSizeService.Save("1 L " + tag, 10, 10m, Unit.ID);
            var category = ProductCategoryService.Save("Cat " + tag);
            var packs = new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = Pack.ID, MRP = 100m } };
            ProductA = ProductService.Save(category.ID, "Prod A " + tag, 2, 0, "", "", 1, "", 1, packs);
            ProductB = ProductService.Save(category.ID, "Prod B " + tag, 2, 0, "", "", 1, "", 1, packs);
        }

        /// <summary>An approved order of the customer: the given cases of product A, then of product B.</summary>
        public unitrack_sales_order_header Order(decimal casesA, decimal casesB = 0, OrderStatus status = OrderStatus.APPROVED)
        {
            // Product A is always the first line. Product B is added only for a positive count, so
            // Order(10) gives a one-line order.
            var lines = new List<ReceiveOrderDetail> { new ReceiveOrderDetail { ProductID = ProductA.ID, PackingSizeID = Pack.ID, QuantityCase = casesA } };
            if (casesB > 0) lines.Add(new ReceiveOrderDetail { ProductID = ProductB.ID, PackingSizeID = Pack.ID, QuantityCase = casesB });
            // Every order is dated today and entered by the junior user, so filters for a range
            // from today to a later day find it.
            return OrderService.Save(0, Customer.ID, null, Inventory.ID, DateTime.Today, "Road Ways", "Door", Junior.ID, status, UserID, lines);
        }

        /// <summary>Registers new boxes of a product and moves them into stock at an inventory.</summary>
        public void PlaceBoxesInStock(long inventoryID, long productID, int boxes)
        {
            // A random root keeps boxes from repeated calls apart, and each call creates a new
            // option with batch B1 at the given inventory.
            var barcode = "OB" + Guid.NewGuid().ToString("N").Substring(0, 10);
            ProductOptionService.SaveOrUpdate(inventoryID, productID, Pack.ID, "B1", "01/2025", "01/2027", 100m, barcode);
            // Each box is moved in with the Registration status so that it counts as stock at that
            // inventory, which the booking tests' AvailableQuantity checks rely on.
            foreach (var box in ProductBarcodeService.Save(boxes, barcode))
                Assert.True(TransactionService.StockTransaction("IN", DateTime.Today, null, inventoryID, box.ProductBarcodeID, box.Barcode, 1m,
                    (int)ProductBarcodeStatus.Registration, UserID));
        }

        /// <summary>
        /// Builds booking lines for ConfirmBooking. casesB defaults to -1, meaning no product B
        /// line, while 0 adds a product B line that books nothing, as Lines(8, 0) does for an order
        /// with both products.
        /// </summary>
        public List<PendingOrderDetail> Lines(decimal casesA, decimal casesB = -1)
        {
            var lines = new List<PendingOrderDetail> { new PendingOrderDetail { ProductID = ProductA.ID, PackingSizeID = Pack.ID, CurrentBookedQuantity = casesA } };
            if (casesB >= 0) lines.Add(new PendingOrderDetail { ProductID = ProductB.ID, PackingSizeID = Pack.ID, CurrentBookedQuantity = casesB });
            return lines;
        }
    }

    [Collection("Database")]
    public class J48OrderTests
    {
        [Fact]
        public void J48_order_is_taken_listed_messaged_edited_and_given_a_status()
        {
            var w = new OrderWorld();
            // Ten cases of A and five of B give two detail lines, and the order comes back with
            // its customer and status loaded.
            var order = w.Order(10, 5);
            Assert.NotNull(order);
            Assert.Equal((int)OrderStatus.APPROVED, order.LastStatusID);
            Assert.Equal(2, order.unitrack_sales_order_detail.Count);
            Assert.Equal(w.Customer.Name, order.selradex_customer_master.Name);

            // The order is found both by depot, customer, date range and a product on one of its
            // lines, and by its order number alone.
            Assert.Contains(OrderService.GetReceivedOrders(w.Inventory.ID, null, w.Customer.ID, null, DateTime.Today, DateTime.Today.AddDays(1), w.ProductB.ID), o => o.ID == order.ID);
            Assert.Contains(OrderService.GetReceivedOrders(w.Inventory.ID, order.OrderNo, null, null, null, null, null), o => o.ID == order.ID);
            Assert.Contains(OrderService.NonMessagesReceivedOrders(), o => o.ID == order.ID);
            // Marking the message sent sets MessageSent to 1 and drops the order from the
            // not-messaged list.
            Assert.Equal(1, OrderService.SaveOrUpdateMessageStatus(order.ID).MessageSent);
            Assert.DoesNotContain(OrderService.NonMessagesReceivedOrders(), o => o.ID == order.ID);

            // Editing replaces the lines: only product A with 12 cases remains, and its remaining
            // quantity becomes the new 12.
            var lines = new List<ReceiveOrderDetail> { new ReceiveOrderDetail { ProductID = w.ProductA.ID, PackingSizeID = w.Pack.ID, QuantityCase = 12 } };
            var edited = OrderService.SaveOrUpdate(order.ID, 0, w.Customer.ID, null, w.Inventory.ID, DateTime.Today, "Rail", "Gate", w.Junior.ID, lines);
            Assert.Equal("Rail", edited.TransporterName);
            Assert.Equal(12m, OrderService.GetById(order.ID).unitrack_sales_order_detail.Single().RemainingQuantity);
            // With null lines the edit returns null, and the existing line is kept unchanged.
            Assert.Null(OrderService.SaveOrUpdate(order.ID, 0, w.Customer.ID, null, w.Inventory.ID, DateTime.Today, "Rail", "Gate", w.Junior.ID, null));
            Assert.Equal(12m, OrderService.GetById(order.ID).unitrack_sales_order_detail.Single().RemainingQuantity);

            // A status filter of -1 lists the approved order. Once the order is put on hold it
            // shows only under the ON_HOLD filter.
            Assert.Contains(OrderService.GetPendingOrOnholdOrders(w.Inventory.ID, w.Customer.ID, null, null, null, -1), o => o.ID == order.ID);
            Assert.Equal((int)OrderStatus.ON_HOLD, OrderService.ChanegeStatus(order.ID, (int)OrderStatus.ON_HOLD, w.UserID).unitrack_sales_order_status.Last().StatusID);
            Assert.Equal((int)OrderStatus.ON_HOLD, OrderService.GetById(order.ID).LastStatusID);
            Assert.Contains(OrderService.GetPendingOrOnholdOrders(w.Inventory.ID, null, null, null, null, (int)OrderStatus.ON_HOLD), o => o.ID == order.ID);
            Assert.DoesNotContain(OrderService.GetPendingOrOnholdOrders(w.Inventory.ID, null, null, null, null, -1), o => o.ID == order.ID);
        }

        [Fact]
        public void J48_an_order_whose_billed_quantity_was_cut_stays_pending()
        {
            var w = new OrderWorld();
            var order = w.Order(10);
            // Books all 10 cases in one part; billing then lowers the deliverable quantity from 10
            // to 8.
            var part = OrderService.ConfirmBooking(order.ID, DateTime.Today, w.UserID, w.Lines(10));
            var cut = new List<BillOrderDetail> { new BillOrderDetail { ProductID = w.ProductA.ID, PackingSizeID = w.Pack.ID, OriginalQuantity = 10, DeliverableQuantity = 8 } };
            Assert.True(OrderService.SaveUpdatedQuantity(part.ID, cut, w.UserID));
            // The cut moves the order to QUANTITY_CHANGED, and it is still listed as pending both
            // with no status filter and with -1.
            Assert.Equal((int)OrderStatus.QUANTITY_CHANGED, OrderService.GetById(order.ID).LastStatusID);
            Assert.Contains(OrderService.GetPendingOrOnholdOrders(w.Inventory.ID, w.Customer.ID, null, null, null, null), o => o.ID == order.ID);
            Assert.Contains(OrderService.GetPendingOrOnholdOrders(w.Inventory.ID, w.Customer.ID, null, null, null, -1), o => o.ID == order.ID);
        }

        [Fact]
        public void J48_putting_the_customer_on_hold_undoes_his_parts_not_yet_billed()
        {
            var w = new OrderWorld();
            var order = w.Order(10);
            // Creates two parts: 4 cases booked then scheduled, and 3 cases booked then billed,
            // leaving 3 of the 10 unbooked.
            var scheduled = OrderService.ConfirmBooking(order.ID, DateTime.Today.AddDays(2), w.UserID, w.Lines(4));
            OrderService.ConfirmScheduling(scheduled.ID, DateTime.Today.AddDays(2), w.UserID);
            var billed = OrderService.ConfirmBooking(order.ID, DateTime.Today.AddDays(2), w.UserID, w.Lines(3));
            OrderService.ConfirmBilling(billed.ID, "BH" + billed.ID, w.UserID, new List<BillOrderDetail>());

            // Putting the customer on hold deletes the scheduled part and returns its 4 cases,
            // keeps the billed part at BILL_PREPARED, and sets the order ON_HOLD. The 3 unbooked
            // plus the 4 returned give the remaining 7.
            Assert.True(OrderService.ResetForOnHold(w.Customer.ID, w.UserID));
            Assert.Null(OrderService.GetPartById(scheduled.ID));
            Assert.Equal((int)OrderStatus.BILL_PREPARED, OrderService.GetPartById(billed.ID).LastStatusID);
            var after = OrderService.GetById(order.ID);
            Assert.Equal((int)OrderStatus.ON_HOLD, after.LastStatusID);
            Assert.Equal(7m, after.unitrack_sales_order_detail.Single().RemainingQuantity);
        }
    }
}
