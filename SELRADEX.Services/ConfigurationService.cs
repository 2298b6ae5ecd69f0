/*
 * Reads rows of selradex_configuration_master, opening a short-lived ServerEntities context on
 * each call. It can return all rows, only the active ones, one row by ID, or a single VALUE looked
 * up by KEY. All methods are static and share no state. Failures are swallowed: the list methods
 * return an empty list, GetById returns null and GetValueByKey returns an empty string, which are
 * the same results as finding nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class ConfigurationService
    {
        /// <summary>
        /// Get all configurations
        /// </summary>
        public static List<selradex_configuration_master> GetAll()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_configuration_master.ToList();
                }
            }
            catch
            {
                return new List<selradex_configuration_master>();
            }
        }


        public static List<selradex_configuration_master> GetAllActive()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_configuration_master.Where(r => r.IsActive == true).ToList();
                }
            }
            catch
            {
                return new List<selradex_configuration_master>();
            }
        }


        public static selradex_configuration_master GetById(long Id)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // FirstOrDefault yields null when no row has this ID, so callers must check
                    // for null; if several rows share an ID, the first one the store returns is
                    // used.
                    return db.selradex_configuration_master.FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }

        }


        public static string GetValueByKey(string key)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // The KEY is matched by equality and only the first matching row is read. A
                    // missing key yields string.Empty, so an absent key cannot be told apart from
                    // a key stored with an empty value.
                    selradex_configuration_master lObjResult = db.selradex_configuration_master.FirstOrDefault(u => u.KEY == key);
                    if (lObjResult != null)
                        return lObjResult.VALUE;
                    else
                        return string.Empty;
                }
            }
            catch (Exception ex)
            {
                return string.Empty;
            }
        }




    }
}
