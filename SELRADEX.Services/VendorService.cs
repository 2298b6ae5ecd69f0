/*
 * Manages supplier records and their links to inventories through selradex_vendor_inventory join
 * rows. Reads return suppliers ordered by name, and GetById also loads their links. IsUnique
 * checks names case-insensitively, Save creates a supplier with its links, SaveOrUpdate replaces
 * the links inside a transaction, and Delete only marks a supplier inactive. Every method opens
 * its own context and reports failure as an empty list, null or false instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class VendorService
    {

        public static List<selradex_vendor_master> GetAll()
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.selradex_vendor_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_vendor_master>();
            }
        }

        public static List<selradex_vendor_master> GetAllActive()
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.selradex_vendor_master.Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_vendor_master>();
            }
        }

        public static List<selradex_vendor_master> GetAllActiveByInventories(long[] InventoryIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // The query starts from the join rows, so a supplier linked to several of the
                    // given inventories appears once after Distinct. Contains on the array becomes
                    // an IN list, and an empty array yields no suppliers.
                    return db.selradex_vendor_inventory.Include("selradex_vendor_master").Where(r => r.selradex_vendor_master.IsActive == true && InventoryIds.Contains(r.InventoryID.Value) == true).Select(r => r.selradex_vendor_master).Distinct().OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_vendor_master>();
            }
        }

        public static selradex_vendor_master GetById(long Id)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    return db.selradex_vendor_master.Include("selradex_vendor_inventory").FirstOrDefault(u => u.ID == Id);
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
                using (var db = new ServerEntities())
                {
                    // Id excludes the record being edited. With Id null, any supplier with the
                    // same name ignoring case makes the name taken; with Id 5, only suppliers
                    // other than 5 count. If the query fails, false is returned, so the name is
                    // treated as taken.
                    var result = db.selradex_vendor_master.Where(u => u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    return result.Count() <= 0;
                }
            }
            catch
            {
                return false;
            }
        }

        public static selradex_vendor_master Save(string Name, string ContactPerson, string ContactNo, string Address, long[] InventoryIds)
        {
            try
            {
                var ven = new selradex_vendor_master()
                {
                    Name = Name,
                    Address = Address,
                    ContactPerson = ContactPerson,
                    ContactNo = ContactNo,
                    IsActive = true,
                };
                // Links are attached before Add, so one SaveChanges inserts the supplier and its
                // links together.
                foreach (var inv in InventoryIds)
                {
                    ven.selradex_vendor_inventory.Add(new selradex_vendor_inventory() { InventoryID = inv });
                }
                using (var db = new ServerEntities())
                {
                    db.selradex_vendor_master.Add(ven);
                    db.SaveChanges();
                }
                // The supplier is read back by its ID so the result carries its inventory links,
                // loaded in a fresh context.
                return GetById(ven.ID);
            }
            catch
            {
                return null;
            }
        }

        public static selradex_vendor_master SaveOrUpdate(long ID, string Name, string ContactPerson, string ContactNo, string Address, long[] InventoryIds)
        {
            try
            {
                using (var db = new ServerEntities())
                using (var transaction = db.Database.BeginTransaction())
                {
                    // An unknown ID leaves ven null, so the next line throws and the method
                    // returns null with nothing changed.
                    var ven = db.selradex_vendor_master.FirstOrDefault(u => u.ID == ID);
                    // The links are copied to a list first because removing them changes the
                    // navigation collection being looped over.
                    List<selradex_vendor_inventory> invlist = ven.selradex_vendor_inventory.ToList();
                    foreach (var invItem in invlist)
                    {
                        db.selradex_vendor_inventory.Remove(invItem);
                        // Each removal is saved on its own, inside one transaction, so a later
                        // failure keeps all of the supplier's old links.
                        db.SaveChanges();
                    }
                    ven.Name = Name;
                    ven.Address = Address;
                    ven.ContactPerson = ContactPerson;
                    ven.ContactNo = ContactNo;
                    // New links are added only after the old ones are removed, so the supplier
                    // ends up linked to exactly InventoryIds. An empty array leaves it with no
                    // links.
                    foreach (var inv in InventoryIds)
                    {
                        ven.selradex_vendor_inventory.Add(new selradex_vendor_inventory() { InventoryID = inv });
                    }
                    db.SaveChanges();
                    transaction.Commit();
                    // IsActive is not touched here, so updating an inactive supplier keeps it
                    // inactive.
                    return ven;
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_vendor_master Delete(long ID)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    var ven = db.selradex_vendor_master.FirstOrDefault(u => u.ID == ID);
                    // Soft delete: the row and its inventory links stay. GetAllActive and
                    // GetAllActiveByInventories stop returning the supplier, while GetAll and
                    // GetById still do.
                    ven.IsActive = false;
                    db.SaveChanges();
                    return ven;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
