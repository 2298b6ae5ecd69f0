/*
 * Same columns as automation_usp_customers_due_orangelist_Result but kept as a separate type: a
 * required long ID with names and nullable OutStanding, LastDate and Amount.
 */
using System;

namespace SELRADEX.ServerData
{
    public class automation_usp_customers_overdue_redlist_Result
    {
        public long ID { get; set; }
        public string CustomerName { get; set; }
        public string GICName { get; set; }
        public decimal? OutStanding { get; set; }
        public DateTime? LastDate { get; set; }
        public decimal? Amount { get; set; }
    }
}
