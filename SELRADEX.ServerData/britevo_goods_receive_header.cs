/*
 * Represents one goods receipt with its number, received date and editable flag, tied to the
 * purchase order it belongs to and owning its received lines, which the constructor starts as an
 * empty set.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class britevo_goods_receive_header
    {
        public britevo_goods_receive_header()
        {
            this.britevo_goods_receive_detail = new HashSet<britevo_goods_receive_detail>();
        }
    
        public long ID { get; set; }
        public string GRNumber { get; set; }
        /// <summary>
        /// Nullable, so a receipt may carry no order link at all.
        /// </summary>
        public Nullable<long> PurchaseOrderID { get; set; }
        public Nullable<System.DateTime> ReceivedDate { get; set; }
        /// <summary>
        /// Nullable bool; null is neither editable nor locked and must be handled explicitly.
        /// </summary>
        public Nullable<bool> IsEditable { get; set; }
    
        public virtual ICollection<britevo_goods_receive_detail> britevo_goods_receive_detail { get; set; }
        public virtual britevo_purchase_order_header britevo_purchase_order_header { get; set; }
    }
}
