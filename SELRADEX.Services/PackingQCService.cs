/*
 * Lists and starts QC on packing processes attached to a batch process. Each list method keeps
 * only packing processes that are active, whose batch process and batch header are active and
 * whose header belongs to the given inventory. Batch process, header and product are loaded
 * eagerly because the context is disposed on return. Failures are swallowed: lookups return null
 * and lists return empty. QCStart records the start time and appends an in-progress row to the
 * parent batch process's packing status collection.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class PackingQCService
    {
        /// <summary>
        /// Loads one packing process with its batch process, header and product; null when not
        /// found or when the query throws.
        /// </summary>
        public static britevo_packing_process GetById(long ID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .FirstOrDefault(r => r.ID == ID);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Matches packing processes whose last status is waiting for QC; the next three methods
        /// repeat this filter with a different packing status.
        /// </summary>
        public static List<britevo_packing_process> GetAllWaitingForQC(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_process.IsActive == true && r.britevo_batch_process.britevo_batch_header.IsActive == true && r.LastStatusId == (int)PackingStatus.WAITING_FOR_QC && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_packing_process>();
        }
        
        /// <summary>
        /// Same filter, matching the in-progress status that QCStart appends.
        /// </summary>
        public static List<britevo_packing_process> GetAllQCInProgress(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_process.IsActive == true && r.britevo_batch_process.britevo_batch_header.IsActive == true && r.LastStatusId == (int)PackingStatus.QC_INPROGRESS && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_packing_process>();
        }
                                                
        /// <summary>
        /// Same filter, matching the waiting-for-approval status.
        /// </summary>
        public static List<britevo_packing_process> GetAllQCWaitingForApproval(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_process.IsActive == true && r.britevo_batch_process.britevo_batch_header.IsActive == true && r.LastStatusId == (int)PackingStatus.QC_WAITING_FOR_APPROVAL && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_packing_process>();
        }
        
        /// <summary>
        /// Same filter, matching the QC rejected status only.
        /// </summary>
        public static List<britevo_packing_process> GetAllQCFailedOrRejected(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_process.IsActive == true && r.britevo_batch_process.britevo_batch_header.IsActive == true && r.LastStatusId == (int)PackingStatus.QC_REJECTED && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_packing_process>();
        }

        /// <summary>
        /// The status row goes on the batch process's packing status collection, not on the packing
        /// process, so it is not tied to this particular packing process. An unknown ID throws on
        /// the null item, is caught, and returns null without saving.
        /// </summary>
        public static britevo_packing_process QCStart(long ID, DateTime? QCStartOn)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    var item = context.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .FirstOrDefault(u => u.ID == ID);
                    item.QCStartOn = QCStartOn;
                    item.britevo_batch_process.britevo_packing_process_status.Add(new britevo_packing_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)PackingStatus.QC_INPROGRESS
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
        /// Takes the status as an argument, requires both a ProductionID on the batch process and a
        /// BatchProcessID, skips the header's IsActive check, and orders by newest ID first.
        /// </summary>
        public static List<britevo_packing_process> GetAllByPackingStatus(int StatusID, long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_packing_process
                        .Include("britevo_batch_process")
                        .Include("britevo_batch_process.britevo_batch_header")
                        .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                        .Where(r => r.britevo_batch_process.ProductionID != null && r.BatchProcessID != null && r.LastStatusId == StatusID && r.britevo_batch_process.IsActive == true && r.IsActive == true && r.britevo_batch_process.britevo_batch_header.InventoryID == InventoryID).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_packing_process>();
        }
    }
}
