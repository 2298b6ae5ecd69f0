/*
 * Carries one row of a bill closing report, pairing a voucher with a receipt. It holds dates, the
 * party ledger, receipt amount and type, the bill closing date, gross and net amounts, and
 * narration.
 */
using System;

namespace SELRADEX.ServerData
{
    public class faar_usp_bills_closed_days_Result
    {
        public Nullable<System.DateTime> Date { get; set; }
        public string VoucherNumber { get; set; }
        public string PartyLedgerName { get; set; }
        public Nullable<decimal> ReceiptAmount { get; set; }
        public Nullable<System.DateTime> ReceiptDate { get; set; }
        public string ReceiptType { get; set; }
        public Nullable<System.DateTime> BillClosedDate { get; set; }
        public Nullable<decimal> GrossAmount { get; set; }
        public Nullable<decimal> NetAmount { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// Every amount and date here is nullable, so any of them can arrive missing.
        /// </summary>
        public Nullable<decimal> TotalReceiptAmount { get; set; }
    }
}
