/*
 * Describes one material held in stock: its category and unit keys, its stock figures, and the
 * batch, goods-receive, purchase-order and input-test rows that refer to it. The constructor fills
 * each of the seven collections with an empty set, so code can add child rows to a new material
 * straight away. Key properties and navigation properties are separate plain properties, so
 * setting CategoryID does not load or replace the category object, and setting the object does not
 * change CategoryID.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_material_master
    {
        public selradex_material_master()
        {
            this.britevo_batch_additional_packingmaterial = new HashSet<britevo_batch_additional_packingmaterial>();
            this.britevo_batch_additional_rawmaterial = new HashSet<britevo_batch_additional_rawmaterial>();
            this.britevo_batch_packingmaterial = new HashSet<britevo_batch_packingmaterial>();
            this.britevo_batch_rawmaterial = new HashSet<britevo_batch_rawmaterial>();
            this.britevo_goods_receive_detail = new HashSet<britevo_goods_receive_detail>();
            this.britevo_purchase_order_detail = new HashSet<britevo_purchase_order_detail>();
            this.selradex_configure_input_test = new HashSet<selradex_configure_input_test>();
        }
    
        public long ID { get; set; }
        public Nullable<long> CategoryID { get; set; }
        public string Name { get; set; }
        public Nullable<long> UnitID { get; set; }
        /// <summary>
        /// ReOrderLevel, ActualStock and SafetyLevel are nullable decimals. A comparison such as
        /// ActualStock &lt;= ReOrderLevel is therefore false whenever either side is null, so
        /// missing values need handling before such checks.
        /// </summary>
        public Nullable<decimal> ReOrderLevel { get; set; }
        public Nullable<decimal> ActualStock { get; set; }
        public Nullable<decimal> SafetyLevel { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<britevo_batch_additional_packingmaterial> britevo_batch_additional_packingmaterial { get; set; }
        public virtual ICollection<britevo_batch_additional_rawmaterial> britevo_batch_additional_rawmaterial { get; set; }
        public virtual ICollection<britevo_batch_packingmaterial> britevo_batch_packingmaterial { get; set; }
        public virtual ICollection<britevo_batch_rawmaterial> britevo_batch_rawmaterial { get; set; }
        public virtual ICollection<britevo_goods_receive_detail> britevo_goods_receive_detail { get; set; }
        public virtual ICollection<britevo_purchase_order_detail> britevo_purchase_order_detail { get; set; }
        public virtual ICollection<selradex_configure_input_test> selradex_configure_input_test { get; set; }
        public virtual selradex_material_category_master selradex_material_category_master { get; set; }
        public virtual selradex_unit_master selradex_unit_master { get; set; }
    }
}
