/*
 * Links one employee to one inventory, so an employee can reach several inventories through
 * several such rows.
 */
namespace SELRADEX.ServerData
{
    using System;

    public partial class selradex_employee_inventory
    {
        public long ID { get; set; }
        public Nullable<long> EmployeeID { get; set; }
        public Nullable<long> InventoryID { get; set; }

        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
    }
}
