/*
 * Looks up the issued material lines of one batch header for four cases: raw or packing, original
 * or additional. Each method starts from a process row ID, walks to the batch header, and filters
 * the header's issue lines by the additional flag, the used flag, the reproduction or repacking
 * round and the material type of the received goods. Every method opens its own ServerEntities and
 * builds the list with ToList before the context is disposed. When anything fails, it returns an
 * empty list instead of throwing.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Utils;

namespace SELRADEX.Services
{
    public class IssueMaterialService
    {
        /// <summary>
        /// BatchId is the ID of a britevo_batch_process row, not of the batch header. If no row
        /// matches, FirstOrDefault gives null, the dereference throws, and the catch turns that
        /// into an empty list.
        /// </summary>
        public static List<britevo_batch_issuematerial> GetAllRawMaterialByBatch(long BatchId)
        {
            List<britevo_batch_issuematerial> issueMaterialList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // Only the lookup up to FirstOrDefault runs as a database query. The Where
                    // after it runs in memory over the loaded issue lines, still inside the using
                    // block. ReproductionNo 0 keeps only lines from the first production run, so
                    // lines issued for any later reproduction round are dropped.
                    issueMaterialList = se.britevo_batch_process
                                                .Include("britevo_batch_header")
                                                .Include("britevo_batch_header.selradex_product_master")
                                                .Include("britevo_batch_header.britevo_batch_issuematerial")
                                                .Include("britevo_batch_header.britevo_batch_issuematerial.britevo_goods_receive_detail.selradex_material_master")
                                                    .FirstOrDefault(r => r.ID == BatchId).britevo_batch_header.britevo_batch_issuematerial
                                                        .Where(r => r.IsAditionalMaterial == false && r.IsUsed == false && r.ReproductionNo == 0
                                                            && r.britevo_goods_receive_detail.selradex_material_master.selradex_material_category_master.MaterialTypeID == (int)MaterialType.RAW_MATERIAL).ToList();
                }
            }
            catch
            {
                // Any failure ends here, a missing process row included, so callers cannot tell an
                // error from a batch with nothing left to use.
                issueMaterialList = new List<britevo_batch_issuematerial>();
            }
            return issueMaterialList;
        }

        /// <summary>
        /// BatchId here is the ID of a britevo_packing_process row. The batch header is reached
        /// through its batch process, so both hops must exist or the result is empty.
        /// </summary>
        public static List<britevo_batch_issuematerial> GetAllPackingMaterialByBatch(long BatchId)
        {
            List<britevo_batch_issuematerial> issueMaterialList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // RepackingNo is nullable, so a line with no repacking number fails the == 0
                    // test and is dropped. The reproduction test keeps only the latest round: with
                    // LastReProductionNo 2, lines of round 2 stay and lines of rounds 0 and 1 go.
                    issueMaterialList = se.britevo_packing_process
                                                .Include("britevo_batch_process.britevo_batch_header")
                                                .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                                                .Include("britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial")
                                                .Include("britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial.britevo_goods_receive_detail.selradex_material_master")
                                                    .FirstOrDefault(r => r.ID == BatchId).britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial
                                                        .Where(r => r.IsAditionalMaterial == false && r.IsUsed == false && r.RepackingNo == 0 && r.ReproductionNo == r.britevo_batch_header.LastReProductionNo
                                                            && r.britevo_goods_receive_detail.selradex_material_master.selradex_material_category_master.MaterialTypeID == (int)MaterialType.PACKING_MATERIAL).ToList();
                }
            }
            catch
            {
                issueMaterialList = new List<britevo_batch_issuematerial>();
            }
            return issueMaterialList;
        }

        #region Repack

        /// <summary>
        /// Takes a batch process row ID and returns the unused additional raw material lines issued
        /// for the header's latest reproduction round. Unlike GetAllRawMaterialByBatch, there is no
        /// fixed test for round 0. For a batch whose LastReProductionNo is 0, the additional lines
        /// of the first run are the ones returned.
        /// </summary>
        public static List<britevo_batch_issuematerial> GetAllAdditionalRawMaterialByBatch(long BatchId)
        {
            List<britevo_batch_issuematerial> issueMaterialList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    issueMaterialList = se.britevo_batch_process
                                                .Include("britevo_batch_header")
                                                .Include("britevo_batch_header.selradex_product_master")
                                                .Include("britevo_batch_header.britevo_batch_issuematerial")
                                                .Include("britevo_batch_header.britevo_batch_issuematerial.britevo_goods_receive_detail.selradex_material_master")
                                                    .FirstOrDefault(r => r.ID == BatchId).britevo_batch_header.britevo_batch_issuematerial
                                                        .Where(r => r.IsAditionalMaterial == true && r.IsUsed == false && r.ReproductionNo == r.britevo_batch_header.LastReProductionNo 
                                                            && r.britevo_goods_receive_detail.selradex_material_master.selradex_material_category_master.MaterialTypeID == (int)MaterialType.RAW_MATERIAL).ToList();
                }
            }
            catch
            {
                issueMaterialList = new List<britevo_batch_issuematerial>();
            }
            return issueMaterialList;
        }

        /// <summary>
        /// Takes a packing process row ID and returns the unused additional packing material lines
        /// issued for the header's latest repack.
        /// </summary>
        public static List<britevo_batch_issuematerial> GetAllAdditionalPackingMaterialByBatch(long BatchId)
        {
            List<britevo_batch_issuematerial> issueMaterialList;
            try
            {
                using (ServerEntities se = new ServerEntities())
                {
                    // The HasValue test makes sure a line with no repacking number is never kept,
                    // whatever the header holds. Lines from older repacks are dropped: with
                    // LastRePackingNo 2, a line with repacking number 1 is left out.
                    issueMaterialList = se.britevo_packing_process
                                                .Include("britevo_batch_process.britevo_batch_header")
                                                .Include("britevo_batch_process.britevo_batch_header.selradex_product_master")
                                                .Include("britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial")
                                                .Include("britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial.britevo_goods_receive_detail.selradex_material_master")
                                                    .FirstOrDefault(r => r.ID == BatchId).britevo_batch_process.britevo_batch_header.britevo_batch_issuematerial
                                                        .Where(r => r.IsAditionalMaterial == true && r.IsUsed == false && r.RepackingNo.HasValue 
                                                            && r.RepackingNo == r.britevo_batch_header.LastRePackingNo                                 
                                                            && r.britevo_goods_receive_detail.selradex_material_master.selradex_material_category_master.MaterialTypeID == (int)MaterialType.PACKING_MATERIAL).ToList();
                }
            }
            catch
            {
                issueMaterialList = new List<britevo_batch_issuematerial>();
            }
            return issueMaterialList;
        }

        #endregion
    }
}
