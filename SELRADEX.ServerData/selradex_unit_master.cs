/*
 * A unit of measure with full and short names, used by materials, packing sizes, goods-receive
 * lines and purchase-order lines. Each of these four collections starts as an empty set on a new
 * unit.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_unit_master
    {
        public selradex_unit_master()
        {
            this.britevo_goods_receive_detail = new HashSet<britevo_goods_receive_detail>();
            this.britevo_purchase_order_detail = new HashSet<britevo_purchase_order_detail>();
            this.selradex_material_master = new HashSet<selradex_material_master>();
            this.selradex_packingsize_master = new HashSet<selradex_packingsize_master>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// Name and ShortName are independent, so setting one does not fill in the other.
        /// </summary>
        public string ShortName { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<britevo_goods_receive_detail> britevo_goods_receive_detail { get; set; }
        public virtual ICollection<britevo_purchase_order_detail> britevo_purchase_order_detail { get; set; }
        public virtual ICollection<selradex_material_master> selradex_material_master { get; set; }
        public virtual ICollection<selradex_packingsize_master> selradex_packingsize_master { get; set; }
    }
}
