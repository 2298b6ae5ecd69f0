/*
 * Carries one yearly budget row for a junior under a senior and a group incharge, with budget
 * beside gross sale for a financial year; both figures are nullable.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_budget_yearly_summary_Result
    {
        public long GroupInchargeID { get; set; }
        public string GroupIncharge { get; set; }
        public long SeniorID { get; set; }
        public string Senior { get; set; }
        public long JuniorID { get; set; }
        public string Junior { get; set; }
        public long FinancialYearID { get; set; }
        public string YearRange { get; set; }
        public Nullable<decimal> Budget { get; set; }
        public Nullable<decimal> GrossSale { get; set; }
    }
}
