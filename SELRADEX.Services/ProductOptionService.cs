/*
 * Finds or creates product option rows keyed by barcode, and collects the distinct batch numbers
 * for a chosen set of products and packing sizes. Each method opens its own ServerEntities context
 * and catches every exception, returning null or an empty dictionary instead of throwing.
 */
#region USING DIRECTIVES...
using System;
using System.Collections.Generic;
using System.Linq;

using SELRADEX.ServerData;
#endregion

namespace SELRADEX.Services
{
    public class ProductOptionService
    {
        #region METHODS...

        #region [Save Or Update]
        /// <summary>
        /// Purpose: Get the product option with the given barcode, or save a new one
        /// </summary>
        /// <returns>Success: icms_product_option; Fail: Null</returns>
        public static icms_product_option SaveOrUpdate(long? InventoryID, long ProductID, long PackingSizeID, string BatchNo,
            string MfgDate, string ExpDate, decimal MRP, string Barcode)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    var product_option = new icms_product_option();
                    // Barcode alone decides a match. When a row with it exists, that row is
                    // returned as stored and none of the other arguments are written to it, so
                    // nothing is updated. If several rows share the barcode, the first one found
                    // wins.
                    var existed = db.icms_product_option.FirstOrDefault(r => r.Barcode == Barcode);
                    if (existed != null)
                    {
                        product_option = existed;
                    }
                    else
                    {
                        product_option = new icms_product_option()
                        {
                            InventoryID = InventoryID,
                            ProductID = ProductID,
                            PackingSizeID = PackingSizeID,
                            BatchNo = BatchNo,
                            MfgDate = MfgDate,
                            ExpDate = ExpDate,
                            MRP = MRP,
                            Barcode = Barcode,
                            MaxBoxNo = 0
                        };
                        db.icms_product_option.Add(product_option);
                        // SaveChanges is called only on the insert path, so a new row is committed
                        // before the context is disposed; the existing-row path writes nothing.
                        db.SaveChanges();
                    }
                    return product_option;
                }
            }
            catch
            {
                // Any error, including a failed insert, returns null, so callers must check for it
                // before using the result.
                return null;
            }
        }
        #endregion [Save Or Update]

        #region [Get Batch No]
        /// <summary>
        /// Purpose: Get Batch No for filter list 
        /// </summary>
        /// <returns>Success: Batch Nos; Fail: Empty Set</returns>
        public static Dictionary<string, string> GetBatchNosByProductsAndPackingSizes(long[] ProductIds, long[] PackingSizeIds)
        {
            try
            {
                using (var db = new ServerEntities())
                {
                    // A row must match both arrays, so an empty array for either gives no batch
                    // numbers. Distinct runs before ToDictionary so each batch number appears
                    // once, as both key and value. A null BatchNo in the results makes
                    // ToDictionary throw, which the catch turns into an empty dictionary.
                    return (from r in db.icms_product_option
                            where ProductIds.Contains(r.ProductID.Value) == true &&
                                  PackingSizeIds.Contains(r.PackingSizeID.Value) == true
                            select r.BatchNo).Distinct().ToDictionary(k => k, v => v);
                }
            }
            catch
            {
                return new Dictionary<string, string>(); ;
            }
        }
        #endregion [Get Batch No]

        #endregion
    }
}
