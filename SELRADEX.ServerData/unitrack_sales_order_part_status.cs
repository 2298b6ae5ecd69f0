/*
 * One entry in a part's status history, with a date, status ID, comment and operator ID, tied to
 * the part by OrderPartID.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class unitrack_sales_order_part_status
    {
        public long ID { get; set; }
        public Nullable<long> OrderPartID { get; set; }
        public Nullable<System.DateTime> StatusDate { get; set; }
        public Nullable<int> StatusId { get; set; }
        public string Comment { get; set; }
        public Nullable<long> OperatorID { get; set; }
    
        public virtual unitrack_sales_order_part_header unitrack_sales_order_part_header { get; set; }
    }
}
