/*
 * Read-only wrappers over the uniTrack reporting routines on ServerEntities. Each method opens its
 * own context, passes its arguments through positionally, copies the rows into a list and disposes
 * the context. Calls share no state and need no order. Every method catches any exception and
 * returns an empty list, so to the caller a failed query and a query with no rows look the same.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using System;

namespace SELRADEX.Services
{
    public class uniTrackReportingService
    {
        /// <summary>
        /// Rows are copied into the list before the using block ends, so the caller never
        /// enumerates against a disposed context. OrderPartIDs is passed as one string, and any
        /// splitting of it is up to the routine.
        /// </summary>
        public static List<unitrack_usp_deliverable_part_orders_Result> GetDeliverableOrders(string OrderPartIDs)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_deliverable_part_orders(OrderPartIDs).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_deliverable_part_orders_Result>());
            }
        }



        /// <summary>
        /// Null dates are forwarded unchanged, so an open bound reaches the routine as null.
        /// StatusId is a plain int and is always sent.
        /// </summary>
        public static List<unitrack_usp_order_history_summary_Result> GetOrderHistorySummary
            (DateTime? StartDate,
            DateTime? EndDate,
            int StatusId,
            string CustomerIds,
            string ProductIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {

                    return db.unitrack_usp_order_history_summary
                        (StartDate,
                        EndDate,
                        StatusId,
                        CustomerIds,
                        ProductIds).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_order_history_summary_Result>());
            }
        }


        /// <summary>
        /// The arguments are positional and must stay in the routine's parameter order. InventoryId
        /// may be null here, unlike the non-nullable inventory ids in the other methods.
        /// </summary>
        public static List<unitrack_usp_order_history_detail_Result> GetOrderHistoryDetail
            (DateTime? StartDate,
            DateTime? EndDate,
            int ReceiveTypeId,
            int StatusId,
            string CustomerIds,
            string CnfIds,
            string ProductIds,
            long? InventoryId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_order_history_detail(
                        StartDate,
                        EndDate,
                        ReceiveTypeId,
                        StatusId,
                        CustomerIds,
                        CnfIds,
                        ProductIds,
                        InventoryId
                        ).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_order_history_detail_Result>());
            }
        }

        /// <summary>
        /// Both keys are value types and are always sent together, so there is no null case to
        /// handle.
        /// </summary>
        public static List<unitrack_usp_order_history_detail_status_Result> GetOrderStatusHistoryDetail
            (long OrderOrPartId, int PartOrderNo)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_order_history_detail_status(
                        OrderOrPartId, PartOrderNo
                        ).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_order_history_detail_status_Result>());
            }
        }

        /// <summary>
        /// Here InventoryID comes first both in the signature and in the routine call, unlike the
        /// dashboard methods below.
        /// </summary>
        public static List<unitrack_usp_delivery_plan_Result> GetDeliveryPlan(long InventoryID, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_delivery_plan(InventoryID, StartDate, EndDate).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_delivery_plan_Result>());
            }
        }

        /// <summary>
        /// Takes a single Date rather than a range, and ProductIDs travels as one string exactly as
        /// received.
        /// </summary>
        public static List<unitrack_usp_daily_stock_position_Result> GetDailyStockPosition(long InventoryID, DateTime? Date, string ProductIDs)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_daily_stock_position(InventoryID, Date, ProductIDs).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_daily_stock_position_Result>());
            }
        }

        /// <summary>
        /// Same signature and argument order as the history variant below; only the routine and
        /// result type differ.
        /// </summary>
        public static List<unitrack_usp_onhold_customers_Result> GetOnHoldCustomers(string CustomerIDs, DateTime? Date)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_onhold_customers(CustomerIDs, Date).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_onhold_customers_Result>());
            }
        }

        public static List<unitrack_usp_onhold_customers_history_Result> GetOnHoldCustomersHistory(string CustomerIDs, DateTime? Date)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_onhold_customers_history(CustomerIDs, Date).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_onhold_customers_history_Result>());
            }
        }

        /// <summary>
        /// A zero or unknown InventoryID is not checked here and goes to the routine unchanged.
        /// </summary>
        public static List<unitrack_usp_order_received_details_Result> GetOrderReceivedDetail(long InventoryID, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_order_received_details
                        (InventoryID, StartDate, EndDate).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_order_received_details_Result>());
            }
        }

        /// <summary>
        /// The method takes InventoryID first but passes it last, after the two dates, to match the
        /// routine's positional parameters. Passing it first would not compile, since a long does
        /// not convert to DateTime?.
        /// </summary>
        public static List<unitrack_usp_pending_order_dashboard_by_status_Result> GetDashboardOrderStatusSummary(long InventoryID, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_pending_order_dashboard_by_status(StartDate, EndDate, InventoryID).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_pending_order_dashboard_by_status_Result>());
            }
        }

        /// <summary>
        /// Uses the same reordered call as the status summary: dates first, inventory last.
        /// </summary>
        public static List<unitrack_usp_pending_order_dashboard_by_ageing_Result> GetDashboardPendingOrdersAgeing(long InventoryID, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_pending_order_dashboard_by_ageing(StartDate, EndDate, InventoryID).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_pending_order_dashboard_by_ageing_Result>());
            }
        }

        /// <summary>
        /// Same parameter shape and reordering as the two dashboard methods above, with its own
        /// result type.
        /// </summary>
        public static List<unitrack_usp_pending_order_dashboard_by_pending_products_Result> GetDashboardPendingProducts(long InventoryID, DateTime? StartDate, DateTime? EndDate)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitrack_usp_pending_order_dashboard_by_pending_products(StartDate, EndDate, InventoryID).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitrack_usp_pending_order_dashboard_by_pending_products_Result>());
            }
        }


        /// <summary>
        /// ShowPackingSize is forwarded as a flag next to the date range and the two id strings;
        /// the wrapper itself never branches on it.
        /// </summary>
        public static List<unitack_usp_sr_wise_order_breakdown_Result> GetSRwiseOrderBreakdown(DateTime? StartDate, DateTime? EndDate, bool ShowPackingSize, string CustomerIds, string ProductIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.unitack_usp_sr_wise_order_breakdown(StartDate, EndDate, ShowPackingSize, CustomerIds, ProductIds).AsEnumerable().ToList();
                }
            }
            catch
            {
                return (new List<unitack_usp_sr_wise_order_breakdown_Result>());
            }
        }
    }
}
