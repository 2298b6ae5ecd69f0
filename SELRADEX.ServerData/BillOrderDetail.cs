/*
 * One product-and-packing line of a bill, holding the quantity first recorded next to the
 * deliverable quantity, as properties only.
 */
namespace SELRADEX.ServerData
{
    public class BillOrderDetail
    {
        public long ProductID { get; set; }
        public string ProductName { get; set; }
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal OriginalQuantity { get; set; }
        public decimal DeliverableQuantity { get; set; }
    }
}
