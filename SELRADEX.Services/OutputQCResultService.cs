/*
 * Records output QC test results for a batch process and turns them into batch and packing status
 * changes. Callers read results with GetAllByBatchProcessID or GetById, then write values with
 * SaveOrUpdate, and approve or reject single results. SaveOrUpdate and Approved then call
 * UpdateQCStatus, which recounts every result of the batch process to set the pre- and
 * post-packing done flags, open a packing process and add a QC success status. Each method opens
 * and disposes its own ServerEntities context, so returned entities are detached. Statuses are
 * appended as new status rows rather than edited in place.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class OutputQCResultService
    {
        /// <summary>
        /// Returns every result of one batch process with its test configuration, product, test and
        /// batch header loaded eagerly, since the context is disposed before the list reaches the
        /// caller. Any exception is swallowed and yields an empty list, so an empty list can mean
        /// either no results or a failed query.
        /// </summary>
        public static List<britevo_output_qc_result> GetAllByBatchProcessID(long BatchProcessID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_output_qc_result
                        .Include("selradex_configure_output_test")
                        .Include("selradex_configure_output_test.selradex_product_master")
                        .Include("selradex_configure_output_test.selradex_test_master")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Where(r => r.BatchProcessID == BatchProcessID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_output_qc_result>();
        }
        
        /// <summary>
        /// Loads one result with its test configuration, product and test, but not its batch
        /// process; returns null when no row matches or when the query throws.
        /// </summary>
        public static britevo_output_qc_result GetById(long ID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_output_qc_result
                        .Include("selradex_configure_output_test")
                        .Include("selradex_configure_output_test.selradex_product_master")
                        .Include("selradex_configure_output_test.selradex_test_master")
                        .FirstOrDefault(r => r.ID == ID);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Only updates an existing result: if no row has this ID, the first dereference throws,
        /// the catch swallows it and null is returned. All four fields are overwritten, with null
        /// if null is passed.
        /// </summary>
        public static britevo_output_qc_result SaveOrUpdate(long ID, string ResultValue, string Remarks, DateTime? ResultDate, long? UserId)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    var item = context.britevo_output_qc_result.FirstOrDefault(u => u.ID == ID);
                    item.ResultValue = ResultValue;
                    item.Remarks = Remarks;
                    item.ResultDate = ResultDate;
                    item.UserId = UserId;
                    context.SaveChanges();
                    // Runs after SaveChanges in its own context, so the new values are already
                    // stored even if it throws; such a throw then makes this method return null.
                    UpdateQCStatus((long)item.BatchProcessID);
                    return item;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }
        
        /// <summary>
        /// Marks one result approved and appends two rows to the batch header, in this order:
        /// passed with approval, then in progress. The header is reached through navigation
        /// properties of the tracked result, so both rows are stored by the same SaveChanges.
        /// </summary>
        public static britevo_output_qc_result Approved(long ID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    var item = context.britevo_output_qc_result.FirstOrDefault(u => u.ID == ID);
                    item.ApprovedId = (int)QCApprovalStatus.APPROVED;
                    item.britevo_batch_process.britevo_batch_header.britevo_batch_process_status.Add(new britevo_batch_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)BatchStatus.QC_PASSED_WITH_APPROVAL
                    });
                    item.britevo_batch_process.britevo_batch_header.britevo_batch_process_status.Add(new britevo_batch_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)BatchStatus.QC_INPROGRESS
                    });
                    context.SaveChanges();
                    // The recount sees the approval just saved and may mark pre-packing QC done,
                    // start packing, or add the success status after the two rows above.
                    UpdateQCStatus((long)item.BatchProcessID);
                    return item;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Marks one result rejected and appends a rejected row to the batch header and an
        /// output-QC-failed row to the batch process's packing statuses. Unlike Approved it does
        /// not call UpdateQCStatus, so the done flags are left as they were.
        /// </summary>
        public static britevo_output_qc_result Reject(long ID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    var item = context.britevo_output_qc_result.FirstOrDefault(u => u.ID == ID);
                    item.ApprovedId = (int)QCApprovalStatus.REJECTED;
                    item.britevo_batch_process.britevo_batch_header.britevo_batch_process_status.Add(new britevo_batch_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)BatchStatus.QC_REJECTED
                    });
                    item.britevo_batch_process.britevo_packing_process_status.Add(new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.OUTPUT_QC_FAILED
                    });
                    context.SaveChanges();
                    return item;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Recomputes QC progress for one batch process from the stored results and stores every
        /// change with one SaveChanges. It has no try/catch, so an unknown ID, which leaves item
        /// null, throws to the caller.
        /// </summary>
        public static void UpdateQCStatus(long BatchProcessID)
        {
            using (var context = new ServerEntities())
            {
                var item = context.britevo_batch_process.FirstOrDefault(r => r.ID == BatchProcessID);

                //Pre-Packing QC Done
                if (item.IsPrePackingQCDone != true)
                {
                    int count = context.britevo_output_qc_result.Where(r => r.BatchProcessID == BatchProcessID && r.selradex_configure_output_test.OutputQCTypeId == (int)OutputQCType.PRE_PACKING).Count();
                    int approvedCount = context.britevo_output_qc_result.Where(r => r.BatchProcessID == BatchProcessID && r.selradex_configure_output_test.OutputQCTypeId == (int)OutputQCType.PRE_PACKING && r.ApprovedId == (int)QCApprovalStatus.APPROVED).Count();
                    // Done means every pre-packing result is approved: with 3 results and 2
                    // approved it stays false, and with no pre-packing results at all 0 == 0 makes
                    // it true. Once stored as true this branch is skipped, so later calls don't
                    // start packing again through this path.
                    item.IsPrePackingQCDone = count == approvedCount;
                    if((bool)item.IsPrePackingQCDone)
                    {
                        // The later check wins: with both a packing-material-issued and an
                        // additional-material-issued row, the new status is additional material
                        // issued; with neither it stays waiting for packing.
                        int newPackingStatus = (int)PackingStatus.WAITING_FOR_PACKING;

                        if(item.britevo_packing_process_status.Where(r => r.StatusId == (int)PackingStatus.PACKING_MATERIAL_ISSUED).ToList().Count() > 0) newPackingStatus = (int)PackingStatus.PACKING_MATERIAL_ISSUED;
                        if (item.britevo_packing_process_status.Where(r => r.StatusId == (int)PackingStatus.ADDITIONAL_MATERIAL_ISSUED).ToList().Count() > 0) newPackingStatus = (int)PackingStatus.ADDITIONAL_MATERIAL_ISSUED;

                        //Start a new packing process for this batch
                        item.britevo_packing_process.Add(new britevo_packing_process()
                        {
                            IsActive = true,
                            PlanDate = DateTime.Now.AddDays(1),
                        });
                        // The status row goes on the batch process's packing status collection,
                        // not on the new packing process, which is planned for one day after now.
                        item.britevo_packing_process_status.Add(new britevo_packing_process_status()
                        {
                            StatusDate = DateTime.Now,
                            StatusId = newPackingStatus
                        });
                    }
                }

                //Post-Packing QC Done
                if (item.IsPostPackingQCDone != true)
                {
                    int count = context.britevo_output_qc_result.Where(r => r.BatchProcessID == BatchProcessID && r.selradex_configure_output_test.OutputQCTypeId == (int)OutputQCType.POST_PACKING).Count();
                    int approvedCount = context.britevo_output_qc_result.Where(r => r.BatchProcessID == BatchProcessID && r.selradex_configure_output_test.OutputQCTypeId == (int)OutputQCType.POST_PACKING && r.ApprovedId == (int)QCApprovalStatus.APPROVED).Count();
                    // Only the flag is updated here; no rows are added, and a batch with no
                    // post-packing results also counts as done.
                    item.IsPostPackingQCDone = count == approvedCount;
                }

                // This counts across all test types. A call that finds every result approved
                // adds a status 6 row unless the batch is already at status 6.
                int total = context.britevo_output_qc_result.Where(r => r.BatchProcessID == BatchProcessID).Count();
                int totalApproved = context.britevo_output_qc_result.Where(r => r.BatchProcessID == BatchProcessID && r.ApprovedId == (int)QCApprovalStatus.APPROVED).Count();

                // With no results at all, total and totalApproved are both 0, so the success row
                // is added as well.
                if(total == totalApproved && item.LastStatusId != (int)BatchStatus.QC_SUCCESS) // Update Batch Process Status to QC Completed
                {
                    item.britevo_batch_header.britevo_batch_process_status.Add(new britevo_batch_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)BatchStatus.QC_SUCCESS
                    });
                }

                context.SaveChanges();
            
            }
        }
    }
}
