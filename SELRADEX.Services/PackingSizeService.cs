/*
 * Reads and writes packing sizes. Each call opens and disposes its own ServerEntities context, so
 * returned entities are detached from any live context. The list queries sort by the PackingSize
 * text. The two product queries go through the link rows and remove duplicates. GetById is the
 * only read that also loads the unit, and Save returns its new row through GetById so the caller
 * gets that unit. Delete only clears IsActive, so deleted sizes still show in GetAll but drop out
 * of the active lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    /// <summary>
    /// Packing-size lookups and edits. Sizes link to products through selradex_product_packingsize
    /// and carry a unit. Failures are swallowed into empty lists or null.
    /// </summary>
    public class PackingSizeService
    {
        /// <summary>
        /// Returns inactive sizes too. PackingSize is a string, so the order is textual: "10 kg"
        /// sorts before "2 kg".
        /// </summary>
        public static List<selradex_packingsize_master> GetAll()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_packingsize_master.OrderBy(o => o.PackingSize).ToList();
                }
            }
            catch
            {
                return new List<selradex_packingsize_master>();
            }
        }

        public static List<selradex_packingsize_master> GetAllActive()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_packingsize_master.Where(r => r.IsActive == true).OrderBy(o => o.PackingSize).ToList();
                }
            }
            catch
            {
                return new List<selradex_packingsize_master>();
            }
        }

        /// <summary>
        /// Starts from the product's link rows and projects them to their sizes. Distinct keeps one
        /// copy when several link rows point to the same size. A product with no links gives an
        /// empty list, the same result as a failed query.
        /// </summary>
        public static List<selradex_packingsize_master> GetAllActiveByProductID(long ProductID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_product_packingsize.Where(r => r.selradex_packingsize_master.IsActive == true && r.ProductID == ProductID).Select(r => r.selradex_packingsize_master).Distinct().OrderBy(o => o.PackingSize).ToList();
                }
            }
            catch
            {
                return new List<selradex_packingsize_master>();
            }
        }

        /// <summary>
        /// ProductIds.Contains becomes an IN filter on ProductID. Distinct merges sizes that
        /// products share, so if ids {1, 2} both link to one size, that size comes back once. An
        /// empty array matches no rows.
        /// </summary>
        public static List<selradex_packingsize_master> GetAllActiveByProductIds(long[] ProductIds)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_product_packingsize.Where(r => r.selradex_packingsize_master.IsActive == true && ProductIds.Contains(r.ProductID.Value) == true).Select(r => r.selradex_packingsize_master).Distinct().OrderBy(o => o.PackingSize).ToList();
                }
            }
            catch
            {
                return new List<selradex_packingsize_master>();
            }
        }

        public static selradex_packingsize_master GetById(long Id)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // Include loads selradex_unit_master eagerly, because the context is disposed
                    // before the caller reads the entity and lazy loading would then fail.
                    return db.selradex_packingsize_master.Include("selradex_unit_master").FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_packingsize_master Save(string PackingSize, int? UnitPerCase, decimal QuantityPerCase, long UnitID)
        {
            try
            {
                // New sizes always start active.
                var mdlNew = new selradex_packingsize_master { PackingSize = PackingSize, UnitPerCase = UnitPerCase, QuantityPerCase = QuantityPerCase, UnitID = UnitID, IsActive = true };
                using (ServerEntities db = new ServerEntities())
                {
                    db.selradex_packingsize_master.Add(mdlNew);
                    // SaveChanges writes the store-generated key back into mdlNew.ID, and the
                    // re-read below needs that key.
                    db.SaveChanges();
                }
                // Re-reading through GetById returns the entity with its unit included. If that
                // read fails, the row is already saved but null is returned.
                return GetById(mdlNew.ID);
            }
            catch
            {
                return null;
            }
        }

        public static selradex_packingsize_master SaveOrUpdate(long ID, string PackingSize, int? UnitPerCase, decimal QuantityPerCase, long UnitID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // An ID with no row leaves mdlOrg null. The next assignment then throws, and
                    // the catch returns null with nothing written.
                    var mdlOrg = db.selradex_packingsize_master.FirstOrDefault(u => u.ID == ID);
                    mdlOrg.PackingSize = PackingSize;
                    mdlOrg.UnitPerCase = UnitPerCase;
                    mdlOrg.QuantityPerCase = QuantityPerCase;
                    mdlOrg.UnitID = UnitID;
                    db.SaveChanges();
                    // IsActive is left unchanged. Unlike the GetById result, the returned entity
                    // does not have selradex_unit_master included.
                    return mdlOrg;
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_packingsize_master Delete(long ID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // Soft delete: the row and its product links stay, and only IsActive becomes
                    // false. This hides the size from GetAllActive and from both product lookups.
                    // A missing ID returns null, as in SaveOrUpdate.
                    var mdlOrg = db.selradex_packingsize_master.FirstOrDefault(u => u.ID == ID);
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
