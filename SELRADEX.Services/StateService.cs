/*
 * Manages state rows, each with a Code and a Name, through a new ServerEntities context per call.
 * IsUnique checks both fields before a write, since Save and SaveOrUpdate do not. Delete only
 * clears IsActive. Every exception is turned into null, an empty list, or false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class StateService
    {
        /// <summary>
        /// Get All state
        /// </summary>
        public static List<selradex_state_master> GetAll()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    return entity.selradex_state_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_state_master>();
            }
        }

        /// <summary>
        /// Get All Active state
        /// </summary>
        public static List<selradex_state_master> GetAllActive()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    return entity.selradex_state_master.Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_state_master>();
            }
        }

        /// <summary>
        /// Get single state by Id
        /// </summary>
        public static selradex_state_master GetById(long Id)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Null for an unknown Id or a failed query.
                    return entity.selradex_state_master.FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }
        public static bool IsUnique(long? Id, string Code, string Name)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // A row clashes if either its Code or its Name matches, ignoring case, and
                    // inactive rows count too. Given an Id, that row is skipped. Example, with row
                    // 2 having Code "AB" and Name "Alpha": IsUnique(null, "ab", "Beta") is false,
                    // IsUnique(2, "AB", "Alpha") is true.
                    var lstData = entity.selradex_state_master.Where(u => (u.Code.ToUpper() == Code.ToUpper() || u.Name.ToUpper() == Name.ToUpper()) && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id)));
                    return (lstData.Count() <= 0);
                }
            }
            catch
            {
                // A failed query reports false, the same result as a clash.
                return false;
            }
        }

        /// <summary>
        /// Save state in database
        /// </summary>
        public static selradex_state_master Save(string Code, string StateName)
        {
            try
            {
                // Stores Code and StateName as given; new states always start active.
                selradex_state_master objState = new selradex_state_master()
                {
                    Code = Code,
                    Name = StateName,
                    IsActive = true
                };

                using (var entity = new ServerEntities())
                {
                    entity.selradex_state_master.Add(objState);
                    entity.SaveChanges();
                }

                // Re-reads the saved row through GetById in a fresh context.
                return StateService.GetById(objState.ID);
            }
            catch(Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Update state in database
        /// </summary>
        public static selradex_state_master SaveOrUpdate(long ID, string Code, string StateName)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // This method only updates: an unknown ID makes the next line throw, and the
                    // method returns null.
                    selradex_state_master objState = entity.selradex_state_master.FirstOrDefault(u => u.ID == ID);

                    objState.Code = Code;
                    objState.Name = StateName;

                    // IsActive is left untouched, so editing a deleted state keeps it inactive.
                    entity.SaveChanges();

                    return objState;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Delete state in database
        /// </summary>
        public static selradex_state_master Delete(long ID)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    var objState = entity.selradex_state_master.FirstOrDefault(u => u.ID == ID);

                    // This is a soft delete. Locations in this state keep their own IsActive, but
                    // LocationService.GetAllActiveByInventory stops returning them because it
                    // requires an active state.
                    objState.IsActive = false;

                    entity.SaveChanges();

                    return objState ;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
