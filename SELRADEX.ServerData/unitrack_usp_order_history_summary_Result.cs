/*
 * Carries one product line of an order summary, joining order, customer and product identifiers
 * with their names.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_order_history_summary_Result
    {
        public long ID { get; set; }
        public string OrderNo { get; set; }
        /// <summary>
        /// A string, so date comparisons need parsing first.
        /// </summary>
        public string OrderDate { get; set; }
        public long CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string OrderStatus { get; set; }
        public string AppName { get; set; }
        public long ProductId { get; set; }
        public string ProductName { get; set; }
        public string PackingSize { get; set; }
        public Nullable<decimal> OrderedQuantity { get; set; }
    }
}
