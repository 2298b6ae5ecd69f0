/*
 * A module groups menu entries and has a name and an active flag. Its menu set starts empty, so
 * entries can be added to a new module at once.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_module_master
    {
        public selradex_module_master()
        {
            this.selradex_menu_master = new HashSet<selradex_menu_master>();
        }
    
        public long ID { get; set; }
        public string ModuleName { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<selradex_menu_master> selradex_menu_master { get; set; }
    }
}
