/*
 * Carries one product line of an order's history, with order, party, transport, status and
 * quantity fields and no logic.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_order_history_detail_Result
    {
        public long ID { get; set; }
        public Nullable<int> PartNo { get; set; }
        public string OrderNo { get; set; }
        /// <summary>
        /// Held as text, not DateTime, so sorting on it orders by characters rather than by date.
        /// </summary>
        public string OrderDate { get; set; }
        public string SalesPerson { get; set; }
        public string CustomerOrCnf { get; set; }
        public string TransporterName { get; set; }
        public string DeliveryInstruction { get; set; }
        public string Status { get; set; }
        public string ProductName { get; set; }
        public string PackingSize { get; set; }
        public Nullable<decimal> OrderedQuantity { get; set; }
        public Nullable<decimal> RemainingQuantity { get; set; }
    }
}
