/*
 * Manages configured input tests, each of which links a test to a material with a parameter,
 * tolerance, question, acceptable result and comparison type. Reads open a fresh context and
 * eager-load the material and its category, and single-row reads also load the test, so the
 * returned entities keep those links after the context is disposed. Save inserts an active row and
 * re-reads it through GetById, SaveOrUpdate overwrites an existing row, and Delete only clears
 * IsActive. Each method catches all exceptions and returns an empty list or null instead.
 */
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity.Validation;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class ConfigureInputTestService
    {
        public static List<selradex_configure_input_test> GetAll()
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // Sorts by category name and then by material name, so category A with
                    // material Z comes before category B with material A. Inactive rows are not
                    // filtered out here.
                    return dbContext.selradex_configure_input_test.Include("selradex_material_master").Include("selradex_material_master.selradex_material_category_master").OrderBy(o => o.selradex_material_master.selradex_material_category_master.Name).ThenBy(o => o.selradex_material_master.Name).ToList<selradex_configure_input_test>();
                }
            }
            catch
            {
                return new List<selradex_configure_input_test>();
            }
        }

        public static selradex_configure_input_test GetById(long Id)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // FirstOrDefault returns null for an unknown ID, which is the same value the
                    // catch returns on a failure.
                    return dbContext.selradex_configure_input_test.Include("selradex_material_master").Include("selradex_test_master").Include("selradex_material_master.selradex_material_category_master").FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_configure_input_test Save(long TestID, long MaterialID, bool IsMandatory, string Parameter, string ToleranceLimit, string Question, string AcceptableResult, int ComparisonTypeId)
        {
            try
            {
                selradex_configure_input_test Config = new selradex_configure_input_test();
                Config.TestID = TestID;
                Config.MaterialID = MaterialID;
                Config.IsMandatory = IsMandatory;
                Config.Parameter = Parameter;
                Config.ToleranceLimit = ToleranceLimit;
                Config.Question = Question;
                Config.AcceptableResult = AcceptableResult;
                Config.ComparisonTypeId = ComparisonTypeId;
                // New configurations always start active; Delete is the only method in this class
                // that clears the flag.
                Config.IsActive = true;

                using (var dbContext = new ServerEntities())
                {
                    dbContext.selradex_configure_input_test.Add(Config);
                    dbContext.SaveChanges();
                }
                // Re-reads the row in a fresh context so the result has its test, material and
                // category loaded; this depends on Config.ID holding the key assigned during
                // SaveChanges.
                return GetById(Config.ID);
            }
            catch
            {
                return null;
            }
        }

        public static selradex_configure_input_test SaveOrUpdate(long ID, long TestID, long MaterialID, bool IsMandatory, string Parameter, string ToleranceLimit, string Question, string AcceptableResult, int ComparisonTypeId)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    // Only updates and never adds a row: if the ID is not found, the null
                    // dereference on the next line lands in the catch and null is returned.
                    // IsActive keeps its current value.
                    var Config = dbContext.selradex_configure_input_test.FirstOrDefault(u => u.ID == ID);
                    Config.TestID = TestID;
                    Config.MaterialID = MaterialID;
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

        public static selradex_configure_input_test Delete(long ID)
        {
            try
            {
                using (var dbContext = new ServerEntities())
                {
                    var Config = dbContext.selradex_configure_input_test.FirstOrDefault(u => u.ID == ID);
                    // Soft delete: the row stays in the table, still appears in GetAll, and is
                    // returned with its flag cleared.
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
