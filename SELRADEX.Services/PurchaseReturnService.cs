/*
 * Finds goods receipts whose received stock can still be returned, and records a purchase return
 * against one receipt line. The two read methods narrow the choice: first receipts for an
 * inventory, then that receipt's lines with stock left. SaveOrUpdate takes the chosen line and
 * quantity and lowers the line's stock and available quantities. It adds the quantity back to the
 * matching purchase order line, logs a PURCHASE_RETURN status, and then asks PurchaseOrderService
 * to update the order's status.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;
using System.Data.Entity;

namespace SELRADEX.Services
{
    public class PurchaseReturnService
    {

        public static List<britevo_goods_receive_header> GetAllReturnableGoodsReceive(long InventoryID) {
            List<britevo_goods_receive_header> l;

            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    var rec = db.britevo_goods_receive_header
                        .Include("britevo_purchase_order_header")
                        .Include("britevo_purchase_order_header.selradex_vendor_master")
                        .Include("britevo_goods_receive_detail")
                        .Include("britevo_goods_receive_detail.selradex_material_master")
                        .Include("britevo_goods_receive_detail.selradex_unit_master")
                        .Where(r => r.britevo_purchase_order_header.InventoryID == InventoryID
                            && r.britevo_goods_receive_detail.Where(im => im.StockQuantity > 0).Count() > 0)
                            .OrderByDescending(o => o.GRNumber);

                    l = rec.ToList();
                }
            }
            catch
            {
                // Any failure yields an empty list instead of an exception.
                l = new List<britevo_goods_receive_header>();
            }

            return l;
        }

        public static List<britevo_goods_receive_detail> GetAllReturnableMaterialByGoodsReceive(long GoodsReceiveID)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    var rec = db.britevo_goods_receive_detail.Include("selradex_material_master")
                        .Where(r => r.GoodsReceiveID == GoodsReceiveID && r.StockQuantity > 0);

                    return rec.ToList();
                }
            }
            catch
            {
                return new List<britevo_goods_receive_detail>();
            }

        }

        public static britevo_goods_receive_detail SaveOrUpdate(PurchaseReturnMaterial material)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    
                    // A missing ID leaves detail null, and the next line then throws; the catch
                    // turns that into a null result.
                    britevo_goods_receive_detail detail = db.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == material.ID);

                    // The purchase order line is matched by material.MaterialID and the first
                    // match is used. If none matches, poDetail is null, the update below throws,
                    // and the method returns null.
                    var poDetail = detail.britevo_goods_receive_header.britevo_purchase_order_header.britevo_purchase_order_detail.FirstOrDefault(r => r.MaterialID == material.MaterialID);

                    // A ReturnQuantity of zero or less changes nothing and returns the line as
                    // loaded.
                    if (material.ReturnQuantity > 0)
                    {
                        // Example: stock 10, available 4, return 3 gives stock 7 and available 1,
                        // and the order line's remaining quantity of 5 becomes 8. With available 2
                        // the same return gives -1, because only a positive available quantity is
                        // checked.
                        detail.StockQuantity = detail.StockQuantity - material.ReturnQuantity;


                        if (detail.AvailableQuantity > 0)
                            detail.AvailableQuantity = detail.AvailableQuantity - material.ReturnQuantity;

                        poDetail.RemainingQuantity = poDetail.RemainingQuantity + material.ReturnQuantity;

                        detail.britevo_input_material_status.Add(new britevo_input_material_status() { 
                            Quantity = material.ReturnQuantity,
                            StatusDate = DateTime.Now,
                            StatusId = (int)MaterialStatus.PURCHASE_RETURN
                        });

                        db.SaveChanges();

                        // This runs after the save. Any exception it raises is caught below, so
                        // the return stays stored but the caller gets null.
                        PurchaseOrderService.UpdatePOStatus(detail.britevo_goods_receive_header.britevo_purchase_order_header.ID);
                    }

                    return detail;
                }
            }
            catch
            {
                return null;
            }
            
        }
    }
}
