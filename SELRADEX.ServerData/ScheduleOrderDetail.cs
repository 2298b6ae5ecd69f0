/*
 * One product-and-packing line with only a deliverable quantity, a slimmer shape than
 * BillOrderDetail.
 */
namespace SELRADEX.ServerData
{
    public class ScheduleOrderDetail
    {
        public long ProductID { get; set; }
        public string ProductName { get; set; }
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal DeliverableQuantity { get; set; }
    }
}
