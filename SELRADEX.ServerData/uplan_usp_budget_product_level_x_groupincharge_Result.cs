/*
 * Carries one budget row for a product packing size under a group incharge, with its unit,
 * inventory and nullable quantity or value.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_budget_product_level_x_groupincharge_Result
    {
        public string GroupIncharge { get; set; }
        public string ProductPackingSize { get; set; }
        public string Unit { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Inventory { get; set; }
    }
}
