/*
 * Carries one monthly budget row per representative at product and packing size level, with the
 * same group, type, month and quantity-or-value fields as the product-level row.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_budget_salesrepresentative_wise_packingsize_level_Result
    {
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string Unit { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public long MonthId { get; set; }
        public string Month { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Inventory { get; set; }
    }
}
