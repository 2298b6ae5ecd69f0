/*
 * Carries one despatched barcode line: inventory, CNF or customer, product, batch with text dates,
 * the barcode, an order reference and a nullable whole-number quantity.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_daily_stock_despatch_detail
    /// </summary> 
    public class icmsse_usp_daily_stock_despatch_detail_Result
    {
        public string Inventory { get; set; }
        public string CNF_Customer { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        /// <summary>
        /// These dates are text, not DateTime, so filtering or sorting by date needs parsing first.
        /// </summary>
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public string Barcode { get; set; }
        public string OrderAndPartNo { get; set; }
        public Nullable<int> DespatchQuantity { get; set; }
    }
}
