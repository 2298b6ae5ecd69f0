/*
 * Reads and maintains employee records, their sales hierarchy, inventory assignments and login
 * accounts through an Entity Framework context named ServerEntities. Every public method is
 * static, opens its own context in a using block and materializes results with ToList or
 * FirstOrDefault before that context is disposed, so navigation data a caller needs must be loaded
 * with Include inside the method. The read methods project rows of two hierarchy views into
 * Executive objects, optionally narrowed by customer, inventory, parent employee or the logged-in
 * user's access rights. The write methods build or rewrite an employee together with its hierarchy
 * links, inventory links, user account and menu privileges. Each method catches every exception
 * and returns an empty list, null or false, which is also what a caller sees for a query that
 * simply found nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    /// <summary>
    /// Has no fields, so calls share nothing but the database; each call creates and disposes its
    /// own context.
    /// </summary>
    public class EmployeeService
    {
        #region Get Data

        /// <summary>
        /// Returns the junior, senior and group incharge attached to one customer. Each of the
        /// three queries joins the junior view to the customer master on the customer's
        /// JuniorRepresentativeID, keeps the row for CustomerId and projects one level's ID, name
        /// and mobile number tagged with its EmployeeType. Union merges the three and drops rows
        /// equal in every projected column. The result is sorted by the Type integer descending, so
        /// the order of levels follows the enum's numeric values. A customer with no matching
        /// junior gives an empty list.
        /// </summary>
        public static List<Executive> GetAllActiveByCustomer(long CustomerId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    List<Executive> executive = new List<Executive>();
                    // The whole chain stays an IQueryable, so the three branches and both Union
                    // calls are sent to the database as one statement, and only ToList runs it.
                    executive =
                        entities.selradex_uvw_junior_sales_executive.Join(entities.selradex_customer_master,
                                                                       jr => jr.JuniorID,
                                                                       cu => cu.JuniorRepresentativeID,
                                                                       (jr, cu) =>
                                                                       new
                                                                       {
                                                                           JuniorID = jr.JuniorID,
                                                                           Junior = jr.Junior,
                                                                           JuniorMobileNo = jr.JuniorMobileNo,
                                                                           ID = cu.ID
                                                                       })
                                                           .Where(o => o.ID == CustomerId)
                                                           .Select(o => new Executive
                                                           {
                                                               ID = o.JuniorID,
                                                               Name = o.Junior,
                                                               MobileNo = o.JuniorMobileNo,
                                                               Type = (int)SELRADEX.Utils.EmployeeType.JUNIOR_SALES_EXECUTIVE
                                                           })
                                                           .Union(entities.selradex_uvw_junior_sales_executive.Join(entities.
                                                                                                                    selradex_customer_master,
                                                                                                                jr =>
                                                                                                                jr.JuniorID,
                                                                                                                cu =>
                                                                                                                cu.
                                                                                                                    JuniorRepresentativeID,
                                                                                                                (jr, cu) =>
                                                                                                                new
                                                                                                                {
                                                                                                                    SeniorID
                                                                                                                        =
                                                                                                                        jr.
                                                                                                                        SeniorID,
                                                                                                                    Senior
                                                                                                                        =
                                                                                                                        jr.
                                                                                                                        Senior,
                                                                                                                    SeniorMobileNo
                                                                                                                        =
                                                                                                                        jr.
                                                                                                                        SeniorMobileNo,
                                                                                                                    ID
                                                                                                                        =
                                                                                                                        cu.
                                                                                                                        ID
                                                                                                                })
                                                                  .Where(o => o.ID == CustomerId)
                                                                  .Select(o => new Executive
                                                                  {
                                                                      ID = o.SeniorID,
                                                                      Name = o.Senior,
                                                                      MobileNo = o.SeniorMobileNo,
                                                                      Type = (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE
                                                                  }))
                                                           .Union(entities.selradex_uvw_junior_sales_executive.Join(entities.
                                                                                                                    selradex_customer_master,
                                                                                                                jr =>
                                                                                                                jr.JuniorID,
                                                                                                                cu =>
                                                                                                                cu.
                                                                                                                    JuniorRepresentativeID,
                                                                                                                (jr, cu) =>
                                                                                                                new
                                                                                                                {
                                                                                                                    GroupInchargeID
                                                                                                                        =
                                                                                                                        jr.
                                                                                                                        GroupInchargeID,
                                                                                                                    GroupIncharge
                                                                                                                        =
                                                                                                                        jr.
                                                                                                                        GroupIncharge,
                                                                                                                    GroupInchargeMobileNo
                                                                                                                        =
                                                                                                                        jr.
                                                                                                                        GroupInchargeMobileNo,
                                                                                                                    ID
                                                                                                                        =
                                                                                                                        cu.
                                                                                                                        ID
                                                                                                                })
                                                                  .Where(o => o.ID == CustomerId)
                                                                  .Select(o => new Executive
                                                                  {
                                                                      ID = o.GroupInchargeID,
                                                                      Name = o.GroupIncharge,
                                                                      MobileNo = o.GroupInchargeMobileNo,
                                                                      Type =
                                                                          (int)SELRADEX.Utils.EmployeeType.
                                                                                              GROUP_INCHARGE
                                                                  }))
                                                           .OrderByDescending(r => r.Type)
                                                           .ToList();
                    return executive;
                }
            }
            catch
            {
                // Any exception, such as a failed connection, lands here and the caller receives
                // an empty list as if the customer had no executives.
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Lists every distinct person at one hierarchy level across the whole junior view, with no
        /// access filtering. The switch picks which ID and name columns of the view to project;
        /// Distinct runs in the query, so a group incharge listed on many junior rows appears once
        /// per distinct ID and name pair. MobileNo is not filled here. A level value matching no
        /// case, for example FIELD_EXECUTIVE, leaves the list empty.
        /// </summary>
        public static List<Executive> GetAllActiveByEmployeeTypeId(int ExecutiveLevel)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Stays empty when ExecutiveLevel matches none of the cases, and is returned
                    // as is in that situation.
                    List<Executive> executives = new List<Executive>();
                    // The cases compare against EmployeeType members cast to int, so callers must
                    // pass those same integer codes.
                    switch (ExecutiveLevel)
                    {
                        case (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE:
                            executives =
                                entities.selradex_uvw_junior_sales_executive.Select(
                                    r => new Executive { ID = r.GroupInchargeID, Name = r.GroupIncharge })
                                            .Distinct()
                                            .OrderBy(o => o.Name)
                                            .ToList();
                            break;
                        case (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE:
                            executives =
                                entities.selradex_uvw_junior_sales_executive.Select(r => new Executive
                                                                                     {
                                                                                         ID = r.SeniorID,
                                                                                         Name = r.Senior
                                                                                     })
                                            .Distinct()
                                            .OrderBy(o => o.Name)
                                            .ToList();
                            break;
                        case (int)SELRADEX.Utils.EmployeeType.JUNIOR_SALES_EXECUTIVE:
                            executives =
                                entities.selradex_uvw_junior_sales_executive.Select(r => new Executive
                                                                                     {
                                                                                         ID = r.JuniorID,
                                                                                         Name = r.Junior
                                                                                     })
                                            .Distinct()
                                            .OrderBy(o => o.Name)
                                            .ToList();
                            break;
                    }
                    return executives;
                }
            }
            catch
            {
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Lists distinct people at RequiredExecutiveLevel from the field staff view, limited by
        /// the logged-in user's access. ALL_DATA_ACCESS keeps every row; OWN_DATA_ACCESS with an
        /// employee ID keeps only rows where the logged-in employee's ID sits in the column of
        /// their own level, and each case only tests levels at or above the requested one in the
        /// order group incharge, senior, junior, field staff. Any other access type, including
        /// null, makes the filter false for every row and yields an empty list.
        /// </summary>
        public static List<Executive> GetAllActiveByEmployeeId(int RequiredExecutiveLevel, int? LoggedinUserAccessTypeId
                                                               , int? LoggedinEmployeeTypeId, long? LoggedinEmployeeId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    List<Executive> executives = new List<Executive>();
                    switch (RequiredExecutiveLevel)
                    {
                        case (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE:
                            // Example: OWN_DATA_ACCESS, logged-in type GROUP_INCHARGE, ID 12 keeps
                            // only rows with GroupInchargeID 12, so the result is that one
                            // incharge; a senior logged in with own access gets nothing at this
                            // level because this case has no senior clause.
                            executives = entities.selradex_uvw_fieldstaff_executive.Where(r =>
                                                                                      LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.ALL_DATA_ACCESS ||
                                                                                      (LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.OWN_DATA_ACCESS &&
                                                                                       LoggedinEmployeeId.HasValue ==
                                                                                       true &&
                                                                                       LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                                                       r.GroupInchargeID ==
                                                                                       LoggedinEmployeeId.Value))
                                                 .Select(r => new Executive
                                                              {
                                                                  ID = r.GroupInchargeID,
                                                                  Name = r.GroupIncharge
                                                              })
                                                 .Distinct()
                                                 .OrderBy(o => o.Name)
                                                 .ToList();
                            break;
                        case (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE:
                            // Example: a group incharge with ID 12 gets every senior on rows whose
                            // GroupInchargeID is 12, while a senior with ID 30 gets only rows with
                            // SeniorID 30, which lists just that senior.
                            executives = entities.selradex_uvw_fieldstaff_executive.Where(r =>
                                                                                      LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.ALL_DATA_ACCESS ||
                                                                                      (LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.OWN_DATA_ACCESS &&
                                                                                       LoggedinEmployeeId.HasValue ==
                                                                                       true &&
                                                                                       ((LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                                                         r.GroupInchargeID ==
                                                                                         LoggedinEmployeeId.Value) ||
                                                                                        (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE &&
                                                                                         r.SeniorID ==
                                                                                         LoggedinEmployeeId.Value))))
                                                 .Select(r => new Executive
                                                              {
                                                                  ID = r.SeniorID,
                                                                  Name = r.Senior
                                                              })
                                                 .Distinct()
                                                 .OrderBy(o => o.Name)
                                                 .ToList();
                            break;
                        case (int)SELRADEX.Utils.EmployeeType.JUNIOR_SALES_EXECUTIVE:
                            // A junior logged in with own access matches only rows with their own
                            // JuniorID, so the list holds only that junior; higher levels see
                            // every junior beneath them.
                            executives = entities.selradex_uvw_fieldstaff_executive.Where(r =>
                                                                                      LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.ALL_DATA_ACCESS ||
                                                                                      (LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.OWN_DATA_ACCESS &&
                                                                                       LoggedinEmployeeId.HasValue ==
                                                                                       true &&
                                                                                       ((LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                                                         r.GroupInchargeID ==
                                                                                         LoggedinEmployeeId.Value) ||
                                                                                        (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE &&
                                                                                         r.SeniorID ==
                                                                                         LoggedinEmployeeId.Value) ||
                                                                                        (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.JUNIOR_SALES_EXECUTIVE &&
                                                                                         r.JuniorID ==
                                                                                         LoggedinEmployeeId.Value))))
                                                 .Select(r => new Executive
                                                              {
                                                                  ID = r.JuniorID,
                                                                  Name = r.Junior
                                                              })
                                                 .Distinct()
                                                 .OrderBy(o => o.Name)
                                                 .ToList();
                            break;
                        case (int)SELRADEX.Utils.EmployeeType.FIELD_EXECUTIVE:
                            // Adds a fourth clause for the field staff's own ID and projects the
                            // field staff columns, which exist on this view and are what this case
                            // returns.
                            executives = entities.selradex_uvw_fieldstaff_executive.Where(r =>
                                                                                      LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.ALL_DATA_ACCESS ||
                                                                                      (LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.OWN_DATA_ACCESS &&
                                                                                       LoggedinEmployeeId.HasValue ==
                                                                                       true &&
                                                                                       ((LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                                                         r.GroupInchargeID ==
                                                                                         LoggedinEmployeeId.Value) ||
                                                                                        (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE &&
                                                                                         r.SeniorID ==
                                                                                         LoggedinEmployeeId.Value) ||
                                                                                        (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.JUNIOR_SALES_EXECUTIVE &&
                                                                                         r.JuniorID ==
                                                                                         LoggedinEmployeeId.Value) ||
                                                                                        (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.FIELD_EXECUTIVE &&
                                                                                         r.FieldStaffID ==
                                                                                         LoggedinEmployeeId.Value))))
                                                 .Select(r => new Executive
                                                              {
                                                                  ID = r.FieldStaffID,
                                                                  Name = r.FieldStaff
                                                              })
                                                 .Distinct()
                                                 .OrderBy(o => o.Name)
                                                 .ToList();
                            break;
                    }
                    return executives;
                }
            }
            catch
            {
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Applies the same access filtering as GetAllActiveByEmployeeId, but over the junior view
        /// and for three levels only, then keeps just the people linked to InventoryID. A level not
        /// in the switch, for example FIELD_EXECUTIVE, leaves the list empty, and the inventory
        /// step then returns empty too.
        /// </summary>
        public static List<Executive> GetAllActiveByEmployeeAndInventory(long InventoryID, int RequiredExecutiveLevel,
                                                                         int? LoggedinUserAccessTypeId,
                                                                         int? LoggedinEmployeeTypeId,
                                                                         long? LoggedinEmployeeId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    List<Executive> executives = new List<Executive>();
                    switch (RequiredExecutiveLevel)
                    {
                        case (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE:
                            // Example: ALL_DATA_ACCESS skips the own-data test entirely, so every
                            // incharge in the view is a candidate before the inventory step
                            // narrows them.
                            executives =
                                entities.selradex_uvw_junior_sales_executive.Where(r =>
                                                                               LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.ALL_DATA_ACCESS ||
                                                                               (LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.OWN_DATA_ACCESS &&
                                                                                LoggedinEmployeeId.HasValue == true &&
                                                                                LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                                                r.GroupInchargeID ==
                                                                                LoggedinEmployeeId.Value))
                                        .Select(r => new Executive { ID = r.GroupInchargeID, Name = r.GroupIncharge })
                                        .Distinct()
                                        .OrderBy(o => o.Name)
                                        .ToList();
                            break;
                        case (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE:
                            executives =
                                entities.selradex_uvw_junior_sales_executive.Where(r =>
                                                                               LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.ALL_DATA_ACCESS ||
                                                                               (LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.OWN_DATA_ACCESS &&
                                                                                LoggedinEmployeeId.HasValue == true &&
                                                                                ((LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                                                  r.GroupInchargeID ==
                                                                                  LoggedinEmployeeId.Value) ||
                                                                                 (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE &&
                                                                                  r.SeniorID == LoggedinEmployeeId.Value))))
                                        .Select(r => new Executive { ID = r.SeniorID, Name = r.Senior })
                                        .Distinct()
                                        .OrderBy(o => o.Name)
                                        .ToList();
                            break;
                        case (int)SELRADEX.Utils.EmployeeType.JUNIOR_SALES_EXECUTIVE:
                            executives =
                                entities.selradex_uvw_junior_sales_executive.Where(r =>
                                                                               LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.ALL_DATA_ACCESS ||
                                                                               (LoggedinUserAccessTypeId == (int)SELRADEX.Utils.UserAccessType.OWN_DATA_ACCESS &&
                                                                                LoggedinEmployeeId.HasValue == true &&
                                                                                ((LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                                                  r.GroupInchargeID ==
                                                                                  LoggedinEmployeeId.Value) ||
                                                                                 (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.SENIOR_SALES_EXECUTIVE &&
                                                                                  r.SeniorID == LoggedinEmployeeId.Value) ||
                                                                                 (LoggedinEmployeeTypeId == (int)SELRADEX.Utils.EmployeeType.JUNIOR_SALES_EXECUTIVE &&
                                                                                  r.JuniorID == LoggedinEmployeeId.Value))))
                                        .Select(r => new Executive { ID = r.JuniorID, Name = r.Junior })
                                        .Distinct()
                                        .OrderBy(o => o.Name)
                                        .ToList();
                            break;
                    }

                    // The list is already in memory, so this Join runs as LINQ to Objects: it
                    // enumerates the employee inventory set from the database and matches on the
                    // employee ID, cast to long? so both keys have the same nullable type. Only
                    // rows for InventoryID are kept; repeats from one employee having several
                    // matching rows are the same Executive object, so Distinct removes them.
                    // Example: incharges 3 and 8 where only 8 has an inventory row for InventoryID
                    // 5 gives a list holding just 8.
                    executives = executives.Join(entities.selradex_employee_inventory,
                                                 e => (long?)e.ID,
                                                 i => i.EmployeeID,
                                                 (e, i) => new {e, i})
                                           .Where(r => r.i.InventoryID == InventoryID)
                                           .Select(r => r.e)
                                           .Distinct()
                                           .ToList();
                    return executives;
                }
            }
            catch
            {
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Lists each distinct group incharge found on the junior view, with mobile number, sorted
        /// by name. Distinct covers ID, name and mobile number together, so one incharge whose rows
        /// carry two different mobile numbers appears twice.
        /// </summary>
        public static List<Executive> GetAllActiveGroupIncharges()
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    List<Executive> executive = new List<Executive>();
                    executive =
                        entities.selradex_uvw_junior_sales_executive.Select(r => new Executive
                                                                             {
                                                                                 ID = r.GroupInchargeID,
                                                                                 Name = r.GroupIncharge,
                                                                                 MobileNo = r.GroupInchargeMobileNo
                                                                             })
                                .Distinct()
                                .OrderBy(o => o.Name)
                                .ToList();
                    return executive;
                }
            }
            catch
            {
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Reads the employee master table rather than a view, returning entities that are active,
        /// typed as group incharge and linked to InventoryId. No navigation properties are
        /// included, so the returned entities carry only what the query itself loads.
        /// </summary>
        public static List<selradex_employee_master> GetAllActiveGroupInchargeByInventory(long InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The Count() > 0 test on the inventory collection is part of the query,
                    // acting as a per-employee existence check instead of loading inventory rows.
                    return
                        entities.selradex_employee_master.Where(r =>
                                                            r.IsActive == true &&
                                                            r.EmployeeTypeID == (int)SELRADEX.Utils.EmployeeType.GROUP_INCHARGE &&
                                                            r.selradex_employee_inventory.Where(
                                                                i => i.InventoryID == InventoryId).Count() > 0).
                            ToList();
                }
            }
            catch
            {
                return new List<selradex_employee_master>();
            }
        }

        /// <summary>
        /// A null GroupInchargeId returns every distinct senior in the junior view; a value keeps
        /// only rows under that incharge. Example: GroupInchargeId 4 yields the seniors on rows
        /// with GroupInchargeID 4, each once per distinct ID, name and mobile number, sorted by
        /// name.
        /// </summary>
        public static List<Executive> GetAllActiveSeniorExecutives(long? GroupInchargeId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    List<Executive> executive = new List<Executive>();
                    executive =
                        entities.selradex_uvw_junior_sales_executive.Where(
                            r => GroupInchargeId.HasValue == false || (GroupInchargeId.HasValue == true
                                                                       && r.GroupInchargeID == GroupInchargeId.Value))
                                .Select(r =>
                                        new Executive { ID = r.SeniorID, Name = r.Senior, MobileNo = r.SeniorMobileNo })
                                .Distinct()
                                .OrderBy(o => o.Name)
                                .ToList();
                    return executive;
                }
            }
            catch
            {
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Both filters are optional and combine with AND: null skips a filter, a value must match.
        /// Example: GroupInchargeId 4 with SeniorId null returns all juniors under incharge 4;
        /// adding SeniorId 9 narrows to juniors under senior 9 within that incharge, and a senior
        /// who is not under that incharge gives an empty list. Mobile numbers are not filled.
        /// </summary>
        public static List<Executive> GetAllActiveJuniorExecutives(long? GroupInchargeId, long? SeniorId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    List<Executive> executive = new List<Executive>();
                    executive =
                        entities.selradex_uvw_junior_sales_executive.Where(
                            r => (GroupInchargeId.HasValue == false || (GroupInchargeId.HasValue == true
                                                                        && r.GroupInchargeID == GroupInchargeId.Value))
                                 && (SeniorId.HasValue == false ||
                                     (SeniorId.HasValue == true
                                      && r.SeniorID == SeniorId.Value)))
                                .Select(r => new Executive { ID = r.JuniorID, Name = r.Junior })
                                .Distinct()
                                .OrderBy(o => o.Name)
                                .ToList();
                    return executive;
                }
            }
            catch
            {
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Uses the same optional-filter pattern over the field staff view with three levels; each
        /// non-null argument must match its column on the row, and the field staff ID and name are
        /// projected, deduplicated and sorted by name. Passing all three as null lists every field
        /// staff member in the view.
        /// </summary>
        public static List<Executive> GetAllActiveFieldStaffExecutives(long? GroupInchargeId, long? SeniorId,
                                                                       long? JuniorId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    List<Executive> executive = new List<Executive>();
                    executive =
                        entities.selradex_uvw_fieldstaff_executive.Where(
                            r => (GroupInchargeId.HasValue == false || (GroupInchargeId.HasValue == true
                                                                        &&
                                                                        r.GroupInchargeID ==
                                                                        GroupInchargeId.Value))
                                 && (SeniorId.HasValue == false ||
                                     (SeniorId.HasValue == true && r.SeniorID == SeniorId.Value))
                                 &&
                                 (JuniorId.HasValue == false ||
                                  (JuniorId.HasValue == true
                                   && r.JuniorID == JuniorId.Value)))
                                .Select(r => new Executive { ID = r.FieldStaffID, Name = r.FieldStaff })
                                .Distinct()
                                .OrderBy(o => o.Name)
                                .ToList();
                    return executive;
                }
            }
            catch
            {
                return new List<Executive>();
            }
        }

        /// <summary>
        /// Returns the first view row for the junior, which carries that junior's senior and group
        /// incharge with names and mobile numbers, or null when no row matches or the query fails.
        /// FirstOrDefault has no ordering, so if a junior had several rows the one returned is
        /// whichever the database yields first.
        /// </summary>
        public static selradex_uvw_junior_sales_executive GetEmployeeHierarchyByJunior(long JuniorExecutiveId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_uvw_junior_sales_executive result =
                        entities.selradex_uvw_junior_sales_executive.FirstOrDefault(r => r.JuniorID == JuniorExecutiveId);
                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Loads every employee regardless of IsActive, with child hierarchy rows and inventory
        /// links plus their inventory master included; Include fills these navigations now because
        /// the context is gone once the method returns.
        /// </summary>
        public static List<selradex_employee_master> GetAll()
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return
                        entities.selradex_employee_master.Include("selradex_employee_hierarchy_child").
                            Include("selradex_employee_inventory.selradex_inventory_master").ToList();
                }
            }
            catch
            {
                return new List<selradex_employee_master>();
            }
        }

        /// <summary>
        /// Returns active employees only, sorted by name, with the same includes as GetAll plus
        /// each employee's user account and its menu privileges down to menu and module, so access
        /// rights are on the returned objects without another query.
        /// </summary>
        public static List<selradex_employee_master> GetAllActive()
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return
                        entities.selradex_employee_master.Include("selradex_employee_hierarchy_child").
                            Include("selradex_employee_inventory.selradex_inventory_master").
                            Include("selradex_user_master.selradex_user_menu_priviledge.selradex_menu_master.selradex_module_master").
                            Where(r => r.IsActive ==
                                       true).OrderBy(o => o.Name).
                            ToList();
                }
            }
            catch
            {
                return new List<selradex_employee_master>();
            }
        }

        #endregion

        #region Data Manipulation including delete

        /// <summary>
        /// Creates a new active employee with its inventory links, hierarchy rows, user account and
        /// menu privileges as one object graph, inserts it with a single SaveChanges, then reloads
        /// it through GetById so the caller gets the generated ID and the included navigations. A
        /// null InventoryIds or Menus makes its loop throw before anything is written, and the
        /// method returns null.
        /// </summary>
        public static selradex_employee_master Save(string Name, string MobileNo, string Email, bool HasSelfAccount,
                                                bool OrderApprovalRequire, bool CanApproveOrder, int EmployeeTypeID,
                                                string LoginID, string Password, int AccessTypeID, long[] InventoryIds,
                                                long? ReportingManagerID, List<MenuAccess> Menus)
        {
            try
            {
                // IsActive is always set true on creation; the caller has no argument for it.
                selradex_employee_master employee = new selradex_employee_master
                                                {
                                                    Name = Name,
                                                    MobileNo = MobileNo,
                                                    Email = Email,
                                                    HasSelfAccount = HasSelfAccount,
                                                    OrderApprovalRequire = OrderApprovalRequire,
                                                    CanApproveOrder = CanApproveOrder,
                                                    EmployeeTypeID = EmployeeTypeID,
                                                    IsActive = true
                                                };
                // Each ID becomes a new link row; an ID repeated in the array adds the same
                // inventory twice.
                foreach (long i in InventoryIds)
                {
                    employee.selradex_employee_inventory.Add(new selradex_employee_inventory { InventoryID = i });
                }
                // With a self account the employee is recorded as its own parent. The parent is
                // set through the navigation rather than ParentID because the employee has no ID
                // until SaveChanges, and EF fills the key from the inserted row.
                if (HasSelfAccount)
                    employee.selradex_employee_hierarchy_child.Add(new selradex_employee_hierarchy
                                                               {selradex_employee_master_parent = employee});
                // Any value is used here, including 0; SaveOrUpdate in contrast skips values of 0
                // or less.
                if (ReportingManagerID.HasValue)
                    employee.selradex_employee_hierarchy_child.Add(new selradex_employee_hierarchy
                                                               {ParentID = ReportingManagerID.Value});
                // The account copies the employee's name, is typed EMPLOYEE and active, and stores
                // LoginID and Password as given.
                selradex_user_master user = new selradex_user_master
                                        {
                                            Name = Name,
                                            LoginID = LoginID,
                                            Password = Password,
                                            UserTypeID = Convert.ToInt32(SELRADEX.Utils.UserType.EMPLOYEE),
                                            AccessType = AccessTypeID,
                                            IsActive = true
                                        };
                // Each MenuAccess flag is nullable and a null flag is saved as false. Example:
                // IsView true with IsEdit null gives a privilege row that can view but not edit.
                foreach (MenuAccess mp in Menus)
                {
                    user.selradex_user_menu_priviledge.Add(new selradex_user_menu_priviledge
                                                       {
                                                           MenuID = mp.MenuID,
                                                           IsAdd = mp.IsAdd ?? false,
                                                           IsEdit = mp.IsEdit ?? false,
                                                           IsDelete = mp.IsDelete ?? false,
                                                           IsPrint = mp.IsPrint ?? false,
                                                           IsView = mp.IsView ?? false
                                                       });
                }
                // Hanging the user on the employee means adding the employee alone brings the user
                // and its privileges into the context as well.
                employee.selradex_user_master = user;
                using (ServerEntities entities = new ServerEntities())
                {
                    entities.selradex_employee_master.Add(employee);
                    // One SaveChanges inserts the whole graph; EF orders the inserts so parent
                    // keys exist before the rows that reference them.
                    entities.SaveChanges();
                }
                // Reads back through a fresh context so the result has the includes GetById loads;
                // if that read fails GetById returns null, and so does this method, even though
                // the insert has already been saved.
                return GetById(employee.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites an existing employee inside one database transaction: its hierarchy rows,
        /// inventory links and menu privileges are deleted, the scalar fields and user account are
        /// overwritten, and the collections are rebuilt from the arguments. The intermediate
        /// SaveChanges calls run inside the transaction, so if anything throws before Commit the
        /// transaction is disposed uncommitted and the earlier deletes are rolled back. An ID with
        /// no employee makes the first dereference throw and the method returns null.
        /// </summary>
        public static selradex_employee_master SaveOrUpdate(long ID, string Name, string MobileNo, string Email,
                                                        bool HasSelfAccount,
                                                        bool OrderApprovalRequire, bool CanApproveOrder,
                                                        int EmployeeTypeID,
                                                        string LoginID, string Password, int AccessTypeID,
                                                        long[] InventoryIds,
                                                        long? ReportingManagerID, List<MenuAccess> Menus)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                using (var transaction = entities.Database.BeginTransaction())
                {
                    selradex_employee_master employee =
                        entities.selradex_employee_master.FirstOrDefault(u => u.ID == ID);
                    // The loop walks a copy made with ToList, so removing rows cannot alter the
                    // collection being enumerated.
                    List<selradex_employee_hierarchy> hierarchy = employee.selradex_employee_hierarchy_child.ToList();
                    foreach (selradex_employee_hierarchy h in hierarchy)
                    {
                        entities.selradex_employee_hierarchy.Remove(h);
                        // Each removal is written at once, still within the open transaction.
                        entities.SaveChanges();
                    }
                    // Inventory links are cleared the same way; the new set from InventoryIds is
                    // added below, so an empty array leaves the employee with no inventory.
                    List<selradex_employee_inventory> inventory = employee.selradex_employee_inventory.ToList();
                    foreach (selradex_employee_inventory i in inventory)
                    {
                        entities.selradex_employee_inventory.Remove(i);
                        entities.SaveChanges();
                    }

                    // Reuses the existing account when there is one, clearing its privileges and
                    // overwriting its fields; otherwise a new account is created and attached to
                    // the employee.
                    selradex_user_master user = employee.selradex_user_master;
                    if (user != null)
                    {
                        List<selradex_user_menu_priviledge> priviledges = user.selradex_user_menu_priviledge.ToList();
                        foreach (selradex_user_menu_priviledge p in priviledges)
                        {
                            entities.selradex_user_menu_priviledge.Remove(p);
                            entities.SaveChanges();
                        }
                        user.Name = Name;
                        user.LoginID = LoginID;
                        user.Password = Password;
                        user.UserTypeID = Convert.ToInt32(SELRADEX.Utils.UserType.EMPLOYEE);
                        user.AccessType = AccessTypeID;
                        user.IsActive = true;
                    }
                    else
                    {
                        user = new selradex_user_master
                               {
                                   Name = Name,
                                   LoginID = LoginID,
                                   Password = Password,
                                   UserTypeID = Convert.ToInt32(SELRADEX.Utils.UserType.EMPLOYEE),
                                   AccessType = AccessTypeID,
                                   IsActive = true
                               };
                        employee.selradex_user_master = user;
                    }


                    // Scalars are overwritten with the arguments, and IsActive is set true, so
                    // saving through this method also reactivates an employee that Delete marked
                    // inactive.
                    employee.Name = Name;
                    employee.MobileNo = MobileNo;
                    employee.Email = Email;
                    employee.HasSelfAccount = HasSelfAccount;
                    employee.OrderApprovalRequire = OrderApprovalRequire;
                    employee.CanApproveOrder = CanApproveOrder;
                    employee.EmployeeTypeID = EmployeeTypeID;
                    employee.IsActive = true;

                    // Here the employee already has its key, so the self row can point at ID
                    // directly rather than through the navigation as in Save.
                    if (HasSelfAccount)
                        employee.selradex_employee_hierarchy_child.Add(new selradex_employee_hierarchy { ParentID = ID });
                    // A manager ID of 0 or less, as well as null, adds no reporting row.
                    if (ReportingManagerID.HasValue && ReportingManagerID.Value > 0)
                        employee.selradex_employee_hierarchy_child.Add(new selradex_employee_hierarchy
                                                                   { ParentID = ReportingManagerID.Value });

                    foreach (long i in InventoryIds)
                        employee.selradex_employee_inventory.Add(new selradex_employee_inventory { InventoryID = i });

                    // Reads the account back from the employee so the loop below works for both
                    // the reused and the newly created account.
                    user = employee.selradex_user_master;
                    foreach (MenuAccess mp in Menus)
                    {
                        user.selradex_user_menu_priviledge.Add(new selradex_user_menu_priviledge
                                                           {
                                                               MenuID = mp.MenuID,
                                                               IsAdd = mp.IsAdd ?? false,
                                                               IsEdit = mp.IsEdit ?? false,
                                                               IsDelete = mp.IsDelete ?? false,
                                                               IsPrint = mp.IsPrint ?? false,
                                                               IsView = mp.IsView ?? false
                                                           });
                    }
                    // Inserts the new hierarchy, inventory and privilege rows and writes the
                    // updated scalars; Commit then makes all deletes and inserts permanent
                    // together.
                    entities.SaveChanges();
                    transaction.Commit();
                    // Unlike Save, the entity is returned as tracked during this method rather
                    // than reloaded through GetById, and its context is disposed as the method
                    // returns.
                    return employee;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Loads one employee with both directions of hierarchy rows, inventory links with their
        /// inventory master, the user's direct menu privileges with menu and module, and the user's
        /// role with its role privileges down to module. Returns null when no employee has the ID
        /// or the query fails; Save relies on this to return a fully loaded entity.
        /// </summary>
        public static selradex_employee_master GetById(long Id)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_employee_master result = entities.selradex_employee_master.Include(
                        "selradex_employee_hierarchy_parent")
                                                          .Include("selradex_employee_hierarchy_child")
                                                          .Include("selradex_employee_inventory.selradex_inventory_master")
                                                          .Include(
                                                              "selradex_user_master.selradex_user_menu_priviledge.selradex_menu_master.selradex_module_master")
                                                          .Include(
                                                              "selradex_user_master.selradex_role_master.selradex_role_menu_priviledge.selradex_menu_master.selradex_module_master")
                                                          .FirstOrDefault(u => u.ID == Id);
                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up a user whose LoginID and Password equal the arguments, compared by the
        /// database, and whose user type is ADMIN or EMPLOYEE; any other user type never matches.
        /// The user's menu privileges and, through its employee link, inventory assignments are
        /// loaded with it. No match and any failure both return null.
        /// </summary>
        public static selradex_user_master GetByCredential(string LoginId, string Password)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_user_master user = entities.selradex_user_master
                                                    .Include("selradex_user_menu_priviledge.selradex_menu_master.selradex_module_master")
                                                    .
                                                    Include("selradex_employee_master.selradex_employee_inventory.selradex_inventory_master").
                                                    FirstOrDefault(
                                                        u =>
                                                        u.LoginID == LoginId && u.Password == Password &&
                                                        (u.UserTypeID == (int)SELRADEX.Utils.UserType.ADMIN ||
                                                         u.UserTypeID == (int)SELRADEX.Utils.UserType.EMPLOYEE));
                    return user;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Returns true when no other employee has the same name ignoring case; passing the current
        /// employee's Id excludes that row, so an unchanged name during an edit still counts as
        /// unique. Example: rows 5 "ABC" and 8 "xyz"; IsUnique(5, "abc") is true, IsUnique(null,
        /// "abc") is false, IsUnique(8, "abc") is false. A failed query also returns false.
        /// </summary>
        public static bool IsUnique(long? Id, string Name)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    IQueryable<selradex_employee_master> employees =
                        entities.selradex_employee_master.Where(
                            u =>
                            u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false ||
                                                                  (Id.HasValue == true && u.ID != Id.Value)));
                    // A count cannot be negative, so this is true only for zero matches.
                    return (employees.Count() <= 0);
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Marks the employee and, when one exists, its user account inactive instead of deleting
        /// rows, so links and privileges stay in the database while GetAllActive,
        /// GetAllActiveGroupInchargeByInventory and GetAllByMenuActive stop returning it. An ID
        /// with no employee makes the dereference throw and the method returns null.
        /// </summary>
        public static selradex_employee_master Delete(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_employee_master employee =
                        entities.selradex_employee_master.FirstOrDefault(u => u.ID == ID);
                    employee.IsActive = false;
                    // An employee without an account is still deactivated; the account flag is
                    // only touched when the link exists.
                    if (employee.selradex_user_master != null) employee.selradex_user_master.IsActive = false;
                    entities.SaveChanges();
                    return employee;
                }
            }
            catch
            {
                return null;
            }
        }

        #endregion

        /// <summary>
        /// Runs the budget stored procedure for the financial year, inventory and group incharge
        /// and returns its rows as generated result objects; ToList executes it while the context
        /// is still open. Any error gives an empty list.
        /// </summary>
        public static List<uplan_usp_get_junior_sales_representative_by_budget_Result> GetFromBudget(
            long FinancialYearId, long InventoryId, long GroupInchargeId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return
                        entities.uplan_usp_get_junior_sales_representative_by_budget(FinancialYearId, InventoryId,
                                                                                     GroupInchargeId).ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_get_junior_sales_representative_by_budget_Result>();
            }
        }

        /// <summary>
        /// Works like GetFromBudget but calls the expense procedure, with the same three arguments
        /// in the same order.
        /// </summary>
        public static List<uplan_usp_get_junior_sales_representative_by_expense_Result> GetFromExpense(
            long FinancialYearId, long InventoryId, long GroupInchargeId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return
                        entities.uplan_usp_get_junior_sales_representative_by_expense(FinancialYearId, InventoryId,
                                                                                      GroupInchargeId).ToList();
                }
            }
            catch
            {
                return new List<uplan_usp_get_junior_sales_representative_by_expense_Result>();
            }
        }

        /// <summary>
        /// Starts from privilege rows granting view on the active menu named MenuName inside the
        /// active module named ModuleName, keeps those whose user account is active, then follows
        /// each user to its employees. SelectMany flattens because the user's employee link is a
        /// collection; Distinct removes an employee reached through several privilege rows, and the
        /// list is sorted by name. The employee's own IsActive flag is not tested, only the
        /// account's.
        /// </summary>
        public static List<selradex_employee_master> GetAllByMenuActive(string ModuleName, string MenuName)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.selradex_user_menu_priviledge.Where(
                        r => r.selradex_menu_master.Name == MenuName
                             && r.selradex_menu_master.IsActive == true && r.IsView == true
                             && r.selradex_user_master.IsActive == true
                             && r.selradex_menu_master.selradex_module_master.ModuleName == ModuleName
                             && r.selradex_menu_master.selradex_module_master.IsActive == true)
                                                            .SelectMany(r => r.selradex_user_master.selradex_employee_master)
                                                            .Distinct()
                                                            .OrderBy(o => o.Name).
                        ToList();
                }
            }
            catch
            {
                return new List<selradex_employee_master>();
            }
        }

        /// <summary>
        /// Clears the device ID stored on the employee's user account and returns true, or false
        /// when no employee has the ID. An employee with no user account makes the assignment
        /// throw, which also returns false and writes nothing.
        /// </summary>
        public static bool ResetDeviceId(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_employee_master employee = entities.selradex_employee_master.FirstOrDefault(u => u.ID == ID);
                    if (employee != null)
                    {
                        employee.selradex_user_master.DeviceId = null;
                        entities.SaveChanges();
                    }
                    // True means an employee was found and the null device ID was saved.
                    return employee != null;
                }
            }
            catch
            {
                return false;
            }
        }
    }
}
