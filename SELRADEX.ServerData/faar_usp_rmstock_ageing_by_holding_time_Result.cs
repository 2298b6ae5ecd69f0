/*
 * Carries one batch row from the ageing procedure. The batch's age bucket is given twice: as
 * AgeGroup text and as a nullable numeric AgeSequence.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class for Stored Procedure faar_usp_rmstock_ageing_by_holding_time
    /// </summary> 
    public class faar_usp_rmstock_ageing_by_holding_time_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Material{get;set;}
        public string BatchNo{get;set;}
        public Nullable<System.DateTime> MfgDate{get;set;}
        public Nullable<System.DateTime> ExpDate{get;set;}
        public string AgeGroup{get;set;}
        /// <summary>
        /// Sort buckets by this number rather than by AgeGroup, because text labels order character
        /// by character.
        /// </summary>
        public Nullable<int> AgeSequence{get;set;}
        public Nullable<decimal> QuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
