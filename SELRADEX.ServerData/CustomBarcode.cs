/*
 * Pairs a barcode with the product and packing size names it belongs to, keyed by its own ID.
 */
namespace SELRADEX.ServerData
{
    public class CustomBarcode
    {
        public long ProductBarcodeID { get; set; }
        public string ProductName { get; set; }
        public string PackingSize { get; set; }
        public string Barcode { get; set; }
    }
}
