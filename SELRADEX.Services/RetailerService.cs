/*
 * Manages retailer records through short-lived ServerEntities contexts, one per call. Reads filter
 * on IsActive and order by Name. Writes create, update, clear coordinates or deactivate a
 * retailer, so rows are never physically removed here. Every method catches all exceptions and
 * returns an empty list, null or false, so a missing ID and a database failure look the same to
 * the caller. Save and SaveOrUpdate do not check mobile numbers themselves; IsUnique answers that
 * separately.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
namespace SELRADEX.Services
{
    public class RetailerService
    {
        /// <summary>
        /// Includes inactive retailers. The customer is eager-loaded so it can be read after the
        /// context is disposed.
        /// </summary>
        public static List<selradex_retailer_master> GetAll()
        {
            try {
                using(ServerEntities entities=new ServerEntities()){
                    return entities.selradex_retailer_master.Include("selradex_customer_master").OrderBy(o=>o.Name).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_retailer_master>();
            }
        }

        public static List<selradex_retailer_master> GetAllActive()
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.selradex_retailer_master.Include("selradex_customer_master").Where(r => r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_retailer_master>();
            }
        }

        public static List<selradex_retailer_master> GetAllActiveByCustomer(long? CustomerId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.selradex_retailer_master.Where(r => r.IsActive == true && r.CustomerID == CustomerId).OrderBy(o => o.Name).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_retailer_master>();
            }
        }

        /// <summary>
        /// The inventory is matched through the retailer's customer, so the query joins on the
        /// customer row, but that customer is not loaded into the results.
        /// </summary>
        public static List<selradex_retailer_master> GetAllActiveByInventory(long? InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.selradex_retailer_master.Where(r => r.IsActive == true && r.selradex_customer_master.InventoryID == InventoryId).OrderBy(o => o.Name).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_retailer_master>();
            }
        }

        /// <summary>
        /// Filters like the inventory method above, but on the customer's LocationID.
        /// </summary>
        public static List<selradex_retailer_master> GetAllActiveByLocation(long? LocationId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.selradex_retailer_master.Where(r => r.IsActive == true && r.selradex_customer_master.LocationID == LocationId).OrderBy(o => o.Name).ToList();
                }
            }
            catch (System.Exception ex)
            {
                return new List<selradex_retailer_master>();
            }
        }

        public static selradex_retailer_master GetById(long Id)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Returns null when no retailer has this ID. The customer is not eager-loaded
                    // here.
                    return entities.selradex_retailer_master.Where(u => u.ID == Id).FirstOrDefault();
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        /// <summary>
        /// Passing an Id excludes that retailer from the check, so an edit may keep its own number.
        /// For example, if retailer 5 holds number X, IsUnique(5, X) is true, while IsUnique(null,
        /// X) and IsUnique(7, X) are false. Inactive retailers are counted too, and an exception
        /// also yields false.
        /// </summary>
        public static bool IsUnique(long? Id, string MobileNo)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    IQueryable<selradex_retailer_master> result = entities.selradex_retailer_master.Where(u => u.MobileNo == MobileNo && (Id.HasValue == false || (Id.HasValue == true && u.ID != Id.Value)));
                    return result.Count() <= 0 ? true : false;
                }
            }
            catch (System.Exception ex)
            {
                return false;
            }
        }

        public static selradex_retailer_master Save(string Name,string MobileNo,string WhatsAppNo,string ShopName,string ShopLocation,
            string MarketName,string BlockName, string DistrictName, string PinCode, long EmployeeId,long CustomerId)
        {
            try
            {
                // New retailers start active, and Latitude and Longitude are left unset.
                selradex_retailer_master Retailer = new selradex_retailer_master { Name=Name,MobileNo=MobileNo,WhatsAppNo=WhatsAppNo,ShopName=ShopName,ShopLocation=ShopLocation,
                    MarketName=MarketName,BlockName=BlockName,DistrictName=DistrictName,Pincode=PinCode,CustomerID=CustomerId,EmployeeID=EmployeeId,IsActive=true };

                using (ServerEntities entities = new ServerEntities())
                {
                    entities.selradex_retailer_master.Add(Retailer);
                    entities.SaveChanges();
                }

                // SaveChanges has filled in the generated ID, and the retailer is then read back
                // through GetById in a fresh context. If that read fails, the caller gets null
                // even though the row was inserted.
                return RetailerService.GetById(Retailer.ID);
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public static selradex_retailer_master SaveOrUpdate(long ID, string Name, string MobileNo, string WhatsAppNo, string ShopName, string ShopLocation, 
            string MarketName, string BlockName, string DistrictName, string PinCode, long EmployeeId, long CustomerId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // No row is created when the ID is unknown: the null result makes the next
                    // assignment throw, and the catch turns that into a null return.
                    selradex_retailer_master Retailer = entities.selradex_retailer_master.Where(u => u.ID == ID).FirstOrDefault();
                    Retailer.Name = Name;
                    Retailer.MobileNo = MobileNo;
                    Retailer.WhatsAppNo = WhatsAppNo;
                    Retailer.ShopName = ShopName;
                    Retailer.ShopLocation = ShopLocation;
                    Retailer.MarketName = MarketName;
                    Retailer.BlockName = BlockName;
                    Retailer.DistrictName = DistrictName;
                    Retailer.Pincode = PinCode;
                    Retailer.CustomerID = CustomerId;
                    Retailer.EmployeeID = EmployeeId;
                    // Updating also reactivates a retailer that Delete had deactivated.
                    Retailer.IsActive = true;
                    entities.SaveChanges();
                    return Retailer;
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public static selradex_retailer_master ResetLocation(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Only the coordinates are cleared to null; all other fields are untouched.
                    selradex_retailer_master Retailer = entities.selradex_retailer_master.Where(u => u.ID == ID).FirstOrDefault();
                    Retailer.Latitude = null;
                    Retailer.Longitude = null;
                    entities.SaveChanges();
                    return Retailer;
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }

        public static selradex_retailer_master Delete(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    selradex_retailer_master Retailer = entities.selradex_retailer_master.Where(u => u.ID == ID).FirstOrDefault();
                    // Soft delete: the row stays and still appears in GetAll but no longer in the
                    // active queries, and SaveOrUpdate makes it active again.
                    Retailer.IsActive = false;
                    entities.SaveChanges();
                    return Retailer;
                }
            }
            catch (System.Exception ex)
            {
                return null;
            }
        }
    }
}
