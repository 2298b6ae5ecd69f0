/*
 * Carries one row of a customer ageing report: the customer, its location and people, its
 * balances, and an amount for one age bracket.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class for Stored Procedure faar_usp_customer_ageing
    /// </summary> 
    public class faar_usp_customer_ageing_Result
    {
        /// <summary>
        /// Nullable, so code that sorts rows by it must handle null.
        /// </summary>
        public Nullable<int> OrderIndex{get;set;}
        public string AgeBracket{get;set;}
        public string CurrencySymbol{get;set;}
        public Nullable<long> CustomerID{get;set;}
        public string CustomerName{get;set;}
        public string Location{get;set;}
        public string State{get;set;}
        public string Junior{get;set;}
        public string Senior{get;set;}
        public string GroupIncharge { get; set; }
        /// <summary>
        /// Opening, debit, credit and closing balances come back separately. Nothing here derives
        /// one from the others.
        /// </summary>
        public Nullable<decimal> OpeningBalance{get;set;}
        public Nullable<decimal> DebitAmount{get;set;}
        public Nullable<decimal> CreditAmount{get;set;}
        public Nullable<decimal> ClosingBalance { get; set; }
        public Nullable<decimal> AgeingAmount{get;set;}
    }
}
