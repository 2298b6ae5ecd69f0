/*
 * Lists received lines by QC stage and moves a line into QC. Each list reads the detail rows of
 * one inventory, reached through the line's receipt header and purchase order, whose LastStatusId
 * matches a MaterialStatus, and loads each row's material. QCStart begins QC on a line and locks
 * its receipt against editing. Lines enter as WAITING_FOR_QC from GoodsReceiveService and are
 * judged through InputQCResultService; GetAllByMaterialID then offers lines that reached
 * QC_SUCCESS and still have available quantity. Failures return null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
using System.Linq.Expressions;

namespace SELRADEX.Services
{
    public class InputQCService
    {
        /// <summary>
        /// Loads only the line and its material; the result is null when the ID is unknown or the
        /// query fails.
        /// </summary>
        public static britevo_goods_receive_detail GetById(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_detail.Include("selradex_material_master") where r.ID == ID select r).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// This matches WAITING_FOR_QC, the status GoodsReceiveService writes last for each saved
        /// line, and applies no ordering.
        /// </summary>
        public static List<britevo_goods_receive_detail> GetAllWaitingForQC(long InventoryID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_detail.Include("selradex_material_master") where r.britevo_goods_receive_header.britevo_purchase_order_header.InventoryID == InventoryID && r.LastStatusId == (int)MaterialStatus.WAITING_FOR_QC select r).ToList();
                }
            }
            catch
            {
                return new List<britevo_goods_receive_detail>();
            }
        }

        /// <summary>
        /// QCStart and InputQCResultService.Approved both append QC_INPROGRESS, the status this
        /// list matches.
        /// </summary>
        public static List<britevo_goods_receive_detail> GetAllQCInProgress(long InventoryID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_detail.Include("selradex_material_master") where r.britevo_goods_receive_header.britevo_purchase_order_header.InventoryID == InventoryID && r.LastStatusId == (int)MaterialStatus.QC_INPROGRESS select r).ToList();
                }
            }
            catch
            {
                return new List<britevo_goods_receive_detail>();
            }
        }

        /// <summary>
        /// This filters on QC_WAITING_FOR_APPROVAL in the same way as the lists above.
        /// </summary>
        public static List<britevo_goods_receive_detail> GetAllQCWaitingForApproval(long InventoryID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_detail.Include("selradex_material_master") where r.britevo_goods_receive_header.britevo_purchase_order_header.InventoryID == InventoryID && r.LastStatusId == (int)MaterialStatus.QC_WAITING_FOR_APPROVAL select r).ToList();
                }
            }
            catch
            {
                return new List<britevo_goods_receive_detail>();
            }
        }

        /// <summary>
        /// Despite the name, only QC_REJECTED is matched, which is the status
        /// InputQCResultService.Reject appends.
        /// </summary>
        public static List<britevo_goods_receive_detail> GetAllQCFailedOrRejected(long InventoryID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_detail.Include("selradex_material_master") where r.britevo_goods_receive_header.britevo_purchase_order_header.InventoryID == InventoryID && r.LastStatusId == (int)MaterialStatus.QC_REJECTED select r).ToList();
                }
            }
            catch
            {
                return new List<britevo_goods_receive_detail>();
            }
        }

        /// <summary>
        /// This is the general form of the lists above, except that it also excludes lines without
        /// a receipt header and puts the newest line ID first.
        /// </summary>
        public static List<britevo_goods_receive_detail> GetAllByMaterialStatus(int StatusID, long InventoryID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_detail.Include("selradex_material_master") where r.GoodsReceiveID != null && r.LastStatusId == StatusID && r.britevo_goods_receive_header.britevo_purchase_order_header.InventoryID == InventoryID orderby r.ID descending select r).ToList();
                }
            }
            catch
            {
                return new List<britevo_goods_receive_detail>();
            }
        }

        /// <summary>
        /// Starts QC on one line: it stores QCStartOn, clears IsEditable on the whole receipt so
        /// GoodsReceiveService.GetAllEditable stops listing it, and appends QC_INPROGRESS for the
        /// line's StockQuantity.
        /// </summary>
        public static britevo_goods_receive_detail QCStart(long ID, DateTime? QCStartOn)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The header is included because IsEditable is set on it below. An unknown ID
                    // makes that assignment throw, and the method then returns null.
                    britevo_goods_receive_detail detail = entities.britevo_goods_receive_detail.Include("britevo_goods_receive_header").FirstOrDefault(u => u.ID == ID);
                    detail.QCStartOn = QCStartOn;
                    detail.britevo_goods_receive_header.IsEditable = false;
                    // The status row is dated with the current clock, not with QCStartOn.
                    detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = detail.StockQuantity, StatusDate = System.DateTime.Now, StatusId = (int)MaterialStatus.QC_INPROGRESS });
                    entities.SaveChanges();
                    return detail;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Returns lots of one material that finished with QC_SUCCESS and have an AvailableQuantity
        /// above zero, newest line ID first.
        /// </summary>
        public static List<britevo_goods_receive_detail> GetAllByMaterialID(long MaterialID, long InventoryID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_detail.Include("selradex_material_master") where r.GoodsReceiveID != null && r.LastStatusId == (int)MaterialStatus.QC_SUCCESS && r.britevo_goods_receive_header.britevo_purchase_order_header.InventoryID == InventoryID && r.MaterialID == MaterialID && r.AvailableQuantity > 0 orderby r.ID descending select r).ToList();
                }
            }
            catch
            {
                return new List<britevo_goods_receive_detail>();
            }
        }
    }
}
