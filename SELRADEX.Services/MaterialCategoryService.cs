/*
 * Manages material categories, each tied to a MaterialTypeID, through a new ServerEntities context
 * per call. Reads return lists ordered by Name, optionally limited to active rows or to one
 * material type. IsUnique lets a caller check a name before Save or SaveOrUpdate, which do no such
 * check themselves. Delete only clears IsActive. Every exception becomes an empty list, null, or
 * false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class MaterialCategoryService
    {
        /// <summary>
        /// Get All MaterialCategory
        /// </summary>
        public static List<selradex_material_category_master> GetAll()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Includes categories that Delete has marked inactive.
                    return entity.selradex_material_category_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_material_category_master>();
            }
        }

        /// <summary>
        /// Get All Active MaterialCategory
        /// </summary>
        public static List<selradex_material_category_master> GetAllActive()
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    return entity.selradex_material_category_master.Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_material_category_master>();
            }
        }
        /// <summary>
        /// Active categories of one material type, ordered by name; an unknown type gives an empty
        /// list.
        /// </summary>
        public static List<selradex_material_category_master> GetAllActiveByMaterialType(int MaterialTypeID)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    return entity.selradex_material_category_master.Where(r => r.IsActive == true && r.MaterialTypeID == MaterialTypeID).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_material_category_master>();
            }
        }

        /// <summary>
        /// Get single MaterialCategory by Id
        /// </summary>
        public static selradex_material_category_master GetById(long Id)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Null for an unknown Id or a failed query.
                    return entity.selradex_material_category_master.FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        public static bool IsUnique(long? Id, string Name)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // Names are compared after ToUpper, so case is ignored. Inactive rows still
                    // count as clashes. Given an Id, that row is excluded so an edit can keep its
                    // own name. Example, with row 7 named "Steel": IsUnique(7, "STEEL") is true,
                    // while IsUnique(null, "steel") and IsUnique(3, "steel") are false.
                    var lstData = entity.selradex_material_category_master.Where(u => u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    // Unique means no matching row at all.
                    return (lstData.Count() <= 0);
                }
            }
            catch
            {
                // A failed query reports false, the same result as a duplicate.
                return false;
            }
        }

        /// <summary>
        /// Save MaterialCategory in database
        /// </summary>
        public static selradex_material_category_master Save(int MaterialTypeID, string Name)
        {
            try
            {
                // Save does not call IsUnique, so the caller must check first. New categories
                // always start active.
                selradex_material_category_master objMaterialCategory = new selradex_material_category_master()
                {
                    MaterialTypeID = MaterialTypeID,
                    Name = Name,
                    IsActive = true
                };

                using (var entity = new ServerEntities())
                {
                    entity.selradex_material_category_master.Add(objMaterialCategory);
                    entity.SaveChanges();
                }

                // Re-reads the saved row through GetById in a fresh context, using the ID the
                // insert produced.
                return MaterialCategoryService.GetById(objMaterialCategory.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Update MaterialCategory in database
        /// </summary>
        public static selradex_material_category_master SaveOrUpdate(long ID, int MaterialTypeID, string Name)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    // This method only updates: an unknown ID makes the next line throw, and the
                    // method returns null.
                    selradex_material_category_master objMaterialCategoryEntity = entity.selradex_material_category_master.FirstOrDefault(u => u.ID == ID);

                    objMaterialCategoryEntity.MaterialTypeID = MaterialTypeID;
                    objMaterialCategoryEntity.Name = Name;

                    // IsActive is left untouched, so editing a deleted category keeps it inactive.
                    entity.SaveChanges();

                    return objMaterialCategoryEntity;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Delete MaterialCategory in database
        /// </summary>
        public static selradex_material_category_master Delete(long ID)
        {
            try
            {
                using (var entity = new ServerEntities())
                {
                    var objMaterialCategory = entity.selradex_material_category_master.FirstOrDefault(u => u.ID == ID);

                    // This is a soft delete, so GetAll still returns the row while GetAllActive
                    // and GetAllActiveByMaterialType no longer do.
                    objMaterialCategory.IsActive = false;

                    entity.SaveChanges();

                    return objMaterialCategory;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
