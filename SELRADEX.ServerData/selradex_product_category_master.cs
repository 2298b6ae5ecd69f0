/*
 * A product category with a name and an active flag. Its products set starts empty, and each
 * product points back to it through CategoryID and its category navigation.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_product_category_master
    {
        public selradex_product_category_master()
        {
            this.selradex_product_master = new HashSet<selradex_product_master>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<selradex_product_master> selradex_product_master { get; set; }
    }
}
