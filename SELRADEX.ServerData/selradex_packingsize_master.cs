/*
 * Describes one packing size: its label, its counts per case, its unit, and each product option,
 * batch, packing-quantity, product pairing and sales-order line that uses it. Products reach a
 * packing size through selradex_product_packingsize rows, each of which also carries an MRP.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_packingsize_master
    {
        public selradex_packingsize_master()
        {
            // All six collections start as empty sets, so none is null on a new object.
            this.icms_product_option = new HashSet<icms_product_option>();
            this.britevo_batch_packingsize = new HashSet<britevo_batch_packingsize>();
            this.britevo_packing_quantity = new HashSet<britevo_packing_quantity>();
            this.selradex_product_packingsize = new HashSet<selradex_product_packingsize>();
            this.unitrack_sales_order_detail = new HashSet<unitrack_sales_order_detail>();
            this.unitrack_sales_order_part_detail = new HashSet<unitrack_sales_order_part_detail>();
        }
    
        public long ID { get; set; }
        public string PackingSize { get; set; }
        /// <summary>
        /// UnitPerCase is an int and QuantityPerCase is a decimal; both are nullable, so a size may
        /// leave either one unset.
        /// </summary>
        public Nullable<int> UnitPerCase { get; set; }
        public Nullable<decimal> QuantityPerCase { get; set; }
        public Nullable<long> UnitID { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<icms_product_option> icms_product_option { get; set; }
        public virtual ICollection<britevo_batch_packingsize> britevo_batch_packingsize { get; set; }
        public virtual ICollection<britevo_packing_quantity> britevo_packing_quantity { get; set; }
        public virtual selradex_unit_master selradex_unit_master { get; set; }
        public virtual ICollection<selradex_product_packingsize> selradex_product_packingsize { get; set; }
        public virtual ICollection<unitrack_sales_order_detail> unitrack_sales_order_detail { get; set; }
        public virtual ICollection<unitrack_sales_order_part_detail> unitrack_sales_order_part_detail { get; set; }
    }
}
