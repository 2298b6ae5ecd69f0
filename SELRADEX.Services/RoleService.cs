/*
 * Reads and maintains roles and the per-menu privilege rows attached to each role. Reads order by
 * the Role name. GetById eager-loads each privilege's menu and that menu's module, so a role
 * returned by Save comes back with its full privilege tree. SaveOrUpdate replaces a role's
 * privileges wholesale inside one database transaction, while Delete only deactivates the role.
 * All exceptions are swallowed into an empty list or null.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
namespace SELRADEX.Services
{
    public class RoleService
    {
        /// <summary>
        /// Returns every role, including inactive and system-defined ones.
        /// </summary>
        public static List<selradex_role_master> GetAll()
        {
            try {
                using(ServerEntities entities=new ServerEntities()){
                    return entities.selradex_role_master.OrderBy(o=>o.Role).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_role_master>();
            }
        }

        public static List<selradex_role_master> GetAllActive()
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Leaves out system-defined roles.
                    return entities.selradex_role_master.Where(r => r.IsActive == true && r.IsSystemDefined==false).OrderBy(o => o.Role).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_role_master>();
            }
        }

        public static selradex_role_master GetById(long Id)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The include path loads the privileges, their menus and those menus' modules,
                    // so all of them stay readable after the context is disposed.
                    return entities.selradex_role_master.Include("selradex_role_menu_priviledge.selradex_menu_master.selradex_module_master").Where(u => u.ID == Id).FirstOrDefault();
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public static selradex_role_master Save(string Role, int AccessType,List<MenuAccess> MenuAccesses)
        {
            try
            {
                selradex_role_master RoleMaster = new selradex_role_master
                {
                    Role = Role,
                    AccessType = AccessType,
                    IsSystemDefined = false,
                    IsActive = true
                };

                // Privileges are added to the new role's collection before the role is attached,
                // so one SaveChanges inserts the role and all its privilege rows together. An
                // empty list gives a role with no privileges.
                foreach(MenuAccess Access in MenuAccesses)
                {
                    RoleMaster.selradex_role_menu_priviledge.Add(new selradex_role_menu_priviledge
                    {
                        MenuID = Access.MenuID,
                        IsAdd = Access.IsAdd,
                        IsEdit = Access.IsEdit,
                        IsDelete = Access.IsDelete,
                        IsPrint = Access.IsPrint,
                        IsView = Access.IsView
                    });
                }

                using (ServerEntities entities = new ServerEntities())
                {
                    entities.selradex_role_master.Add(RoleMaster);
                    entities.SaveChanges();
                }

                // Reads the role back through GetById so it is returned with its menus and modules
                // loaded.
                return RoleService.GetById(RoleMaster.ID);
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public static selradex_role_master SaveOrUpdate(long ID, string Role, int AccessType,
            List<MenuAccess> MenuAccesses)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                using (var transaction = entities.Database.BeginTransaction())
                {
                    // An unknown ID leaves RoleMaster null, so the next line throws and the method
                    // returns null, with nothing written.
                    selradex_role_master RoleMaster = entities.selradex_role_master.Where(u => u.ID == ID).FirstOrDefault();


                    // Copied to a list so the loop below does not enumerate the navigation
                    // collection while the removals alter it.
                    List<selradex_role_menu_priviledge> RoleMenuPriviledges = RoleMaster.selradex_role_menu_priviledge.ToList();
                    foreach (selradex_role_menu_priviledge RoleMenuPriviledge in RoleMenuPriviledges)
                    {
                        entities.selradex_role_menu_priviledge.Remove(RoleMenuPriviledge);
                        // Each removal is saved on its own; the transaction undoes them all if a
                        // later step in this method fails.
                        entities.SaveChanges();
                    }

                    // IsSystemDefined and IsActive are left as they are, so unlike the retailer
                    // update, this does not reactivate a role.
                    RoleMaster.Role = Role;
                    RoleMaster.AccessType = AccessType;


                    // Every old privilege has been removed, so this list becomes the role's whole
                    // privilege set, and a menu left out loses all access for this role.
                    foreach (MenuAccess MenuAccess in MenuAccesses)
                    {
                        RoleMaster.selradex_role_menu_priviledge.Add(new selradex_role_menu_priviledge
                        {
                            MenuID = MenuAccess.MenuID,
                            IsAdd = MenuAccess.IsAdd,
                            IsEdit = MenuAccess.IsEdit,
                            IsDelete = MenuAccess.IsDelete,
                            IsPrint = MenuAccess.IsPrint,
                            IsView = MenuAccess.IsView
                        });
                    }
                    // The new privileges and the name and access type change are committed
                    // together with the earlier deletions.
                    entities.SaveChanges();
                    transaction.Commit();
                    return RoleMaster;
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public static selradex_role_master Delete(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_role_master Role = entities.selradex_role_master.Where(u => u.ID == ID).FirstOrDefault();
                    // Soft delete: the role drops out of GetAllActive but still appears in GetAll,
                    // and its privilege rows are kept.
                    Role.IsActive = false;
                    entities.SaveChanges();
                    return Role;
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
    }
}
