/*
 * Carries one stock line grouped by holding time: inventory, category, packing size, batch,
 * manufacture and expiry dates, an age group with its sequence, and a quantity or value.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_ageing_by_holding_time
    /// </summary> 
    public class faar_usp_fgstock_ageing_by_holding_time_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        public string BatchNo{get;set;}
        public Nullable<System.DateTime> MfgDate{get;set;}
        public string AgeGroup{get;set;}
        public Nullable<int> AgeSequence{get;set;}
        public Nullable<decimal> QuantityOrValue{get;set;}
        /// <summary>
        /// Unit is the only field here that shows what QuantityOrValue measures.
        /// </summary>
        public string Unit{get;set;}
        public Nullable<System.DateTime> ExpDate{get;set;}
    }
}
