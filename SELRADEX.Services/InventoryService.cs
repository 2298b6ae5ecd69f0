/*
 * Provides static read and write operations on inventory master rows, each opening its own
 * short-lived ServerEntities context and disposing it before returning. Reads return name-ordered
 * lists or a single row. Writes create, update or deactivate one row; Save then reloads the new
 * row through GetById. Every method catches all exceptions and returns an empty list, null or
 * false, so a caller sees a failed query and a query with no result the same way. Rows are never
 * removed: Delete clears IsActive, and the *Active readers filter on that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class InventoryService
    {
        /// <summary>
        /// Returns every row, active or not, sorted by Name; on any exception the result is an
        /// empty list rather than an error.
        /// </summary>
        public static List<selradex_inventory_master> GetAll()
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_inventory_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_inventory_master>();
            }
        }

        /// <summary>
        /// Same as GetAll but keeps only rows whose IsActive is true, so rows deactivated by Delete
        /// drop out here.
        /// </summary>
        public static List<selradex_inventory_master> GetAllActive()
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_inventory_master.Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_inventory_master>();
            }
        }

        /// <summary>
        /// Reads through the employee link table rather than the master table, so an active item
        /// with no employee link is never returned even when EmployeeId is null.
        /// </summary>
        public static List<selradex_inventory_master> GetAllActiveByEmployeeId(long? EmployeeId)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    // A null EmployeeId disables the employee filter and returns active items
                    // linked to any employee; Distinct then collapses an item linked to several
                    // employees (say employees 3 and 8) into one entry before sorting.
                    return _context.selradex_employee_inventory.Where(r => ((EmployeeId.HasValue == false || (EmployeeId.HasValue == true && r.EmployeeID == EmployeeId)) && r.selradex_inventory_master.IsActive == true)).Select(r => r.selradex_inventory_master).Distinct().OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_inventory_master>();
            }
        }

        /// <summary>
        /// Returns the row with this ID, or null both when no row matches and when the query
        /// throws.
        /// </summary>
        public static selradex_inventory_master GetById(long Id)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    return _context.selradex_inventory_master.FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when no other row has the same Name ignoring case; a non-null Id excludes that row
        /// so an edited record does not clash with itself.
        /// </summary>
        public static bool IsUnique(long? Id, string Name)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    // Example: Id 5 and Name "steel" ignores row 5 even if named "Steel", but a
                    // row 7 named "STEEL" makes the count 1 and the result false.
                    var entry = _context.selradex_inventory_master.Where(u => u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    return entry.Count() <= 0;
                }
            }
            catch
            {
                // A failed query reports "not unique", so a caller that checks this before saving
                // will refuse the save rather than risk a duplicate.
                return false;
            }
        }

        /// <summary>
        /// Creates a new row marked active and returns it reloaded, or null on any failure; it does
        /// not check name uniqueness itself.
        /// </summary>
        public static selradex_inventory_master Save(string Name, int InventoryTypeID, long StateID, string Address, string ContactPerson, string ContactPersonMobileNo, string CSTNo, string MVATNo, string ECCNo, string Commissionerate, string Range, string RangeCode, string Division, string PaymentTerms)
        {
            try
            {
                selradex_inventory_master _selradex_inventory_master = new selradex_inventory_master()
                {
                    Name = Name,
                    InventoryTypeID = InventoryTypeID,
                    StateID = StateID,
                    Address = Address,
                    ContactPersonName = ContactPerson,
                    ContactPersonMobileNo = ContactPersonMobileNo,
                    CSTNo = CSTNo,
                    MVATNo = MVATNo,
                    ECCNo = ECCNo,
                    Commissionerate = Commissionerate,
                    Range = Range,
                    RangeCode = RangeCode,
                    Division = Division,
                    PaymentTerms = PaymentTerms,
                    IsActive = true
                };
                using (ServerEntities _context = new ServerEntities())
                {
                    _context.selradex_inventory_master.Add(_selradex_inventory_master);
                    _context.SaveChanges();
                }

                // The entity's ID is read after SaveChanges has run, so the reload uses the key of
                // the row just written, in a new context.
                return GetById(_selradex_inventory_master.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Despite the name this only updates an existing row; IsActive is left as it was, so a
        /// deactivated row stays inactive.
        /// </summary>
        public static selradex_inventory_master SaveOrUpdate(long ID, string Name, int InventoryTypeID, long StateID, string Address, string ContactPerson, string ContactPersonMobileNo, string CSTNo, string MVATNo, string ECCNo, string Commissionerate, string Range, string RangeCode, string Division, string PaymentTerms)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    // If no row has this ID the next line dereferences null, the exception is
                    // caught, and the method returns null.
                    selradex_inventory_master _selradex_inventory_master = _context.selradex_inventory_master.FirstOrDefault(u => u.ID == ID);
                    _selradex_inventory_master.Name = Name;
                    _selradex_inventory_master.InventoryTypeID = InventoryTypeID;
                    _selradex_inventory_master.StateID = StateID;
                    _selradex_inventory_master.Address = Address;
                    _selradex_inventory_master.ContactPersonName = ContactPerson;
                    _selradex_inventory_master.ContactPersonMobileNo = ContactPersonMobileNo;
                    _selradex_inventory_master.CSTNo = CSTNo;
                    _selradex_inventory_master.MVATNo = MVATNo;
                    _selradex_inventory_master.ECCNo = ECCNo;
                    _selradex_inventory_master.Commissionerate = Commissionerate;
                    _selradex_inventory_master.Range = Range;
                    _selradex_inventory_master.RangeCode = RangeCode;
                    _selradex_inventory_master.Division = Division;
                    _selradex_inventory_master.PaymentTerms = PaymentTerms;

                    _context.SaveChanges();
                    return _selradex_inventory_master;
                }
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Soft delete: the row stays in the table with IsActive false and is still returned by
        /// GetAll and GetById; an unknown ID yields null through the catch.
        /// </summary>
        public static selradex_inventory_master Delete(long ID)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    selradex_inventory_master _selradex_inventory_master = _context.selradex_inventory_master.FirstOrDefault(u => u.ID == ID);
                    _selradex_inventory_master.IsActive = false;
                    _context.SaveChanges();
                    return _selradex_inventory_master;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
