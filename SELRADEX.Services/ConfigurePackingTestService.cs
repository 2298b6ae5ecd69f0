/*
 * Manages configured packing tests, each of which ties a test to a product with a parameter,
 * tolerance, question, acceptable result and comparison type. Reads use a fresh context and
 * eager-load the product and its category, and single-row reads also load the test, so the
 * returned entities keep these links after disposal. Save inserts an active row and re-reads it
 * through GetById, SaveOrUpdate changes an existing row, and Delete only clears IsActive. Each
 * method catches every exception and returns an empty list or null.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Validation;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class ConfigurePackingTestService
    {
        public static List<selradex_configure_packing_test> GetAll()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // Sorts by product category name and then by product name, so category A with
                    // product Z precedes category B with product A; inactive rows are returned
                    // too.
                    return dbContext.selradex_configure_packing_test.Include("selradex_product_master").Include("selradex_product_master.selradex_product_category_master").OrderBy(o => o.selradex_product_master.selradex_product_category_master.Name).ThenBy(o => o.selradex_product_master.Name).ToList<selradex_configure_packing_test>();
                }
            }
            catch
            {
                return new List<selradex_configure_packing_test>();
            }
        }

        public static selradex_configure_packing_test GetById(long Id)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // An unknown ID gives null from FirstOrDefault, and a caught failure also
                    // gives null, so the caller cannot tell the two apart.
                    return dbContext.selradex_configure_packing_test.Include("selradex_test_master").Include("selradex_product_master").Include("selradex_product_master.selradex_product_category_master").FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_configure_packing_test Save(long TestID, long ProductID, bool IsMandatory, string Parameter, string ToleranceLimit, string Question, string AcceptableResult, int ComparisonTypeId)
        {
            try
            {
                selradex_configure_packing_test Config = new selradex_configure_packing_test();
                Config.TestID = TestID;
                Config.ProductID = ProductID;
                Config.IsMandatory = IsMandatory;
                Config.Parameter = Parameter;
                Config.ToleranceLimit = ToleranceLimit;
                Config.Question = Question;
                Config.AcceptableResult = AcceptableResult;
                Config.ComparisonTypeId = ComparisonTypeId;
                // Packing rows carry no OutputQCTypeId and always start active.
                Config.IsActive = true;

                using (var dbContext = new ServerEntities())
                {
                    dbContext.selradex_configure_packing_test.Add(Config);
                    dbContext.SaveChanges();
                }
                // Fetches the saved row again in a new context so its test, product and category
                // come loaded; this depends on Config.ID being filled in by SaveChanges.
                return GetById(Config.ID);
            }
            catch
            {
                return null;
            }
        }

        public static selradex_configure_packing_test SaveOrUpdate(long ID, long TestID, long ProductID, bool IsMandatory, string Parameter, string ToleranceLimit, string Question, string AcceptableResult, int ComparisonTypeId)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // When no row has this ID, the assignment on the next line throws, the catch
                    // returns null, and no row is created. The active flag stays as it was.
                    var Config = dbContext.selradex_configure_packing_test.FirstOrDefault(u => u.ID == ID);
                    Config.TestID = TestID;
                    Config.ProductID = ProductID;
                    Config.IsMandatory = IsMandatory;
                    Config.Parameter = Parameter;
                    Config.ToleranceLimit = ToleranceLimit;
                    Config.Question = Question;
                    Config.AcceptableResult = AcceptableResult;
                    Config.ComparisonTypeId = ComparisonTypeId;

                    dbContext.SaveChanges();

                    return Config;
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_configure_packing_test Delete(long ID)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var Config = dbContext.selradex_configure_packing_test.FirstOrDefault(u => u.ID == ID);
                    // Soft delete only: the row remains, is still listed by GetAll, and is
                    // returned with IsActive false.
                    Config.IsActive = false;
                    dbContext.SaveChanges();

                    return Config;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
