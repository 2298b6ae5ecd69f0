/*
 * Carries one monthly budget row per representative at product level; it matches the packing-size
 * row without PackingSize.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_budget_salesrepresentative_wise_product_level_Result
    {
        public string Product { get; set; }
        public string Unit { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public long MonthId { get; set; }
        public string Month { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Inventory { get; set; }
    }
}
