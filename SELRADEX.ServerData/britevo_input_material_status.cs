/*
 * One dated status entry with a quantity for a received lot line; several per line make up its
 * status history.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_input_material_status
    {
        public long ID { get; set; }
        public Nullable<long> GoodsReceiveDetailID { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<System.DateTime> StatusDate { get; set; }
        public Nullable<int> StatusId { get; set; }
    
        public virtual britevo_goods_receive_detail britevo_goods_receive_detail { get; set; }
    }
}
