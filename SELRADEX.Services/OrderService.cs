/*
 * Reads and advances sales orders through their lifecycle: an order header with detail lines is
 * split into part orders, and each part moves from booking through scheduling, billing and
 * delivery. Each method opens its own ServerEntities context, does its work and disposes it, so
 * returned entities are no longer tracked by any context. Progress is recorded by appending rows
 * to the order or part status collections, while the list queries filter on LastStatusID.
 * Part-level steps also compare the total part quantity across all parts of an order with the
 * total ordered quantity to decide whether the order header gets a matching status. Every method
 * catches all exceptions and returns null, false, an empty list or, in IsBillNoExist, true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    /// <summary>
    /// Stateless service: all members are static and no fields are held between calls, so callers
    /// may invoke the methods in any order as long as the ids they pass exist.
    /// </summary>
    public class OrderService
    {
        /// <summary>
        /// Loads one order header by primary key with its status rows, detail lines and their
        /// product and packing size, customer with location, inventory and the CNF inventory. The
        /// related data is included eagerly because the context is disposed before the caller reads
        /// the result.
        /// </summary>
        public static unitrack_sales_order_header GetById(long Id)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    // Include paths are strings, so a renamed navigation property surfaces only at
                    // run time, where the catch turns the error into a null result.
                    return unitrackDb.unitrack_sales_order_header
                        .Include("unitrack_sales_order_status")
                        .Include("unitrack_sales_order_detail")
                        .Include("unitrack_sales_order_detail.selradex_product_master")
                        .Include("unitrack_sales_order_detail.selradex_packingsize_master.selradex_unit_master")
                        .Include("selradex_customer_master.selradex_location_master")
                        .Include("selradex_inventory_master")
                        .Include("selradex_inventory_as_cnf")
                        .Where(o => o.ID == Id).FirstOrDefault();
                }
            }
            catch
            {
                // A null result means either no order with that id exists or the query failed;
                // callers cannot tell the two apart.
                return null;
            }
        }

        /// <summary>
        /// Loads one part order by primary key together with its parent order header, its part
        /// detail lines with product and packing size, and the parent's customer, inventory and CNF
        /// inventory, all eagerly because the context is closed on return.
        /// </summary>
        public static unitrack_sales_order_part_header GetPartById(long Id)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    return unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header")
                        .Include("unitrack_sales_order_part_detail")
                        .Include("unitrack_sales_order_part_detail.selradex_product_master")
                        .Include("unitrack_sales_order_part_detail.selradex_packingsize_master")
                        .Include("unitrack_sales_order_header.selradex_customer_master")
                        .Include("unitrack_sales_order_header.selradex_inventory_master")
                        .Include("unitrack_sales_order_header.selradex_inventory_as_cnf")
                        .Where(o => o.ID == Id).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Removes every open part order of one customer and puts each affected order header on
        /// hold. Returns true even when no part matched, and false if any step throws.
        /// </summary>
        public static Boolean ResetForOnHold(Int64 CustomerID, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    // Selects part orders whose parent has ReceivedTypeID 0 and belongs to the
                    // customer, and whose own last status is one of seven not-yet-billed states;
                    // BILL_PREPARED and the delivery states are not in the list, so those parts
                    // stay.
                    IQueryable<unitrack_sales_order_part_header> queryOrders = (from po in
                                                                                    unitrackDb.unitrack_sales_order_part_header
                                                                                    .Include("unitrack_sales_order_header").Include("unitrack_sales_order_part_detail")
                                                                                where (po.unitrack_sales_order_header.ReceivedTypeID == 0
                                                                                && po.unitrack_sales_order_header.CustomerID == CustomerID &&
                                                                                (po.LastStatusID == (int)OrderStatus.BOOKED || po.LastStatusID == (int)OrderStatus.NO_STOCK_AVAILABLE || po.LastStatusID == (int)OrderStatus.SCHEDULED || po.LastStatusID == (int)OrderStatus.NO_TRANSPORT_AVAILABLE || po.LastStatusID == (int)OrderStatus.NO_SPACE_AVAILABLE || po.LastStatusID == (int)OrderStatus.OTHERS || po.LastStatusID == (int)OrderStatus.NO_CREDIT))
                                                                                select po);
                    // For each part the detail rows go first, then the part header, each saved as
                    // it goes. A failure midway leaves earlier parts already removed and returns
                    // false. The order header is kept and gets an on-hold status.
                    foreach (var PartOrder in queryOrders.ToList())
                    {
                        // The parent header comes through the included navigation, so the status
                        // row added below is tracked by the same context and saved with the part
                        // removal.
                        var OrderHeader = PartOrder.unitrack_sales_order_header;
                        List<unitrack_sales_order_part_detail> lstOrderDetail = PartOrder.unitrack_sales_order_part_detail.ToList();
                        foreach (var item in lstOrderDetail)
                        {
                            unitrackDb.unitrack_sales_order_part_detail.Remove(item);
                            unitrackDb.SaveChanges();
                        }
                        // The ON_HOLD row is added once per removed part, so an order with two
                        // matching parts gets two ON_HOLD status rows.
                        OrderHeader.unitrack_sales_order_status.Add(new unitrack_sales_order_status()
                        {
                            StatusDate = DateTime.Today,
                            StatusID = (int)OrderStatus.ON_HOLD,
                            OperatorID = UserID
                        });
                        unitrackDb.unitrack_sales_order_part_header.Remove(PartOrder);
                        unitrackDb.SaveChanges();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists order headers of one inventory whose last status is APPROVED or ON_HOLD, narrowed
        /// by any optional filters that were supplied. Filters are composed onto the IQueryable, so
        /// they run in a single database query at ToList.
        /// </summary>
        public static List<unitrack_sales_order_header> GetReceivedOrders(Int64 InventoryID, String OrderNo, Int64? CustomerID, Int64? CNFID
            , DateTime? FromDate, DateTime? ToDate, Int64? ProductID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    var OrderQuery = (from o in unitrackDb.unitrack_sales_order_header.Include("selradex_customer_master")
                                      .Include("selradex_inventory_master").Include("selradex_inventory_as_cnf").Include("unitrack_sales_order_detail")
                                      where o.InventoryID == InventoryID && (o.LastStatusID == (int)OrderStatus.APPROVED || o.LastStatusID == (int)OrderStatus.ON_HOLD)
                                      select o);

                    // Matches the order number as a substring, so "12" also finds "A-120" and
                    // "3012".
                    if (!String.IsNullOrEmpty(OrderNo)) OrderQuery = OrderQuery.Where(o => o.OrderNo.Contains(OrderNo) == true);
                    if (CustomerID.HasValue) OrderQuery = OrderQuery.Where(o => o.CustomerID == CustomerID);
                    if (CNFID.HasValue) OrderQuery = OrderQuery.Where(o => o.CNFID == CNFID);
                    // The date range applies only when both bounds are given; a single bound is
                    // ignored and no date filter is used.
                    if (FromDate.HasValue && ToDate.HasValue) OrderQuery = OrderQuery
                        .Where(o => o.OrderDate >= FromDate && o.OrderDate <= ToDate);
                    // Keeps orders with at least one detail line for the product.
                    if (ProductID.HasValue) OrderQuery = OrderQuery
                        .Where(o => o.unitrack_sales_order_detail.Where(od => od.ProductID == ProductID).Count() > 0);

                    // OrderNo is a string, so the sort is by text: "ORD-9" comes before "ORD-10"
                    // in descending order because the character '9' is greater than '1'.
                    return OrderQuery.OrderByDescending(o => o.OrderNo).ToList();
                }
            }
            catch
            {
                return new List<unitrack_sales_order_header>();
            }
        }

        /// <summary>
        /// Creates a new order header with its detail lines and one initial status row, saves them
        /// together, and returns the order reloaded through GetById. Returns null if saving or
        /// reloading fails.
        /// </summary>
        public static unitrack_sales_order_header Save(int ReceivedTypeID,
            Int64? CustomerID, Int64? CNFID, Int64 InventoryID, DateTime? OrderDate, String TransporterName,
            String DeliveryInstruction, Int64? EmployeeID, OrderStatus Status, Int64? OperatorID, List<ReceiveOrderDetail> SalesOrderItems)
        {
            try
            {
                // MessageSent starts at 0, so a new order with ReceivedTypeID 0 is returned by
                // NonMessagesReceivedOrders until SaveOrUpdateMessageStatus marks it.
                unitrack_sales_order_header unitrackHeader = new unitrack_sales_order_header()
                {
                    OrderDate = OrderDate,
                    InventoryID = InventoryID,
                    ReceivedTypeID = ReceivedTypeID,
                    CustomerID = CustomerID,
                    CNFID = CNFID,
                    TransporterName = TransporterName,
                    DeliveryInstruction = DeliveryInstruction,
                    EmployeeID = EmployeeID,
                    AppName = "uniTrack",
                    MessageSent = 0
                };

                foreach (var item in SalesOrderItems)
                {
                    // Each line starts with nothing fulfilled: RemainingQuantity equals
                    // OrderedQuantity, both taken from QuantityCase.
                    unitrack_sales_order_detail OrderDetail = new unitrack_sales_order_detail()
                    {
                        ProductID = item.ProductID,
                        PackingSizeID = item.PackingSizeID,
                        OrderedQuantity = item.QuantityCase,
                        RemainingQuantity = item.QuantityCase
                    };
                    unitrackHeader.unitrack_sales_order_detail.Add(OrderDetail);
                }

                // The initial status is dated with the order date rather than the current time,
                // and is null when OrderDate is null.
                unitrack_sales_order_status orderStatus = new unitrack_sales_order_status()
                {
                    StatusDate = OrderDate,
                    StatusID = (int)Status,
                    OperatorID = OperatorID
                };
                unitrackHeader.unitrack_sales_order_status.Add(orderStatus);

                // The header, its details and its status are added as one graph, so a single
                // SaveChanges inserts them together and fills in the generated ID.
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrackDb.unitrack_sales_order_header.Add(unitrackHeader);
                    unitrackDb.SaveChanges();
                }

                // The reload runs in a fresh context after the save, so the caller receives the
                // customer, inventory and product data that the detached graph did not carry.
                return GetById(unitrackHeader.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces the header fields and the full set of detail lines of an existing order inside
        /// one database transaction. Status rows and MessageSent are left as they are; returns the
        /// updated header, or null on any failure.
        /// </summary>
        public static unitrack_sales_order_header SaveOrUpdate(Int64 ID, int ReceivedTypeID,
            Int64? CustomerID, Int64? CNFID, Int64 InventoryID, DateTime? OrderDate, String TransporterName,
            String DeliveryInstruction, Int64? EmployeeID, List<ReceiveOrderDetail> SalesOrderItems)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                using (var transaction = unitrackDb.Database.BeginTransaction())
                {
                    unitrack_sales_order_header unitrackHeader = unitrackDb.unitrack_sales_order_header
                        .Include("unitrack_sales_order_detail").Where(r => r.ID == ID).FirstOrDefault();

                    //Remove order detail.
                    List<unitrack_sales_order_detail> lstOrderDetail = unitrackHeader.unitrack_sales_order_detail.ToList();
                    // Old lines are deleted and saved one by one before the new ones are added. The
                    // transaction undoes the deletions if a later step fails. An ID that is not found
                    // throws here and the method returns null.
                    foreach (var item in lstOrderDetail)
                    {
                        unitrackDb.unitrack_sales_order_detail.Remove(item);
                        unitrackDb.SaveChanges();
                    }

                    // Each header field is overwritten with the argument even when it is null, so
                    // callers must pass the current values of the fields they do not mean to
                    // change.
                    unitrackHeader.OrderDate = OrderDate;
                    unitrackHeader.InventoryID = InventoryID;
                    unitrackHeader.ReceivedTypeID = ReceivedTypeID;
                    unitrackHeader.CustomerID = CustomerID;
                    unitrackHeader.CNFID = CNFID;
                    unitrackHeader.TransporterName = TransporterName;
                    unitrackHeader.DeliveryInstruction = DeliveryInstruction;
                    unitrackHeader.EmployeeID = EmployeeID;
                    unitrackHeader.AppName = "uniTrack";

                    foreach (var item in SalesOrderItems)
                    {
                        unitrack_sales_order_detail OrderDetail = new unitrack_sales_order_detail()
                        {
                            ProductID = item.ProductID,
                            PackingSizeID = item.PackingSizeID,
                            OrderedQuantity = item.QuantityCase,
                            RemainingQuantity = item.QuantityCase
                        };
                        unitrackHeader.unitrack_sales_order_detail.Add(OrderDetail);
                    }

                    // New lines are inserted with the header changes; committing afterwards makes
                    // the earlier per-line deletions and this save take effect together.
                    unitrackDb.SaveChanges();
                    transaction.Commit();

                    return unitrackHeader;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns orders with ReceivedTypeID 0 whose MessageSent is still 0, with customer and
        /// line product data included; paired with SaveOrUpdateMessageStatus, which sets the flag
        /// after handling.
        /// </summary>
        public static List<unitrack_sales_order_header> NonMessagesReceivedOrders()
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    var orderQuery = unitrackDb.unitrack_sales_order_header
                        .Include("selradex_customer_master")
                        .Include("unitrack_sales_order_detail")
                        .Include("unitrack_sales_order_detail.selradex_product_master")
                        .Include("unitrack_sales_order_detail.selradex_packingsize_master")
                        .Where(r => r.ReceivedTypeID == 0 && r.MessageSent == 0);

                    return orderQuery.ToList();
                }
            }
            catch
            {
                return new List<unitrack_sales_order_header>();
            }
        }

        /// <summary>
        /// Sets MessageSent to 1 for one order so NonMessagesReceivedOrders stops returning it.
        /// Returns the header, or null when the id is unknown or the save fails.
        /// </summary>
        public static unitrack_sales_order_header SaveOrUpdateMessageStatus(Int64 ID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_header unitrackHeader = unitrackDb.unitrack_sales_order_header
                        .Where(r => r.ID == ID).FirstOrDefault();
                    if (unitrackHeader != null)
                    {
                        unitrackHeader.MessageSent = 1;
                    }
                    // SaveChanges runs even when no header was found; with nothing changed it
                    // writes nothing and the null header is returned.
                    unitrackDb.SaveChanges();
                    return unitrackHeader;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns rows from the pending-orders stored procedure for one inventory; null optional
        /// arguments are passed through to the procedure unchanged.
        /// </summary>
        public static List<unitrack_usp_get_pending_orders_Result> GetPendingOrders
            (Int64 InventoryID, Int64? CustomerID, Int64? CNFID, DateTime? FromDate, DateTime? ToDate, Int64? ProductID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    // ProductID is passed fourth, before the dates, so the procedure's argument
                    // order differs from this method's parameter order.
                    var orderQuery = unitrackDb.unitrack_usp_get_pending_orders(InventoryID, CustomerID, CNFID, ProductID, FromDate, ToDate);
                    return orderQuery.ToList();
                }
            }
            catch
            {
                return new List<unitrack_usp_get_pending_orders_Result>();
            }
        }

        /// <summary>
        /// Returns the line-level rows of the pending-order-details stored procedure for one order,
        /// or an empty list on failure.
        /// </summary>
        public static List<unitrack_usp_get_pending_order_details_Result> GetPendingOrderDetails(Int64 OrderID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    return unitrackDb.unitrack_usp_get_pending_order_details(OrderID).ToList();
                }
            }
            catch
            {
                return new List<unitrack_usp_get_pending_order_details_Result>();
            }
        }

        /// <summary>
        /// Books part of an order: creates a part order header with one detail row per booked item
        /// and a BOOKED part status, and adds an order status of BOOKED or NO_STOCK_AVAILABLE.
        /// Everything is saved in one call; returns the new part, or null on failure.
        /// </summary>
        public static unitrack_sales_order_part_header ConfirmBooking(Int64 OrderID, DateTime ExpectedDeliveryDate
            , Int64 UserId, List<PendingOrderDetail> BookingOrderDetails)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_header orderHeader = unitrackDb.unitrack_sales_order_header
                        .Where(r => r.ID == OrderID).FirstOrDefault();

                    // Both totals are computed in the database: the ordered quantity across all
                    // lines, and the quantity already placed in earlier part orders of this order.
                    decimal? OrderDetailQuantity = unitrackDb.unitrack_sales_order_detail
                        .Where(r => r.OrderID == OrderID).Sum(o => o.OrderedQuantity);
                    decimal? PartOrderQuantity = unitrackDb.unitrack_sales_order_part_detail
                        .Where(r => r.unitrack_sales_order_part_header.OrderID == OrderID).Sum(o => o.Quantity);

                    // The new part rows are not saved yet, so the earlier total excludes them and
                    // the current booking is added from the request instead.
                    decimal ExistingQuantity = BookingOrderDetails.Sum(o => o.CurrentBookedQuantity);

                    // Example: ordered 100, earlier parts 40, this booking 60 gives 100 >= 100 and
                    // BOOKED; a booking of 50 gives 90 and NO_STOCK_AVAILABLE. A null earlier
                    // total counts as 0.
                    unitrack_sales_order_status odstatus = new unitrack_sales_order_status
                    {
                        StatusDate = DateTime.Now,
                        StatusID = ((ExistingQuantity + (PartOrderQuantity == null ? 0 : (decimal)PartOrderQuantity)) >= OrderDetailQuantity) ? (int)OrderStatus.BOOKED : (int)OrderStatus.NO_STOCK_AVAILABLE,
                        OperatorID = UserId
                    };
                    orderHeader.unitrack_sales_order_status.Add(odstatus);

                    // Only the expected delivery date is set here; the scheduled date stays empty
                    // until ConfirmScheduling or ConfirmRescheduling.
                    unitrack_sales_order_part_header partOrderHeader = new unitrack_sales_order_part_header
                           {
                               ExpectedDeliveryDate = ExpectedDeliveryDate
                           };

                    foreach (var item in BookingOrderDetails)
                    {
                        unitrack_sales_order_part_detail partOrderDetail = new unitrack_sales_order_part_detail
                        {
                            ProductID = item.ProductID,
                            PackingSizeID = item.PackingSizeID,
                            Quantity = item.CurrentBookedQuantity
                        };
                        partOrderHeader.unitrack_sales_order_part_detail.Add(partOrderDetail);
                    }

                    // The comment records the expected date in day/month/year form, e.g. "Schedule
                    // Date: 05/03/2024" for 5 March.
                    unitrack_sales_order_part_status partOrderStatus = new unitrack_sales_order_part_status
                    {
                        OperatorID = UserId,
                        StatusDate = DateTime.Now,
                        StatusId = (int)OrderStatus.BOOKED,
                        Comment = string.Format("Schedule Date: {0}", ExpectedDeliveryDate.ToString("dd/MM/yyyy"))
                    };

                    partOrderHeader.unitrack_sales_order_part_status.Add(partOrderStatus);

                    // Attaching the part through the header's collection sets its OrderID, so the
                    // header status and the whole part graph are written by the one SaveChanges
                    // below.
                    orderHeader.unitrack_sales_order_part_header.Add(partOrderHeader);

                    unitrackDb.SaveChanges();

                    return partOrderHeader;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Adds a NO_STOCK_AVAILABLE status to an order, but only when its latest status row is
        /// APPROVED or it has no status rows yet. Returns false otherwise or on failure.
        /// </summary>
        public static Boolean SetNoStock(Int64 OrderID, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    // The latest status is the row with the highest ID, not the latest StatusDate.
                    unitrack_sales_order_status item = unitrackDb.unitrack_sales_order_status
                        .Where(o => o.OrderID == OrderID).OrderByDescending(o => o.ID).FirstOrDefault();

                    // A latest row whose StatusID is null throws at .Value, and the method returns
                    // false.
                    if (item != null && item.StatusID.Value != (int)OrderStatus.APPROVED) return false;
                    unitrack_sales_order_status os = new unitrack_sales_order_status
                    {
                        OrderID = OrderID,
                        OperatorID = UserID,
                        StatusDate = DateTime.Now,
                        StatusID = (int)OrderStatus.NO_STOCK_AVAILABLE
                    };
                    unitrackDb.unitrack_sales_order_status.Add(os);
                    unitrackDb.SaveChanges();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Lists part orders of one inventory whose last status is BOOKED, with parent order,
        /// customer and inventories included, narrowed by optional customer, CNF and date filters.
        /// </summary>
        public static List<unitrack_sales_order_part_header> GetBookedOrders(Int64 InventoryID
            , Int64? CustomerID, Int64? CNFID, DateTime? FromDate, DateTime? ToDate)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    var bookedOrderQuery = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header").Include("unitrack_sales_order_header.selradex_customer_master").Include("unitrack_sales_order_header.selradex_inventory_master").Include("unitrack_sales_order_header.selradex_inventory_as_cnf")
                        .Where(po => po.LastStatusID == (int)OrderStatus.BOOKED && po.unitrack_sales_order_header.InventoryID == InventoryID);

                    if (CustomerID.HasValue) bookedOrderQuery = bookedOrderQuery.Where(o => o.unitrack_sales_order_header.CustomerID == CustomerID);
                    if (CNFID.HasValue) bookedOrderQuery = bookedOrderQuery.Where(o => o.unitrack_sales_order_header.CNFID == CNFID);

                    // The date compared is the scheduled date when present, else the expected
                    // date: a part expected on the 3rd but scheduled for the 12th matches a range
                    // of the 10th to the 15th and not one of the 1st to the 5th.
                    if (FromDate.HasValue && ToDate.HasValue) bookedOrderQuery = bookedOrderQuery
                        .Where(o => (o.ScheduledDeliveryDate.HasValue == false && o.ExpectedDeliveryDate >= FromDate && o.ExpectedDeliveryDate <= ToDate) || (o.ScheduledDeliveryDate.HasValue == true && o.ScheduledDeliveryDate >= FromDate && o.ScheduledDeliveryDate <= ToDate));

                    return bookedOrderQuery.ToList();
                }
            }
            catch
            {
                return new List<unitrack_sales_order_part_header>();
            }
        }

        /// <summary>
        /// Sets a part's scheduled delivery date and records SCHEDULED on the part; the order
        /// header is also marked SCHEDULED when all parts together cover the ordered quantity.
        /// Returns the part, or null on failure.
        /// </summary>
        public static unitrack_sales_order_part_header ConfirmScheduling(Int64 OrderPartID, DateTime? ScheduledDeliveryDate, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header partHeader = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header")
                        .Include("unitrack_sales_order_header.unitrack_sales_order_detail")
                        .Include("unitrack_sales_order_part_detail")
                        .Where(o => o.ID == OrderPartID).FirstOrDefault();

                    // A null ScheduledDeliveryDate throws at .Value in the comment below before
                    // anything is saved, so the method returns null.
                    partHeader.ScheduledDeliveryDate = ScheduledDeliveryDate;

                    partHeader.unitrack_sales_order_part_status.Add(new unitrack_sales_order_part_status
                    {
                        OperatorID = UserID,
                        StatusDate = DateTime.Today,
                        StatusId = (int)OrderStatus.SCHEDULED,
                        Comment = string.Format("Scheduled date: {0}", ScheduledDeliveryDate.Value.ToString("dd/MM/yyyy"))
                    });

                    // The ordered total comes from the included lines in memory, while the part
                    // total is queried from the database and includes every saved part of this
                    // order, this one too.
                    decimal? OrderQty = partHeader.unitrack_sales_order_header.unitrack_sales_order_detail.Sum(o => o.OrderedQuantity);
                    decimal? OrderPartQty = unitrackDb.unitrack_sales_order_part_detail.Where(pod => pod.unitrack_sales_order_part_header.OrderID == partHeader.OrderID).Sum(pod => pod.Quantity);

                    // Example: ordered 100 with parts of 60 and 40 gives 100 >= 100, so the header
                    // gets SCHEDULED; with only the 60 part it does not. A null total on either
                    // side makes the comparison false.
                    if (OrderPartQty >= OrderQty)
                    {
                        partHeader.unitrack_sales_order_header.unitrack_sales_order_status.Add(new unitrack_sales_order_status { StatusDate = DateTime.Today, StatusID = (int)OrderStatus.SCHEDULED, OperatorID = UserID });
                    }
                    unitrackDb.SaveChanges();
                    return partHeader;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Changes a part's scheduled date and records BOOKED rather than SCHEDULED on the part,
        /// with the caller's comment followed by the new date; the order header gets BOOKED when
        /// all parts cover the ordered quantity.
        /// </summary>
        public static unitrack_sales_order_part_header ConfirmRescheduling(Int64 PartOrderID, DateTime? ScheduledDeliveryDate, String Comment, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header partHeader = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header")
                        .Include("unitrack_sales_order_header.unitrack_sales_order_detail")
                        .Include("unitrack_sales_order_part_detail")
                        .Where(o => o.ID == PartOrderID).FirstOrDefault();

                    partHeader.ScheduledDeliveryDate = ScheduledDeliveryDate;

                    // The part comment becomes Comment followed by ", Re-scheduled date: " and the
                    // date, e.g. "Truck late, Re-scheduled date: 12/03/2024"; a null Comment
                    // leaves only the date part.
                    partHeader.unitrack_sales_order_part_status.Add(new unitrack_sales_order_part_status
                    {
                        OperatorID = UserID,
                        StatusDate = DateTime.Today,
                        StatusId = (int)OrderStatus.BOOKED,
                        Comment = Comment + String.Format(", Re-scheduled date: {0}", ScheduledDeliveryDate.Value.ToString("dd/MM/yyyy"))
                    });

                    decimal? OrderQty = partHeader.unitrack_sales_order_header.unitrack_sales_order_detail.Sum(o => o.OrderedQuantity);
                    decimal? OrderPartQty = unitrackDb.unitrack_sales_order_part_detail
                        .Where(pod => pod.unitrack_sales_order_part_header.OrderID == partHeader.OrderID).Sum(pod => pod.Quantity);

                    // Uses the same coverage test as ConfirmScheduling, but the header status row
                    // carries only the caller's comment.
                    if (OrderPartQty >= OrderQty)
                    {
                        partHeader.unitrack_sales_order_header.unitrack_sales_order_status
                            .Add(new unitrack_sales_order_status
                            {
                                StatusDate = DateTime.Today,
                                StatusID = (int)OrderStatus.BOOKED,
                                OperatorID = UserID,
                                Comment = Comment
                            });
                    }

                    unitrackDb.SaveChanges();

                    return partHeader;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Cancels one part order: deletes its detail rows and the part itself, and adds a status
        /// with the caller-supplied StatusID and comment to the parent order. Returns false when
        /// the part is not found or a step fails.
        /// </summary>
        public static Boolean DeclineScheduling(Int64 PartOrderID, int StatusID, String Comment, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header OrderPart = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header")
                        .Include("unitrack_sales_order_part_detail")
                        .Where(o => o.ID == PartOrderID).FirstOrDefault();
                    // Details are deleted and saved one at a time before the part is removed, so a
                    // failure partway leaves some details gone while the part still exists.
                    List<unitrack_sales_order_part_detail> PartOrderDetails = OrderPart.unitrack_sales_order_part_detail.ToList();
                    foreach (var item in PartOrderDetails)
                    {
                        unitrackDb.unitrack_sales_order_part_detail.Remove(item);
                        unitrackDb.SaveChanges();
                    }
                    unitrack_sales_order_header OrderHeader = OrderPart.unitrack_sales_order_header;
                    OrderHeader.unitrack_sales_order_status.Add(new unitrack_sales_order_status
                    {
                        StatusDate = DateTime.Today,
                        StatusID = StatusID,
                        Comment = Comment,
                        OperatorID = UserID
                    });
                    // The header status and the part deletion are written together by this final
                    // save.
                    unitrackDb.unitrack_sales_order_part_header.Remove(OrderPart);
                    unitrackDb.SaveChanges();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Lists part orders of one inventory whose last status is SCHEDULED, with parent order,
        /// customer and inventories included, narrowed by optional customer, CNF and date filters.
        /// </summary>
        public static List<unitrack_sales_order_part_header> GetScheduledOrders(Int64 InventoryID
            , Int64? CustomerID, Int64? CNFID, DateTime? FromDate, DateTime? ToDate)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    var bookedOrderQuery = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header").Include("unitrack_sales_order_header.selradex_customer_master").Include("unitrack_sales_order_header.selradex_inventory_master").Include("unitrack_sales_order_header.selradex_inventory_as_cnf")
                        .Where(po => po.LastStatusID == (int)OrderStatus.SCHEDULED && po.unitrack_sales_order_header.InventoryID == InventoryID);

                    if (CustomerID.HasValue) bookedOrderQuery = bookedOrderQuery.Where(o => o.unitrack_sales_order_header.CustomerID == CustomerID);
                    if (CNFID.HasValue) bookedOrderQuery = bookedOrderQuery.Where(o => o.unitrack_sales_order_header.CNFID == CNFID);

                    // Unlike GetBookedOrders, only the scheduled date is compared; parts without
                    // one are excluded whenever a range is given.
                    if (FromDate.HasValue && ToDate.HasValue) bookedOrderQuery = bookedOrderQuery
                        .Where(o => o.ScheduledDeliveryDate >= FromDate && o.ScheduledDeliveryDate <= ToDate);

                    return bookedOrderQuery.ToList();
                }
            }
            catch
            {
                return new List<unitrack_sales_order_part_header>();
            }
        }

        /// <summary>
        /// Reports whether a part order of the given inventory already carries this bill number; a
        /// null InventoryID is compared as given in the query.
        /// </summary>
        public static Boolean IsBillNoExist(String BillNo, Int64? InventoryID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header item = unitrackDb.unitrack_sales_order_part_header
                        .Where(po => po.BillNo == BillNo && po.unitrack_sales_order_header.InventoryID == InventoryID).FirstOrDefault();
                    return item != null;
                }
            }
            catch
            {
                // A failed lookup reports the bill number as already in use, so callers checking
                // before billing treat errors as a duplicate.
                return true;
            }
        }

        /// <summary>
        /// Applies edited deliverable quantities to a part's detail rows, updating or deleting
        /// them, and adds a QUANTITY_CHANGED status to the parent order when at least one row
        /// changed. Returns true on completion, false on failure.
        /// </summary>
        public static Boolean SaveUpdatedQuantity(Int64 PartOrderID, List<BillOrderDetail> BillOrderDetails, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header partHeader = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header")
                        .Include("unitrack_sales_order_part_detail")
                        .Where(o => o.ID == PartOrderID).FirstOrDefault();

                    Boolean Updated = false;

                    foreach (var BillingOrderDetail in BillOrderDetails)
                    {
                        // A request row is matched to the part detail with the same product and
                        // packing size; the first match wins and unmatched rows are skipped.
                        unitrack_sales_order_part_detail PartDetail = partHeader.unitrack_sales_order_part_detail
                            .Where(r => r.ProductID == BillingOrderDetail.ProductID && r.PackingSizeID == BillingOrderDetail.PackingSizeID).FirstOrDefault();

                        // Example: original 10, deliverable 6 sets the quantity to 6; deliverable
                        // 0 or below deletes the row; deliverable equal to original, such as 10,
                        // leaves it untouched.
                        if (BillingOrderDetail.OriginalQuantity != BillingOrderDetail.DeliverableQuantity
                            && BillingOrderDetail.DeliverableQuantity > 0)
                        {
                            //Update
                            if (PartDetail != null)
                            {
                                PartDetail.Quantity = BillingOrderDetail.DeliverableQuantity;
                                unitrackDb.SaveChanges();
                                Updated = true;
                            }
                        }
                        else if (BillingOrderDetail.DeliverableQuantity <= 0)
                        {
                            //Remove
                            if (PartDetail != null)
                            {
                                unitrackDb.unitrack_sales_order_part_detail.Remove(PartDetail);
                                unitrackDb.SaveChanges();
                                Updated = true;
                            }
                        }
                    }
                    // The Updated flag is set only when a matched row was changed, so no
                    // QUANTITY_CHANGED row is written when nothing changed.
                    if (Updated)
                    {
                        unitrack_sales_order_header orderHeader = partHeader.unitrack_sales_order_header;
                        orderHeader.unitrack_sales_order_status.Add(new unitrack_sales_order_status
                        {
                            StatusDate = DateTime.Today,
                            StatusID = (int)OrderStatus.QUANTITY_CHANGED,
                            OperatorID = UserID
                        });
                        unitrackDb.SaveChanges();
                    }
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Finalises billing of a part: applies the deliverable quantities like
        /// SaveUpdatedQuantity, stores the bill number, records BILL_PREPARED on the part, and also
        /// on the order header when all parts cover the ordered quantity. Returns true, or false on
        /// failure.
        /// </summary>
        public static Boolean ConfirmBilling(Int64 PartOrderID, String BillNo, Int64 UserID, List<BillOrderDetail> BillOrderDetails)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header partHeader = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header")
                        .Include("unitrack_sales_order_header.unitrack_sales_order_detail")
                        .Include("unitrack_sales_order_part_detail")
                        .Where(o => o.ID == PartOrderID).FirstOrDefault();

                    foreach (var BillingOrderDetail in BillOrderDetails)
                    {
                        unitrack_sales_order_part_detail PartDetail = partHeader.unitrack_sales_order_part_detail
                            .Where(r => r.ProductID == BillingOrderDetail.ProductID && r.PackingSizeID == BillingOrderDetail.PackingSizeID).FirstOrDefault();

                        if (BillingOrderDetail.OriginalQuantity != BillingOrderDetail.DeliverableQuantity
                            && BillingOrderDetail.DeliverableQuantity > 0)
                        {
                            //Update
                            if (PartDetail != null)
                            {
                                PartDetail.Quantity = BillingOrderDetail.DeliverableQuantity;
                                // Each quantity change is saved right away, so the database total
                                // computed below already reflects the reduced or removed rows.
                                unitrackDb.SaveChanges();
                            }
                        }
                        else if (BillingOrderDetail.DeliverableQuantity <= 0)
                        {
                            //Remove
                            if (PartDetail != null)
                            {
                                unitrackDb.unitrack_sales_order_part_detail.Remove(PartDetail);
                                unitrackDb.SaveChanges();
                            }
                        }
                    }

                    // The bill number is set without checking for duplicates; IsBillNoExist
                    // provides that check for callers.
                    partHeader.BillNo = BillNo;

                    partHeader.unitrack_sales_order_part_status.Add(new unitrack_sales_order_part_status
                    {
                        StatusDate = DateTime.Today,
                        StatusId = (int)OrderStatus.BILL_PREPARED,
                        Comment = BillNo,
                        OperatorID = UserID
                    });

                    // Example: ordered 100, parts now total 100 after edits, so the header also
                    // gets BILL_PREPARED with the bill number as comment; if an edit reduced a
                    // part to 90 it does not.
                    decimal? OrderQty = partHeader.unitrack_sales_order_header.unitrack_sales_order_detail.Sum(o => o.OrderedQuantity);
                    decimal? OrderPartQty = unitrackDb.unitrack_sales_order_part_detail
                        .Where(pod => pod.unitrack_sales_order_part_header.OrderID == partHeader.OrderID).Sum(pod => pod.Quantity);

                    if (OrderPartQty >= OrderQty)
                    {
                        partHeader.unitrack_sales_order_header.unitrack_sales_order_status
                            .Add(new unitrack_sales_order_status
                            {
                                StatusDate = DateTime.Today,
                                StatusID = (int)OrderStatus.BILL_PREPARED,
                                Comment = BillNo,
                                OperatorID = UserID
                            });
                    }
                    unitrackDb.SaveChanges();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Cancels one part order for lack of credit: deletes its detail rows and the part, and
        /// adds a NO_CREDIT status to the parent order. Returns false when the part is not found or
        /// a step fails.
        /// </summary>
        public static Boolean NoBilling(Int64 PartOrderID, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header OrderPart = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header")
                        .Include("unitrack_sales_order_part_detail")
                        .Where(o => o.ID == PartOrderID).FirstOrDefault();
                    List<unitrack_sales_order_part_detail> PartOrderDetails = OrderPart.unitrack_sales_order_part_detail.ToList();
                    foreach (var item in PartOrderDetails)
                    {
                        unitrackDb.unitrack_sales_order_part_detail.Remove(item);
                        unitrackDb.SaveChanges();
                    }
                    unitrack_sales_order_header OrderHeader = OrderPart.unitrack_sales_order_header;
                    OrderHeader.unitrack_sales_order_status.Add(new unitrack_sales_order_status
                    {
                        StatusDate = DateTime.Today,
                        StatusID = (int)OrderStatus.NO_CREDIT,
                        OperatorID = UserID
                    });

                    unitrackDb.unitrack_sales_order_part_header.Remove(OrderPart);
                    unitrackDb.SaveChanges();
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Returns rows from the order-part-loading stored procedure for one inventory with
        /// optional customer, CNF and date filters, or an empty list on failure.
        /// </summary>
        public static List<unitrack_usp_get_order_part_loading_Result> GetBilledOrders
            (Int64 InventoryId, Int64? CustomerId, Int64? CnfId, DateTime? FromDate, DateTime? ToDate)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    var loadingOrders = unitrackDb.unitrack_usp_get_order_part_loading
                        (InventoryId, CustomerId, CnfId, FromDate, ToDate).AsEnumerable();
                    return loadingOrders.ToList();
                }
            }
            catch
            {
                return new List<unitrack_usp_get_order_part_loading_Result>();
            }
        }

        /// <summary>
        /// Records FULLY_DELIVERED on one part, then marks the order header fully or partially
        /// delivered depending on whether all parts cover the ordered quantity. Returns the part
        /// with customer and product data, or null on failure.
        /// </summary>
        public static unitrack_sales_order_part_header Delivered(Int64 PartOrderID, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_part_header partHeader = unitrackDb.unitrack_sales_order_part_header
                        .Include("unitrack_sales_order_header").Include("unitrack_sales_order_header.selradex_customer_master")
                        .Include("unitrack_sales_order_header.unitrack_sales_order_detail")
                        .Include("unitrack_sales_order_part_detail")
                        .Include("unitrack_sales_order_part_detail.selradex_product_master")
                        .Where(o => o.ID == PartOrderID).FirstOrDefault();

                    partHeader.unitrack_sales_order_part_status.Add(new unitrack_sales_order_part_status
                    {
                        StatusDate = DateTime.Today,
                        StatusId = (int)OrderStatus.FULLY_DELIVERED,
                        OperatorID = UserID
                    });

                    // Example: ordered 100 and parts totalling 60 gives PARTIALLY_DELIVERED on the
                    // header; a later part of 40 raises the total to 100 and its delivery gives
                    // FULLY_DELIVERED. A null total also leads to PARTIALLY_DELIVERED.
                    decimal? OrderQty = partHeader.unitrack_sales_order_header.unitrack_sales_order_detail.Sum(o => o.OrderedQuantity);
                    decimal? OrderPartQty = unitrackDb.unitrack_sales_order_part_detail
                        .Where(pod => pod.unitrack_sales_order_part_header.OrderID == partHeader.OrderID).Sum(pod => pod.Quantity);

                    if (OrderPartQty >= OrderQty)
                    {
                        partHeader.unitrack_sales_order_header.unitrack_sales_order_status.Add(new unitrack_sales_order_status
                        {
                            StatusDate = DateTime.Today,
                            StatusID = (int)OrderStatus.FULLY_DELIVERED,
                            OperatorID = UserID
                        });
                    }
                    else
                    {
                        partHeader.unitrack_sales_order_header.unitrack_sales_order_status.Add(new unitrack_sales_order_status
                        {
                            StatusDate = DateTime.Today,
                            StatusID = (int)OrderStatus.PARTIALLY_DELIVERED,
                            OperatorID = UserID
                        });
                    }

                    unitrackDb.SaveChanges();
                    return partHeader;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists order headers of one inventory whose last status is approved, on hold, partially
        /// delivered, quantity changed, or one of the blocking states, narrowed by optional
        /// customer, CNF, date range and status filters.
        /// </summary>
        public static List<unitrack_sales_order_header> GetPendingOrOnholdOrders(Int64 InventoryID
            , Int64? CustomerID, Int64? CNFID, DateTime? FromDate, DateTime? ToDate, int? StatusID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    // The base filter already restricts to these nine statuses, so the StatusID
                    // filter below can only narrow the result further.
                    var orderQuery = (from o in unitrackDb.unitrack_sales_order_header
                                      .Include("selradex_customer_master")
                                      .Include("selradex_inventory_Master").Include("selradex_inventory_as_cnf")
                                      .Include("unitrack_sales_order_detail")
                                      where o.InventoryID == InventoryID
                                      && (o.LastStatusID == (int)OrderStatus.APPROVED || o.LastStatusID == (int)OrderStatus.NO_STOCK_AVAILABLE
                                      || o.LastStatusID == (int)OrderStatus.NO_TRANSPORT_AVAILABLE || o.LastStatusID == (int)OrderStatus.NO_SPACE_AVAILABLE
                                      || o.LastStatusID == (int)OrderStatus.OTHERS || o.LastStatusID == (int)OrderStatus.NO_CREDIT
                                      || o.LastStatusID == (int)OrderStatus.PARTIALLY_DELIVERED || o.LastStatusID == (int)OrderStatus.QUANTITY_CHANGED || o.LastStatusID == (int)OrderStatus.ON_HOLD)
                                      select o);

                    if (CustomerID.HasValue) orderQuery = orderQuery.Where(o => o.CustomerID == CustomerID);
                    if (CNFID.HasValue) orderQuery = orderQuery.Where(o => o.CNFID == CNFID);

                    if (FromDate.HasValue && ToDate.HasValue) orderQuery = orderQuery
                        .Where(o => o.OrderDate >= FromDate && o.OrderDate <= ToDate);

                    // StatusID ON_HOLD keeps only on-hold orders; -1 keeps the other eight
                    // statuses, excluding ON_HOLD; any other value or null adds no filter.
                    if (StatusID.HasValue)
                    {
                        if (StatusID.Value == (int)OrderStatus.ON_HOLD)
                        {
                            orderQuery = orderQuery.Where(o => o.LastStatusID == StatusID);
                        }
                        else if (StatusID.Value == -1)
                        {
                            int?[] multipleStatus = { (int)OrderStatus.APPROVED, (int)OrderStatus.NO_STOCK_AVAILABLE, (int)OrderStatus.NO_TRANSPORT_AVAILABLE, (int)OrderStatus.NO_SPACE_AVAILABLE, (int)OrderStatus.OTHERS, (int)OrderStatus.NO_CREDIT, (int)OrderStatus.PARTIALLY_DELIVERED, (int)OrderStatus.QUANTITY_CHANGED };
                            orderQuery = orderQuery.Where(o => multipleStatus.Contains(o.LastStatusID) == true);
                        }
                    }
                    return orderQuery.ToList();
                }
            }
            catch
            {
                return new List<unitrack_sales_order_header>();
            }
        }

        /// <summary>
        /// Appends a status row with the given StatusID to one order header, without checking the
        /// current status. Returns the header, or null when the id is unknown or the save fails.
        /// </summary>
        public static unitrack_sales_order_header ChanegeStatus(Int64 OrderId, int StatusID, Int64 UserID)
        {
            try
            {
                using (ServerEntities unitrackDb = new ServerEntities())
                {
                    unitrack_sales_order_header OrderHeader = unitrackDb.unitrack_sales_order_header
                        .Where(o => o.ID == OrderId).FirstOrDefault();
                    if (OrderHeader != null)
                    {
                        OrderHeader.unitrack_sales_order_status.Add(new unitrack_sales_order_status
                        {
                            StatusDate = DateTime.Today,
                            StatusID = StatusID,
                            OperatorID = UserID
                        });
                    }
                    // With no header found nothing was added, so this save writes nothing and the
                    // null header is returned.
                    unitrackDb.SaveChanges();
                    return OrderHeader;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
