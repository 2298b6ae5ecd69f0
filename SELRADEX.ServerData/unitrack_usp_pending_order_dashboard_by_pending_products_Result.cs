/*
 * Carries one pending product and packing size with quantities in cases and in units; the case
 * count is an int and the unit quantity a decimal, and both are nullable.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_pending_order_dashboard_by_pending_products_Result
    {
        public long ProductID { get; set; }
        public string ProductName { get; set; }
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public Nullable<int> QuantityInCase { get; set; }
        public Nullable<decimal> QuantityInUnit { get; set; }
        public string Unit { get; set; }
    }
}
