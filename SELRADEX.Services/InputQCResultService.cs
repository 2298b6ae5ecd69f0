/*
 * Records the results of input QC tests for a received line and drives that line's material status
 * from them. Each result belongs to one goods-receive detail: SaveOrUpdate stores a measured
 * value, and Approved and Reject set the approval state and append status rows to the detail.
 * After a save or an approval, UpdateQCStatus counts the line's results again and appends
 * QC_SUCCESS when every one is approved. Each method uses its own ServerEntities, and every public
 * method except UpdateQCStatus returns an empty list or null on any exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class InputQCResultService
    {
        public static List<britevo_input_qc_result> GetAllByGoodsReceiveDetailID(long GoodsReceiveDetailID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // Each result is loaded with its configured test, material and test master,
                    // plus the line's header, order and vendor, so all of them can be read after
                    // the context closes.
                    return (from r in entities.britevo_input_qc_result.Include("selradex_configure_input_test").Include("selradex_configure_input_test.selradex_material_master").Include("selradex_configure_input_test.selradex_test_master").Include("britevo_goods_receive_detail").Include("britevo_goods_receive_detail.britevo_goods_receive_header.britevo_purchase_order_header.selradex_vendor_master") where r.GoodsReceiveDetailID == GoodsReceiveDetailID select r).ToList();
                }
            }
            catch
            {
                return new List<britevo_input_qc_result>();
            }
        }

        public static britevo_input_qc_result GetById(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // This loads fewer relations than GetAllByGoodsReceiveDetailID: only the
                    // configured test, its material and its test master.
                    return (from r in entities.britevo_input_qc_result.Include("selradex_configure_input_test").Include("selradex_configure_input_test.selradex_material_master").Include("selradex_configure_input_test.selradex_test_master") where r.ID == ID select r).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Only updates a result that already exists and never creates one. A missing row makes the
        /// first assignment below throw, and the method then returns null.
        /// </summary>
        public static britevo_input_qc_result SaveOrUpdate(long ID
            ,string ResultValue
            , string Remarks
            , DateTime? ResultDate
            , long? UserId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    britevo_input_qc_result result = entities.britevo_input_qc_result.FirstOrDefault(u => u.ID == ID);
                    result.ResultValue = ResultValue;
                    result.Remarks = Remarks;
                    result.ResultDate = ResultDate;
                    result.UserId = UserId;

                    // The result is saved before UpdateQCStatus runs, because that method opens
                    // its own context and counts from the database.
                    entities.SaveChanges();
                    UpdateQCStatus(result.GoodsReceiveDetailID.Value);
                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Marks the result approved and appends two status rows, QC_PASSED_WITH_APPROVAL and then
        /// QC_INPROGRESS, both for the line's StockQuantity and dated now.
        /// </summary>
        public static britevo_input_qc_result Approved(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    britevo_input_qc_result result = entities.britevo_input_qc_result.FirstOrDefault(u => u.ID == ID);
                    result.ApprovedId = (int)QCApprovalStatus.APPROVED;
                    result.britevo_goods_receive_detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = result.britevo_goods_receive_detail.StockQuantity, StatusDate = System.DateTime.Now, StatusId = (int)MaterialStatus.QC_PASSED_WITH_APPROVAL });
                    result.britevo_goods_receive_detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = result.britevo_goods_receive_detail.StockQuantity, StatusDate = System.DateTime.Now, StatusId = (int)MaterialStatus.QC_INPROGRESS });
                    entities.SaveChanges();
                    // If this was the line's last unapproved result, UpdateQCStatus appends
                    // QC_SUCCESS after the two rows above.
                    UpdateQCStatus(result.GoodsReceiveDetailID.Value);
                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Unlike Approved, this appends only QC_REJECTED and does not call UpdateQCStatus. A
        /// rejected result keeps the approved count below the total, so the line cannot reach
        /// QC_SUCCESS until that result is approved.
        /// </summary>
        public static britevo_input_qc_result Reject(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    britevo_input_qc_result result = entities.britevo_input_qc_result.FirstOrDefault(u => u.ID == ID);
                    result.ApprovedId = (int)QCApprovalStatus.REJECTED;
                    result.britevo_goods_receive_detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = result.britevo_goods_receive_detail.StockQuantity, StatusDate = System.DateTime.Now, StatusId = (int)MaterialStatus.QC_REJECTED });
                    entities.SaveChanges();
                    return result;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// There is no try block, so exceptions reach the caller; SaveOrUpdate and Approved catch
        /// them and return null.
        /// </summary>
        public static void UpdateQCStatus(long GoodsReceiveDetailID)
        {
            using (ServerEntities entities = new ServerEntities())
            {
                int totalCount = entities.britevo_input_qc_result.Where(r => r.GoodsReceiveDetailID == GoodsReceiveDetailID).Count();
                int passCount = entities.britevo_input_qc_result.Where(r => r.GoodsReceiveDetailID == GoodsReceiveDetailID && r.ApprovedId == (int)QCApprovalStatus.APPROVED).Count();

                // With three results of which two are approved, nothing is added; once the third
                // is approved, the counts are 3 and 3 and QC_SUCCESS is appended. A line with no
                // results counts 0 and 0 and also gets QC_SUCCESS, and every later call while all
                // results are approved appends another QC_SUCCESS row.
                if (totalCount == passCount)
                {
                    britevo_goods_receive_detail detail = entities.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == GoodsReceiveDetailID);
                    detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = detail.StockQuantity, StatusDate = System.DateTime.Now, StatusId = (int)MaterialStatus.QC_SUCCESS });
                    entities.SaveChanges();
                }
            }
        }
    }
}
