/*
 * Splits an order into numbered parts. Each part has expected and scheduled delivery dates, a last
 * status, a bill number, and its own detail lines and status history.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class unitrack_sales_order_part_header
    {
        public unitrack_sales_order_part_header()
        {
            this.unitrack_sales_order_part_detail = new HashSet<unitrack_sales_order_part_detail>();
            this.unitrack_sales_order_part_status = new HashSet<unitrack_sales_order_part_status>();
        }
    
        public long ID { get; set; }
        public Nullable<long> OrderID { get; set; }
        /// <summary>
        /// PartNo numbers the part within its order, and OrderID links it back to the header, whose
        /// part collection holds it.
        /// </summary>
        public Nullable<int> PartNo { get; set; }
        public Nullable<System.DateTime> ExpectedDeliveryDate { get; set; }
        public Nullable<System.DateTime> ScheduledDeliveryDate { get; set; }
        public Nullable<int> LastStatusID { get; set; }
        public string BillNo { get; set; }
    
        public virtual unitrack_sales_order_header unitrack_sales_order_header { get; set; }
        public virtual ICollection<unitrack_sales_order_part_detail> unitrack_sales_order_part_detail { get; set; }
        public virtual ICollection<unitrack_sales_order_part_status> unitrack_sales_order_part_status { get; set; }
    }
}
