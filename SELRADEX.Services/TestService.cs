/*
 * Manages tests whose three flags mark the stages they apply to: input, output and packing. Each
 * active stage query filters on one flag plus IsActive, so one test appears in every stage list
 * whose flag is set. Each method opens and disposes its own ServerEntities. Failures return an
 * empty list or null, and Delete only clears IsActive.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;

namespace SELRADEX.Services
{
    public class TestService
    {
        public static List<selradex_test_master> GetAll()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // Includes inactive tests, ordered by name.
                    return db.selradex_test_master.OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_test_master>();
            }
        }

        public static List<selradex_test_master> GetAllActiveInputTest()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // The three stage queries differ only in which flag they test. A test with
                    // AppliedOnInput and AppliedOnPacking true and AppliedOnOutput false appears
                    // here and in the packing list, but not in the output list. A test with all
                    // three flags false is in none of the stage lists, only in GetAll.
                    return db.selradex_test_master.Where(r => r.AppliedOnInput == true && r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_test_master>();
            }
        }

        public static List<selradex_test_master> GetAllActiveOutputTest()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_test_master.Where(r => r.AppliedOnOutput == true && r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_test_master>();
            }
        }

        public static List<selradex_test_master> GetAllActivePackingTest()
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_test_master.Where(r => r.AppliedOnPacking == true && r.IsActive == true).OrderBy(o => o.Name).ToList();
                }
            }
            catch
            {
                return new List<selradex_test_master>();
            }
        }

        public static selradex_test_master GetById(long Id)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    return db.selradex_test_master.FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_test_master Save(string Name, bool AppliedOnInput, bool AppliedOnOutput, bool AppliedOnPacking)
        {
            try
            {
                // New tests always start active, and the three flags are stored exactly as passed.
                var mdlNew = new selradex_test_master { Name = Name, AppliedOnInput = AppliedOnInput, AppliedOnOutput = AppliedOnOutput, AppliedOnPacking = AppliedOnPacking, IsActive = true };
                using (ServerEntities db = new ServerEntities())
                {
                    db.selradex_test_master.Add(mdlNew);
                    // SaveChanges puts the generated key into mdlNew.ID so GetById can fetch the
                    // saved row. If that fetch fails, the caller gets null even though the insert
                    // succeeded.
                    db.SaveChanges();
                }
                return GetById(mdlNew.ID);
            }
            catch
            {
                return null;
            }
        }

        public static selradex_test_master SaveOrUpdate(long ID, string Name, bool AppliedOnInput, bool AppliedOnOutput, bool AppliedOnPacking)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // An unknown ID gives a null mdlOrg. The assignment then throws, and null is
                    // returned with nothing saved.
                    var mdlOrg = db.selradex_test_master.FirstOrDefault(u => u.ID == ID);
                    mdlOrg.Name = Name;
                    mdlOrg.AppliedOnInput = AppliedOnInput;
                    mdlOrg.AppliedOnOutput = AppliedOnOutput;
                    mdlOrg.AppliedOnPacking = AppliedOnPacking;
                    // All three flags are overwritten rather than merged, and IsActive is
                    // untouched, so editing a deleted test leaves it inactive.
                    db.SaveChanges();
                    return mdlOrg;
                }
            }
            catch
            {
                return null;
            }
        }

        public static selradex_test_master Delete(long ID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // Soft delete: the row stays and GetAll still lists it, but every stage list
                    // drops it. Calling Delete again on a deleted test just saves false again and
                    // returns the entity.
                    var mdlOrg =db.selradex_test_master.FirstOrDefault(u => u.ID == ID);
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
