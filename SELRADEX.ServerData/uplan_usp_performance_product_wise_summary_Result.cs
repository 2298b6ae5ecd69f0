/*
 * Carries one monthly row per product packing size with budget and actual quantity or value side
 * by side; both are nullable, so a gap needs both checked.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_performance_product_wise_summary_Result
    {
        public string ProductPackingSize { get; set; }
        public string Unit { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public long MonthId { get; set; }
        public string Month { get; set; }
        public Nullable<decimal> BudgetQuantityOrValue { get; set; }
        public Nullable<decimal> ActualQuantityOrValue { get; set; }
        public string Inventory { get; set; }
    }
}
