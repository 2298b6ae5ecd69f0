/*
 * Carries one product line of a pending order with four quantity figures; the class computes
 * nothing, so any link between the ordered, booked, remaining and available amounts is set by
 * whatever fills it.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_get_pending_order_details_Result
    {
        public Nullable<long> ID { get; set; }
        public Nullable<long> OrderID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public string ProductName { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public Nullable<decimal> OrderedQuantity { get; set; }
        public Nullable<decimal> BookedQuantity { get; set; }
        public Nullable<decimal> RemainingQuantity { get; set; }
        public Nullable<decimal> AvailableQuantity { get; set; }
    }
}
