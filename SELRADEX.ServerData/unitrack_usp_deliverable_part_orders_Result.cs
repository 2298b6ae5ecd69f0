/*
 * Each row pairs an order part, by OrderPartID, with the order number and date, the part number
 * and scheduled date, the customer or CNF name, transport and billing details, and a product,
 * packing size and quantity.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class unitrack_usp_deliverable_part_orders_Result
    {
        public long OrderPartID { get; set; }
        public string OrderNo { get; set; }
        public Nullable<int> PartNo { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public Nullable<System.DateTime> ScheduledDeliveryDate { get; set; }
        public string CustomerOrCNF { get; set; }
        public string TransporterName { get; set; }
        public string DeliveryInstruction { get; set; }
        public string BillNo { get; set; }
        public string ProductName { get; set; }
        public string PackingSize { get; set; }
        public Nullable<decimal> Quantity { get; set; }
    }
}
