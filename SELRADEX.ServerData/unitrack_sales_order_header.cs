/*
 * Describes one sales order: its number, date, source inventory, how it was received, customer,
 * CNF, transporter, delivery instruction, employee, last status and app name. Its lines, its
 * delivery parts and its status history hang off it as collections that start empty. Each part
 * header carries its own detail lines and status rows, so an order's quantities and statuses exist
 * both at order level and per part.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class unitrack_sales_order_header
    {
        public unitrack_sales_order_header()
        {
            this.unitrack_sales_order_detail = new HashSet<unitrack_sales_order_detail>();
            this.unitrack_sales_order_part_header = new HashSet<unitrack_sales_order_part_header>();
            this.unitrack_sales_order_status = new HashSet<unitrack_sales_order_status>();
        }
    
        public long ID { get; set; }
        public string OrderNo { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public Nullable<int> ReceivedTypeID { get; set; }
        public Nullable<long> CustomerID { get; set; }
        /// <summary>
        /// CNFID has its own navigation, selradex_inventory_as_cnf, separate from the InventoryID
        /// link.
        /// </summary>
        public Nullable<long> CNFID { get; set; }
        public string TransporterName { get; set; }
        public string DeliveryInstruction { get; set; }
        public Nullable<long> EmployeeID { get; set; }
        /// <summary>
        /// LastStatusID is a separate stored value. Adding a row to unitrack_sales_order_status
        /// does not change it, so the two agree only when code sets both.
        /// </summary>
        public Nullable<int> LastStatusID { get; set; }
        public string AppName { get; set; }
        public int MessageSent { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
        public virtual selradex_inventory_master selradex_inventory_as_cnf { get; set; }
        public virtual ICollection<unitrack_sales_order_detail> unitrack_sales_order_detail { get; set; }
        public virtual ICollection<unitrack_sales_order_part_header> unitrack_sales_order_part_header { get; set; }
        public virtual ICollection<unitrack_sales_order_status> unitrack_sales_order_status { get; set; }
        public virtual selradex_customer_master selradex_customer_master { get; set; }
    }
}
