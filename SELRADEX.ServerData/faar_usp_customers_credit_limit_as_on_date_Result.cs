/*
 * Carries one customer's credit limit as on a date, with ledger name and currency symbol.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_credit_limit_as_on_date
    /// </summary> 
    public class faar_usp_customers_credit_limit_as_on_date_Result
    {
        public string Customer{get;set;}
        public string LedgerName{get;set;}
        /// <summary>
        /// A nullable bool, so an unknown value stays null rather than false.
        /// </summary>
        public Nullable<bool> CanHoldOrder{get;set;}
        public string OnHoldReason{get;set;}
        public Nullable<decimal> CreditLimit{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
