/*
 * Reads and updates packing-process records for production batches, opening a new ServerEntities
 * context for each call. The list methods return active packing rows whose batch process and batch
 * header are also active, that belong to the given inventory, and whose LastStatusId matches one
 * or two packing statuses, newest ID first. They eager-load the header, product, materials and
 * packing sizes so callers can read them after the context is disposed. IssuePackingMaterial,
 * Start and End each append a packing status row to the owning batch process and save it. Any
 * exception gives an empty list or null rather than reaching the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    /// <summary>
    /// Stateless service. Every method is static and keeps its own context, so no tracked entities
    /// carry over between calls.
    /// </summary>
    public class BatchPackingService
    {
        /// <summary>
        /// Lists packings whose last status is WAITING_FOR_PACKING or REPACKING. It is the only
        /// list query that also includes britevo_batch_process by itself, although the longer
        /// Include paths load it anyway.
        /// </summary>
        public static List<britevo_packing_process> GetAllWaitingForPacking(long InventoryId)
        {
            List<britevo_packing_process> lBatchPackings;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    lBatchPackings = objServerEntities.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                        .Where(r => r.IsActive == true &&
                            r.britevo_batch_process.IsActive == true &&
                            r.britevo_batch_process.britevo_batch_header.IsActive == true &&
                            (r.LastStatusId == (int)PackingStatus.WAITING_FOR_PACKING || r.LastStatusId == (int)PackingStatus.REPACKING) &&
                            r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID)
                        .ToList();
                }
            }
            catch
            {
                // An empty list is returned both when no rows match and when the query throws, so
                // callers cannot tell the two apart.
                lBatchPackings = new List<britevo_packing_process>();
            }
            return lBatchPackings;
        }

        /// <summary>
        /// Lists packings whose last status is PACKING_MATERIAL_ISSUED or
        /// ADDITIONAL_MATERIAL_ISSUED. The filters and includes are otherwise the same as
        /// GetAllWaitingForPacking.
        /// </summary>
        public static List<britevo_packing_process> GetAllMaterialIssued(long InventoryId)
        {
            List<britevo_packing_process> lBatchPackings;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {

                    lBatchPackings = objServerEntities.britevo_packing_process
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                        .Where(r => r.IsActive == true &&
                            r.britevo_batch_process.IsActive == true &&
                            r.britevo_batch_process.britevo_batch_header.IsActive == true &&
                            (r.LastStatusId == (int)PackingStatus.PACKING_MATERIAL_ISSUED || r.LastStatusId == (int)PackingStatus.ADDITIONAL_MATERIAL_ISSUED) &&
                            r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID)
                        .ToList();
                }
            }
            catch
            {
                lBatchPackings = new List<britevo_packing_process>();
            }
            return lBatchPackings;
        }

        /// <summary>
        /// Lists packings whose last status is exactly PACKING_INPROGRESS. This is the status that
        /// Start appends when physical material has been issued.
        /// </summary>
        public static List<britevo_packing_process> GetAllInProgress(long InventoryId)
        {
            List<britevo_packing_process> lBatchPackings;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    lBatchPackings = objServerEntities.britevo_packing_process
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                        .Where(r => r.IsActive == true &&
                            r.britevo_batch_process.IsActive == true &&
                            r.britevo_batch_process.britevo_batch_header.IsActive == true &&
                            r.LastStatusId == (int)PackingStatus.PACKING_INPROGRESS &&
                            r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID)
                        .ToList();
                }
            }
            catch
            {
                lBatchPackings = new List<britevo_packing_process>();
            }
            return lBatchPackings;
        }

        /// <summary>
        /// Lists packings whose last status is exactly WAITING_FOR_QC. This is the status that End
        /// appends.
        /// </summary>
        public static List<britevo_packing_process> GetAllWaitingForQC(long InventoryId)
        {
            List<britevo_packing_process> lBatchPackings;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    lBatchPackings = objServerEntities.britevo_packing_process
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                        .Where(r => r.IsActive == true &&
                            r.britevo_batch_process.IsActive == true &&
                            r.britevo_batch_process.britevo_batch_header.IsActive == true &&
                            r.LastStatusId == (int)PackingStatus.WAITING_FOR_QC &&
                            r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID)
                        .ToList();
                }
            }
            catch
            {
                lBatchPackings = new List<britevo_packing_process>();
            }
            return lBatchPackings;
        }

        /// <summary>
        /// Loads one packing by ID with more detail than the list queries: its packing quantities
        /// with their size master, and the header's additional packing material. It applies no
        /// IsActive or status filter.
        /// </summary>
        public static britevo_packing_process GetById(long ID)
        {
            britevo_packing_process batchPacking;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    batchPacking = objServerEntities.britevo_packing_process
                    .Include("britevo_packing_quantity.selradex_packingsize_master")
                    .Include("britevo_batch_process.britevo_batch_header")
                    .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                    .Include("britevo_batch_process.britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                    .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                    .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                    .Include("britevo_batch_process.britevo_batch_header.britevo_batch_additional_packingmaterial.selradex_material_master")
                    .Where(u => u.ID == ID).FirstOrDefault();
                }
            }
            catch
            {
                // The result is null both for an unknown ID and for a failed query.
                batchPacking = null;
            }
            return batchPacking;
        }

        /// <summary>
        /// Records the actual start date and the physical-issue flag. Only when
        /// IsPhysicalMaterialIssued is true does it move the packing to PACKING_INPROGRESS and
        /// rebuild its quantity rows.
        /// </summary>
        public static britevo_packing_process Start(long ID, DateTime? ActualStartDate, bool IsPhysicalMaterialIssued)
        {
            britevo_packing_process objbatchpacking;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    // No Include is used here. The navigation properties read below are reached
                    // while the context is still open. An unknown ID gives null, and the next line
                    // then throws, so the method returns null without saving.
                    objbatchpacking = objServerEntities.britevo_packing_process.Where(r => r.ID == ID).FirstOrDefault();
                    objbatchpacking.ActualStartDate = ActualStartDate;
                    objbatchpacking.PhysicalMaterialIssued = IsPhysicalMaterialIssued;
                    // When the flag is false, only ActualStartDate and PhysicalMaterialIssued are
                    // saved, and no status row is added.
                    if (IsPhysicalMaterialIssued)
                    {
                        britevo_packing_process_status objbatchpackingstatus = new britevo_packing_process_status()
                        {
                            StatusDate = DateTime.Now,
                            StatusId = (int)PackingStatus.PACKING_INPROGRESS
                        };
                        // The status row goes into the batch process's status collection, not onto
                        // the packing row itself.
                        objbatchpacking.britevo_batch_process.britevo_packing_process_status.Add(objbatchpackingstatus);

                        List<britevo_batch_packingsize> lbatchpackingsize = objbatchpacking.britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.ToList();
                        // Existing quantity rows are cleared first. Then one row with
                        // PackedQuantity 0 is added for each packing size on the batch header. For
                        // example, a header with three packing sizes ends up with three zero rows,
                        // whatever was there before.
                        objbatchpacking.britevo_packing_quantity.Clear();
                        foreach (britevo_batch_packingsize batchpackingsize in lbatchpackingsize)
                        {
                            objbatchpacking.britevo_packing_quantity.Add(new britevo_packing_quantity() { PackingSizeID = batchpackingsize.PackingSizeID, PackedQuantity = 0 });
                        }
                    }
                    
                    // One SaveChanges commits the dates, the flag, the status and the quantity
                    // rows together.
                    objServerEntities.SaveChanges();
                }
            }
            catch
            {
                objbatchpacking = null;
            }
            return objbatchpacking;
        }
        /// <summary>
        /// Records the end date, labour count, observation and packed quantities, then moves the
        /// packing to WAITING_FOR_QC.
        /// </summary>
        public static britevo_packing_process End(long ID, DateTime? ActualEndDate, int NoOfLabours, string Observation, List<PackingQuantity> lPackingQuantities)
        {
            britevo_packing_process objbatchpacking;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    objbatchpacking = objServerEntities.britevo_packing_process.Where(r => r.ID == ID).FirstOrDefault();
                    objbatchpacking.ActualEndDate = ActualEndDate;
                    objbatchpacking.NoOfLabours = NoOfLabours;
                    objbatchpacking.Observation = Observation;
                    // Each supplied quantity is matched by ID against the packing's existing
                    // quantity rows, such as those created by Start. If an ID is not found, the
                    // next line throws before SaveChanges, so nothing is persisted and null is
                    // returned.
                    foreach (PackingQuantity packingquantity in lPackingQuantities)
                    {
                        britevo_packing_quantity objpackingquantity = objbatchpacking.britevo_packing_quantity.Where(r => r.ID == packingquantity.ID).FirstOrDefault();
                        objpackingquantity.PackedQuantity = packingquantity.PackedQuantity;
                    }

                    // The WAITING_FOR_QC status is appended whatever quantities were supplied,
                    // including an empty list.
                    britevo_packing_process_status objpackingstatus = new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.WAITING_FOR_QC
                    };
                    objbatchpacking.britevo_batch_process.britevo_packing_process_status.Add(objpackingstatus);

                    objServerEntities.SaveChanges();
                }
            }
            catch
            {
                objbatchpacking = null;
            }
            return objbatchpacking;
        }

        /// <summary>
        /// Lists first packings only (RePackingNo 0) whose last status is PACKING_MATERIAL_ISSUED
        /// or WAITING_FOR_PACKING. A packing that already has material issued still appears here,
        /// and IssuePackingMaterial first reverses that earlier issue.
        /// </summary>
        public static List<britevo_packing_process> GetAllForPackingMaterialIssue(long InventoryId)
        {
            List<britevo_packing_process> lBatchPackings;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    lBatchPackings = objServerEntities.britevo_packing_process
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                        .Where(r => r.RePackingNo == 0 &&
                            r.britevo_batch_process.IsActive == true &&
                            r.IsActive == true &&
                            r.britevo_batch_process.britevo_batch_header.IsActive == true &&
                            (r.LastStatusId == (int)PackingStatus.PACKING_MATERIAL_ISSUED || r.LastStatusId == (int)PackingStatus.WAITING_FOR_PACKING)
                            && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID)
                        .ToList();
                }
            }
            catch
            {
                lBatchPackings = new List<britevo_packing_process>();
            }
            return lBatchPackings;
        }

        /// <summary>
        /// Replaces the packing material issued for this packing. It returns every earlier issue to
        /// stock, deducts each requested material from its goods-receive line, records the new
        /// issue rows and appends PACKING_MATERIAL_ISSUED.
        /// </summary>
        public static britevo_packing_process IssuePackingMaterial(long ID, DateTime? MaterialIssueDate, List<IssueMaterial> PackingMaterils)
        {
            britevo_packing_process objbatchpacking;
            try
            {
                using (ServerEntities objServerEntities = new ServerEntities())
                {
                    objbatchpacking = objServerEntities.britevo_packing_process.Where(r => r.ID == ID).FirstOrDefault();
                    // PhysicalMaterialIssued is reset, so Start must be called again with true
                    // before the packing reaches PACKING_INPROGRESS.
                    objbatchpacking.PhysicalMaterialIssued = false;
                    objbatchpacking.MaterialIssueDate = MaterialIssueDate;

                    // This save commits the flag and issue date before any stock changes. Later
                    // steps save one at a time, so a failure part-way leaves the earlier steps
                    // persisted even though the method returns null.
                    objServerEntities.SaveChanges();

                    // The IDs of earlier issue rows come from IssueMaterialService for this
                    // packing's ID. ToArray materializes them before the loop changes the
                    // collections.
                    var issueMaterialToRemove = IssueMaterialService.GetAllPackingMaterialByBatch(objbatchpacking.ID).Select(r => r.ID).ToArray();

                    foreach (var issueId in issueMaterialToRemove)
                    {
                        // Each issue row is reloaded through this context so that its removal and
                        // the stock changes are tracked and saved here.
                        britevo_batch_issuematerial issueItem = objServerEntities.britevo_batch_issuematerial.Where(r => r.ID == issueId).FirstOrDefault();

                        if (issueItem != null)
                        {
                            britevo_goods_receive_detail gooditem = objServerEntities.britevo_goods_receive_detail.Where(r => r.ID == issueItem.GoodsReceiveDetailID).FirstOrDefault();
                            // The issued quantity goes back into both stock and available
                            // quantity. For example, stock 100 with 20 issued becomes 120. A null
                            // quantity on either side makes .Value throw, which ends the method
                            // with null.
                            gooditem.StockQuantity = gooditem.StockQuantity.Value + issueItem.Quantity.Value;
                            gooditem.AvailableQuantity = gooditem.AvailableQuantity.Value + issueItem.Quantity.Value;
                            // The issue row is removed from the batch header's issue-material
                            // collection before the return is recorded.
                            objbatchpacking.britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial.Remove(issueItem);
                            // A SYSTEM_RETURN movement records the returned quantity against the
                            // goods-receive line.
                            gooditem.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = issueItem.Quantity, StatusDate = DateTime.Now, StatusId = (int)MaterialStatus.SYSTEM_RETURN });
                            objServerEntities.SaveChanges();
                        }

                    }

                    // Each requested material is deducted from its goods-receive line. For
                    // example, available 120 with 30 requested becomes 90. An unknown
                    // GoodsReceiveDetailID gives null here and throws.
                    foreach (var PackingMateril in PackingMaterils)
                    {
                        britevo_goods_receive_detail gooditem = objServerEntities.britevo_goods_receive_detail.Where(r => r.ID == PackingMateril.GoodsReceiveDetailID).FirstOrDefault();

                        gooditem.StockQuantity = gooditem.StockQuantity.Value - PackingMateril.Quantity;
                        gooditem.AvailableQuantity = gooditem.AvailableQuantity.Value - PackingMateril.Quantity;

                        // The new issue row is marked as neither additional nor used. It carries
                        // the packing's RePackingNo and the batch process's ReproductionNo, which
                        // tie it to this packing round.
                        britevo_batch_issuematerial issuemat = new britevo_batch_issuematerial()
                        {
                            GoodsReceiveDetailID = PackingMateril.GoodsReceiveDetailID,
                            IsAditionalMaterial = false,
                            IsUsed = false,
                            Quantity = PackingMateril.Quantity,
                            RepackingNo = objbatchpacking.RePackingNo,
                            ReproductionNo = objbatchpacking.britevo_batch_process.ReproductionNo
                        };

                        // An ISSUE_COMPONENT movement records the deducted quantity on the
                        // goods-receive line.
                        gooditem.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = PackingMateril.Quantity, StatusDate = DateTime.Now, StatusId = (int)MaterialStatus.ISSUE_COMPONENT });


                        objbatchpacking.britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial.Add(
                            issuemat
                            );

                        objServerEntities.SaveChanges();
                    }
                    // The status is appended only after every requested material has been saved.
                    // An empty request list still reaches this point, after the earlier issues
                    // have been returned.
                    britevo_packing_process_status objpackingstatus = new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.PACKING_MATERIAL_ISSUED
                    };
                    objbatchpacking.britevo_batch_process.britevo_packing_process_status.Add(objpackingstatus);

                    objServerEntities.SaveChanges();

                }
            }
            catch
            {
                // Null signals failure, but any SaveChanges already completed above stays in the
                // database.
                objbatchpacking = null;
            }
            return objbatchpacking;
        }
    }
}
