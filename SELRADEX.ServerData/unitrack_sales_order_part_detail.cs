/*
 * One line inside a delivery part of an order, with its product, packing size and quantity. It is
 * tied to its part by OrderPartID, not to the order itself.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class unitrack_sales_order_part_detail
    {
        public long ID { get; set; }
        public Nullable<long> OrderPartID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public Nullable<decimal> Quantity { get; set; }
    
        public virtual selradex_packingsize_master selradex_packingsize_master { get; set; }
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual unitrack_sales_order_part_header unitrack_sales_order_part_header { get; set; }
    }
}
