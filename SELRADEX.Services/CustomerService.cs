namespace SELRADEX.Services
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using SELRADEX.ServerData;
    using SELRADEX.Utils;
    using System.Data.Entity;

    /// <summary>
    /// This class provides various functions to perform operation in a table selradex_customer_master
    /// </summary>
    public class CustomerService
    {
        #region Public Methods
        /// <summary>
        /// This method is responsible for retrieving all customers
        /// </summary>
        /// <returns>List<selradex_customer_master> containing customer information</returns>
        public static List<selradex_customer_master> GetAll()
        {
            List<selradex_customer_master> objList = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    objList = entities.selradex_customer_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                objList = new List<selradex_customer_master>();
            }
            return objList;
        }
        /// <summary>
        /// This method is responsible for retrieving all active customers
        /// </summary>
        /// <returns>List<selradex_customer_master> containing customer information</returns>
        public static List<selradex_customer_master> GetAllActive()
        {
            List<selradex_customer_master> objList = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    objList = entities.selradex_customer_master.Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                objList = new List<selradex_customer_master>();
            }
            return objList;
        }

        /// <summary>
        /// This method is responsible for retrieving all active customer for selected inventory
        /// </summary>
        /// <param name="InventoryID">Inventory ID</param>
        /// <returns>List<selradex_customer_master> containing customer information</returns>
        public static List<selradex_customer_master> GetAllActiveByInventory(long? InventoryID)
        {
            List<selradex_customer_master> objList = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    objList = entities.selradex_customer_master.Where(r => r.IsActive == true && r.InventoryID == InventoryID).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                objList = new List<selradex_customer_master>();
            }
            return objList;
        }

        /// <summary>
        /// This method is responsible for retrieving all active customers for selected location
        /// </summary>
        /// <param name="LocationID">Location ID</param>
        /// <returns>List<selradex_customer_master> containing customer information</returns>
        public static List<selradex_customer_master> GetAllActiveByLocation(long? LocationID)
        {
            List<selradex_customer_master> objList = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    objList = entities.selradex_customer_master.Where(r => r.IsActive == true && r.LocationID == LocationID).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                objList = new List<selradex_customer_master>();
            }
            return objList;
        }

        /// <summary>
        /// This method is responsible for retrieving all active customers for selected state
        /// </summary>
        /// <param name="StateID">State ID</param>
        /// <returns>List<selradex_customer_master> containing customer information</returns>
        public static List<selradex_customer_master> GetAllActiveByState(long? StateID)
        {
            List<selradex_customer_master> objList = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // A null StateID skips the state filter and returns every active customer. A
                    // value filters through the location's district to its state.
                    objList = entities.selradex_customer_master.Where(r => r.IsActive == true
                        && (
                        StateID.HasValue == false
                        || (StateID.HasValue == true && r.selradex_location_master.selradex_district_master.StateID == StateID)
                        )
                        ).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                objList = new List<selradex_customer_master>();
            }
            return objList;
        }


        /// <summary>
        /// This method is responsible for retrieving all active customers for selected employees
        /// </summary>
        /// <param name="EmployeeTypeId">Employee type</param>
        /// <param name="EmployeeIds">Employee IDs</param>
        /// <returns>List<selradex_customer_master> containing customer information</returns>
        public static List<selradex_customer_master> GetAllActiveByEmployees(int EmployeeTypeId, long[] EmployeeIds)
        {
            List<selradex_customer_master> objList = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Each customer is matched to the sales hierarchy through the junior
                    // representative. The employee type picks the level to filter on: 1 uses group
                    // in-charge, 2 uses senior, 3 uses the junior. Any other type value matches
                    // nothing and returns an empty list, and so does an empty EmployeeIds array.
                    // Customers with no matching row in the view are dropped by the inner join.
                    objList = (from c in entities.selradex_customer_master
                               join e in entities.selradex_uvw_junior_sales_executive
                               on c.JuniorRepresentativeID equals e.JuniorID
                               where c.IsActive == true
                               &&
                               ((EmployeeTypeId == (int)EmployeeType.GROUP_INCHARGE
                                    && EmployeeIds.Contains(e.GroupInchargeID) == true)
                                ||
                                (EmployeeTypeId == (int)EmployeeType.SENIOR_SALES_EXECUTIVE
                                    && EmployeeIds.Contains(e.SeniorID) == true)
                                ||
                                (EmployeeTypeId == (int)EmployeeType.JUNIOR_SALES_EXECUTIVE
                                    && EmployeeIds.Contains(e.JuniorID) == true))
                               select c).Distinct().ToList();
                }
            }
            catch
            {
                objList = new List<selradex_customer_master>();
            }
            return objList;
        }

        /// <summary>
        /// This method is responsible for retrieving all active customers for selected inventory and employees
        /// </summary>
        /// <param name="InventoryID">Inventory ID</param>
        /// <param name="EmployeeTypeId">Employee type</param>
        /// <param name="EmployeeIds">Employee IDs</param>
        /// <returns>List<selradex_customer_master> containing customer information</returns>
        public static List<selradex_customer_master> GetAllActiveByEmployeesAndInventory(long InventoryID, int EmployeeTypeId, long[] EmployeeIds)
        {
            List<selradex_customer_master> objList = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    objList = (from c in entities.selradex_customer_master
                               join e in entities.selradex_uvw_junior_sales_executive
                               on c.JuniorRepresentativeID equals e.JuniorID
                               where c.IsActive == true
                               && c.InventoryID == InventoryID
                               &&
                               ((EmployeeTypeId == (int)EmployeeType.GROUP_INCHARGE
                                    && EmployeeIds.Contains(e.GroupInchargeID) == true)
                                ||
                                (EmployeeTypeId == (int)EmployeeType.SENIOR_SALES_EXECUTIVE
                                    && EmployeeIds.Contains(e.SeniorID) == true)
                                ||
                                (EmployeeTypeId == (int)EmployeeType.JUNIOR_SALES_EXECUTIVE
                                    && EmployeeIds.Contains(e.JuniorID) == true))
                               select c).Distinct().ToList();
                }
            }
            catch
            {
                objList = new List<selradex_customer_master>();
            }
            return objList;
        }
        
        /// <summary>
        /// This method is responsible for retrieving customer information with given id
        /// </summary>
        /// <param name="Id">ID of the customer</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master GetById(long Id)
        {
            selradex_customer_master obj = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The ledgers and the full location, district and state chain are loaded
                    // eagerly, because the context is disposed before the caller reads them. A
                    // missing ID or a failed query both return null.
                    obj = entities.selradex_customer_master.Include("selradex_customer_ledger_master").Include("selradex_location_master.selradex_district_master.selradex_state_master").FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                obj = null;
            }

            return obj;


        }
        /// <summary>
        /// This method is responsible for retrieving customer information with given name
        /// </summary>
        /// <param name="Name">Name of the customer</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master GetByName(string Name)
        {
            selradex_customer_master obj = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The match is case-insensitive because both sides are upper-cased, so "abc"
                    // finds "ABC". If several rows match, the first one is returned.
                    obj = entities.selradex_customer_master.Include("selradex_customer_ledger_master").Include("selradex_location_master").FirstOrDefault(u => u.Name.ToUpper() == Name.ToUpper());
                }
            }
            catch
            {
                obj = null;
            }

            return obj;


        }
        /// <summary>
        /// This method is responsible for retrieving customer information with given pan no
        /// </summary>
        /// <param name="PANNo">Pan no of the customer</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master GetByPAN(string PANNo)
        {
            selradex_customer_master obj = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    obj = entities.selradex_customer_master.Include("selradex_customer_ledger_master").Include("selradex_location_master").FirstOrDefault(u => u.PANNo.ToUpper() == PANNo.ToUpper());
                }
            }
            catch
            {
                obj = null;
            }

            return obj;


        }
        /// <summary>
        /// This method is responsible for retrieving customer information with given pan no and name
        /// </summary>
        /// <param name="PANNo">PAN No of the customer</param>
        /// <param name="Name">Name of the customer</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master GetByPANAndName(string PANNo, string Name)
        {
            selradex_customer_master obj = null;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    obj = entities.selradex_customer_master.Include("selradex_customer_ledger_master").Include("selradex_location_master").FirstOrDefault(u => u.PANNo.ToUpper() == PANNo.ToUpper() && u.Name.ToUpper() == Name.ToUpper());
                }
            }
            catch
            {
                obj = null;
            }

            return obj;
        }
        /// <summary>
        /// Method responsible for checking the entry of customer name in database
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="Name"></param>
        /// <returns>Returns true if data is not exists in the database else false</returns>
        public static bool IsUniqueByName(long? Id, string Name)
        {
            bool val = false;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // A non-null Id excludes that customer's own row, so an edit does not clash
                    // with itself. A null Id checks against every row, which is the case for a new
                    // customer.
                    IQueryable<selradex_customer_master> obj = entities.selradex_customer_master.Where(u => u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    // A query failure sets val to false, so callers treat an error as "not unique"
                    // and block the save.
                    val = obj.Count() <= 0;
                }
            }
            catch
            {
                val = false;
            }
            return val;
        }
        /// <summary>
        /// Method responsible for checking the entry of pan no in database
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="PANNo"></param>
        /// <returns>Returns true if data is not exists in the database else false</returns>
        public static bool IsUniqueByPAN(long? Id, string PANNo)
        {
            bool val = false;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The PAN comparison is case-insensitive and excludes the record being edited,
                    // using the same rules as the name check.
                    IQueryable<selradex_customer_master> obj = entities.selradex_customer_master.Where(u => u.PANNo.ToUpper() == PANNo.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    val = obj.Count() <= 0;
                }
            }
            catch
            {
                val = false;
            }
            return val;
        }
        /// <summary>
        /// Method responsible for checking the combined entry of pan no and customer name in database
        /// </summary>
        /// <param name="Id"></param>
        /// <param name="PANNo"></param>
        /// <param name="Name"></param>
        /// <returns>Returns true if data is not exists in the database else false</returns>
        public static bool IsUniqueByPANAndName(long? Id, string PANNo, string Name)
        {
            bool val = false;
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Both PAN and name must match together for the pair to count as taken. Either
                    // value alone may repeat.
                    IQueryable<selradex_customer_master> obj = entities.selradex_customer_master.Where(u => u.PANNo.ToUpper() == PANNo.ToUpper() && u.Name.ToUpper() == Name.ToUpper() && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    val = obj.Count() <= 0;
                }
            }
            catch
            {
                val = false;
            }
            return val;
        }
        /// <summary>
        /// This method is responsible for saving customer inforamtion
        /// </summary>
        /// <param name="Name">Name of the customer</param>
        /// <param name="PANNo">Pan No of the customer</param>
        /// <param name="MobileNo">Mobile No of the customer</param>
        /// <param name="Address">Address of the customer</param>
        /// <param name="Ledgers">List of ledgers</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master Save(string Name, string PANNo, string MobileNo, string Address, long InventoryID, long LocationID, long JuniorRepresentativeID, decimal? CurrentCreditLimit, bool CanHoldOrder, string OnHoldReason, string OnHoldOtherReason, Dictionary<string, string> Ledgers)
        {
            try
            {
                // The hold date is stamped only when the customer starts out on hold. Otherwise it
                // stays null, matching LastOnHoldDate below.
                DateTime? OnHoldDate = null;
                if (CanHoldOrder == true)
                {
                    OnHoldDate = DateTime.Now;
                }
                selradex_customer_master obj = new selradex_customer_master
                {
                    Name = Name,
                    PANNo = PANNo,
                    MobileNo = MobileNo,
                    Address = Address,
                    InventoryID = InventoryID,
                    LocationID = LocationID,
                    JuniorRepresentativeID = JuniorRepresentativeID,
                    CurrentCreditLimit = CurrentCreditLimit,
                    CanHoldOrder = CanHoldOrder,
                    LastOnHoldReason = CanHoldOrder == true ? ("Others".Equals(OnHoldReason) == true ? OnHoldReason + ": " + OnHoldOtherReason : OnHoldReason) : "",
                    LastOnHoldDate = CanHoldOrder == true ? OnHoldDate : null,
                    IsActive = true
                };

                // Ledgers are added to the new customer before it is saved, so one SaveChanges
                // inserts the customer and its ledgers together. Each key becomes the ledger
                // TypeName, and because the input is a dictionary there is at most one ledger per
                // type.
                foreach (KeyValuePair<string, string> keyValue in Ledgers)
                {
                    obj.selradex_customer_ledger_master.Add(new selradex_customer_ledger_master
                    {
                        TypeName = keyValue.Key,
                        Name = keyValue.Value,
                        IsActive = true
                    });
                }


                using (ServerEntities entities = new ServerEntities())
                {
                    entities.selradex_customer_master.Add(obj);
                    entities.SaveChanges();
                }


                // The customer is reloaded by its new ID so that the returned entity carries the
                // included ledgers and location. Any failure returns null.
                return GetById(obj.ID);
            }
            catch (Exception)
            {

                return null;
            }
        }
        /// <summary>
        /// This method is responsible for saving customer inforamtion
        /// </summary>
        /// <param name="Name">Name of the customer</param>
        ///<param name="MobileNo">Mobile No of the customer</param>
        /// <param name="Address">Address of the customer</param>
        /// <param name="Ledgers">List of ledgers</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master Save(string Name, string MobileNo, string Address, long InventoryID, long LocationID, long JuniorRepresentativeID, decimal? CurrentCreditLimit, bool CanHoldOrder, string OnHoldReason, string OnHoldOtherReason, Dictionary<string, string> Ledgers)
        {
            try
            {
                DateTime? OnHoldDate = null;
                if (CanHoldOrder == true)
                {
                    OnHoldDate = DateTime.Now;
                }
                // This overload matches the one above, except that PANNo is left unset on the new
                // customer.
                selradex_customer_master obj = new selradex_customer_master
                {
                    Name = Name,
                    MobileNo = MobileNo,
                    Address = Address,
                    InventoryID = InventoryID,
                    LocationID = LocationID,
                    JuniorRepresentativeID = JuniorRepresentativeID,
                    CurrentCreditLimit = CurrentCreditLimit,
                    CanHoldOrder = CanHoldOrder,
                    LastOnHoldReason = CanHoldOrder == true ? ("Others".Equals(OnHoldReason) == true ? OnHoldReason + ": " + OnHoldOtherReason : OnHoldReason) : "",
                    LastOnHoldDate = CanHoldOrder == true ? OnHoldDate : null,
                    IsActive = true
                };

                foreach (KeyValuePair<string, string> keyValue in Ledgers)
                {
                    obj.selradex_customer_ledger_master.Add(new selradex_customer_ledger_master
                    {
                        TypeName = keyValue.Key,
                        Name = keyValue.Value,
                        IsActive = true
                    });
                }


                using (ServerEntities entities = new ServerEntities())
                {
                    entities.selradex_customer_master.Add(obj);
                    entities.SaveChanges();
                }


                return GetById(obj.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This method is responsible for updating customer information
        /// </summary>
        /// <param name="ID">ID of the customer</param>
        /// <param name="Name">Name of the customer</param>
        /// <param name="PANNo">Pan No of the customer</param>
        /// <param name="MobileNo">Mobile No of the customer</param>
        /// <param name="Address">Address of the customer</param>
        /// <param name="Ledgers">List of ledgers</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master SaveOrUpdate(long ID, string Name, string PANNo, string MobileNo, string Address, long InventoryID, long LocationID, long JuniorRepresentativeID, bool CanHoldOrder, string OnHoldReason, string OnHoldOtherReason, Dictionary<string, string> Ledgers, long UserID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                using (var transaction = entities.Database.BeginTransaction())
                {
                    // If no customer has this ID, customer is null and reading CanHoldOrder throws. The
                    // catch then turns that into a null result. CanHoldOrder must also have a
                    // value on the stored row, or .Value throws the same way.
                    selradex_customer_master customer = entities.selradex_customer_master.FirstOrDefault(u => u.ID == ID);

                    // The old hold status and old reason are captured before any field is
                    // overwritten, because the hold-history branches below compare old against
                    // new.
                    var oldOnHoldStatus = customer.CanHoldOrder.Value;
                    var oldOnHoldReason = customer.LastOnHoldReason;
                    #region Update Ledger Information
                    List<selradex_customer_ledger_master> ledgerMasters = customer.selradex_customer_ledger_master.ToList();
                    // Existing ledgers are deleted one at a time, each with its own SaveChanges,
                    // before the customer fields are touched. The transaction undoes these
                    // deletions if a later step fails.
                    foreach (selradex_customer_ledger_master lm in ledgerMasters)
                    {
                        entities.selradex_customer_ledger_master.Remove(lm);
                        entities.SaveChanges();
                    }
                    #endregion

                    DateTime? OnHoldDate = null;
                    if (CanHoldOrder == true)
                    {
                        OnHoldDate = DateTime.Now;
                    }

                    DateTime? OnHoldReleaseDate = null;
                    if (CanHoldOrder != true)
                    {
                        OnHoldReleaseDate = DateTime.Now;
                    }

                    //Update customer information
                    customer.Name = Name;
                    customer.PANNo = PANNo;
                    customer.MobileNo = MobileNo;
                    customer.Address = Address;
                    customer.InventoryID = InventoryID;
                    customer.LocationID = LocationID;
                    customer.JuniorRepresentativeID = JuniorRepresentativeID;
                    customer.CanHoldOrder = CanHoldOrder;
                    var newOnHoldReason = "Others".Equals(OnHoldReason) == true ? OnHoldReason + ": " + OnHoldOtherReason : OnHoldReason;
                    // A history row is written when a hold starts, or when a held customer's
                    // reason changes. Starting a hold clears the release date. Keeping the same
                    // hold with the same reason writes nothing.
                    if (oldOnHoldStatus == false && CanHoldOrder == true
                        || oldOnHoldStatus == true && CanHoldOrder == true && oldOnHoldReason != newOnHoldReason)
                    {
                        customer.LastOnHoldDate = OnHoldDate;
                        customer.LastOnHoldReleaseDate = null;
                        customer.LastOnHoldReason = newOnHoldReason;
                        customer.selradex_customer_onhold.Add(new selradex_customer_onhold
                        {
                            CanHoldOrder = CanHoldOrder,
                            OnHoldReason = newOnHoldReason,
                            ActionDate = OnHoldDate
                        });
                    }
                    else if (oldOnHoldStatus == true && CanHoldOrder == false)
                    {
                        customer.LastOnHoldReleaseDate = OnHoldReleaseDate;
                        customer.selradex_customer_onhold.Add(new selradex_customer_onhold
                        {
                            CanHoldOrder = CanHoldOrder,
                            OnHoldReason = string.Empty,
                            ActionDate = OnHoldReleaseDate
                        });
                    }
                    #region Insert Ledger Information
                    // The ledger collection is emptied and rebuilt from the input. After the call,
                    // the customer's ledgers are exactly the given dictionary, all active.
                    customer.selradex_customer_ledger_master.Clear();
                    foreach (KeyValuePair<string, string> keyValue in Ledgers)
                    {
                        customer.selradex_customer_ledger_master.Add(new selradex_customer_ledger_master
                            {
                                TypeName = keyValue.Key,
                                Name = keyValue.Value,
                                IsActive = true
                            });
                    }
                    #endregion
                    
                    // Orders are reset only when the customer moves from not held to held, not
                    // when a held customer's reason changes. The returned flag is not used. The
                    // customer is committed first: the reset opens its own context and writes,
                    // which SQLite allows only once this transaction has ended.
                    if (oldOnHoldStatus == false && CanHoldOrder == true)
                    {
                        entities.SaveChanges();
                        transaction.Commit();
                        OrderService.ResetForOnHold(ID, UserID);
                    }

                    #region Update corrosponding distributor
                    // Only the first linked distributor is synced, taking the customer's name and
                    // junior representative. The audit fields are set only when UserID maps to an
                    // employee, and they store that employee's ID, not the user ID.
                    cms_distributor_master cms_distributor = customer.cms_distributor_master.FirstOrDefault();
                    selradex_employee_master employee = entities.selradex_employee_master.FirstOrDefault(r => r.UserID == UserID);
                    if (cms_distributor != null)
                    {
                        cms_distributor.OrganizationName = Name;
                        cms_distributor.JuniorRepresentativeID = JuniorRepresentativeID;
                        if (employee != null)
                        {
                            cms_distributor.LastUpdatedBy = employee.ID;
                            cms_distributor.LastUpdatedOn = DateTime.Now;
                        }
                    }
                    #endregion

                    // This SaveChanges commits the field changes, hold history, new ledgers and
                    // distributor sync together with the ledger deletions (on a new hold, the
                    // customer was committed above and only the sync is left). The returned entity
                    // is the tracked instance from a context that is disposed once the method returns.
                    entities.SaveChanges();
                    if (entities.Database.CurrentTransaction != null) transaction.Commit();

                    return customer;
                }

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// This method is responsible for updating customer information
        /// </summary>
        /// <param name="ID">ID of the customer</param>
        /// <param name="Name">Name of the customer</param>
        ///<param name="MobileNo">Mobile No of the customer</param>
        /// <param name="Address">Address of the customer</param>
        /// <param name="Ledgers">List of ledgers</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master SaveOrUpdate(long ID, string Name, string MobileNo, string Address, long InventoryID, long LocationID, long JuniorRepresentativeID, bool CanHoldOrder, string OnHoldReason, string OnHoldOtherReason, Dictionary<string, string> Ledgers, long UserID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                using (var transaction = entities.Database.BeginTransaction())
                {
                    // This overload matches the one above, except that PANNo is never changed. The
                    // same old-value capture, hold-history rules, ledger rebuild and distributor
                    // sync apply.
                    selradex_customer_master customer = entities.selradex_customer_master.FirstOrDefault(u => u.ID == ID);
                    var oldOnHoldStatus = customer.CanHoldOrder.Value;
                    var oldOnHoldReason = customer.LastOnHoldReason;
                    #region Update Ledger Information
                    List<selradex_customer_ledger_master> ledgerMasters = customer.selradex_customer_ledger_master.ToList();
                    foreach (selradex_customer_ledger_master lm in ledgerMasters)
                    {
                        entities.selradex_customer_ledger_master.Remove(lm);
                        entities.SaveChanges();
                    }
                    #endregion

                    DateTime? OnHoldDate = null;
                    if (CanHoldOrder == true)
                    {
                        OnHoldDate = DateTime.Now;
                    }

                    DateTime? OnHoldReleaseDate = null;
                    if (CanHoldOrder != true)
                    {
                        OnHoldReleaseDate = DateTime.Now;
                    }

                    //Update customer information
                    customer.Name = Name;
                    customer.MobileNo = MobileNo;
                    customer.Address = Address;
                    customer.InventoryID = InventoryID;
                    customer.LocationID = LocationID;
                    customer.JuniorRepresentativeID = JuniorRepresentativeID;
                    customer.CanHoldOrder = CanHoldOrder;
                    var newOnHoldReason = "Others".Equals(OnHoldReason) == true ? OnHoldReason + ": " + OnHoldOtherReason : OnHoldReason;
                    if (oldOnHoldStatus == false && CanHoldOrder == true
                        || oldOnHoldStatus == true && CanHoldOrder == true && oldOnHoldReason != newOnHoldReason)
                    {
                        customer.LastOnHoldDate = OnHoldDate;
                        customer.LastOnHoldReleaseDate = null;
                        customer.LastOnHoldReason = newOnHoldReason;
                        customer.selradex_customer_onhold.Add(new selradex_customer_onhold
                        {
                            CanHoldOrder = CanHoldOrder,
                            OnHoldReason = newOnHoldReason,
                            ActionDate = OnHoldDate
                        });
                    }
                    else if (oldOnHoldStatus == true && CanHoldOrder == false)
                    {
                        customer.LastOnHoldReleaseDate = OnHoldReleaseDate;
                        customer.selradex_customer_onhold.Add(new selradex_customer_onhold
                        {
                            CanHoldOrder = CanHoldOrder,
                            OnHoldReason = string.Empty,
                            ActionDate = OnHoldReleaseDate
                        });
                    }
                    #region Insert Ledger Information
                    customer.selradex_customer_ledger_master.Clear();
                    foreach (KeyValuePair<string, string> keyValue in Ledgers)
                    {
                        customer.selradex_customer_ledger_master.Add(new selradex_customer_ledger_master
                        {
                            TypeName = keyValue.Key,
                            Name = keyValue.Value,
                            IsActive = true
                        });
                    }
                    #endregion

                    if (oldOnHoldStatus == false && CanHoldOrder == true)
                    {
                        entities.SaveChanges();
                        transaction.Commit();
                        OrderService.ResetForOnHold(ID, UserID);
                    }

                    #region Update corrosponding distributor
                    cms_distributor_master cms_distributor = customer.cms_distributor_master.FirstOrDefault();
                    selradex_employee_master employee = entities.selradex_employee_master.FirstOrDefault(r => r.UserID == UserID);
                    if (cms_distributor != null)
                    {
                        cms_distributor.OrganizationName = Name;
                        cms_distributor.JuniorRepresentativeID = JuniorRepresentativeID;
                        if (employee != null)
                        {
                            cms_distributor.LastUpdatedBy = employee.ID;
                            cms_distributor.LastUpdatedOn = DateTime.Now;
                        }
                    }
                    #endregion

                    entities.SaveChanges();
                    if (entities.Database.CurrentTransaction != null) transaction.Commit();

                    return customer;
                }

            }
            catch
            {
                return null;
            }
        }

        #region ResetLocation
        public static selradex_customer_master ResetLocation(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Clearing both coordinates leaves the customer with no stored position. A
                    // missing ID throws on the null object and returns null.
                    selradex_customer_master obj = entities.selradex_customer_master.FirstOrDefault(u => u.ID == ID);

                    obj.Latitude = null;
                    obj.Longitude = null;

                    entities.SaveChanges();

                    return obj;
                }

            }
            catch
            {
                return null;
            }
        }
        #endregion
        /// <summary>
        /// This method is responsible for deleting or restoring customer inforamtion
        /// </summary>
        /// <param name="ID">ID of the customer</param>
        /// <returns>selradex_customer_master containing customer information</returns>
        public static selradex_customer_master DeleteOrRestore(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_customer_master obj = entities.selradex_customer_master.FirstOrDefault(u => u.ID == ID);
                    // Each ledger is set to the opposite of the customer's current flag before the
                    // customer itself is flipped. That order makes the ledgers end up equal to the
                    // customer's new state; flipping the customer first would leave the ledgers
                    // opposite to it. A null IsActive throws here, and the method returns null.
                    List<selradex_customer_ledger_master> ledgerMasters = obj.selradex_customer_ledger_master.ToList();
                    foreach (selradex_customer_ledger_master lm in ledgerMasters)
                    {
                        lm.IsActive = !obj.IsActive.Value;
                        entities.SaveChanges();
                    }
                   
                    // Flipping the flag means the same call both deactivates and restores a
                    // customer. Nothing is physically deleted.
                    obj.IsActive = !obj.IsActive;
                    entities.SaveChanges();

                    return obj;
                }

            }
            catch
            {
                return null;
            }
        }


        #endregion
    }
}
