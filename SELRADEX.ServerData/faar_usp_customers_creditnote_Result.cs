/*
 * Carries one credit note row: inventory, the customer and its people, party ledger, voucher
 * number, amount, date, currency and narration.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_creditnote
    /// </summary> 
    public class faar_usp_customers_creditnote_Result
    {
        public string Inventory{get;set;}
        public string GroupIncharge{get;set;}
        public string Senior{get;set;}
        public string Junior{get;set;}
        public string Customer{get;set;}
        public string PartyLedgerName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public Nullable<System.DateTime> Date{get;set;}
        public string CurrencySymbol{get;set;}
        public string Narration{get;set;}
        /// <summary>
        /// A single string, so any breakdown of ledger heads and amounts arrives as text rather
        /// than as separate fields.
        /// </summary>
        public string LedgerHeadsAndAmount { get; set; }
    }
}
