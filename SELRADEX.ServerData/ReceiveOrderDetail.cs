/*
 * One received product-and-packing line whose quantity is split into a decimal QuantityCase and a
 * separate text QuantityUnit.
 */
namespace SELRADEX.ServerData
{
    public class ReceiveOrderDetail
    {
        public long ProductID { get; set; }
        public string ProductName { get; set; }
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal QuantityCase { get; set; }
        public string QuantityUnit { get; set; }
    }
}
