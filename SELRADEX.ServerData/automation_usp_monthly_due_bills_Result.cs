/*
 * Monthly due-bill row: customer ID, party ledger name, voucher number, bill date and amount,
 * balance, credit period and due date. Every column is nullable.
 */
using System;

namespace SELRADEX.ServerData
{
    public class automation_usp_monthly_due_bills_Result
    {
        public long? CustomerID { get; set; }
        public string PartyLedgerName { get; set; }
        public string VoucherNumber { get; set; }
        public DateTime? BillDate { get; set; }
        public decimal? BillAmount { get; set; }
        public decimal? BalanceAmount { get; set; }
        public int? BillCreditPeriod { get; set; }
        public DateTime? DueOn { get; set; }
    }
}
