/*
 * Records a packed quantity for one packing size, keeping both its ID and display name.
 */
namespace SELRADEX.ServerData
{
    public class PackingQuantity
    {
        public long ID { get; set; }
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal PackedQuantity { get; set; }
    }
}
