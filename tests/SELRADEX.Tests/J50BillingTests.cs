/*
 * Runs sales-order billing end to end through OrderService on fixture data from OrderWorld. An
 * order is booked into parts, and each part is scheduled, billed under a bill number and
 * delivered. After each step the order's LastStatusID is read back, to check that it follows the
 * latest part until the whole quantity is delivered. The second test bills with changed quantities
 * and then refuses the bill, checking how the order's remaining quantities move each time.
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
    /// xUnit runs tests in the same "Database" collection one after another, never in parallel with
    /// each other.
    /// </summary>
    [Collection("Database")]
    public class J50BillingTests
    {
        /// <summary>
        /// Builds the two bill lines, one per fixture product, both in the same pack; product B's
        /// quantities default to zero, so callers that pass one pair bill only product A.
        /// </summary>
        static List<BillOrderDetail> Bill(OrderWorld w, decimal original, decimal deliverable, decimal originalB = 0, decimal deliverableB = 0) =>
            new List<BillOrderDetail> {
                new BillOrderDetail { ProductID = w.ProductA.ID, PackingSizeID = w.Pack.ID, OriginalQuantity = original, DeliverableQuantity = deliverable },
                new BillOrderDetail { ProductID = w.ProductB.ID, PackingSizeID = w.Pack.ID, OriginalQuantity = originalB, DeliverableQuantity = deliverableB } };

        [Fact]
        public void J50_order_delivered_in_two_parts_ends_partly_then_fully_delivered()
        {
            var w = new OrderWorld();
            var order = w.Order(10);
            // The second part is billed as billNo + "B", so each part carries its own number.
            var billNo = "BL" + order.ID;

            var first = OrderService.ConfirmBooking(order.ID, DateTime.Today, w.UserID, w.Lines(6));
            OrderService.ConfirmScheduling(first.ID, DateTime.Today, w.UserID);
            // Checking before and after billing shows that ConfirmBilling records the number
            // against the fixture's inventory.
            Assert.False(OrderService.IsBillNoExist(billNo, w.Inventory.ID));
            Assert.True(OrderService.ConfirmBilling(first.ID, billNo, w.UserID, Bill(w, 6, 6)));
            Assert.True(OrderService.IsBillNoExist(billNo, w.Inventory.ID));
            var loading = OrderService.GetBilledOrders(w.Inventory.ID, w.Customer.ID, null, DateTime.Today, DateTime.Today);
            var row = Assert.Single(loading, r => r.ID == first.ID);
            Assert.Equal(6m, row.DeliverableQuantity);
            Assert.Equal(0m, row.DeliveredQuantity);
            Assert.Equal("Bill Prepared", row.Status);

            // Delivering 6 of the 10 leaves the order partly delivered, and the billed-orders
            // listing now reports 6 delivered.
            Assert.NotNull(OrderService.Delivered(first.ID, w.UserID));
            Assert.Equal((int)OrderStatus.PARTIALLY_DELIVERED, OrderService.GetById(order.ID).LastStatusID);
            Assert.Equal(6m, OrderService.GetBilledOrders(w.Inventory.ID, null, null, null, null).Single(r => r.ID == first.ID).DeliveredQuantity);

            // Booking the remaining 4 puts the order back to BOOKED; from then on the status
            // tracks this part until its delivery completes the order.
            var second = OrderService.ConfirmBooking(order.ID, DateTime.Today, w.UserID, w.Lines(4));
            Assert.Equal((int)OrderStatus.BOOKED, OrderService.GetById(order.ID).LastStatusID);
            OrderService.ConfirmScheduling(second.ID, DateTime.Today, w.UserID);
            Assert.Equal((int)OrderStatus.SCHEDULED, OrderService.GetById(order.ID).LastStatusID);
            Assert.True(OrderService.ConfirmBilling(second.ID, billNo + "B", w.UserID, Bill(w, 4, 4)));
            Assert.Equal((int)OrderStatus.BILL_PREPARED, OrderService.GetById(order.ID).LastStatusID);
            OrderService.Delivered(second.ID, w.UserID);
            Assert.Equal((int)OrderStatus.FULLY_DELIVERED, OrderService.GetById(order.ID).LastStatusID);
        }

        [Fact]
        public void J50_billed_lines_are_cut_or_dropped_and_a_refused_bill_frees_the_part()
        {
            var w = new OrderWorld();
            var order = w.Order(10, 5);
            var part = OrderService.ConfirmBooking(order.ID, DateTime.Today, w.UserID, w.Lines(10, 5));
            // Billing 7 of A's 10 and 0 of B's 5 cuts A's part line to 7 and drops B's line, so
            // the part keeps one line.
            Assert.True(OrderService.SaveUpdatedQuantity(part.ID, Bill(w, 10, 7, 5, 0), w.UserID));
            Assert.Equal(7m, OrderService.GetPartById(part.ID).unitrack_sales_order_part_detail.Single().Quantity);
            var changed = OrderService.GetById(order.ID);
            Assert.Equal((int)OrderStatus.QUANTITY_CHANGED, changed.LastStatusID);
            // The cut quantities go back to the order: A has 10 - 7 = 3 left and B all 5, so the
            // order is pending again.
            Assert.Equal(new decimal?[] { 3m, 5m }, changed.unitrack_sales_order_detail.OrderBy(d => d.ID).Select(d => d.RemainingQuantity));
            Assert.Contains(OrderService.GetPendingOrders(w.Inventory.ID, null, null, null, null, null), o => o.ID == order.ID);

            // Refusing the bill deletes the part, marks the order NO_CREDIT and restores the
            // remaining quantities to 10 and 5.
            Assert.True(OrderService.NoBilling(part.ID, w.UserID));
            Assert.Null(OrderService.GetPartById(part.ID));
            var refused = OrderService.GetById(order.ID);
            Assert.Equal((int)OrderStatus.NO_CREDIT, refused.LastStatusID);
            Assert.Equal(new decimal?[] { 10m, 5m }, refused.unitrack_sales_order_detail.OrderBy(d => d.ID).Select(d => d.RemainingQuantity));
        }
    }
}
