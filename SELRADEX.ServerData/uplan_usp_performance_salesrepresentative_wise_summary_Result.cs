/*
 * Carries one monthly budget-versus-actual total for a representative, with unit and inventory;
 * both amounts are nullable, so a missing side is null, not zero.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_performance_salesrepresentative_wise_summary_Result
    {
        public string Representative { get; set; }
        public string Unit { get; set; }
        public long MonthId { get; set; }
        public string Month { get; set; }
        public Nullable<decimal> BudgetQuantityOrValue { get; set; }
        public Nullable<decimal> ActualQuantityOrValue { get; set; }
        public string Inventory { get; set; }
    }
}
