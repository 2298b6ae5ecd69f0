/*
 * Carries one balance line of a customer's movement: the people, inventory, customer and ledger, a
 * balance type with its index, and an amount in a currency.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_movement
    /// </summary> 
    public class faar_usp_customers_movement_Result
    {
        public string GroupIncharge{get;set;}
        public string Senior{get;set;}
        public string Junior{get;set;}
        public string Inventory{get;set;}
        public string Customer{get;set;}
        public string LedgerName{get;set;}
        public string BalanceType{get;set;}
        /// <summary>
        /// Nullable, so code that orders rows by it must handle rows without one.
        /// </summary>
        public Nullable<int> BalanceIndex{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
