/*
 * Carries one row per employee, inventory, category and packing size, with a transaction type, an
 * ordering index and Prefix and Sufix text around a nullable amount.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_sale_product_movement
    /// </summary> 
    public class faar_usp_sale_product_movement_Result
    {
        public string Employee{get;set;}
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        /// <summary>
        /// This is nullable; under the default comparer for int?, rows with null sort before all
        /// others.
        /// </summary>
        public Nullable<int> OrderIndex{get;set;}
        public string TransactionType{get;set;}
        public string Prefix{get;set;}
        public string Sufix{get;set;}
        public Nullable<decimal> QuantityOrValue { get; set; }
    }
}
