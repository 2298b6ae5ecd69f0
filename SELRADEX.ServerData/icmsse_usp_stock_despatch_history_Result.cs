/*
 * Carries despatch history lines per Customer and GroupIncharge, with product, batch, text dates
 * and a nullable despatch quantity.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_stock_despatch_history
    /// </summary> 
    public class icmsse_usp_stock_despatch_history_Result
    {
        public string Inventory{get;set;}
        public string Customer{get;set;}
        public string GroupIncharge{get;set;}
        public string Product{get;set;}
        public string PackingSize{get;set;}
        public string BatchNo{get;set;}
        public string MfgDate{get;set;}
        public string ExpDate{get;set;}
        /// <summary>
        /// A whole number, so it cannot hold a fraction.
        /// </summary>
        public Nullable<int> DespatchQuantity{get;set;}
    }
}
