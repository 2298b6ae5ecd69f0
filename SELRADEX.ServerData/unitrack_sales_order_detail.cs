/*
 * One ordered line of a sales order, with its product, packing size, ordered quantity and
 * remaining quantity, tied to its header by OrderID.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class unitrack_sales_order_detail
    {
        public long ID { get; set; }
        public Nullable<long> OrderID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public Nullable<decimal> OrderedQuantity { get; set; }
        /// <summary>
        /// RemainingQuantity is stored beside OrderedQuantity, and nothing here keeps it at or
        /// below the ordered amount.
        /// </summary>
        public Nullable<decimal> RemainingQuantity { get; set; }
    
        public virtual selradex_packingsize_master selradex_packingsize_master { get; set; }
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual unitrack_sales_order_header unitrack_sales_order_header { get; set; }
    }
}
