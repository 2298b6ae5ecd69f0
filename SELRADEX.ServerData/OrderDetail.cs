/*
 * One ordered product-and-packing line with the ordered quantity and the quantity still remaining,
 * both plain settable decimals.
 */
namespace SELRADEX.ServerData
{
    public class OrderDetail
    {
        public long ProductID { get; set; }
        public string ProductName { get; set; }
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal OrderedQuantity { get; set; }
        public decimal RemainingQuantity { get; set; }
    }
}
