/*
 * An employee type row with an ID, a name and an active flag; its linked employee master rows
 * start as an empty set, so adding one needs no null check.
 */
namespace SELRADEX.ServerData
{
    using System.Collections.Generic;

    public partial class selradex_employee_type
    {
        public selradex_employee_type()
        {
            this.selradex_employee_master = new HashSet<selradex_employee_master>();
        }

        public int ID { get; set; }
        public string EmpType { get; set; }
        public bool IsActive { get; set; }

        public virtual ICollection<selradex_employee_master> selradex_employee_master { get; set; }
    }
}
