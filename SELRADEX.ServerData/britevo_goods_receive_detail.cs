/*
 * Holds one received material lot on a goods receipt: material, unit, lot number, several
 * quantities, a note, QC start and the newest status. Batch issues draw from it, and it owns its
 * input status history and input QC results; the constructor starts these collections empty so new
 * rows can be added without a null check.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class britevo_goods_receive_detail
    {
        public britevo_goods_receive_detail()
        {
            this.britevo_batch_issuematerial = new HashSet<britevo_batch_issuematerial>();
            this.britevo_input_material_status = new HashSet<britevo_input_material_status>();
            this.britevo_input_qc_result = new HashSet<britevo_input_qc_result>();
        }
    
        public long ID { get; set; }
        public Nullable<long> GoodsReceiveID { get; set; }
        public Nullable<long> MaterialID { get; set; }
        public Nullable<long> UnitID { get; set; }
        public string LotNumber { get; set; }
        /// <summary>
        /// Required, rejected, received, stock and available quantities are separate nullable
        /// columns; none is computed from another here, so code that changes one must keep the rest
        /// consistent itself.
        /// </summary>
        public Nullable<decimal> RequiredQuantity { get; set; }
        public Nullable<decimal> RejectedQuantity { get; set; }
        public Nullable<decimal> ReceivedQuantity { get; set; }
        public Nullable<decimal> StockQuantity { get; set; }
        public Nullable<decimal> AvailableQuantity { get; set; }
        public string SpecialNote { get; set; }
        public Nullable<System.DateTime> QCStartOn { get; set; }
        /// <summary>
        /// Copies the newest input status row; keep it in step with britevo_input_material_status.
        /// </summary>
        public Nullable<int> LastStatusId { get; set; }
        /// <summary>
        /// Set together with LastStatusId in the same update so the pair describes the same status
        /// row.
        /// </summary>
        public Nullable<System.DateTime> LastStatusDate { get; set; }
    
        public virtual ICollection<britevo_batch_issuematerial> britevo_batch_issuematerial { get; set; }
        public virtual britevo_goods_receive_header britevo_goods_receive_header { get; set; }
        public virtual selradex_unit_master selradex_unit_master { get; set; }
        public virtual ICollection<britevo_input_material_status> britevo_input_material_status { get; set; }
        public virtual ICollection<britevo_input_qc_result> britevo_input_qc_result { get; set; }
        public virtual selradex_material_master selradex_material_master { get; set; }
    }
}
