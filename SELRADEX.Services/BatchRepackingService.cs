/*
 * Plans and supplies the repacking of packing runs that failed QC within one inventory. The read
 * methods pick runs by LastStatusId: QC_REJECTED or REPACKING for planning, and
 * ADDITIONAL_MATERIAL_ISSUED or REPACKING with a positive RePackingNo for issuing. SaveOrUpdate
 * records the extra packing materials wanted. IssueAdditionalPackingMaterial moves stock from
 * goods-receive lines into issue rows. Both writes add a status to the run's batch process, and
 * each uses its own context and transaction, so its many saves become permanent only at Commit.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    /// <summary>
    /// Business Layer Of Batch Repacking
    /// </summary>
    public class BatchRepackingService
    {
        #region Read

        /// <summary>
        /// Get all Repacking
        /// </summary>
        /// <returns></returns>
        public static List<britevo_packing_process> GetAllForRepacking(long InventoryId)
        {

            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // Returns active runs of active processes and headers in the given inventory
                    // whose last status is QC_REJECTED or REPACKING, newest ID first. The Includes
                    // load the header's product, materials and packing sizes, so they can still be
                    // read after the context is disposed.
                    return context.britevo_packing_process
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_process.IsActive == true && r.britevo_batch_process.britevo_batch_header.IsActive == true && (r.LastStatusId == (int)PackingStatus.QC_REJECTED || r.LastStatusId == (int)PackingStatus.REPACKING) && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID).ToList();
                }
            }
            catch (Exception)
            {
                // Any error returns an empty list, which the caller cannot tell apart from having
                // no matches.
                return new List<britevo_packing_process>();
            }
        }

        #endregion

        #region Write

        /// <summary>
        /// Save or update batch repacking
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="ScheduledStartDate"></param>
        /// <returns></returns>
        public static britevo_packing_process SaveOrUpdate(long ID, DateTime? ScheduledStartDate, List<BatchMaterial> PackingMaterils)
        {
            try
            {
                // Disposing the transaction without calling Commit rolls back every SaveChanges
                // made in this block.
                using (ServerEntities context = new ServerEntities())
                using (var transaction = context.Database.BeginTransaction())
                {
                    var isAdd = false;
                    // An unknown ID leaves this null, so the next line throws and the method
                    // returns null.
                    var existingObject = context.britevo_packing_process.FirstOrDefault(r => r.ID == ID);
                    // record stays on the original batch process even if existingObject is
                    // replaced below, so the new rows and the status attach there.
                    var record = existingObject.britevo_batch_process;


                    // A run already in REPACKING first loses the additional packing materials
                    // tagged with its current RePackingNo, so a repeat call replaces the list.
                    // Example: with RePackingNo 2 and three rows tagged 2, all three are removed,
                    // while rows tagged 1 stay.
                    if (existingObject.LastStatusId == (int)PackingStatus.REPACKING)
                    {
                        // The IDs are copied to an array so the collection is not changed while it
                        // is being enumerated.
                        var AlreadyAddedRecords = existingObject.britevo_batch_process.britevo_batch_header.britevo_batch_additional_packingmaterial.Where(r => r.RepackingNo == existingObject.RePackingNo).Select(r => r.ID).ToArray();
                        foreach (var Id in AlreadyAddedRecords)
                        {
                            var additionaMaterial = context.britevo_batch_additional_packingmaterial.FirstOrDefault(r => r.ID == Id);
                            existingObject.britevo_batch_process.britevo_batch_header.britevo_batch_additional_packingmaterial.Remove(additionaMaterial);
                            context.SaveChanges();
                        }

                    }
                    // A QC-rejected run is left unchanged and a new run object takes its place.
                    // For any status other than these two, the fetched run is updated in place
                    // with no removals.
                    if (existingObject.LastStatusId == (int)PackingStatus.QC_REJECTED)
                    {
                        existingObject = new britevo_packing_process();
                        isAdd = true;
                    }
                    existingObject.PlanDate = ScheduledStartDate;
                    existingObject.IsActive = true;


                    // Each requested material becomes an additional packing row on the header,
                    // tagged with existingObject's RePackingNo.
                    foreach (var r in PackingMaterils)
                    {
                        var material = new britevo_batch_additional_packingmaterial()
                        {
                            MaterialID = r.MaterialID,
                            Quantity = r.Quantity,
                            Unit = r.Unit,
                            RepackingNo = existingObject.RePackingNo
                        };
                        record.britevo_batch_header.britevo_batch_additional_packingmaterial.Add(material);
                    }

                    // Only a new run needs adding, because a fetched one is already tracked by the
                    // context.
                    if (isAdd)
                        record.britevo_packing_process.Add(existingObject);

                    // An empty material list records ADDITIONAL_MATERIAL_ISSUED and one or more
                    // materials record REPACKING. The status goes on the batch process, not on the
                    // run.
                    var packingStatus = new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (PackingMaterils.Count == 0 ? (int)PackingStatus.ADDITIONAL_MATERIAL_ISSUED : (int)PackingStatus.REPACKING)
                    };

                    record.britevo_packing_process_status.Add(packingStatus);

                    // One save writes the dates, the material rows, any new run and the status,
                    // and Commit keeps them together with the earlier removals.
                    context.SaveChanges();
                    transaction.Commit();


                    return existingObject;
                }
            }
            catch (Exception)
            {

                // Null covers every failure; removals saved before the error are rolled back.
                return null;
            }
        }

        #endregion

        #region Read

        /// <summary>
        /// Get All For Packing Material Issue
        /// </summary>
        /// <returns></returns>
        public static List<britevo_packing_process> GetAllForPackingMaterialIssue(long InventoryId)
        {

            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // Uses the same activity and inventory filters, but RePackingNo must be above
                    // zero and the last status ADDITIONAL_MATERIAL_ISSUED or REPACKING. Only the
                    // product and the additional packing materials with their material master are
                    // loaded.
                    return context.britevo_packing_process
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_process.britevo_batch_header.britevo_batch_additional_packingmaterial.selradex_material_master")
                        .Where(r => r.RePackingNo > 0 && r.IsActive == true && r.britevo_batch_process.IsActive == true && r.britevo_batch_process.britevo_batch_header.IsActive == true && (r.LastStatusId == (int)PackingStatus.ADDITIONAL_MATERIAL_ISSUED || r.LastStatusId == (int)PackingStatus.REPACKING) && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID).ToList();
                }
            }
            catch (Exception)
            {
                return new List<britevo_packing_process>();
            }
        }

        #endregion



        #region Write

        /// <summary>
        /// Issue additional packing material
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="MaterialIssueDate"></param>
        /// <returns></returns>
        public static britevo_packing_process IssueAdditionalPackingMaterial(long ID, DateTime? MaterialIssueDate, List<IssueMaterial> RawMaterils)
        {
            try
            {
                using (ServerEntities context = new ServerEntities())
                using (var transaction = context.Database.BeginTransaction())
                {
                    // The flag and issue date are saved first; all saves are committed together
                    // at the end.
                    var packingProcess = context.britevo_packing_process.FirstOrDefault(r => r.ID == ID);
                    // The flag is cleared on every call, whatever its earlier value.
                    packingProcess.PhysicalMaterialIssued = false;
                    packingProcess.MaterialIssueDate = MaterialIssueDate;
                    context.SaveChanges();

                    // The earlier additional issues for this run come from IssueMaterialService by
                    // the run's ID. Only their IDs are kept, each row is reloaded through this
                    // context, and any row it cannot find is skipped.
                    var AlreadyAddedRecords = IssueMaterialService.GetAllAdditionalPackingMaterialByBatch(packingProcess.ID).Select(r => r.ID).ToArray();
                    foreach (var issueId in AlreadyAddedRecords)
                    {
                        var issueItem = context.britevo_batch_issuematerial.FirstOrDefault(r => r.ID == issueId);
                        if (issueItem != null)
                        {
                            // The quantity issued earlier goes back to its goods-receive line.
                            // Example: StockQuantity 40 and AvailableQuantity 25 with 10 issued
                            // become 50 and 35. A missing line or a null quantity throws, and the
                            // method returns null.
                            var item = context.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == issueItem.GoodsReceiveDetailID);
                            item.StockQuantity = item.StockQuantity.Value + issueItem.Quantity.Value;
                            item.AvailableQuantity = item.AvailableQuantity.Value + issueItem.Quantity.Value;

                            // The return is logged as a SYSTEM_RETURN movement on the stock line.
                            item.britevo_input_material_status.Add(new britevo_input_material_status()
                            {
                                Quantity = issueItem.Quantity,
                                StatusDate = DateTime.Now,
                                StatusId = (int)MaterialStatus.SYSTEM_RETURN
                            });

                            //Delete Record
                            packingProcess.britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial.Remove(issueItem);
                            context.SaveChanges();

                        }
                    }


                    // New issues are deducted only after all returns, so a line that appears in
                    // both sets nets out. Example: 40 plus 10 returned is 50, and 12 newly issued
                    // leaves 38.
                    foreach (var RawMateril in RawMaterils)
                    {
                        var material = context.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == RawMateril.GoodsReceiveDetailID);
                        material.StockQuantity = material.StockQuantity.Value - RawMateril.Quantity;
                        material.AvailableQuantity = material.AvailableQuantity.Value - RawMateril.Quantity;

                        // The row is marked additional and unused and tagged with the run's
                        // RePackingNo.
                        var issue = new britevo_batch_issuematerial()
                        {
                            GoodsReceiveDetailID = RawMateril.GoodsReceiveDetailID,
                            IsAditionalMaterial = true,
                            IsUsed = false,
                            Quantity = RawMateril.Quantity,
                            RepackingNo = packingProcess.RePackingNo
                        };

                        material.britevo_input_material_status.Add(new britevo_input_material_status()
                        {
                            Quantity = RawMateril.Quantity,
                            StatusDate = DateTime.Now,
                            StatusId = (int)MaterialStatus.ISSUE_COMPONENT
                        });

                        packingProcess.britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial.Add(issue);
                        // Each material is saved on its own; a failure part way through rolls
                        // back every change of the method.
                        context.SaveChanges();
                    }

                    // Unlike in SaveOrUpdate, this status is always ADDITIONAL_MATERIAL_ISSUED,
                    // even when RawMaterils is empty.
                    var packingStatus = new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.ADDITIONAL_MATERIAL_ISSUED
                    };



                    packingProcess.britevo_batch_process.britevo_packing_process_status.Add(packingStatus);
                    context.SaveChanges();
                    transaction.Commit();

                    return packingProcess;
                }
            }
            catch (Exception)
            {

                // Any failure returns null, and the uncommitted transaction rolls back on dispose.
                return null;
            }
        }

        #endregion
    }
}
