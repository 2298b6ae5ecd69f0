/*
 * Carries one statement line for a customer: date, order index, ID, voucher type and number,
 * amounts, a DrCr marker, currency and the customer's address.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_statement
    /// </summary> 
    public class faar_usp_customers_statement_Result
    {
        public Nullable<System.DateTime> Date{get;set;}
        /// <summary>
        /// OrderIndex and ID are not nullable, so an unset value reads as 0.
        /// </summary>
        public int OrderIndex{get;set;}
        public long ID{get;set;}
        public string Customer{get;set;}
        public string PartyLedgerName{get;set;}
        public string VouchertypeName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<decimal> RealAmount{get;set;}
        /// <summary>
        /// RealAmount and SignedAmount both arrive beside DrCr. Nothing here ties their signs
        /// together.
        /// </summary>
        public Nullable<decimal> SignedAmount{get;set;}
        public string DrCr{get;set;}
        public string CurrencySymbol{get;set;}
        public string CustomerAddress { get; set; }
    }
}
