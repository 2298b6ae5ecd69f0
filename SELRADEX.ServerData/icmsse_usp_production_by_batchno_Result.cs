/*
 * Carries production for one batch: product identity, text dates, and the quantity both as a
 * decimal case count and as unit text.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_production_by_batchno
    /// </summary> 
    public class icmsse_usp_production_by_batchno_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Product{get;set;}
        public string PackingSize{get;set;}
        public string BatchNo{get;set;}
        public string MfgDate{get;set;}
        public string ExpDate{get;set;}
        public Nullable<decimal> QuantityInCase{get;set;}
        /// <summary>
        /// This is text, so arithmetic on it needs parsing first, unlike QuantityInCase.
        /// </summary>
        public string QuantityInUnit{get;set;}
    }
}
