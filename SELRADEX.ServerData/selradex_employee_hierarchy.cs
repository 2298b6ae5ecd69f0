/*
 * Links one parent employee to one child employee; both keys are nullable and each side has its
 * own navigation property.
 */
namespace SELRADEX.ServerData
{
    using System;

    public partial class selradex_employee_hierarchy
    {
        public long ID { get; set; }
        public Nullable<long> ParentID { get; set; }
        public Nullable<long> ChildID { get; set; }

        public virtual selradex_employee_master selradex_employee_master_child { get; set; }
        public virtual selradex_employee_master selradex_employee_master_parent { get; set; }
    }
}
