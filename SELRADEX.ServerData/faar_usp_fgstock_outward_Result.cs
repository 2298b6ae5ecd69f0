/*
 * Holds one row from the faar_usp_fgstock_outward procedure. It identifies stock by inventory,
 * category, packing size and batch, and gives a nullable amount whose unit is kept as separate
 * text.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_outward
    /// </summary> 
    public class faar_usp_fgstock_outward_Result
    {
        public string Inventory { get; set; }
        public string Category { get; set; }
        public string ProdutctPackingSize { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Unit { get; set; }
        public string BatchNo { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
    }
}
