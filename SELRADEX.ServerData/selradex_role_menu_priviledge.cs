/*
 * Grants one role add, edit, delete, print and view rights on one menu. Each right is nullable, so
 * true, false and unset are three distinct states.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class selradex_role_menu_priviledge
    {
        public long ID { get; set; }
        public Nullable<int> RoleID { get; set; }
        public Nullable<long> MenuID { get; set; }
        public Nullable<bool> IsAdd { get; set; }
        public Nullable<bool> IsEdit { get; set; }
        public Nullable<bool> IsDelete { get; set; }
        public Nullable<bool> IsPrint { get; set; }
        public Nullable<bool> IsView { get; set; }
    
        public virtual selradex_role_master selradex_role_master { get; set; }
        public virtual selradex_menu_master selradex_menu_master { get; set; }
    }
}
