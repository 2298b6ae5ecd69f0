/*
 * Carries one stock movement line per item: opening, inward, outward and closing quantity or value
 * with a unit. Nothing here checks that opening plus inward minus outward equals closing.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_movement
    /// </summary> 
    public class faar_usp_fgstock_movement_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        public Nullable<decimal> OpeningQuantityOrValue{get;set;}
        public Nullable<decimal> InwardQuantityOrValue{get;set;}
        public Nullable<decimal> OutwardQuantityOrValue{get;set;}
        public Nullable<decimal> ClosingQuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
