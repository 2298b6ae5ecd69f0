/*
 * Carries one row per material with opening, inward, outward and closing figures, all nullable
 * decimals sharing one Unit string.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_rmstock_movement
    /// </summary> 
    public class faar_usp_rmstock_movement_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Material{get;set;}
        public Nullable<decimal> OpeningQuantityOrValue{get;set;}
        public Nullable<decimal> InwardQuantityOrValue{get;set;}
        public Nullable<decimal> OutwardQuantityOrValue{get;set;}
        /// <summary>
        /// This is read as its own column; nothing here computes it from the opening, inward and
        /// outward figures.
        /// </summary>
        public Nullable<decimal> ClosingQuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
