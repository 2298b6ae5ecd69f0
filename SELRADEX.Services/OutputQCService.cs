/*
 * Lists and starts output QC work for batch processes of one inventory. The list methods differ in
 * which last status they match; each requires the batch process and its header to be active, loads
 * header and product eagerly because the context is disposed on return, and turns any exception
 * into an empty list. QCStart records the QC start time and appends an in-progress status row to
 * the batch header.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class OutputQCService
    {
        /// <summary>
        /// Loads one batch process with its header and product; returns null when none matches or
        /// the query throws.
        /// </summary>
        public static britevo_batch_process GetById(long ID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .FirstOrDefault(r => r.ID == ID);
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns active batch processes of active headers in the given inventory whose last
        /// status is waiting for QC; the three methods below use the same filter with another
        /// status.
        /// </summary>
        public static List<britevo_batch_process> GetAllWaitingForQC(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && r.LastStatusId == (int)BatchStatus.WAITING_FOR_QC && r.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_batch_process>();
        }

        /// <summary>
        /// Same filter as GetAllWaitingForQC, matching the in-progress status that QCStart appends.
        /// </summary>
        public static List<britevo_batch_process> GetAllQCInProgress(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && r.LastStatusId == (int)BatchStatus.QC_INPROGRESS && r.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_batch_process>();
        }

        /// <summary>
        /// Same filter, matching the waiting-for-approval status.
        /// </summary>
        public static List<britevo_batch_process> GetAllQCWaitingForApproval(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && r.LastStatusId == (int)BatchStatus.QC_WAITING_FOR_APPROVAL && r.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_batch_process>();
        }
                                                        
        /// <summary>
        /// Same filter, matching the QC rejected status only.
        /// </summary>
        public static List<britevo_batch_process> GetAllQCFailedOrRejected(long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && r.LastStatusId == (int)BatchStatus.QC_REJECTED && r.britevo_batch_header.InventoryID == InventoryID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_batch_process>();
        }

        /// <summary>
        /// The header is included because the new status row is added to its collection. If no row
        /// has this ID, the null dereference is caught and null is returned with nothing saved.
        /// </summary>
        public static britevo_batch_process QCStart(long ID, DateTime? QCStartOn)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    var item = context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .FirstOrDefault(u => u.ID == ID);
                    item.QCStartOn = QCStartOn;
                    item.britevo_batch_header.britevo_batch_process_status.Add(new britevo_batch_process_status()
                    {
                        StatusDate = DateTime.Now,
                        StatusId = (int)BatchStatus.QC_INPROGRESS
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
        /// Unlike the lists above, this takes the status as an argument, requires a ProductionID,
        /// does not check the header's IsActive flag, and orders by newest ID first.
        /// </summary>
        public static List<britevo_batch_process> GetAllByProcessStatus(int StatusID, long InventoryID)
        {
            try
            {
                using (var context = new ServerEntities())
                {
                    return context.britevo_batch_process
                        .Include("britevo_batch_header")
                        .Include("britevo_batch_header.selradex_product_master")
                        .Where(r => r.ProductionID != null && r.LastStatusId == StatusID && r.IsActive == true && r.britevo_batch_header.InventoryID == InventoryID).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch (Exception)
            {
            }
            return new List<britevo_batch_process>();
        }
    }
}
