/*
 * Carries one product line of a booking order with the ordered, booked, remaining and available
 * quantities.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_uvw_booking_order_detail
    {
        public long ID { get; set; }
        public long OrderID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public string ProductName { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public Nullable<decimal> OrderedQuantity { get; set; }
        /// <summary>
        /// The only non-nullable quantity here, so an unset value reads as 0 rather than null.
        /// </summary>
        public decimal BookedQuantity { get; set; }
        public Nullable<decimal> RemainingQuantity { get; set; }
        public Nullable<decimal> AvailableQuantity { get; set; }
    }
}
