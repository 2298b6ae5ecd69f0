/*
 * Carries one transferred barcode line from a source inventory to a destination inventory, with
 * product, batch, text dates and a nullable whole-number quantity.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_daily_stock_transfer_detail
    /// </summary> 
    public class icmsse_usp_daily_stock_transfer_detail_Result
    {
        /// <summary>
        /// Source and destination are text rather than numeric keys, so matching them to inventory
        /// rows goes by string.
        /// </summary>
        public string SourceInventory { get; set; }
        public string DestinationInventory { get; set; }
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> DespatchQuantity { get; set; }
    }
}
