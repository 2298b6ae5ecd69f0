/*
 * A role with a name, an access type and flags, linked to the menu privileges it grants and the
 * users assigned to it. Its ID is an int, which matches the nullable int RoleID held on privilege
 * and user rows.
 */
namespace SELRADEX.ServerData
{
    using System.Collections.Generic;
    
    public class selradex_role_master
    {
        public selradex_role_master()
        {
            this.selradex_role_menu_priviledge = new HashSet<selradex_role_menu_priviledge>();
            this.selradex_user_master = new HashSet<selradex_user_master>();
        }
    
        public int ID { get; set; }
        public string Role { get; set; }
        public int AccessType { get; set; }
        public bool IsSystemDefined { get; set; }
        public bool IsActive { get; set; }
    
        public virtual ICollection<selradex_role_menu_priviledge> selradex_role_menu_priviledge { get; set; }
        public virtual ICollection<selradex_user_master> selradex_user_master { get; set; }
    }
}
