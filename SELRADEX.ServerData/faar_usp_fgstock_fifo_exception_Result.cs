/*
 * Carries one stock issue for a FIFO exception report: the voucher, item and batch with
 * manufacture and expiry dates, billed quantity, order and customer, plus Prev fields for another
 * batch.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored procedure faar_usp_fgstock_fifo_exception
    /// </summary> 
    public class faar_usp_fgstock_fifo_exception_Result
    {
        public Nullable<long> InventoryID{get;set;}
        public string Inventory{get;set;}
        public Nullable<System.DateTime> Date{get;set;}
        public string VoucherNumber{get;set;}
        public string StockItemName{get;set;}
        public string BatchName{get;set;}
        public Nullable<System.DateTime> MfdOn{get;set;}
        /// <summary>
        /// Despite its name, this is a nullable DateTime rather than a length of time.
        /// </summary>
        public Nullable<System.DateTime> ExpiryPeriod{get;set;}
        public Nullable<decimal> BilledQuantity{get;set;}
        public string Unit{get;set;}
        public string OrderNo{get;set;}
        public string CustomerName{get;set;}
        /// <summary>
        /// Every Prev field is a string, unlike the DateTime and decimal fields for the current
        /// batch, so parse them before comparing the two batches.
        /// </summary>
        public string PrevBatchName{get;set;}
        public string PrevMfdOn{get;set;}
        public string PrevExpiryPeriod{get;set;}
        public string PrevQuantity{get;set;}
    }
}
