/*
 * Carries one received barcode with its inventory, category, product, packing size and batch.
 * Unlike the despatch results it has no quantity, and its dates are text.
 */
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_daily_stock_receive_detail
    /// </summary> 
    public class icmsse_usp_daily_stock_receive_detail_Result
    {
        public string Inventory { get; set; }
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public string Barcode { get; set; }
    }
}
