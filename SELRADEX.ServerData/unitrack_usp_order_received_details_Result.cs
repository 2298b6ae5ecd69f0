/*
 * Carries one product line of a received order with the ordered and remaining quantities, both
 * nullable.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_order_received_details_Result
    {
        public long ID { get; set; }
        public string OrderNo { get; set; }
        /// <summary>
        /// A nullable DateTime here, while the order history rows in this namespace hold OrderDate
        /// as a string.
        /// </summary>
        public Nullable<System.DateTime> OrderDate { get; set; }
        public string CustomerOrCNFName { get; set; }
        public string CurrentStatus { get; set; }
        public string ProductName { get; set; }
        public string PackingSize { get; set; }
        public Nullable<decimal> OrderedQuantity { get; set; }
        public Nullable<decimal> RemainingQuantity { get; set; }
    }
}
