/*
 * Holds both sides of one stock movement in a single row: the transfer out of a source inventory
 * and the receipt at a destination. Each side has its own date and its own quantities in cases and
 * in units.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_stock_movement_by_location
    /// </summary> 
    public class icmsse_usp_stock_movement_by_location_Result
    {
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string Unit { get; set; }
        public string SourceInventory { get; set; }
        /// <summary>
        /// Nullable like ReceiveDate, so either side of the movement may be absent from a row.
        /// </summary>
        public Nullable<System.DateTime> TransferDate { get; set; }
        public Nullable<decimal> TransferQuantityInCase { get; set; }
        public Nullable<decimal> TransferQuantityInUnit { get; set; }
        public string DestinationInventory { get; set; }
        public Nullable<System.DateTime> ReceiveDate { get; set; }
        /// <summary>
        /// An int, unlike TransferQuantityInCase, so it holds no fraction; comparing it with the
        /// transfer side promotes it to decimal.
        /// </summary>
        public Nullable<int> ReceiveQuantityInCase { get; set; }
        public Nullable<decimal> ReceiveQuantityInUnit { get; set; }
    }
}
