/*
 * One entry in an order's status history, holding a date, status ID, comment and operator ID, tied
 * to its order by OrderID.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class unitrack_sales_order_status
    {
        public long ID { get; set; }
        public Nullable<long> OrderID { get; set; }
        public Nullable<System.DateTime> StatusDate { get; set; }
        public Nullable<int> StatusID { get; set; }
        public string Comment { get; set; }
        public Nullable<long> OperatorID { get; set; }
    
        public virtual unitrack_sales_order_header unitrack_sales_order_header { get; set; }
    }
}
