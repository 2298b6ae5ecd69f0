/*
 * Carries one monthly row per representative, product and packing size with budget and actual
 * quantity or value; it adds the two budget-versus-actual fields to the budget packing-size row.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_performance_salesrepresentative_wise_packingsize_level_Result
    {
        public string Product { get; set; }
        public string PackingSize { get; set; }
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
