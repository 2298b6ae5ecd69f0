/*
 * Reads and maintains unit records. The methods list all units or only active ones by name, read
 * one unit, check that a name and short name are free, and create, rename and retire units.
 * Neither Save nor SaveOrUpdate tests for clashes itself; only IsUnique does. Every method uses
 * its own ServerEntities and turns exceptions into an empty list, null or false. This code never
 * removes a unit: Delete only clears IsActive, so GetAll still lists retired units while
 * GetAllActive drops them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class UnitService
    {
        /// <summary>
        /// Fetch all units information
        /// </summary>
        public static List<selradex_unit_master> GetAll()
        {
            List<selradex_unit_master> UnitList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    UnitList = se.selradex_unit_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                UnitList = new List<selradex_unit_master>();
            }
            return UnitList;
        }
        
        /// <summary>
        /// Fetch all active units information
        /// </summary>
        public static List<selradex_unit_master> GetAllActive()
        {
            List<selradex_unit_master> UnitList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    UnitList = se.selradex_unit_master.Where(u => u.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                UnitList = new List<selradex_unit_master>();
            }
            return UnitList;
        }

        /// <summary>
        /// Fetch unit information
        /// </summary>
        public static selradex_unit_master GetById(long Id)
        {
            selradex_unit_master Unit;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    Unit = se.selradex_unit_master.FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                Unit = null;
            }
            return Unit;
        }

        /// <summary>
        /// Check Uniquness of unit
        /// </summary>
        public static bool IsUnique(Nullable<long> Id, String Name, String ShortName)
        {
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // A unit clashes when either its short name or its name matches, ignoring
                    // case. When Id is given, the unit being edited is excluded. For example, with
                    // a stored unit Kilogram/KG, adding Kilo/kg is refused, while editing Kilogram
                    // itself with its own names passes.
                    IQueryable<selradex_unit_master> iqUnit = se.selradex_unit_master
                                                            .Where(u => (u.ShortName.ToUpper() == ShortName.ToUpper() ||
                                                                         u.Name.ToUpper() == Name.ToUpper()
                                                                        )
                                                                        && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id))
                                                                  );

                    return (iqUnit.Count() <= 0);
                }
            }
            catch
            {
                // A failed query reports the names as taken, so an error blocks saving instead of
                // letting a duplicate through.
                return false;
            }
        }
        
        /// <summary>
        /// Save unit information
        /// </summary>
        public static selradex_unit_master Save(string Name, string ShortName)
        {
            try
            {
                selradex_unit_master Unit = new selradex_unit_master()
                {
                    Name = Name,
                    ShortName = ShortName,
                    IsActive = true
                };

                using (ServerEntities se = new ServerEntities())
                {
                    se.selradex_unit_master.Add(Unit);
                    se.SaveChanges();
                }
                // SaveChanges fills in the generated ID, and the unit is read again in a new
                // context. If that read fails, the unit is saved but null is returned.
                return GetById(Unit.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Update and save unit information
        /// </summary>
        public static selradex_unit_master SaveOrUpdate(long ID, String Name, String ShortName)
        {
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // An unknown ID leaves Unit null, the next assignment throws, and null is
                    // returned. IsActive is not touched, so renaming a retired unit keeps it
                    // retired.
                    selradex_unit_master Unit = se.selradex_unit_master.FirstOrDefault(u => u.ID == ID);
                    Unit.Name = Name;
                    Unit.ShortName = ShortName;
                    se.SaveChanges();
                    return Unit;
                }
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Delete unit
        /// </summary>
        public static selradex_unit_master Delete(long ID)
        {
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // The row stays and is returned with IsActive false. An unknown ID or a failed
                    // save gives null.
                    selradex_unit_master Unit = se.selradex_unit_master.FirstOrDefault(u => u.ID == ID);
                    Unit.IsActive = false;
                    se.SaveChanges();
                    return Unit;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
