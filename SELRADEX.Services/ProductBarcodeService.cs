/*
 * Creates numbered box barcodes for a product option and answers lookups about them. Each method
 * opens its own ServerEntities context and disposes it before returning. Save reads the option's
 * MaxBoxNo, inserts one row per new box under a single transaction and advances MaxBoxNo, so the
 * next call continues the numbering. The lookups load everything they return while the context is
 * open, and the count methods report boxes whose last status is Registration, StandBy or
 * StandByForSale as an HTML snippet. Every method catches all exceptions and returns an empty
 * list, null or the exception message instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class ProductBarcodeService
    {
        /// <summary>
        /// Creates Quantity boxes for the option whose Barcode matches, numbering them after the
        /// option's current MaxBoxNo. For example, MaxBoxNo 5 and Quantity 3 give boxes 6, 7 and 8
        /// with barcodes "Barcode-6" to "Barcode-8" and leave MaxBoxNo at 8. A Quantity of zero or
        /// less skips the loop and commits nothing new.
        /// </summary>
        public static List<CustomBarcode> Save(int Quantity, string Barcode)
        {
            try
            {
                List<CustomBarcode> lstBarcode = new List<CustomBarcode>();
                using (ServerEntities _context = new ServerEntities())
                using (var transaction = _context.Database.BeginTransaction())
                {
                    int maxBoxNo = 0;
                    icms_product_option objProductOption = _context.icms_product_option.FirstOrDefault(r => r.Barcode == Barcode);
                    if (objProductOption != null)
                        maxBoxNo = objProductOption.MaxBoxNo.Value;
                    int BoxNo = maxBoxNo + 1;
                    for (; BoxNo <= maxBoxNo + Quantity; BoxNo++)
                    {
                        var objProductBarcode = new icms_product_barcode
                        {
                            Barcode = Barcode + "-" + BoxNo,
                            BoxNo = BoxNo
                        };
                        // Raising MaxBoxNo with each box keeps the stored maximum equal to the
                        // highest box number saved, so a later call starts after it instead of
                        // reusing numbers.
                        objProductOption.MaxBoxNo = BoxNo;
                        objProductOption.icms_product_barcode.Add(objProductBarcode);
                        // Saving inside the loop makes the database assign the new box its ID before it is
                        // copied into the result. The boxes are committed together after the
                        // loop, so a failure partway keeps none of them.
                        _context.SaveChanges();
                        var objModel = new CustomBarcode
                        {
                            ProductBarcodeID = objProductBarcode.ID,
                            ProductName = objProductOption.selradex_product_master.Name,
                            PackingSize = String.Format("{0} ({1})", objProductOption.selradex_packingsize_master.PackingSize, objProductOption.selradex_packingsize_master.QuantityPerCase),
                            Barcode = objProductBarcode.Barcode
                        };
                        lstBarcode.Add(objModel);
                    }
                    // The inserted boxes and the MaxBoxNo update persist only through this commit.
                    // If anything above throws, the transaction is disposed uncommitted and the
                    // catch below returns an empty list.
                    transaction.Commit();
                }
                return lstBarcode;
            }
            catch
            {
                // An empty list comes back both on error and for a non-positive Quantity, so the
                // caller cannot tell the two apart from the result alone.
                return new List<CustomBarcode>();
            }
        }
        /// <summary>
        /// Looks up one box by its full box barcode, such as "Barcode-7", and returns null when
        /// none matches or the query fails.
        /// </summary>
        public static icms_product_barcode GetByBarcode(string Barcode)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    // The Include paths load the option's product and packing size together with
                    // the box, because the context is disposed before the caller reads those
                    // properties.
                    var objProductBarcode = _context.icms_product_barcode
                        .Include("icms_product_option.selradex_product_master")
                        .Include("icms_product_option.selradex_packingsize_master")
                        .FirstOrDefault(r => r.Barcode == Barcode);
                    return objProductBarcode;
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns the rows produced by icms_usp_get_barcode_history for the given barcode, or an
        /// empty list if the call fails.
        /// </summary>
        public static List<icms_usp_get_barcode_history_Result> GetBarcodeHistory(string Barcode)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    var objProductBarcode = _context.icms_usp_get_barcode_history(Barcode);
                    // ToList reads every row while the context is still open, before the using
                    // block disposes it.
                    return objProductBarcode.ToList();
                }
            }
            catch
            {
                return new List<icms_usp_get_barcode_history_Result>();
            }
        }
        /// <summary>
        /// Returns the boxes last recorded in InventoryId whose option matches the product, the
        /// packing size and, by exact string equality, the batch number.
        /// </summary>
        public static List<icms_product_barcode> GetByParams(long InventoryId, long ProductId, long PackingSizeId, string BatchNumber)
        {
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    var objProductBarcode = _context.icms_product_barcode
                        .Include("icms_product_option.selradex_product_master")
                        .Include("icms_product_option.selradex_packingsize_master")
                        .Where(r => r.LastInventoryID == InventoryId &&
                            r.icms_product_option.ProductID == ProductId &&
                            r.icms_product_option.PackingSizeID == PackingSizeId &&
                            r.icms_product_option.BatchNo == BatchNumber);
                    // Materialized inside the using block for the same reason as the history
                    // query, with the product and packing size already included.
                    return objProductBarcode.ToList();
                }
            }
            catch
            {
                return new List<icms_product_barcode>();
            }
        }

        /// <summary>
        /// Counts the boxes of a product and packing size in one inventory that are in
        /// Registration, StandBy or StandByForSale status. It formats the count as an HTML
        /// paragraph with the product name, packing size and units per case.
        /// </summary>
        public static string CheckAvailableQuantity(long InventoryId, long ProductId, long PackingSizeId)
        {
            string message;
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    var objProductBarcode = _context.icms_product_barcode
                        .Where(r => r.LastInventoryID == InventoryId &&
                            r.icms_product_option.ProductID == ProductId && r.icms_product_option.PackingSizeID == PackingSizeId &&
                            (r.LastStatusID == (int)ProductBarcodeStatus.Registration || r.LastStatusID == (int)ProductBarcodeStatus.StandBy || r.LastStatusID == (int)ProductBarcodeStatus.StandByForSale))
                        .GroupBy(x => new
                        {
                            Product = x.icms_product_option.selradex_product_master.Name,
                            PackingSize = x.icms_product_option.selradex_packingsize_master.PackingSize,
                            QuantityPerCase = x.icms_product_option.selradex_packingsize_master.QuantityPerCase,
                            Unit = x.icms_product_option.selradex_packingsize_master.selradex_unit_master.ShortName
                        })
                        .Select(o => new { o.Key.Product, o.Key.PackingSize, o.Key.QuantityPerCase, o.Key.Unit, AvailableQuantity = o.Count() })
                        .FirstOrDefault();
                    if (objProductBarcode != null)
                    {
                        message = String.Format("<p><b>Product:</b> {0}<br/><b>PackingSize:</b> {1} ({2} {3}/Case)<br/><b>Available Quantity:</b> {4} Case</p>", objProductBarcode.Product, objProductBarcode.PackingSize, objProductBarcode.QuantityPerCase, objProductBarcode.Unit, objProductBarcode.AvailableQuantity);
                    }
                    else
                    {
                        // No group means no box passed the filters, including when the matching
                        // boxes all have other statuses.
                        message = "No Data Found For this Product & Packing Size.";
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the exception text is returned in place of the HTML, so the caller
                // receives a string either way.
                message = ex.Message;
            }
            return message;
        }

        /// <summary>
        /// Builds the same count and message as the overload above, but narrowed to the box whose
        /// ID is ProductBarcodeId instead of a product and packing size.
        /// </summary>
        public static string CheckAvailableQuantity(long InventoryId, long ProductBarcodeId)
        {
            string message;
            try
            {
                using (ServerEntities _context = new ServerEntities())
                {
                    var objProductBarcode = _context.icms_product_barcode
                        .Where(r => r.LastInventoryID == InventoryId &&
                            r.ID == ProductBarcodeId &&
                            (r.LastStatusID == (int)ProductBarcodeStatus.Registration || r.LastStatusID == (int)ProductBarcodeStatus.StandBy || r.LastStatusID == (int)ProductBarcodeStatus.StandByForSale))
                        .GroupBy(x => new
                        {
                            Product = x.icms_product_option.selradex_product_master.Name,
                            PackingSize = x.icms_product_option.selradex_packingsize_master.PackingSize,
                            QuantityPerCase = x.icms_product_option.selradex_packingsize_master.QuantityPerCase,
                            Unit = x.icms_product_option.selradex_packingsize_master.selradex_unit_master.ShortName
                        })
                        .Select(o => new { o.Key.Product, o.Key.PackingSize, o.Key.QuantityPerCase, o.Key.Unit, AvailableQuantity = o.Count() })
                        .FirstOrDefault();
                    if (objProductBarcode != null)
                    {
                        message = String.Format("<p><b>Product:</b> {0}<br/><b>PackingSize:</b> {1} ({2} {3}/Case)<br/><b>Available Quantity:</b> {4} Case</p>", objProductBarcode.Product, objProductBarcode.PackingSize, objProductBarcode.QuantityPerCase, objProductBarcode.Unit, objProductBarcode.AvailableQuantity);
                    }
                    else
                    {
                        // The same not-found text is returned when the box exists but lies in
                        // another inventory or has another status.
                        message = "No Data Found For this Product & Packing Size.";
                    }
                }
            }
            catch (Exception ex)
            {
                message = ex.Message;
            }
            return message;
        }
    }
}
