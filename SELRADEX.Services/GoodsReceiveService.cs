/*
 * Records goods received against a purchase order and reads them back. Save builds a header with
 * one detail line per received item, gives each line a RECEIVED and a WAITING_FOR_QC status row,
 * inserts the whole graph with one SaveChanges and then asks PurchaseOrderService to update the
 * order's status. SaveOrUpdate replaces every line of an existing header in the same way inside a
 * transaction. Every method opens its own short-lived ServerEntities and catches all exceptions,
 * returning an empty list or null instead.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class GoodsReceiveService
    {
        /// <summary>
        /// A header stays in this list from creation until InputQCService.QCStart clears IsEditable
        /// for one of its lines; the newest GRNumber comes first. The order, vendor, lines,
        /// materials and units are loaded eagerly because the context is disposed before the caller
        /// reads them.
        /// </summary>
        public static List<britevo_goods_receive_header> GetAllEditable(long InventoryID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return (from r in entities.britevo_goods_receive_header.Include("britevo_purchase_order_header").Include("britevo_purchase_order_header.selradex_vendor_master").Include("britevo_goods_receive_detail").Include("britevo_goods_receive_detail.selradex_material_master").Include("britevo_goods_receive_detail.selradex_unit_master") where r.IsEditable == true && r.britevo_purchase_order_header.InventoryID == InventoryID orderby r.GRNumber descending select r).ToList();
                }
            }
            catch
            {
                // Any failure yields an empty list, which callers cannot tell apart from an
                // inventory with no editable receipts.
                return new List<britevo_goods_receive_header>();
            }
        }

        public static britevo_goods_receive_header GetById(long Id)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.britevo_goods_receive_header.Include("britevo_purchase_order_header").Include("britevo_purchase_order_header.selradex_vendor_master").Include("britevo_goods_receive_detail").Include("britevo_goods_receive_detail.selradex_material_master").Include("britevo_goods_receive_detail.selradex_unit_master").FirstOrDefault(u => u.ID == Id);
                }
            }
            catch
            {
                // Null is returned both when no header has this ID and when the query fails.
                return null;
            }
        }

        public static britevo_goods_receive_header Save(long PurchaseOrderID
            , DateTime? ReceivedDate
            , List<GoodsReceiveDetail> GRDetailList)
        {
            try
            {
                // IsEditable starts true so the new receipt appears in GetAllEditable.
                britevo_goods_receive_header header = new britevo_goods_receive_header()
                {
                    PurchaseOrderID = PurchaseOrderID,
                    ReceivedDate = ReceivedDate,
                    IsEditable = true
                };
                foreach (var d in GRDetailList)
                {
                    // Lines with nothing received are dropped: for ReceivedQuantity values 10, 0
                    // and 5 the header gets two lines and four status rows. If every quantity is
                    // zero, the header is still saved with no lines.
                    if (d.ReceivedQuantity > 0)
                    {
                        britevo_goods_receive_detail detail = new britevo_goods_receive_detail()
                        {
                            MaterialID = d.MaterialID
                            , UnitID = d.UnitID
                            , LotNumber = d.LotNumber
                            , RequiredQuantity = d.RequiredQuantity
                            , ReceivedQuantity = d.ReceivedQuantity
                            , RejectedQuantity = d.RejectedQuantity
                            , SpecialNote = d.SpecialNote
                        };
                        // Both rows carry the full received quantity and the receipt date,
                        // RECEIVED first and then WAITING_FOR_QC, the status that
                        // InputQCService.GetAllWaitingForQC filters on.
                        detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = d.ReceivedQuantity, StatusDate = ReceivedDate, StatusId = (int)MaterialStatus.RECEIVED });
                        detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = d.ReceivedQuantity, StatusDate = ReceivedDate, StatusId = (int)MaterialStatus.WAITING_FOR_QC });
                        header.britevo_goods_receive_detail.Add(detail);
                    }
                }

                using (ServerEntities entities = new ServerEntities())
                {
                    entities.britevo_goods_receive_header.Add(header);
                    // A single SaveChanges inserts the header, its lines and their status rows
                    // together, and fills in header.ID, which GetById needs below.
                    entities.SaveChanges();
                }

                // Called only after the insert is saved, so the new lines are already stored when
                // the order's status is updated.
                PurchaseOrderService.UpdatePOStatus(PurchaseOrderID);
                // The header is reloaded through GetById so the returned object carries the order,
                // vendor, material and unit relations, which the entity built above does not have.
                return GetById(header.ID);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Replaces every line of an existing receipt with GRDetailList and keeps the header's
        /// order and received date.
        /// </summary>
        public static britevo_goods_receive_header SaveOrUpdate(long ID, List<GoodsReceiveDetail> GRDetailList)
        {
            try
            {
                // The transaction spans both SaveChanges calls below, so a failure while adding
                // the new lines also rolls back the deletions instead of leaving the header with
                // no lines.
                using (ServerEntities entities = new ServerEntities())
                using (var transaction = entities.Database.BeginTransaction())
                {
                    // If no header matches the ID, the next statement throws and the method
                    // returns null.
                    britevo_goods_receive_header header = entities.britevo_goods_receive_header.Include("britevo_goods_receive_detail").FirstOrDefault(u => u.ID == ID);
                    // Old lines and their status rows are deleted before the new lines are added, so
                    // lots are recreated with fresh IDs and fresh status history.
                    entities.britevo_input_material_status.RemoveRange(header.britevo_goods_receive_detail.SelectMany(d => d.britevo_input_material_status).ToList());
                    entities.britevo_goods_receive_detail.RemoveRange(header.britevo_goods_receive_detail.ToList());
                    header.britevo_goods_receive_detail.Clear();
                    entities.SaveChanges();

                    // This is set to true in every case, including for a receipt whose QC has
                    // already started.
                    header.IsEditable = true;

                    foreach (var d in GRDetailList)
                    {
                        if(d.ReceivedQuantity > 0)
                        {
                            britevo_goods_receive_detail detail = new britevo_goods_receive_detail()
                            {
                                MaterialID = d.MaterialID
                                , UnitID = d.UnitID
                                , LotNumber = d.LotNumber
                                , RequiredQuantity = d.RequiredQuantity
                                , RejectedQuantity = d.RejectedQuantity
                                , ReceivedQuantity = d.ReceivedQuantity
                                , SpecialNote = d.SpecialNote
                            };
                            // The new status rows take the stored header.ReceivedDate, because
                            // this method is given no date.
                            detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = d.ReceivedQuantity, StatusDate = header.ReceivedDate, StatusId = (int)MaterialStatus.RECEIVED });
                            detail.britevo_input_material_status.Add(new britevo_input_material_status() { Quantity = d.ReceivedQuantity, StatusDate = header.ReceivedDate, StatusId = (int)MaterialStatus.WAITING_FOR_QC });
                            header.britevo_goods_receive_detail.Add(detail);
                        }
                    }
                        
                    entities.SaveChanges();
                    transaction.Commit();
                    // Called after Commit, so the order's status is updated with the replacement
                    // lines already stored.
                    PurchaseOrderService.UpdatePOStatus(header.PurchaseOrderID.Value);
                    // The returned header comes from a context that is already disposed, unlike
                    // the graph that Save returns through GetById.
                    return header;
                }
            }
            catch
            {
                return null;
            }
        }
    }
}
