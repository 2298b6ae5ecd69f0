/*
 * Static data-access methods for product records, each opening its own database context in a using
 * block so nothing is shared between calls except the database. The read methods filter products
 * by active flag, category and ProductType.ICMS, eager-load related rows with Include, and sort by
 * Name. Save and SaveOrUpdate write the product together with a history row in
 * selradex_product_master_log, inside one transaction. The other update methods each change a
 * single column with one save. Every method catches all exceptions and returns an empty list, null
 * or false, so callers cannot tell a failure from a missing match.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    /// <summary>
    /// The context is disposed before any result is returned, so related data a caller needs must
    /// be named in an Include of the method it calls.
    /// </summary>
    public class ProductService
    {
        /// <summary>
        /// Returns every product, active or not, with its category row loaded.
        /// </summary>
        public static List<selradex_product_master> GetAll()
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    // ToList runs the query while the context is still open; returning the
                    // unexecuted query would fail once the using block disposed the context.
                    return dc.selradex_product_master.Include("selradex_product_category_master").OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                // The exception is discarded, so a database failure looks the same as an empty
                // table.
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// The dotted Include path loads each product's pack-size rows and, for each of them, the
        /// packing-size master row. Inactive products are included.
        /// </summary>
        public static List<selradex_product_master> GetAllByCategory(long CategoryId)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(r => r.CategoryID == CategoryId).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Same as GetAllByCategory, but matches any of several categories.
        /// </summary>
        public static List<selradex_product_master> GetAllByCategoryIds(long[] CategoryIds)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    // Contains is translated into a SQL IN list. An empty array matches no rows
                    // and gives an empty list. Products whose CategoryID is null never equal a
                    // listed id, so they are left out.
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(p => CategoryIds.Contains(p.CategoryID.Value) == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Returns only rows whose IsActive is true, loading both the category and the pack sizes
        /// with their masters.
        /// </summary>
        public static List<selradex_product_master> GetAllActive()
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_category_master").Include("selradex_product_packingsize.selradex_packingsize_master").Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Active products of one category, with pack sizes loaded but not the category row.
        /// </summary>
        public static List<selradex_product_master> GetAllActiveByCategory(long CategoryId)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(r => r.IsActive == true && r.CategoryID == CategoryId).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Active products in any of the given categories. An empty array gives an empty list.
        /// </summary>
        public static List<selradex_product_master> GetAllActiveByCategoryIds(long[] CategoryIds)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(p => p.IsActive == true && CategoryIds.Contains(p.CategoryID.Value) == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Keeps a product only if it is active, its ProductType is ICMS and its category is active
        /// too. No Include is used, so neither the category nor the pack sizes are loaded in the
        /// result, even though the category is read in the filter.
        /// </summary>
        public static List<selradex_product_master> GetAllNormalActive()
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    // The enum is cast to int to compare it with the integer ProductType column.
                    return dc.selradex_product_master.Where(r => r.selradex_product_category_master.IsActive == true && r.ProductType == (int)ProductType.ICMS && r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Unlike GetAllNormalActive, this does not check whether the category itself is active.
        /// </summary>
        public static List<selradex_product_master> GetAllNormalActiveByCategory(long CategoryId)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(r => r.IsActive == true && r.CategoryID == CategoryId && r.ProductType == (int)ProductType.ICMS).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        public static List<selradex_product_master> GetAllNormalActiveByCategoryIds(long[] CategoryIds)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(p => p.IsActive == true && CategoryIds.Contains(p.CategoryID.Value) == true && p.ProductType == (int)ProductType.ICMS).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Filters by ICMS type and category but not by IsActive, so inactive products are returned
        /// as well.
        /// </summary>
        public static List<selradex_product_master> GetAllNormalByCategoryIds(long[] CategoryIds)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(p => p.ProductType == (int)ProductType.ICMS && CategoryIds.Contains(p.CategoryID.Value) == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch (Exception ex)
            {
                return new List<selradex_product_master>();
            }
        }

        /// <summary>
        /// Returns null both when no product has this ID and when the query fails.
        /// </summary>
        public static selradex_product_master GetById(long Id)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    return dc.selradex_product_master.Include("selradex_product_packingsize.selradex_packingsize_master").Where(u => u.ID == Id).FirstOrDefault();
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Names are compared case-insensitively through ToUpper. When Id is given, that row is
        /// skipped so a record can keep its own name on edit. Example: Id 5 and Name "Abc" against
        /// an existing row 5 named "ABC" gives true; a row 7 named "abc" gives false. A failed
        /// query also gives false, so an error reads as a duplicate.
        /// </summary>
        public static bool IsUnique(long? Id, string Name)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    var Query = dc.selradex_product_master.Where(u => u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    return (Query.Count() <= 0);
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Both objects are built before the context is opened. The pack sizes are added to the
        /// product's collection, so the first SaveChanges inserts them with the new product's key.
        /// The log row is opened with EffectiveTo null, which is how SaveOrUpdate later finds the
        /// current row.
        /// </summary>
        public static selradex_product_master Save(long CategoryID, string Name, int ExpYear, int ExpMonth, string GroupName, string TypeName, int ProductType, string Description, long EffectiveFromID, List<PackingSizeMRP> PackingSizes)
        {
            try
            {
                var entity = new selradex_product_master
                {
                    CategoryID = CategoryID,
                    Name = Name,
                    ExpYear = ExpYear,
                    ExpMonth = ExpMonth,
                    GroupName = GroupName,
                    TypeName = TypeName,
                    ProductType = ProductType,
                    Description = Description,
                    IsActive = true
                };
                var productLogEntity = new selradex_product_master_log
                {
                    CategoryID = CategoryID,
                    Description = Description,
                    EffectiveFrom = EffectiveFromID,
                    EffectiveTo = null,
                    ExpMonth = ExpMonth,
                    ExpYear = ExpYear,
                    GroupName = GroupName,
                    IsActive = true,
                    Name = Name,
                    ProductID = entity.ID,
                    ProductType = ProductType,
                    TypeName = TypeName
                };
                // A null PackingSizes list throws here and the method returns null before touching
                // the database. Duplicate entries are inserted as given.
                foreach (PackingSizeMRP item in PackingSizes)
                {
                    entity.selradex_product_packingsize.Add(new selradex_product_packingsize
                    {
                        PackingSizeID = item.PackingSizeID,
                        MRP = item.MRP,
                        RollingIndentAccessibility = item.RollingIndentAccessibility
                    });
                }
                using (var dc = new ServerEntities())
                using (var transaction = dc.Database.BeginTransaction())
                {
                    dc.selradex_product_master.Add(entity);
                    dc.SaveChanges();
                    // entity.ID is known only after the first SaveChanges, which is why the log is
                    // saved in a second step. The ProductID set in the initializer above still
                    // holds the default 0. Both saves are one transaction, so if the second fails
                    // neither the product nor its log row is stored.
                    productLogEntity.ProductID = entity.ID;
                    dc.selradex_product_master_log.Add(productLogEntity);
                    dc.SaveChanges();
                    // If Commit is not reached, disposing the transaction rolls back both saves.
                    transaction.Commit();
                }
                // Re-reads the product through GetById in a fresh context so the pack sizes come
                // back with their masters loaded. If that read fails, null is returned even though
                // the insert has already been committed.
                return GetById(entity.ID);
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Updates a product and replaces all its pack sizes in one transaction. A new history row
        /// is written only when GroupName changes. Changes to the name, category or other fields
        /// update the product without adding a log row.
        /// </summary>
        public static selradex_product_master SaveOrUpdate(long ID, long CategoryID, string Name, int ExpYear, int ExpMonth, string GroupName, string TypeName, int ProductType, string Description, long EffectiveFromID, List<PackingSizeMRP> PackingSizes)
        {
            try
            {
                using (var dc = new ServerEntities())
                using (var transaction = dc.Database.BeginTransaction())
                {
                    // If no product has this ID, entity is null and the next line throws. The
                    // catch then returns null, and the uncommitted transaction is rolled back on
                    // dispose.
                    selradex_product_master entity = dc.selradex_product_master.Where(u => u.ID == ID).FirstOrDefault();
                    // This is an ordinal, case-sensitive string comparison, so a change in letter
                    // case alone also starts a new history row.
                    if (entity.GroupName != GroupName)
                    {
                        // The open history row is the one whose EffectiveTo is still null.
                        selradex_product_master_log prevEntity = dc.selradex_product_master_log.Where(r => r.ProductID == ID && r.EffectiveTo == null).FirstOrDefault();
                        if (prevEntity != null)
                        {
                            // The old row is closed at the financial year before the new
                            // EffectiveFromID. When GetPrevious returns null, EffectiveTo stays
                            // null and the old row remains open.
                            var previousYear = FinancialYearService.GetPrevious(EffectiveFromID);
                            prevEntity.EffectiveTo = previousYear == null ? (long?)null : previousYear.ID;
                            // This save is separate from the insert below, but all saves of the
                            // method are one transaction, so a later failure stores none of them.
                            dc.SaveChanges();
                        }

                        // IsActive is copied from the stored product, not passed in, because this
                        // method never changes the active flag.
                        var productLogEntity = new selradex_product_master_log
                        {
                            CategoryID = CategoryID,
                            Description = Description,
                            EffectiveFrom = EffectiveFromID,
                            EffectiveTo = null,
                            ExpMonth = ExpMonth,
                            ExpYear = ExpYear,
                            GroupName = GroupName,
                            IsActive = entity.IsActive,
                            Name = Name,
                            ProductID = ID,
                            ProductType = ProductType,
                            TypeName = TypeName
                        };
                        dc.selradex_product_master_log.Add(productLogEntity);
                        dc.SaveChanges();
                    }

                    // The collection is copied with ToList before removal, because removing items
                    // from a collection while enumerating it would throw.
                    List<selradex_product_packingsize> PackingSizesToDelete = entity.selradex_product_packingsize.ToList();
                    foreach (selradex_product_packingsize item in PackingSizesToDelete)
                    {
                        dc.selradex_product_packingsize.Remove(item);
                        // Each removal is saved on its own, inside the method's one transaction,
                        // so a failure partway deletes no pack size.
                        dc.SaveChanges();
                    }
                    entity.CategoryID = CategoryID;
                    entity.Name = Name;
                    entity.ExpYear = ExpYear;
                    entity.ExpMonth = ExpMonth;
                    entity.GroupName = GroupName;
                    entity.TypeName = TypeName;
                    entity.ProductType = ProductType;
                    entity.Description = Description;
                    // New rows replace the deleted ones, so each update gives the pack-size rows
                    // new keys, even when the sizes and MRPs are unchanged.
                    foreach (PackingSizeMRP item in PackingSizes)
                    {
                        entity.selradex_product_packingsize.Add(new selradex_product_packingsize
                        {
                            PackingSizeID = item.PackingSizeID,
                            MRP = item.MRP,
                            RollingIndentAccessibility = item.RollingIndentAccessibility
                        });
                    }
                    // A single save writes both the changed product fields and the new pack-size
                    // rows.
                    dc.SaveChanges();
                    transaction.Commit();
                    // Returns the entity tracked by this context, not a fresh GetById read as Save
                    // does.
                    return entity;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Sets only DefaultImage, with one save and no transaction or history row. An unknown ID
        /// throws on the null entity, and the method returns null.
        /// </summary>
        public static selradex_product_master SaveOrUpdateImagePath(long ID, string DefaultImage)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    selradex_product_master entity = dc.selradex_product_master.Where(u => u.ID == ID).FirstOrDefault();
                    entity.DefaultImage = DefaultImage;
                    dc.SaveChanges();
                    return entity;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Same pattern as SaveOrUpdateImagePath, applied to DefaultVideo.
        /// </summary>
        public static selradex_product_master SaveOrUpdateVideoPath(long ID, string DefaultVideo)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    selradex_product_master entity = dc.selradex_product_master.Where(u => u.ID == ID).FirstOrDefault();
                    entity.DefaultVideo = DefaultVideo;
                    dc.SaveChanges();
                    return entity;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Flips IsActive, so the same call deactivates an active product and restores an inactive
        /// one. No history row is written. The returned entity carries the new flag value.
        /// </summary>
        public static selradex_product_master DeleteOrRestore(long ID)
        {
            try
            {
                using (var dc = new ServerEntities())
                {
                    selradex_product_master entity = dc.selradex_product_master.Where(u => u.ID == ID).FirstOrDefault();
                    entity.IsActive = !entity.IsActive;
                    dc.SaveChanges();
                    return entity;
                }
            }
            catch (Exception ex)
            {
                return null;
            }
        }
    }
}
