/*
 * Carries one monthly budget total for a representative with unit and inventory; the amount is
 * nullable, so treat null apart from zero.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_budget_salesrepresentative_wise_summary_Result
    {
        public string Representative { get; set; }
        public long MonthId { get; set; }
        public string Month { get; set; }
        public string Unit { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Inventory { get; set; }
    }
}
