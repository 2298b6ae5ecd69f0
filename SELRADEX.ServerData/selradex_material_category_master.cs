/*
 * A material category: a name, an optional material type number, an active flag, and the set of
 * materials filed under it.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_material_category_master
    {
        public selradex_material_category_master()
        {
            // The set is empty at construction, so it is never null on a new category.
            this.selradex_material_master = new HashSet<selradex_material_master>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public Nullable<int> MaterialTypeID { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<selradex_material_master> selradex_material_master { get; set; }
    }
}
