/*
 * Report row of four string columns, running from the group incharge through senior and junior
 * down to field staff.
 */
namespace SELRADEX.ServerData
{
    public class administration_usp_employees_Result
    {
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string FieldStaff { get; set; }
    }
}
