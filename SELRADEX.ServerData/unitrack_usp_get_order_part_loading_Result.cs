/*
 * Carries one order part's loading row, with the deliverable quantity beside the delivered
 * quantity, plus schedule and status, and no logic.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_get_order_part_loading_Result
    {
        public long ID { get; set; }
        public string OrderNo { get; set; }
        public Nullable<int> PartNo { get; set; }
        public Nullable<System.DateTime> ScheduledDeliveryDate { get; set; }
        public string CustomerOrCNF { get; set; }
        public Nullable<decimal> DeliverableQuantity { get; set; }
        /// <summary>
        /// Unlike DeliverableQuantity it can't be null, so it reads 0 when never set.
        /// </summary>
        public decimal DeliveredQuantity { get; set; }
        public string Status { get; set; }
    }
}
