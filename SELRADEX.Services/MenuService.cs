/*
 * Reads and creates menu records, with each call opening its own ServerEntities context and
 * disposing it before returning. The read methods return lists ordered by ID. Any exception is
 * swallowed, so a read returns an empty list and Save returns null instead of an error.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
namespace SELRADEX.Services
{
    public class MenuService
    {
        public static List<selradex_menu_master> GetAll()
        {
            try {
                using(ServerEntities entities=new ServerEntities()){
                    return entities.selradex_menu_master.OrderBy(o=>o.ID).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_menu_master>();
            }
        }

        /// <summary>
        /// A menu counts as active only when its own IsActive flag and its module's IsActive flag
        /// are both true. The module is eager-loaded so it stays readable after the context is
        /// disposed.
        /// </summary>
        public static List<selradex_menu_master> GetAllActive()
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.selradex_menu_master.Include("selradex_module_master").Where(r => r.IsActive == true && r.selradex_module_master.IsActive==true).OrderBy(o => o.ID).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_menu_master>();
            }
        }

        /// <summary>
        /// Applies the same filter as GetAllActive, narrowed to the module whose ModuleName equals
        /// the argument exactly, so an unknown name yields an empty list.
        /// </summary>
        public static List<selradex_menu_master> GetAllActiveByModule(string ModuleName)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.selradex_menu_master.Include("selradex_module_master").Where(r => r.IsActive == true && r.selradex_module_master.IsActive==true && r.selradex_module_master.ModuleName==ModuleName).OrderBy(o => o.ID).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_menu_master>();
            }
        }

        /// <summary>
        /// New menus always start active, and the nullable option flags are stored as given. The
        /// returned object is the inserted entity itself, with its ID filled in by SaveChanges.
        /// </summary>
        public static selradex_menu_master Save(long ModuleID,string Name, int TypeID,bool? AddOption,bool? EditOption,bool? DeleteOption,
           bool? PrintOption, bool? ViewOption)
        {
            try
            {
                selradex_menu_master Menu = new selradex_menu_master
                {
                    ModuleID = ModuleID,
                    Name = Name,
                    TypeID = TypeID,
                    AddOption = AddOption,
                    EditOption = EditOption,
                    DeleteOption = DeleteOption,
                    PrintOption = PrintOption,
                    ViewOption = ViewOption,
                    IsActive = true
                };

                using (ServerEntities entities = new ServerEntities())
                {
                    entities.selradex_menu_master.Add(Menu);
                    entities.SaveChanges();
                }

                return Menu;
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
    }
}
