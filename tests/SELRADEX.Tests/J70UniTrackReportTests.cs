/*
 * Exercises the reporting service against orders built through the order, customer, product and
 * stock services, so each report is checked against a known run of bookings, scheduling, billing,
 * holds and stock movements. Each test builds a fresh OrderWorld fixture, then drives the workflow
 * in the order the services expect: an approved order, a booked part, then scheduling, then
 * billing. It then reads several reports over the same data. Dates come from DateTime.Today, so
 * report windows are set relative to today.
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
    /// Tests in one xUnit collection do not run in parallel with each other, so these tests use the
    /// database without racing other members of the Database collection.
    /// </summary>
    [Collection("Database")]
    public class J70UniTrackReportTests
    {
        [Fact]
        public void J70_order_history_and_delivery_reports_follow_the_order()
        {
            var w = new OrderWorld();
            var order = w.Order(10, 5);
            // Books a first part taking 6 of the 10 ordered ProductA cases and all 5 ProductB
            // cases, so the detail report later shows the parent order left with 4 and 0.
            var part = OrderService.ConfirmBooking(order.ID, DateTime.Today.AddDays(1), w.UserID, w.Lines(6, 5));
            OrderService.ConfirmScheduling(part.ID, DateTime.Today.AddDays(2), w.UserID);
            var bill = new List<BillOrderDetail> { new BillOrderDetail { ProductID = w.ProductA.ID, PackingSizeID = w.Pack.ID, OriginalQuantity = 6, DeliverableQuantity = 6 } };
            // The bill number BL-<part id> comes back later as the comment on the last status
            // trail entry and as the bill number on the challan rows.
            OrderService.ConfirmBilling(part.ID, "BL-" + part.ID, w.UserID, bill);
            var today = DateTime.Today;
            // Status text reported for the parent order after the partial booking, even for the
            // line with nothing left to book.
            var waiting = "No Stock Available";

            var summary = uniTrackReportingService.GetOrderHistorySummary(today, today, 0, w.Customer.ID.ToString(), null);
            Assert.Equal(new[] { w.ProductA.ID, w.ProductB.ID }, summary.Select(r => r.ProductId));
            Assert.All(summary, r => Assert.Equal((order.OrderNo, today.ToString("dd/MM/yyyy"), w.Customer.Name, waiting), (r.OrderNo, r.OrderDate, r.CustomerName, r.OrderStatus)));

            var detail = uniTrackReportingService.GetOrderHistoryDetail(today, today, -1, 0, w.Customer.ID.ToString(), null, null, w.Inventory.ID);
            // Parent rows have no part number and carry the remaining quantity (10 - 6 = 4, 5 - 5
            // = 0); rows of part 1 carry the booked quantities and no remaining quantity.
            Assert.Equal(new[] { (order.ID, (int?)null, waiting, 10m, (decimal?)4m), (order.ID, null, waiting, 5m, 0m), (part.ID, 1, "Bill Prepared", 6m, null), (part.ID, 1, "Bill Prepared", 5m, null) },
                detail.Select(r => (r.ID, r.PartNo, r.Status, r.OrderedQuantity.Value, r.RemainingQuantity)));
            Assert.All(detail, r => Assert.Equal(w.Junior.Name, r.SalesPerson));

            // Part number 0 selects the parent order's own trail, while 1 selects the trail of the
            // booked part.
            Assert.Equal(new[] { "Approved", waiting }, uniTrackReportingService.GetOrderStatusHistoryDetail(order.ID, 0).Select(s => s.Status));
            var trail = uniTrackReportingService.GetOrderStatusHistoryDetail(part.ID, 1);
            Assert.Equal(new[] { "Booked", "Scheduled", "Bill Prepared" }, trail.Select(s => s.Status));
            Assert.Equal(("BL-" + part.ID, w.Junior.Name, today.ToString("dd/MM/yyyy")), (trail[2].Comment, trail[2].EmployeeName, trail[2].StatusDate));

            // Challan rows are looked up by the part id as a string and carry the delivery date
            // scheduled two days ahead.
            var challan = uniTrackReportingService.GetDeliverableOrders(part.ID.ToString());
            Assert.Equal(new decimal?[] { 6m, 5m }, challan.Select(r => r.Quantity));
            Assert.All(challan, r => Assert.Equal(("BL-" + part.ID, w.Customer.Name, "Road Ways", (DateTime?)today.AddDays(2)), (r.BillNo, r.CustomerOrCNF, r.TransporterName, r.ScheduledDeliveryDate)));

            // The window runs to two days ahead so it takes in the scheduled delivery; kg/ltr
            // quantities here are ten per case, so 6 cases give 60 and 5 give 50.
            var plan = uniTrackReportingService.GetDeliveryPlan(w.Inventory.ID, today, today.AddDays(2));
            Assert.Equal(new[] { (part.ID, "Bill Prepared", 6m, 60m), (part.ID, "Bill Prepared", 5m, 50m) },
                plan.Select(r => (r.ID, r.CurrentStatus, r.QuantityCase.Value, r.QuantityKgLtr.Value)));

            var received = uniTrackReportingService.GetOrderReceivedDetail(w.Inventory.ID, today, today);
            Assert.Equal(new[] { (w.ProductA.Name, 10m, 4m), (w.ProductB.Name, 5m, 0m) }, received.Select(r => (r.ProductName, r.OrderedQuantity.Value, r.RemainingQuantity.Value)));
            Assert.All(received, r => Assert.Equal((order.ID, waiting, w.Customer.Name), (r.ID, r.CurrentStatus, r.CustomerOrCNFName)));

            // Filtering by customer and ProductA leaves one row, labelled with product name and
            // packing size joined by " - ", holding the full 10 ordered.
            var breakdown = uniTrackReportingService.GetSRwiseOrderBreakdown(today, today, true, w.Customer.ID.ToString(), w.ProductA.ID.ToString());
            Assert.Equal((w.ProductA.Name + " - " + w.Pack.PackingSize, waiting, (decimal?)10m), breakdown.Select(r => (r.ProductPackingSize, r.Status, r.Quantity)).Single());
        }

        [Fact]
        public void J70_history_detail_names_the_cnf_and_filters_by_status_and_receive_type()
        {
            var w = new OrderWorld();
            var lines = new List<ReceiveOrderDetail> { new ReceiveOrderDetail { ProductID = w.ProductA.ID, PackingSizeID = w.Pack.ID, QuantityCase = 2 } };
            // Order saved against a CNF with no customer, already approved, for 2 cases of
            // ProductA.
            var order = OrderService.Save(1, null, w.Cnf.ID, w.Inventory.ID, DateTime.Today, "", "", w.Junior.ID, OrderStatus.APPROVED, w.UserID, lines);
            var cnf = w.Cnf.ID.ToString();
            // The third argument is varied alongside the status filter: -1 with status 0 and 1
            // with APPROVED both return the order, 0 returns nothing, and a BOOKED status filter
            // excludes it.
            Assert.Equal(w.Cnf.Name, uniTrackReportingService.GetOrderHistoryDetail(null, null, -1, 0, null, cnf, null, null).Single().CustomerOrCnf);
            Assert.Single(uniTrackReportingService.GetOrderHistoryDetail(null, null, 1, (int)OrderStatus.APPROVED, null, cnf, null, null));
            Assert.Empty(uniTrackReportingService.GetOrderHistoryDetail(null, null, 0, 0, null, cnf, null, null));
            Assert.Empty(uniTrackReportingService.GetOrderHistoryDetail(null, null, -1, (int)OrderStatus.BOOKED, null, cnf, null, null));
            // Single with a predicate picks this order out of whatever else the inventory holds
            // when no dates are given.
            Assert.Equal(w.Cnf.Name, uniTrackReportingService.GetOrderReceivedDetail(w.Inventory.ID, null, null).Single(r => r.ID == order.ID).CustomerOrCNFName);
        }

        [Fact]
        public void J71_stock_position_and_customers_on_hold()
        {
            var w = new OrderWorld();
            w.PlaceBoxesInStock(w.Inventory.ID, w.ProductA.ID, 8);
            var order = w.Order(10);
            OrderService.ConfirmBooking(order.ID, DateTime.Today, w.UserID, w.Lines(6));

            // 8 boxes in stock with 6 booked leave 2 available, and the pending order detail
            // reports the same 2.
            var position = uniTrackReportingService.GetDailyStockPosition(w.Inventory.ID, DateTime.Today, null).Single();
            Assert.Equal((w.ProductA.ID, w.Pack.ID, 8m, 6m, 2m, w.Unit.ShortName), (position.ProductID.Value, position.PackingSizeID.Value, position.StockQuantity, position.BookedQuantity, position.AvailableQuantity, position.Unit));
            Assert.Equal(2m, OrderService.GetPendingOrderDetails(order.ID).Single().AvailableQuantity);
            // The boxes came in today: the day before, the depot held none of them.
            Assert.Equal(0m, uniTrackReportingService.GetDailyStockPosition(w.Inventory.ID, DateTime.Today.AddDays(-1), null).Single().StockQuantity);

            var c = w.Customer;
            // Saving the customer with true and the reason "Payment due" puts it on hold, and the
            // hold reports then name the fixture's group incharge.
            Assert.NotNull(CustomerService.SaveOrUpdate(c.ID, c.Name, c.PANNo, c.MobileNo, c.Address, w.Inventory.ID, c.LocationID.Value, w.Junior.ID, true, "Payment due", "", new Dictionary<string, string>(), w.UserID));
            var held = uniTrackReportingService.GetOnHoldCustomers(c.ID.ToString(), DateTime.Today).Single();
            Assert.Equal((w.Incharge.ID, w.Incharge.Name, c.Name, "Payment due"), (held.GroupInchargeID, held.GroupIncharge, held.CustomerName, held.LastOnHoldReason));
            var history = uniTrackReportingService.GetOnHoldCustomersHistory(c.ID.ToString(), DateTime.Today).Single();
            Assert.Equal(("Yes", "Payment due", w.Incharge.Name), (history.CanHoldOrder, history.OnHoldReason, history.GroupIncharge));

            // The hold undid the booked part, so the whole stock is free again.
            Assert.Equal(0m, uniTrackReportingService.GetDailyStockPosition(w.Inventory.ID, DateTime.Today, w.ProductA.ID.ToString()).Single().BookedQuantity);
        }

        [Fact]
        public void J71_stock_position_of_a_past_day_counts_only_what_was_booked_by_then()
        {
            var w = new OrderWorld();
            var past = DateTime.Today.AddDays(-3);
            ProductOptionService.SaveOrUpdate(w.Inventory.ID, w.ProductA.ID, w.Pack.ID, "B71", "01/2025", "01/2027", 100m, "J71R");
            // Five barcoded boxes of batch J71R are stocked in with a date three days back, before
            // any booking exists.
            foreach (var box in ProductBarcodeService.Save(5, "J71R"))
                Assert.True(TransactionService.StockTransaction("IN", past, null, w.Inventory.ID, box.ProductBarcodeID, box.Barcode, 1m, 1, w.UserID));
            // The booking is dated today, so it counts in today's booked quantity (3) but not in
            // the position three days back (5 stock, 0 booked, 5 available).
            OrderService.ConfirmBooking(w.Order(3).ID, DateTime.Today, w.UserID, w.Lines(3));

            var position = uniTrackReportingService.GetDailyStockPosition(w.Inventory.ID, past, null).Single();
            Assert.Equal((5m, 0m, 5m), (position.StockQuantity, position.BookedQuantity, position.AvailableQuantity));
            Assert.Equal(3m, uniTrackReportingService.GetDailyStockPosition(w.Inventory.ID, DateTime.Today, null).Single().BookedQuantity);
        }

        [Fact]
        public void J72_pending_order_dashboard_by_status_ageing_and_product()
        {
            var w = new OrderWorld();
            w.Order(10);
            // Booking the second order leaves one order waiting for booking and one waiting for
            // scheduling.
            var booked = w.Order(3);
            OrderService.ConfirmBooking(booked.ID, DateTime.Today, w.UserID, w.Lines(3));
            var today = DateTime.Today;

            var byStatus = uniTrackReportingService.GetDashboardOrderStatusSummary(w.Inventory.ID, today, today);
            Assert.Equal(new[] { (1, "Pending for Booking", "Approved", 1), (2, "Pending for Scheduling", "Booked", 1) },
                byStatus.Select(r => (r.StatusGroupIndex.Value, r.StatusGroup, r.StatusText, r.OrderCount.Value)));
            var byAge = uniTrackReportingService.GetDashboardPendingOrdersAgeing(w.Inventory.ID, today, today);
            // Both orders were created today, so each falls in the 0-7 Days bracket, which has day
            // order 1.
            Assert.Equal(new[] { ("Approved", 1, "0-7 Days", 1), ("Booked", 1, "0-7 Days", 1) }, byAge.Select(r => (r.StatusText, r.DayOrder, r.DayBracket, r.OrderCount)));
            // Only the unbooked 10-case order shows as a pending product: 10 cases at ten per case
            // give 100 units.
            var byProduct = uniTrackReportingService.GetDashboardPendingProducts(w.Inventory.ID, today, today).Single();
            Assert.Equal((w.ProductA.ID, w.Pack.ID, (int?)10, (decimal?)100m, w.Unit.ShortName), (byProduct.ProductID, byProduct.PackingSizeID, byProduct.QuantityInCase, byProduct.QuantityInUnit, byProduct.Unit));
        }
    }
}
