/*
 * Carries one vendor ledger balance within an age bracket, together with an ordering index and a
 * currency symbol.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class for Stored Procedure faar_usp_vendor_ageing
    /// </summary> 
    public class faar_usp_vendor_ageing_Result
    {
        public Nullable<int> OrderIndex{get;set;}
        public string AgeBracket{get;set;}
        public string Vendor{get;set;}
        public string LedgerName{get;set;}
        /// <summary>
        /// This is not nullable, so an unset balance reads as 0.
        /// </summary>
        public decimal FinalBalance{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
