/*
 * A login user with a name, login ID, password, user type, access type, optional role and device
 * ID, linked to its employee records and its own menu privilege rows.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_user_master
    {
        public selradex_user_master()
        {
            this.selradex_employee_master = new HashSet<selradex_employee_master>();
            this.selradex_user_menu_priviledge = new HashSet<selradex_user_menu_priviledge>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public string LoginID { get; set; }
        public string Password { get; set; }
        public Nullable<int> UserTypeID { get; set; }
        /// <summary>
        /// AccessType is a required int while RoleID is nullable, so a user can exist with no role.
        /// The user's own privilege rows are stored apart from any role's rows.
        /// </summary>
        public int AccessType { get; set; }
        public Nullable<int> RoleID { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string DeviceId { get; set; }
    
        public virtual ICollection<selradex_employee_master> selradex_employee_master { get; set; }
        public virtual selradex_role_master selradex_role_master { get; set; }
        public virtual ICollection<selradex_user_menu_priviledge> selradex_user_menu_priviledge { get; set; }
    }
}
