/*
 * Carries one open vendor bill with its bill date, due date, credit period, opening balance, due
 * amount and currency symbol.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_vendors_open_bills_as_on_date
    /// </summary> 
    public class faar_usp_vendors_open_bills_as_on_date_Result
    {
        public string Inventory{get;set;}
        public string Vendor{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<System.DateTime> BillDate{get;set;}
        /// <summary>
        /// This is read as given; it is not computed here from BillDate and BillCreditPeriod.
        /// </summary>
        public Nullable<System.DateTime> DueDate{get;set;}
        public Nullable<int> BillCreditPeriod{get;set;}
        public Nullable<decimal> OpeningBalance{get;set;}
        public Nullable<decimal> DueAmount{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
