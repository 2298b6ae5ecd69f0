/*
 * Manages location rows, each carrying a StateID and a DistrictID, through a new ServerEntities
 * context per call. Most reads use Include to eagerly load the district and state, so callers can
 * use those after the context is disposed. Save writes the row and then re-reads it through
 * GetById to return it with those relations loaded. SaveOrUpdate edits an existing row and Delete
 * only clears IsActive. Every exception is swallowed and turned into an empty list or null.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using System.Data.Entity;

namespace SELRADEX.Services
{
    public class LocationService
    {


        /// <summary>
        /// Get All location
        /// </summary>
        public static List<selradex_location_master> GetAll()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // The two Include calls pull the district and state in the same query; without
                    // them, those navigation properties could not be read once the context is
                    // disposed on return.
                    return entity.selradex_location_master.Include("selradex_district_master").Include("selradex_state_master").OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_location_master>();
            }
        }

        /// <summary>
        /// Get All Active location
        /// </summary>
        public static List<selradex_location_master> GetAllActive()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Only the location's own IsActive is checked, so a location whose district or
                    // state is inactive still appears.
                    return entity.selradex_location_master.Include("selradex_district_master").Include("selradex_state_master").Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_location_master>();
            }
        }

        /// <summary>
        /// Get All Active location By InventoryID
        /// </summary>
        public static List<selradex_location_master> GetAllActiveByInventory(long? InventoryID)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Starts from the inventory row, requires both it and its state to be active,
                    // then flattens to every location of that state and drops inactive ones.
                    // Distinct removes repeats. Unlike the other reads, district and state are not
                    // eagerly loaded here. A missing or inactive inventory gives an empty list.
                    return entity.selradex_inventory_master.Where(r => r.ID == InventoryID && r.IsActive == true && r.selradex_state_master.IsActive == true).SelectMany(r => r.selradex_state_master.selradex_location_master.Distinct()).Distinct().Where(r=>r.IsActive == true).ToList(); 
                }
            }
            catch
            {
                return new List<selradex_location_master>();
            }
        }

        /// <summary>
        /// Get location By District Id
        /// </summary>
        public static List<selradex_location_master> GetActiveByDistrict(long DistrictId)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Filters on DistrictID alone; StateID is not consulted.
                    return entity.selradex_location_master.Include("selradex_district_master").Include("selradex_state_master").Where(r => r.DistrictID == DistrictId && r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_location_master>();
            }
        }


        /// <summary>
        /// Get single location by Id
        /// </summary>
        public static selradex_location_master GetById(long Id)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Returns null both for an unknown Id and for a query failure.
                    return entity.selradex_location_master.Include("selradex_district_master").Include("selradex_state_master").FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Save location in database
        /// </summary>
        public static selradex_location_master Save(long StateID, long DistrictID, string Name)
        {
            try
            {
                // StateID and DistrictID are stored as given, and nothing here checks that the
                // district lies in that state. A failed insert ends in the catch and returns null.
                selradex_location_master objLocation = new selradex_location_master()
                {
                    DistrictID = DistrictID,
                    StateID = StateID,
                    Name = Name,
                    IsActive = true
                };

                using (var entity = new ServerEntities())
                {
                    entity.selradex_location_master.Add(objLocation);
                    entity.SaveChanges();
                }

                // Re-reads in a new context through GetById so the returned row carries its
                // district and state. This depends on objLocation.ID holding the key after
                // SaveChanges.
                return LocationService.GetById(objLocation.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Update location in database
        /// </summary>
        public static selradex_location_master SaveOrUpdate(long ID, long StateID, long DistrictID, string Name)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Despite its name, this method only updates. An unknown ID leaves objLocation
                    // null, the first assignment throws, and null is returned.
                    selradex_location_master objLocation = entity.selradex_location_master.FirstOrDefault(u => u.ID == ID);

                    objLocation.DistrictID = DistrictID;
                    objLocation.StateID = StateID;
                    objLocation.Name = Name;

                    entity.SaveChanges();

                    // IsActive is left untouched, so editing a deleted location keeps it inactive.
                    // The returned row's district and state are not eagerly loaded.
                    return objLocation;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Delete location in database
        /// </summary>
        public static selradex_location_master Delete(long ID)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    var objLocation = entity.selradex_location_master.FirstOrDefault(u => u.ID == ID);

                    // This is a soft delete: GetAll still returns the row, while the active-only
                    // queries drop it.
                    objLocation.IsActive = false;

                    entity.SaveChanges();

                    return objLocation;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
