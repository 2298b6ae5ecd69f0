/*
 * Wraps eight report queries on the ServerEntities data context, one static method per query, each
 * returning its rows as a list. Every method opens its own context, passes its arguments through
 * unchanged, reads all rows into a list before the context is disposed, and returns an empty list
 * if anything throws. No state is shared between calls, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    /// <summary>
    /// Holds no fields and all members are static, so there is nothing to construct or initialise
    /// before calling them.
    /// </summary>
    public class ICMSReportingService
    {
        /// <summary>
        /// Passes the batch number and the two id strings to the context's production-by-batch
        /// query as given; nothing is parsed or null-checked here, so their format is whatever that
        /// query expects.
        /// </summary>
        public static List<icmsse_usp_production_by_batchno_Result> GetProductionByBatchNo(string BatchNo, string InventoryIds, string ProductIds)
        {
            try
            {
                // A new context is created and disposed on each call, so nothing from one call is
                // kept for the next.
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_production_by_batchno(BatchNo, InventoryIds, ProductIds);
                    // ToList reads every row while the context is still open, so the returned list
                    // no longer depends on the context that is disposed when the using block ends.
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                // Any exception from creating the context, running the query or reading rows ends
                // here; the caller gets an empty list and cannot tell a failure from a query with
                // no matching rows.
                return new List<icmsse_usp_production_by_batchno_Result>();
            }
        }

        /// <summary>
        /// Same pattern with a nullable start and end date; null dates are passed on, and how they
        /// limit the range is decided by the query.
        /// </summary>
        public static List<icmsse_usp_production_by_daterange_Result> GetProductionByDaterange(System.DateTime? StartDate, System.DateTime? EndDate, string InventoryIds, string ProductIds)
        {
            try
            {
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_production_by_daterange(StartDate, EndDate, InventoryIds, ProductIds);
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<icmsse_usp_production_by_daterange_Result>();
            }
        }

        /// <summary>
        /// Takes a single nullable date rather than a range, plus an inventory id string.
        /// </summary>
        public static List<icmsse_usp_daily_stock_despatch_detail_Result> GetDailyStockDespatchDetail(System.DateTime? Date, string InventoryIds)
        {
            try
            {
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_daily_stock_despatch_detail(Date, InventoryIds);
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<icmsse_usp_daily_stock_despatch_detail_Result>();
            }
        }

        /// <summary>
        /// Source and destination inventory id strings are separate arguments, forwarded in that
        /// order after the two dates.
        /// </summary>
        public static List<icmsse_usp_stock_movement_by_location_Result> GetStockMovementByLocation(System.DateTime? StartDate, System.DateTime? EndDate, string SourceInventoryIds, string DestinationInventoryIds)
        {
            try
            {
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_stock_movement_by_location(StartDate, EndDate, SourceInventoryIds, DestinationInventoryIds);
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<icmsse_usp_stock_movement_by_location_Result>();
            }
        }

        public static List<icmsse_usp_daily_stock_despatch_summary_Result> GetDailyStockDespatchSummary(System.DateTime? Date, string InventoryIds)
        {
            try
            {
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_daily_stock_despatch_summary(Date, InventoryIds);
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<icmsse_usp_daily_stock_despatch_summary_Result>();
            }
        }

        /// <summary>
        /// Takes the widest filter set, a date range plus inventory, product, packing size and
        /// batch number strings, forwarded to the query in this order.
        /// </summary>
        public static List<icmsse_usp_stock_despatch_history_Result> GetStockDespatchHistory(System.DateTime? StartDate, System.DateTime? EndDate, string InventoryIds, string ProductIds, string PackingSizeIds, string BatchNos)
        {
            try
            {
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_stock_despatch_history(StartDate, EndDate, InventoryIds, ProductIds, PackingSizeIds, BatchNos);
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<icmsse_usp_stock_despatch_history_Result>();
            }
        }

        public static List<icmsse_usp_daily_stock_transfer_detail_Result> GetDailyStockTransferDetail(System.DateTime? Date, string InventoryIds)
        {
            try
            {
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_daily_stock_transfer_detail(Date, InventoryIds);
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<icmsse_usp_daily_stock_transfer_detail_Result>();
            }
        }

        public static List<icmsse_usp_daily_stock_receive_detail_Result> GetDailyStockReceiveDetail(System.DateTime? Date, string InventoryIds)
        {
            try
            {
                using (ServerEntities dataContext = new ServerEntities())
                {
                    var query = dataContext.icmsse_usp_daily_stock_receive_detail(Date, InventoryIds);
                    return query.ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<icmsse_usp_daily_stock_receive_detail_Result>();
            }
        }
    }
}
