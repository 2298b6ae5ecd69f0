/*
 * Manages product categories with the same per-call context pattern: each method opens and
 * disposes its own ServerEntities. A failure returns an empty list, null, or false.
 * GetAllNormalActive builds its list from products instead of reading the category table directly.
 * IsUnique checks names without regard to case, ahead of Save or SaveOrUpdate. Delete only flips
 * IsActive, so categories are never removed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class ProductCategoryService
    {
        public static List<selradex_product_category_master> GetAll()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_product_category_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_product_category_master>();
            }
        }

        public static List<selradex_product_category_master> GetAllActive()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_product_category_master.Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_product_category_master>();
            }
        }

        public static List<selradex_product_category_master> GetAllNormalActive()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // Lists the active categories that at least one product with ProductType ICMS
                    // points to. Distinct collapses a category that many such products share. An
                    // active category with no such product is left out.
                    return db.selradex_product_master.Where(r => r.selradex_product_category_master.IsActive == true && r.ProductType == (int)ProductType.ICMS).Select(r => r.selradex_product_category_master).Distinct().OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_product_category_master>();
            }
        }

        public static selradex_product_category_master GetById(long Id)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_product_category_master.FirstOrDefault(u => u.ID == Id);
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
                using (ServerEntities db = new ServerEntities())
                {
                    // Compares names without regard to case by applying ToUpper to both sides.
                    // Passing the category's own Id skips that row, so an edit that keeps the same
                    // name passes. For example, with row 5 named "Tools", IsUnique(5, "tools") is
                    // true and IsUnique(null, "TOOLS") is false. A query failure returns false, so
                    // callers treat the name as taken.
                    var xReturn = db.selradex_product_category_master.Where(u => u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    return xReturn.Count() <= 0;
                }
            }
            catch
            {
                return false;
            }
        }

        public static selradex_product_category_master Save(string Name)
        {
            try
            {
                // New categories always start active.
                var mdlNew = new selradex_product_category_master { Name = Name, IsActive = true };
                using (ServerEntities db = new ServerEntities())
                {
                    db.selradex_product_category_master.Add(mdlNew);
                    db.SaveChanges();
                }
                // SaveChanges filled mdlNew.ID with the generated key, which this second read
                // uses. If that read fails, null is returned even though the row was saved.
                return GetById(mdlNew.ID);
            }
            catch
            {
                return null;
            }
        }

        public static selradex_product_category_master SaveOrUpdate(long ID, string Name)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // A missing ID leaves mdlOrg null, so the assignment throws and the catch
                    // returns null without saving.
                    var mdlOrg = db.selradex_product_category_master.FirstOrDefault(u => u.ID == ID);
                    mdlOrg.Name = Name;
                    db.SaveChanges();
                    return mdlOrg;
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_product_category_master Delete(long ID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // Soft delete: IsActive becomes false and the row stays in the table. This
                    // hides the category from GetAllActive and GetAllNormalActive while GetAll
                    // still returns it.
                    var mdlOrg = db.selradex_product_category_master.FirstOrDefault(u => u.ID == ID);
                    mdlOrg.IsActive = false;
                    db.SaveChanges();
                    return mdlOrg;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
