/*
 * Due orange-list row: a required long ID, CustomerName and GICName, and a nullable OutStanding,
 * LastDate and Amount, so any of these three may be absent.
 */
using System;

namespace SELRADEX.ServerData
{
    public class automation_usp_customers_due_orangelist_Result
    {
        public long ID { get; set; }
        public string CustomerName { get; set; }
        public string GICName { get; set; }
        public decimal? OutStanding { get; set; }
        public DateTime? LastDate { get; set; }
        public decimal? Amount { get; set; }
    }
}
