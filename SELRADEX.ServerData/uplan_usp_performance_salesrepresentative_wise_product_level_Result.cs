/*
 * Carries one monthly row per representative and product with budget and actual quantity or value;
 * it is the packing-size variant without PackingSize.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_performance_salesrepresentative_wise_product_level_Result
    {
        public string Product { get; set; }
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
