/*
 * Reads, edits, approves and rejects the QC result rows of a packing run, and moves the run's
 * batch to a QC-passed status once every result is approved. Each public method opens its own
 * ServerEntities context and disposes it before returning. The read methods eager-load related
 * rows so that callers can use them after the context is gone. SaveOrUpdate and Approved first
 * save their change and then call UpdateQCStatus, which counts the results again in a fresh
 * context. Every method except UpdateQCStatus catches all exceptions and returns an empty list or
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
using System.Data.Entity;

namespace SELRADEX.Services
{
    public class PackingQCResultService
    {
        public static List<britevo_packing_qc_result> GetAllByPackingProcessID(long PackingProcessID) {
            List<britevo_packing_qc_result> l;

            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // The Include paths load the test configuration with its product and test,
                    // plus the packing run's batch header and product, in one query. Without them,
                    // reading these navigations after the context is disposed would fail.
                    var rec = db.britevo_packing_qc_result
                        .Include("selradex_configure_packing_test")
                        .Include("selradex_configure_packing_test.selradex_product_master")
                        .Include("selradex_configure_packing_test.selradex_test_master")
                        .Include("britevo_packing_process.britevo_batch_process.britevo_batch_header")
                        .Include("britevo_packing_process.britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Where(r => r.PackingProcessID == PackingProcessID);

                    l = rec.ToList();
                }
            }
            catch
            {
                // Any failure gives an empty list, so callers cannot tell a database error from a
                // run that has no results.
                l = new List<britevo_packing_qc_result>();
            }

            return l;
        }

        public static britevo_packing_qc_result GetById(long ID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    var rec = db.britevo_packing_qc_result
                        .Include("selradex_configure_packing_test")
                        .Include("selradex_configure_packing_test.selradex_product_master")
                        .Include("selradex_configure_packing_test.selradex_test_master")
                        .FirstOrDefault(r => r.ID == ID);

                    // Null when no row has this ID or when the query fails.
                    return rec;
                }
            }
            catch
            {
                return null;
            }
        }

        public static britevo_packing_qc_result SaveOrUpdate(long ID, string ResultValue, string Remarks, DateTime? ResultDate, long? UserId)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    // A missing ID leaves result null, so the next line throws and the method
                    // returns null.
                    var result = db.britevo_packing_qc_result.FirstOrDefault(u => u.ID == ID);

                    // All four fields are overwritten as passed, so a null argument clears the
                    // stored value.
                    result.ResultValue = ResultValue;
                    result.Remarks = Remarks;
                    result.ResultDate = ResultDate;
                    result.UserId = UserId;

                    db.SaveChanges();

                    // This runs only after SaveChanges, so the fresh context in UpdateQCStatus
                    // sees this row's saved state. If PackingProcessID has no value, .Value throws
                    // after the save, and the caller gets null even though the edit is stored.
                    UpdateQCStatus(result.PackingProcessID.Value);

                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        public static britevo_packing_qc_result Approved(long ID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    var result = db.britevo_packing_qc_result.FirstOrDefault(u => u.ID == ID);

                    result.ApprovedId = (int)QCApprovalStatus.APPROVED;
                    // Both status rows go onto the batch process's collection through navigations
                    // reached from the loaded result. Each row takes its own DateTime.Now.
                    result.britevo_packing_process.britevo_batch_process.britevo_packing_process_status.Add(new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.QC_PASSED_WITH_APPROVAL
                    });
                    result.britevo_packing_process.britevo_batch_process.britevo_packing_process_status.Add(new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.QC_INPROGRESS
                    });

                    db.SaveChanges();

                    // Example: a run has 3 results and 2 are already approved. Approving the third
                    // gives totalCount 3 and passCount 3, so a QC_SUCCESS status is added.
                    UpdateQCStatus(result.PackingProcessID.Value);

                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        public static britevo_packing_qc_result Reject(long ID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    var result = db.britevo_packing_qc_result.FirstOrDefault(u => u.ID == ID);

                    result.ApprovedId = (int)QCApprovalStatus.REJECTED;
                    result.britevo_packing_process.britevo_batch_process.britevo_packing_process_status.Add(new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.QC_REJECTED
                    });

                    // Reject does not call UpdateQCStatus, so only the QC_REJECTED status row is
                    // added.
                    db.SaveChanges();

                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This method has no try/catch, so its exceptions reach the caller, and both callers turn
        /// them into a null result.
        /// </summary>
        public static void UpdateQCStatus(long PackingProcessID)
        {
            using (ServerEntities db = new ServerEntities())
            {
                britevo_packing_process packingProcess = db.britevo_packing_process.FirstOrDefault(r => r.ID == PackingProcessID);

                int totalCount = db.britevo_packing_qc_result.Where(r => r.PackingProcessID == PackingProcessID).Count();
                // The two counts are separate queries against the saved data, so a change that is
                // not yet saved is not counted.
                int passCount = db.britevo_packing_qc_result.Where(r => r.PackingProcessID == PackingProcessID && r.ApprovedId == (int)QCApprovalStatus.APPROVED).Count();

                // With no results totalCount and passCount are both zero, so the status is still
                // added; packingProcess is then dereferenced and throws if the process does not
                // exist. A call that finds all approved adds a status 6 row unless the packing run
                // is already at status 6.
                if (totalCount == passCount && packingProcess.LastStatusId != (int)PackingStatus.QC_SUCCESS)
                {
                    // The status is added to the batch process's collection, while the guard above
                    // reads LastStatusId from the packing process.
                    packingProcess.britevo_batch_process.britevo_packing_process_status.Add(new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.QC_SUCCESS
                    });
                }

                // SaveChanges runs even when no status was added, and then it has nothing to
                // write.
                db.SaveChanges();
            }
        }
    }
}
