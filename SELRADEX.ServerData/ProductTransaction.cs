/*
 * Product name, packing size name and a quantity, with no IDs or logic.
 */
namespace SELRADEX.ServerData
{
    public class ProductTransaction
    {
        public string ProductName { get; set; }
        public string PackingSize { get; set; }
        public decimal Quantity { get; set; }
    }
}
