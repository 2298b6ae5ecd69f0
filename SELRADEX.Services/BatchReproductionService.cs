/*
 * Plans and supplies the reproduction of batch processes that failed QC within one inventory. The
 * read methods pick processes by LastStatusId: QC_REJECTED or REPRODUCTION for planning, and
 * ADDITIONAL_MATERIAL_ISSUED or REPRODUCTION with a positive ReproductionNo for issuing.
 * SaveOrUpdate records the extra raw materials wanted. IssueAdditionalRawMaterial returns earlier
 * issues to stock and deducts the new ones from goods-receive lines. Both writes add a status to
 * the batch header and run in their own context and transaction, committing every intermediate
 * save at once.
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
    /// Business Layer Of Batch Reproduction
    /// </summary>
    public class BatchReproductionService
    {
        #region Read

        /// <summary>
        /// Get all Reproduction
        /// </summary>
        /// <returns></returns>
        public static List<britevo_batch_process> GetAllForReproduction(long InventoryId)
        {

            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // Returns active processes under an active header of the given inventory whose
                    // last status is QC_REJECTED or REPRODUCTION, newest ID first. The header is
                    // loaded with its product, raw materials, packing materials and packing sizes,
                    // so they can be read after disposal.
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master")
                        .Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master")
                        .Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && (r.LastStatusId == (int)BatchStatus.QC_REJECTED || r.LastStatusId == (int)BatchStatus.REPRODUCTION) && r.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID).ToList();
                }
            }
            catch (Exception)
            {
                // An error and an empty result look the same to the caller.
                return new List<britevo_batch_process>();
            }
        }

        #endregion

        #region Write

        /// <summary>
        /// Save or update batch reproduction
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="ScheduledStartDate"></param>
        /// <returns></returns>
        public static britevo_batch_process SaveOrUpdate(long ID, DateTime? ScheduledStartDate, List<BatchMaterial> RawMaterils)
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
                    var existingObject = context.britevo_batch_process.FirstOrDefault(r => r.ID == ID);
                    // record is taken from the fetched process before existingObject may be
                    // swapped, so all new rows attach to the original header.
                    var record = existingObject.britevo_batch_header;


                    // A process already in REPRODUCTION first loses the additional raw materials
                    // tagged with its current ReproductionNo, so a repeat call replaces the list.
                    // Example: with ReproductionNo 1 and two rows tagged 1, both are removed,
                    // while rows with other numbers stay.
                    if (existingObject.LastStatusId == (int)BatchStatus.REPRODUCTION)
                    {
                        // The IDs are gathered into an array so the header's collection is not
                        // modified while it is being enumerated.
                        var AlreadyAddedRecords = existingObject.britevo_batch_header.britevo_batch_additional_rawmaterial.Where(r => r.ReproductionNo == existingObject.ReproductionNo).Select(r => r.ID).ToArray();
                        foreach (var Id in AlreadyAddedRecords)
                        {
                            var additionaMaterial = context.britevo_batch_additional_rawmaterial.FirstOrDefault(r => r.ID == Id);
                            existingObject.britevo_batch_header.britevo_batch_additional_rawmaterial.Remove(additionaMaterial);
                            // Each removal is saved at once, but only committed with the rest at
                            // the end, so if a later step fails the removed rows stay.
                            context.SaveChanges();
                        }

                    }
                    // A QC-rejected process is left untouched and a new batch process is built in
                    // its place. Any status other than these two updates the fetched process in
                    // place.
                    if (existingObject.LastStatusId == (int)BatchStatus.QC_REJECTED)
                    {
                        existingObject = new britevo_batch_process();
                        isAdd = true;
                    }
                    // Both PlanDate and ExpectedStartDate take the scheduled date.
                    existingObject.PlanDate = ScheduledStartDate;
                    existingObject.ExpectedStartDate = ScheduledStartDate;
                    existingObject.IsActive = true;


                    // Each requested raw material becomes an additional raw material row on the
                    // header, tagged with existingObject's ReproductionNo.
                    foreach (var r in RawMaterils)
                    {
                        var material = new britevo_batch_additional_rawmaterial()
                        {
                            MaterialID = r.MaterialID,
                            Quantity = r.Quantity,
                            Unit = r.Unit,
                            ReproductionNo = existingObject.ReproductionNo
                        };
                        record.britevo_batch_additional_rawmaterial.Add(material);
                    }

                    // Only the new process needs adding to the header, because a fetched one is
                    // already tracked.
                    if (isAdd)
                        record.britevo_batch_process.Add(existingObject);

                    // An empty RawMaterils list records ADDITIONAL_MATERIAL_ISSUED and one or more
                    // materials record REPRODUCTION. The status is attached to the header, not to
                    // the process.
                    var batchprocessStatus = new britevo_batch_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (RawMaterils.Count == 0 ? (int)BatchStatus.ADDITIONAL_MATERIAL_ISSUED : (int)BatchStatus.REPRODUCTION)
                    };

                    record.britevo_batch_process_status.Add(batchprocessStatus);

                    // One save writes the dates, the material rows, any new process and the
                    // status, and Commit persists them along with the earlier removals.
                    context.SaveChanges();
                    transaction.Commit();


                    return existingObject;
                }
            }
            catch (Exception)
            {

                // Null stands for any failure, and changes saved before the failure are rolled
                // back.
                return null;
            }
        }

        #endregion

        #region Read

        /// <summary>
        /// Get All For Raw Material Issue
        /// </summary>
        /// <returns></returns>
        public static List<britevo_batch_process> GetAllForRawMaterialIssue(long InventoryId)
        {

            try
            {
                using (ServerEntities context = new ServerEntities())
                {
                    // Lists active processes under active headers of the inventory whose
                    // ReproductionNo is above zero and whose last status is
                    // ADDITIONAL_MATERIAL_ISSUED or REPRODUCTION, newest first. It loads only the
                    // product and the additional raw materials with their material master.
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .Include("britevo_batch_header.britevo_batch_additional_rawmaterial.selradex_material_master")
                        .Where(r => r.ReproductionNo > 0 && r.IsActive == true && r.britevo_batch_header.IsActive == true && (r.LastStatusId == (int)BatchStatus.ADDITIONAL_MATERIAL_ISSUED || r.LastStatusId == (int)BatchStatus.REPRODUCTION) && r.britevo_batch_header.InventoryID == InventoryId)
                        .OrderByDescending(o => o.ID).ToList();
                }
            }
            catch (Exception)
            {
                return new List<britevo_batch_process>();
            }
        }

        #endregion



        #region Write

        /// <summary>
        /// Issue additional raw material
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="MaterialIssueDate"></param>
        /// <returns></returns>
        public static britevo_batch_process IssueAdditionalRawMaterial(long ID, DateTime? MaterialIssueDate, List<IssueMaterial> RawMaterils)
        {
            try
            {
                using (ServerEntities context = new ServerEntities())
                using (var transaction = context.Database.BeginTransaction())
                {
                    // PhysicalMaterialIssued is reset and the issue date saved before the stock is
                    // touched; all saves are committed together at the end.
                    var batchProcess = context.britevo_batch_process.FirstOrDefault(r => r.ID == ID);
                    batchProcess.PhysicalMaterialIssued = false;
                    batchProcess.MaterialIssueDate = MaterialIssueDate;
                    context.SaveChanges();

                    // IssueMaterialService supplies the earlier additional raw material issues for
                    // this process ID. Only their IDs are kept, each row is reloaded here, and
                    // rows this context cannot find are skipped.
                    var AlreadyAddedRecords = IssueMaterialService.GetAllAdditionalRawMaterialByBatch(batchProcess.ID).Select(r => r.ID).ToArray();
                    foreach (var issueId in AlreadyAddedRecords)
                    {
                        var issueItem = context.britevo_batch_issuematerial.FirstOrDefault(r => r.ID == issueId);
                        if (issueItem != null)
                        {
                            // The quantity issued earlier goes back to its goods-receive line.
                            // Example: StockQuantity 30 and AvailableQuantity 20 with 8 issued
                            // become 38 and 28. A missing line or a null quantity throws, and the
                            // method returns null.
                            var item = context.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == issueItem.GoodsReceiveDetailID);
                            item.StockQuantity = item.StockQuantity.Value + issueItem.Quantity.Value;
                            item.AvailableQuantity = item.AvailableQuantity.Value + issueItem.Quantity.Value;

                            // A SYSTEM_RETURN movement records the returned quantity in the stock
                            // line's history.
                            item.britevo_input_material_status.Add(new britevo_input_material_status()
                            {
                                Quantity = issueItem.Quantity,
                                StatusDate = DateTime.Now,
                                StatusId = (int)MaterialStatus.SYSTEM_RETURN
                            });

                            //Delete Record
                            batchProcess.britevo_batch_header.britevo_batch_issuematerial.Remove(issueItem);
                            context.SaveChanges();

                        }
                    }


                    // New issues are deducted after all returns, so a stock line that appears in
                    // both sets nets out. Example: 30 plus 8 returned is 38, and 5 issued leaves
                    // 33.
                    foreach (var RawMateril in RawMaterils)
                    {
                        var material = context.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == RawMateril.GoodsReceiveDetailID);
                        material.StockQuantity = material.StockQuantity.Value - RawMateril.Quantity;
                        material.AvailableQuantity = material.AvailableQuantity.Value - RawMateril.Quantity;

                        // The row is flagged additional and unused and carries the process's
                        // ReproductionNo.
                        var issue = new britevo_batch_issuematerial()
                        {
                            GoodsReceiveDetailID = RawMateril.GoodsReceiveDetailID,
                            IsAditionalMaterial = true,
                            IsUsed = false,
                            Quantity = RawMateril.Quantity,
                            ReproductionNo = batchProcess.ReproductionNo
                        };

                        // An ISSUE_COMPONENT movement logs the deduction on the stock line.
                        material.britevo_input_material_status.Add(new britevo_input_material_status()
                        {
                            Quantity = RawMateril.Quantity,
                            StatusDate = DateTime.Now,
                            StatusId = (int)MaterialStatus.ISSUE_COMPONENT
                        });

                        batchProcess.britevo_batch_header.britevo_batch_issuematerial.Add(issue);
                        // Each material is saved on its own; a failure part way through rolls
                        // back every change of the method.
                        context.SaveChanges();
                    }

                    // Every successful call records ADDITIONAL_MATERIAL_ISSUED, even with no
                    // materials, unlike SaveOrUpdate.
                    var batchprocessStatus = new britevo_batch_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)BatchStatus.ADDITIONAL_MATERIAL_ISSUED
                    };



                    batchProcess.britevo_batch_header.britevo_batch_process_status.Add(batchprocessStatus);
                    context.SaveChanges();
                    // Commit persists the flag, the date, the returns, the removals, the new
                    // issues and the status as one unit.
                    transaction.Commit();

                    return batchProcess;
                }
            }
            catch (Exception)
            {

                // Any failure, including an unknown ID, returns null, and the transaction rolls
                // back on dispose.
                return null;
            }
        }

        #endregion
    }
}
