/*
 * Carries one vendor statement entry: voucher details, a non-nullable OrderIndex and ID, and both
 * a real and a signed amount, with DrCr as text.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_vendors_statement
    /// </summary> 
    public class faar_usp_vendors_statement_Result
    {
        public Nullable<System.DateTime> Date{get;set;}
        public int OrderIndex{get;set;}
        public long ID{get;set;}
        public string Vendor{get;set;}
        public string Inventory{get;set;}
        public string VouchertypeName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<decimal> RealAmount{get;set;}
        /// <summary>
        /// Kept beside RealAmount and DrCr; nothing in this class derives any one of them from the
        /// others.
        /// </summary>
        public Nullable<decimal> SignedAmount{get;set;}
        public string DrCr{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
