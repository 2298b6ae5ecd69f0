/*
 * Plain property bag for one delivery plan row; it has no logic, so every rule about its values
 * lives in the code that fills or reads it.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_delivery_plan_Result
    {
        public long ID { get; set; }
        public string OrderNo { get; set; }
        public Nullable<int> PartNo { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public Nullable<System.DateTime> DeliveryDate { get; set; }
        public string CustomerOrCNFName { get; set; }
        public string TransporterName { get; set; }
        public string DeliveryInstruction { get; set; }
        public string CurrentStatus { get; set; }
        public string ProductName { get; set; }
        public string PackingSize { get; set; }
        /// <summary>
        /// Null is allowed here and in QuantityKgLtr, so check HasValue before summing.
        /// </summary>
        public Nullable<decimal> QuantityCase { get; set; }
        public Nullable<decimal> QuantityKgLtr { get; set; }
    }
}
