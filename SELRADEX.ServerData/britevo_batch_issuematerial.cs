/*
 * Records a quantity issued to a batch from one received goods line, tagged with reproduction and
 * repacking numbers and flags for extra material and use.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_batch_issuematerial
    {
        public long ID { get; set; }
        public Nullable<long> ProductionID { get; set; }
        public Nullable<int> ReproductionNo { get; set; }
        public Nullable<int> RepackingNo { get; set; }
        /// <summary>
        /// Through this link each issue can be traced back to the received lot it drew from.
        /// </summary>
        public Nullable<long> GoodsReceiveDetailID { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        /// <summary>
        /// The property name is spelled IsAditionalMaterial and must be used as spelled.
        /// </summary>
        public Nullable<bool> IsAditionalMaterial { get; set; }
        public Nullable<bool> IsUsed { get; set; }
    
        public virtual britevo_batch_header britevo_batch_header { get; set; }
        public virtual britevo_goods_receive_detail britevo_goods_receive_detail { get; set; }
    }
}
