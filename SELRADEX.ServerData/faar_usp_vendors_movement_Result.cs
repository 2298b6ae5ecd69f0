/*
 * Carries one vendor ledger balance line per inventory, labelled by BalanceType text and by a
 * nullable numeric BalanceIndex.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_vendors_movement
    /// </summary> 
    public class faar_usp_vendors_movement_Result
    {
        public string Inventory{get;set;}
        public string Vendor{get;set;}
        public string LedgerName{get;set;}
        public string BalanceType{get;set;}
        /// <summary>
        /// Because this is numeric, it sorts by value, whereas BalanceType would sort by character.
        /// </summary>
        public Nullable<int> BalanceIndex{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
