/*
 * Bill summary for each party; the totals, the bill count and the average closed days are all
 * nullable and must be checked before use.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class faar_usp_average_bills_closed_days_Result
    {
        public string PartyLedgerName { get; set; }
        public Nullable<decimal> TotalBillAmount { get; set; }
        public Nullable<decimal> TotalCollectionAmount { get; set; }
        public Nullable<int> NoOfBills { get; set; }
        public Nullable<int> AvgBillClosedDays { get; set; }
    }
}
