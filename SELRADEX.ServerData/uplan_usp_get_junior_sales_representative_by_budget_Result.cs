/*
 * Carries one junior representative; IsExist is a nullable bool with three states.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_get_junior_sales_representative_by_budget_Result
    {
        public long JuniorID { get; set; }
        public string Junior { get; set; }
        public Nullable<bool> IsExist { get; set; }
    }
}
