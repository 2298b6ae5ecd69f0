/*
 * Carries one receipt and the voucher it is applied to, with the receipt's date, number, amount
 * and type, the party ledger, and the voucher's number and date.
 */
using System;

namespace SELRADEX.ServerData
{
    public class faar_usp_customer_cash_application_Result {
        public Nullable<System.DateTime> ReceiptDate { get; set; }
        public string ReceiptNumber { get; set; }
        public Nullable<decimal> ReceiptAmount { get; set; }
        public string ReceiptType { get; set; }
        public string PartyLedgerName { get; set; }
        public string VoucherNumber { get; set; }
        public Nullable<System.DateTime> VoucherDate { get; set; }
    }
}
