using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored procedure faar_usp_vendors_payment
    /// </summary> 
    public class faar_usp_vendors_payment_Result
    {
        public string Inventory{get;set;}
        public string Vendor{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public Nullable<System.DateTime> Date{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
