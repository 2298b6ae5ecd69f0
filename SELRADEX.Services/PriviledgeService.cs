/*
 * Looks up one user's privilege row for a menu, matching the menu by its Name rather than its ID.
 */
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
namespace SELRADEX.Services
{
    public class PriviledgeService
    {
        public static selradex_user_menu_priviledge GetUnique(long UserID,string MenuName)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Returns the first match, or null when none exists or the query throws.
                    return entities.selradex_user_menu_priviledge.Where(r => r.UserID == UserID && r.selradex_menu_master.Name==MenuName).FirstOrDefault();
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
    }
}
