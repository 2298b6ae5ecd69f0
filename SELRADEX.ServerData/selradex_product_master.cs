/*
 * Describes one product: its name, an expiry span split into year and month parts, its category,
 * grouping and type fields, a description, and a default image and video. It sits at the centre of
 * test configuration, packing sizes, product options, batches, sales-order lines and distributor
 * sales plans, and the constructor sets each of these collections to an empty set. The category is
 * reachable both as the CategoryID number and as the category object; the two are plain
 * properties, so changing one leaves the other as it was.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_product_master
    {
        public selradex_product_master()
        {
            this.selradex_configure_output_test = new HashSet<selradex_configure_output_test>();
            this.selradex_configure_packing_test = new HashSet<selradex_configure_packing_test>();
            this.selradex_product_packingsize = new HashSet<selradex_product_packingsize>();
            this.icms_product_option = new HashSet<icms_product_option>();
            this.britevo_batch_header = new HashSet<britevo_batch_header>();
            this.unitrack_sales_order_detail = new HashSet<unitrack_sales_order_detail>();
            this.unitrack_sales_order_part_detail = new HashSet<unitrack_sales_order_part_detail>();
            this.cms_distributor_sales_plan = new HashSet<cms_distributor_sales_plan>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// ExpYear and ExpMonth are separate nullable ints. Nothing here combines them or limits
        /// ExpMonth to a range, so a value such as 14 is stored as given.
        /// </summary>
        public Nullable<int> ExpYear { get; set; }
        public Nullable<int> ExpMonth { get; set; }
        public Nullable<long> CategoryID { get; set; }
        public string GroupName { get; set; }
        public Nullable<int> ProductType { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string TypeName { get; set; }
        public string Description { get; set; }
        public string DefaultImage { get; set; }
        public string DefaultVideo { get; set; }
    
        public virtual ICollection<selradex_configure_output_test> selradex_configure_output_test { get; set; }
        public virtual ICollection<selradex_configure_packing_test> selradex_configure_packing_test { get; set; }
        public virtual selradex_product_category_master selradex_product_category_master { get; set; }
        public virtual ICollection<selradex_product_packingsize> selradex_product_packingsize { get; set; }
        public virtual ICollection<icms_product_option> icms_product_option { get; set; }
        public virtual ICollection<britevo_batch_header> britevo_batch_header { get; set; }
        public virtual ICollection<unitrack_sales_order_detail> unitrack_sales_order_detail { get; set; }
        public virtual ICollection<unitrack_sales_order_part_detail> unitrack_sales_order_part_detail { get; set; }
        public virtual ICollection<cms_distributor_sales_plan> cms_distributor_sales_plan { get; set; }
    }
}
