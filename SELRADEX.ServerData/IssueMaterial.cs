/*
 * One issue of a material lot that holds a GoodsReceiveDetailID reference and the quantity issued.
 */
namespace SELRADEX.ServerData
{
    public class IssueMaterial
    {
        public long ID { get; set; }
        public long GoodsReceiveDetailID { get; set; }
        public string Material { get; set; }
        public string LotNumber { get; set; }
        public decimal Quantity { get; set; }
    }
}
