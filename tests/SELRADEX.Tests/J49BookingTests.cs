/*
 * Tests booking against stock: pending order details with available quantities, and booking,
 * scheduling, rescheduling and declining a part. It also tests marking an order as having no
 * stock. Each test builds its own OrderWorld and puts boxes of product A in stock at its depot
 * before taking orders.
 */
using System;
using System.Linq;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    [Collection("Database")]
    public class J49BookingTests
    {
        [Fact]
        public void J49_order_is_booked_scheduled_rescheduled_and_declined()
        {
            var w = new OrderWorld();
            // Eight boxes in stock give 8 cases available for A and none for B, against 10 and 5
            // ordered.
            w.PlaceBoxesInStock(w.Inventory.ID, w.ProductA.ID, 8);
            var order = w.Order(10, 5);
            Assert.Contains(OrderService.GetPendingOrders(w.Inventory.ID, w.Customer.ID, null, DateTime.Today, DateTime.Today, w.ProductA.ID), o => o.ID == order.ID && o.CustomerOrCNF == w.Customer.Name);
            var details = OrderService.GetPendingOrderDetails(order.ID);
            Assert.Equal(new decimal?[] { 10m, 5m }, details.Select(d => d.RemainingQuantity));
            Assert.Equal(new decimal?[] { 8m, 0m }, details.Select(d => d.AvailableQuantity));

            // Booking 8 of A and 0 of B leaves 2 and 5 to book, and the order's status becomes
            // NO_STOCK_AVAILABLE.
            var part = OrderService.ConfirmBooking(order.ID, DateTime.Today.AddDays(3), w.UserID, w.Lines(8, 0));
            Assert.Equal((int)OrderStatus.NO_STOCK_AVAILABLE, OrderService.GetById(order.ID).LastStatusID);
            Assert.Contains(OrderService.GetBookedOrders(w.Inventory.ID, w.Customer.ID, null, DateTime.Today, DateTime.Today.AddDays(3)), p => p.ID == part.ID);
            details = OrderService.GetPendingOrderDetails(order.ID);
            Assert.Equal(new decimal?[] { 2m, 5m }, details.Select(d => d.RemainingQuantity));
            Assert.Equal(new decimal?[] { 8m, 0m }, details.Select(d => d.BookedQuantity));

            // Scheduling changes only the part's status; the order keeps NO_STOCK_AVAILABLE.
            var scheduled = OrderService.ConfirmScheduling(part.ID, DateTime.Today.AddDays(4), w.UserID);
            Assert.Equal((int)OrderStatus.SCHEDULED, OrderService.GetPartById(part.ID).LastStatusID);
            Assert.Contains(OrderService.GetScheduledOrders(w.Inventory.ID, null, null, DateTime.Today, DateTime.Today.AddDays(4)), p => p.ID == part.ID);
            Assert.Equal((int)OrderStatus.NO_STOCK_AVAILABLE, OrderService.GetById(order.ID).LastStatusID);

            // Rescheduling takes the part back to BOOKED with the new delivery date.
            OrderService.ConfirmRescheduling(part.ID, DateTime.Today.AddDays(6), "Truck late", w.UserID);
            var again = OrderService.GetPartById(part.ID);
            Assert.Equal((int)OrderStatus.BOOKED, again.LastStatusID);
            Assert.Equal(DateTime.Today.AddDays(6), again.ScheduledDeliveryDate);

            // Declining deletes the part, gives the order the decline status and returns the 8
            // booked cases, so the remaining quantities are back to 10 and 5.
            Assert.True(OrderService.DeclineScheduling(part.ID, (int)OrderStatus.NO_TRANSPORT_AVAILABLE, "No truck", w.UserID));
            Assert.Null(OrderService.GetPartById(part.ID));
            var after = OrderService.GetById(order.ID);
            Assert.Equal((int)OrderStatus.NO_TRANSPORT_AVAILABLE, after.LastStatusID);
            Assert.Equal(new decimal?[] { 10m, 5m }, after.unitrack_sales_order_detail.OrderBy(d => d.ID).Select(d => d.RemainingQuantity));
        }

        [Fact]
        public void J49_no_stock_only_from_approved_and_booking_lists_only_orders_left_to_book()
        {
            var w = new OrderWorld();
            w.PlaceBoxesInStock(w.Inventory.ID, w.ProductA.ID, 5);
            var waiting = w.Order(4);
            var booked = w.Order(3);
            var held = w.Order(2, 0, OrderStatus.ON_HOLD);
            OrderService.ConfirmBooking(booked.ID, DateTime.Today, w.UserID, w.Lines(3));
            // Available for the waiting order is the 5 in stock less the 3 booked for the other
            // order, which gives 2.
            Assert.Equal(2m, OrderService.GetPendingOrderDetails(waiting.ID).Single().AvailableQuantity);

            // SetNoStock succeeds only from APPROVED. Repeating it on the order now at
            // NO_STOCK_AVAILABLE, or trying it on the booked order, returns false.
            Assert.True(OrderService.SetNoStock(waiting.ID, w.UserID));
            Assert.Equal((int)OrderStatus.NO_STOCK_AVAILABLE, OrderService.GetById(waiting.ID).LastStatusID);
            Assert.False(OrderService.SetNoStock(waiting.ID, w.UserID));
            Assert.False(OrderService.SetNoStock(booked.ID, w.UserID));
            // The fully booked order and the on-hold order are not listed, while the waiting order
            // still is after being marked as having no stock.
            Assert.Equal(new[] { waiting.ID }, OrderService.GetPendingOrders(w.Inventory.ID, null, null, null, null, null).Select(o => o.ID));
        }
    }
}
