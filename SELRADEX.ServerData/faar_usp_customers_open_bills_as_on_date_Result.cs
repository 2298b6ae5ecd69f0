/*
 * Carries one open bill for a customer: the ledger, voucher, bill and due dates, credit period,
 * opening balance, due amount and currency.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_open_bills_as_on_date
    /// </summary> 
    public class faar_usp_customers_open_bills_as_on_date_Result
    {
        public string Inventory{get;set;}
        public string Customer{get;set;}
        public string PartyLedgerName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<System.DateTime> BillDate{get;set;}
        public Nullable<System.DateTime> DueDate{get;set;}
        public Nullable<int> BillCreditPeriod{get;set;}
        public Nullable<decimal> OpeningBalance{get;set;}
        public Nullable<decimal> DueAmount{get;set;}
        public string CurrencySymbol{get;set;}
        /// <summary>
        /// A string, unlike the int BillCreditPeriod, so callers must parse it before any
        /// arithmetic.
        /// </summary>
        public string OverdueDays{get;set;}
    }
}
