/*
 * Carries one monthly budget row for a product packing size with its group, type, unit and
 * inventory; Month is text, so ordering by it is alphabetical.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_budget_product_wise_summary_Result
    {
        public string ProductPackingSize { get; set; }
        public string Unit { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public long MonthId { get; set; }
        public string Month { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Inventory { get; set; }
    }
}
