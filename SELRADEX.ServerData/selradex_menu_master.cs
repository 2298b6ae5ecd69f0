/*
 * A menu entry inside a module, with its links, icon, colour and type, flags for which of add,
 * edit, delete, print and view it offers, and the role and user privilege rows that grant access
 * to it.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_menu_master
    {
        public selradex_menu_master()
        {
            this.selradex_role_menu_priviledge = new HashSet<selradex_role_menu_priviledge>();
            this.selradex_user_menu_priviledge = new HashSet<selradex_user_menu_priviledge>();
        }
    
        public long ID { get; set; }
        public Nullable<long> ModuleID { get; set; }
        public string Name { get; set; }
        public string Url { get; set; }
        public string Direct { get; set; }
        public string Icon { get; set; }
        public Nullable<int> TypeID { get; set; }
        /// <summary>
        /// These nullable flags can be true, false or unset, and a test such as AddOption == true
        /// counts unset as not offered.
        /// </summary>
        public Nullable<bool> AddOption { get; set; }
        public Nullable<bool> EditOption { get; set; }
        public Nullable<bool> DeleteOption { get; set; }
        public Nullable<bool> PrintOption { get; set; }
        public Nullable<bool> ViewOption { get; set; }
        /// <summary>
        /// IsActive is a plain bool, so a new menu starts inactive.
        /// </summary>
        public bool IsActive { get; set; }
        public string Url2 { get; set; }
        public string Color { get; set; }
    
        public virtual ICollection<selradex_role_menu_priviledge> selradex_role_menu_priviledge { get; set; }
        public virtual selradex_module_master selradex_module_master { get; set; }
        public virtual ICollection<selradex_user_menu_priviledge> selradex_user_menu_priviledge { get; set; }
    }
}
