/*
 * Manages purchase order headers and their detail lines. The methods list orders by inventory and
 * status, read one order with vendor, material and unit data, create orders, replace an order's
 * lines, retire orders, and recompute an order's status from what has been received. Every method
 * opens its own ServerEntities and swallows exceptions, returning an empty list, null or nothing
 * instead. Save and SaveOrUpdate set RemainingQuantity equal to the ordered quantity on each new
 * line. UpdatePOStatus later compares the summed RemainingQuantity with received goods, so an
 * order moves from the editable list to the goods receive list and then out of both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class PurchaseOrderService
    {
        /// <summary>
        /// Fetch All Editable PurchaseOrder Information
        /// </summary>
        public static List<britevo_purchase_order_header> GetAllEditable(long InventoryID)
        {
            List<britevo_purchase_order_header> POHeaderList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // Only opened, active orders of the given inventory count as editable, so an
                    // order with any received goods, or one retired by Delete, is left out. The
                    // newest PONumber comes first.
                    POHeaderList = se.britevo_purchase_order_header.Include("selradex_vendor_master")
                                                     .Include("britevo_purchase_order_detail")
                                                     .Include("britevo_purchase_order_detail.selradex_material_master")
                                                     .Include("britevo_purchase_order_detail.selradex_unit_master")
                                                     .Where(r => r.StatusId == (int)POStstus.OPENED && r.InventoryID == InventoryID && r.IsActive == true)
                                                     .OrderByDescending(o=>o.PONumber).ToList();
                }
            }
            catch
            {
                POHeaderList = new List<britevo_purchase_order_header>();
            }
            return POHeaderList;
        }

        /// <summary>
        /// Fetch PurchaseOrder Information for Goods Receive
        /// </summary>
        public static List<britevo_purchase_order_header> GetAllForGoodsReceive(long InventoryID)
        {
            List<britevo_purchase_order_header> POHeaderList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // Partially delivered orders stay listed so that more goods can be received
                    // against them. Delivered and inactive orders do not.
                    POHeaderList = se.britevo_purchase_order_header.Include("selradex_vendor_master")
                                                     .Include("britevo_purchase_order_detail")
                                                     .Include("britevo_purchase_order_detail.selradex_material_master")
                                                     .Include("britevo_purchase_order_detail.selradex_unit_master")
                                                     .Where(r => (r.StatusId == (int)POStstus.OPENED || r.StatusId == (int)POStstus.PARTIALLY_DELIVERED) && r.InventoryID == InventoryID && r.IsActive == true)
                                                     .OrderByDescending(o => o.PONumber).ToList();
                }
            }
            catch
            {
                POHeaderList = new List<britevo_purchase_order_header>();
            }
            return POHeaderList;
        }

        /// <summary>
        /// Fetch PurchaseOrder Information by Id
        /// </summary>
        public static britevo_purchase_order_header GetById(long ID)
        {
            britevo_purchase_order_header poHeader;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // Returns null both when no order has that ID and when the query fails. There
                    // is no IsActive filter, so an order retired by Delete is still found.
                    poHeader = se.britevo_purchase_order_header.Include("selradex_vendor_master")
                                                             .Include("britevo_purchase_order_detail")
                                                             .Include("britevo_purchase_order_detail.selradex_material_master")
                                                             .Include("britevo_purchase_order_detail.selradex_unit_master")
                                                             .FirstOrDefault(u => u.ID == ID);
                }
            }
            catch
            {
                poHeader = null;
            }
            return poHeader;
        }

        /// <summary>
        /// Save Purchase Order Information
        /// </summary>
        public static britevo_purchase_order_header Save(long InventoryID, long VendorID, DateTime? OrderDate, DateTime? ExpectedDeliveryDate, String DeliveryAddress, String InvoicingAddress, String ContactPerson, String ContactNo, List<PurchaseOrderDetail> PODetailList)
        {
            try
            {
                // New orders always start opened and active, whatever the caller passes, so they
                // appear in GetAllEditable straight away.
                britevo_purchase_order_header poHeader = new britevo_purchase_order_header()
                {
                    InventoryID = InventoryID,
                    VendorID = VendorID,
                    OrderDate = OrderDate,
                    ExpectedDeliveryDate = ExpectedDeliveryDate,
                    DeliveryAddress = DeliveryAddress,
                    InvoicingAddress = InvoicingAddress,
                    ContactPerson = ContactPerson,
                    ContactNo = ContactNo,
                    StatusId = (int)POStstus.OPENED,
                    IsActive = true
                };

                // A null PODetailList throws here, and the method returns null without saving
                // anything.
                foreach (PurchaseOrderDetail det in PODetailList)
                {
                    // RemainingQuantity starts equal to the ordered quantity, which UpdatePOStatus
                    // sums as the order total.
                    poHeader.britevo_purchase_order_detail.Add(new britevo_purchase_order_detail()
                    {
                        MaterialID = det.MaterialID,
                        OrderedQuantity = det.Quantity,
                        RemainingQuantity = det.Quantity,
                        QuotedRatePerUnit = det.RatePerUnit,
                        UnitID = det.UnitID
                    });
                }
                using (ServerEntities se = new ServerEntities())
                {
                    se.britevo_purchase_order_header.Add(poHeader);
                    se.SaveChanges();
                }
                // SaveChanges has filled in the generated ID, and the order is read again in a
                // fresh context so the returned header carries its vendor, materials and units. If
                // that read fails, GetById gives null even though the order was saved.
                return GetById(poHeader.ID);
            }
            catch
            {
                return null;
            }
        }
        
        /// <summary>
        /// Update or Save Purchase Order Information
        /// </summary>
        public static britevo_purchase_order_header SaveOrUpdate(long ID, long InventoryID, long VendorID, DateTime? OrderDate, DateTime? ExpectedDeliveryDate, String DeliveryAddress, String InvoicingAddress, String ContactPerson, String ContactNo, List<PurchaseOrderDetail> PODetailList)
        {
            try
            {
                using (ServerEntities se = new ServerEntities())
                using (var transaction = se.Database.BeginTransaction())
                {
                    // A missing ID leaves poHeader null and the next line throws. The catch then
                    // returns null and the transaction is never committed.
                    britevo_purchase_order_header poHeader = se.britevo_purchase_order_header.Include("britevo_purchase_order_detail").FirstOrDefault(u => u.ID == ID);
                    // The old detail lines are deleted before the new ones are added, in one
                    // transaction, so a failing later step leaves the order as it was.
                    se.britevo_purchase_order_detail.RemoveRange(poHeader.britevo_purchase_order_detail.ToList());
                    poHeader.britevo_purchase_order_detail.Clear();
                    se.SaveChanges();

                    // StatusId and IsActive are left as they are, so an edit does not reopen or
                    // reactivate an order.
                    poHeader.InventoryID = InventoryID;
                    poHeader.VendorID = VendorID;
                    poHeader.OrderDate = OrderDate;
                    poHeader.ExpectedDeliveryDate = ExpectedDeliveryDate;
                    poHeader.DeliveryAddress = DeliveryAddress;
                    poHeader.InvoicingAddress = InvoicingAddress;
                    poHeader.ContactPerson = ContactPerson;
                    poHeader.ContactNo = ContactNo;

                    foreach (PurchaseOrderDetail det in PODetailList)
                    {
                        // Lines are rebuilt from the caller's list only, so a line left out of
                        // PODetailList is gone after the commit. RemainingQuantity is reset to the
                        // new quantity.
                        poHeader.britevo_purchase_order_detail.Add(new britevo_purchase_order_detail()
                        {
                            MaterialID = det.MaterialID,
                            OrderedQuantity = det.Quantity,
                            RemainingQuantity = det.Quantity,
                            QuotedRatePerUnit = det.RatePerUnit,
                            UnitID = det.UnitID
                        });
                    }                    
                    se.SaveChanges();
                    transaction.Commit();
                    // Unlike Save, the header is returned straight from this context instead of
                    // being read again through GetById. Only what this method loaded or set is
                    // sure to be filled in.
                    return poHeader;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Delete purchase order information
        /// </summary>
        public static britevo_purchase_order_header Delete(long ID)
        {
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // The header is kept but its lines are removed. The line removal is saved
                    // first, then IsActive is cleared in a second SaveChanges, which drops the
                    // order from both listing methods.
                    britevo_purchase_order_header poHeader = se.britevo_purchase_order_header.FirstOrDefault(u => u.ID == ID);
                    se.britevo_purchase_order_detail.RemoveRange(poHeader.britevo_purchase_order_detail.ToList());
                    poHeader.britevo_purchase_order_detail.Clear();
                    se.SaveChanges();
                    poHeader.IsActive = false;
                    se.SaveChanges();
                    return poHeader;
                }
            }
            catch
            {
                // A missing ID or any failed step returns null.
                return null;
            }
        }

        /// <summary>
        /// Update Purchase Order Status after changes in Goods Receive
        /// </summary>
        internal static void UpdatePOStatus(long ID)
        {
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // An unknown ID, or a header whose StatusId has no value, throws and ends in
                    // the empty catch, so nothing is written.
                    britevo_purchase_order_header poHeader = se.britevo_purchase_order_header.FirstOrDefault(u => u.ID == ID);
                    int newStatusId = poHeader.StatusId.Value;
                    // Received goods are summed over every goods receive header linked to this
                    // order. A nullable Sum over no rows comes back null from the database, and
                    // the two checks below turn that into 0.
                    decimal? receivedQty = se.britevo_goods_receive_detail.Where(r => r.britevo_goods_receive_header.PurchaseOrderID == ID).Sum(r => r.ReceivedQuantity);
                    // RemainingQuantity is the ordered quantity plus what was returned to the supplier.
                    decimal? orderedQty = se.britevo_purchase_order_detail.Where(r => r.PurchaseOrderID == ID).Sum(r => r.RemainingQuantity);

                    if (!receivedQty.HasValue) receivedQty = 0;
                    if (!orderedQty.HasValue) orderedQty = 0;

                    decimal? remainingQty = orderedQty - receivedQty;

                    // For example, ordered 100 and received 40 gives status 2. Received 100 or
                    // more gives status 3. Nothing received gives status 1, so the order is new
                    // and editable again. Failures are swallowed and the status is left unchanged.
                    if (receivedQty == 0)
                        newStatusId = (int)POStstus.OPENED;
                    else if (remainingQty > 0)
                        newStatusId = (int)POStstus.PARTIALLY_DELIVERED;
                    else
                        newStatusId = (int)POStstus.DELIVERED;
                    poHeader.StatusId = newStatusId;
                    se.SaveChanges();
                }
            }
            catch
            {
            }
        }

    }
}
