/*
 * Supports returning unused issued components from a production batch to stock.
 * GetAllReturnableBatches lists the active batches of an inventory that still have unused issued
 * material, and GetAllUnusedMaterialByBatch lists that material for one batch. SaveOrUpdate then
 * moves a returned quantity off an issued line and back onto its goods-receive detail. Each method
 * opens its own context and turns any exception into an empty list or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class ComponentReturnService
    {
        public static List<britevo_batch_header> GetAllReturnableBatches(long InventoryId)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // A batch qualifies when at least one of its issue-material rows has IsUsed
                    // false. The product master is loaded eagerly so callers can read it after the
                    // context is disposed.
                    return db.britevo_batch_header.Include("selradex_product_master")
                        .Where(r => r.IsActive == true && r.InventoryID == InventoryId && r.britevo_batch_issuematerial.Where(im => im.IsUsed == false).Count() > 0).ToList();
                }
            }
            catch
            {
                return new List<britevo_batch_header>();
            }
        }

        public static List<britevo_batch_issuematerial> GetAllUnusedMaterialByBatch(long ProductionID)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // The receive detail and its material master are both loaded eagerly, since
                    // the returned rows are used after the context is gone.
                    return db.britevo_batch_issuematerial.Include("britevo_goods_receive_detail").Include("britevo_goods_receive_detail.selradex_material_master").Where(r => r.IsUsed == false && r.ProductionID == ProductionID).ToList();
                }
            }
            catch
            {
                return new List<britevo_batch_issuematerial>();
            }
        }

        public static britevo_batch_issuematerial SaveOrUpdate(SELRADEX.ServerData.ComponentReturnMaterial material)
        {
            try
            {
                using (ServerEntities db = new ServerEntities())
                {
                    britevo_batch_issuematerial item = db.britevo_batch_issuematerial.FirstOrDefault(r => r.ID == material.ID);
                    // Only a quantity above zero and at most the issued quantity is applied; any
                    // other value returns the row unchanged. Example: issued 10, return 4 leaves 6
                    // issued and adds 4 to both stock and available quantity. An unknown ID leaves
                    // item null, so the exception is caught and null is returned.
                    if(material.ReturnQuantity > 0 && material.ReturnQuantity <= item.Quantity)
                    {
                        item.Quantity = item.Quantity - material.ReturnQuantity;

                        item.britevo_goods_receive_detail.StockQuantity = item.britevo_goods_receive_detail.StockQuantity + material.ReturnQuantity;
                        item.britevo_goods_receive_detail.AvailableQuantity = item.britevo_goods_receive_detail.AvailableQuantity + material.ReturnQuantity;
                        // A status row with the returned amount records the return in the receive
                        // line's history. All three changes are written by the single SaveChanges
                        // below.
                        item.britevo_goods_receive_detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = material.ReturnQuantity, StatusDate = DateTime.Now, StatusId = (int)MaterialStatus.RETUN_COMPONENT });
                        
                        db.SaveChanges();
                    }
                    return item;

                }
            }
            catch
            {
                return null;
            }
        }
    }
}
