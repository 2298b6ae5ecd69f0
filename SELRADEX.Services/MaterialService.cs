/*
 * Provides static read and write operations on material master rows, each in its own
 * ServerEntities context that is disposed before the method returns. Most readers eagerly load the
 * unit and category rows with Include so those related rows can be used after the context is gone;
 * GetAllActiveByCategoryIds does not. Every method swallows exceptions and returns an empty list,
 * null or false. Delete only clears IsActive, and the readers other than GetAll and GetById skip
 * inactive rows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;

using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class MaterialService
    {
        /// <summary>
        /// Returns all materials, including inactive ones, with unit and category loaded, ordered
        /// by Name.
        /// </summary>
        public static List<selradex_material_master> GetAll()
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_material_master.Include("selradex_unit_master").Include("selradex_material_category_master").OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_material_master>();
            }
        }

        public static List<selradex_material_master> GetAllActive()
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_material_master.Include("selradex_unit_master").Include("selradex_material_category_master").Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_material_master>();
            }
        }

        /// <summary>
        /// Returns active materials whose CategoryID is in the given array, without loading unit or
        /// category; an empty array matches nothing and gives an empty list.
        /// </summary>
        public static List<selradex_material_master> GetAllActiveByCategoryIds(long[] CategoryIds)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_material_master.Where(p => p.IsActive == true && CategoryIds.Contains<long>(p.CategoryID.Value) == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_material_master>();
            }
        }

        /// <summary>
        /// Filters through the related category row, so a material matches when its category's
        /// MaterialTypeID equals the argument and the material itself is active.
        /// </summary>
        public static List<selradex_material_master> GetByMaterialType(int MaterialTypeId)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_material_master.Include("selradex_unit_master").Include("selradex_material_category_master").Where(r => r.IsActive == true && r.selradex_material_category_master.MaterialTypeID == MaterialTypeId).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_material_master>();
            }
        }

        /// <summary>
        /// Returns the material with unit and category loaded, or null when absent or on error.
        /// </summary>
        public static selradex_material_master GetById(long Id)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_material_master.Include("selradex_unit_master").Include("selradex_material_category_master").FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when no other material has this Name ignoring case, with the row whose ID equals Id
        /// excluded; any exception returns false, which reads as "duplicate".
        /// </summary>
        public static bool IsUnique(long? Id, string Name)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    var entry = _context.selradex_material_master.Where(u => u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    return entry.Count() <= 0;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Inserts an active material and returns it through GetById, so unlike the entity built
        /// here the returned object has unit and category loaded; null on any failure.
        /// </summary>
        public static selradex_material_master Save(string Name, long CategoryID, long UnitID, decimal ReOrderLevel, decimal SafetyLevel)
        {
            try
            {
                selradex_material_master _selradex_material_master = new selradex_material_master()
                {
                    Name = Name,                    
                    CategoryID = CategoryID,
                    UnitID = UnitID,
                    ReOrderLevel = ReOrderLevel,
                    SafetyLevel = SafetyLevel,
                    IsActive = true
                };

                using (ServerEntities _context = new ServerEntities())
                {
                    _context.selradex_material_master.Add(_selradex_material_master);
                    _context.SaveChanges();
                }

                return GetById(_selradex_material_master.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Updates an existing material only and leaves IsActive unchanged; the returned entity
        /// comes from a plain FirstOrDefault without Include, and an unknown ID ends in the catch
        /// with null.
        /// </summary>
        public static selradex_material_master SaveOrUpdate(long ID, string Name, long CategoryID, long UnitID, decimal ReOrderLevel, decimal SafetyLevel)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    selradex_material_master _selradex_material_master = _context.selradex_material_master.FirstOrDefault(u => u.ID == ID);
                    _selradex_material_master.Name = Name;
                    _selradex_material_master.CategoryID = CategoryID;
                    _selradex_material_master.UnitID = UnitID;
                    _selradex_material_master.ReOrderLevel = ReOrderLevel;
                    _selradex_material_master.SafetyLevel = SafetyLevel;
                    _context.SaveChanges();
                    return _selradex_material_master;
                }
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Soft delete by clearing IsActive; returns the updated entity, or null if the ID is
        /// unknown or the save fails.
        /// </summary>
        public static selradex_material_master Delete(long ID)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    selradex_material_master _selradex_material_master = _context.selradex_material_master.FirstOrDefault(u => u.ID == ID);
                    _selradex_material_master.IsActive = false;
                    _context.SaveChanges();
                    return _selradex_material_master;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
