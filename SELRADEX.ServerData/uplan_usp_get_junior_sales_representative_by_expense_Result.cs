/*
 * Same shape as the budget variant: a junior representative with a nullable IsExist flag.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_get_junior_sales_representative_by_expense_Result
    {
        public long JuniorID { get; set; }
        public string Junior { get; set; }
        public Nullable<bool> IsExist { get; set; }
    }
}
