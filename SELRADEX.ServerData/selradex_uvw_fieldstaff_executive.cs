/*
 * Holds one row of a four-level staff chain, giving the name, ID and mobile number at the group
 * incharge, senior, junior and field staff levels. The row has no key of its own and no navigation
 * properties.
 */
namespace SELRADEX.ServerData
{
    public class selradex_uvw_fieldstaff_executive
    {
        public string GroupIncharge { get; set; }
        public long GroupInchargeID { get; set; }
        public string GroupInchargeMobileNo { get; set; }
        public string Senior { get; set; }
        public long SeniorID { get; set; }
        public string SeniorMobileNo { get; set; }
        public string Junior { get; set; }
        public long JuniorID { get; set; }
        public string JuniorMobileNo { get; set; }
        public string FieldStaff { get; set; }
        public long FieldStaffID { get; set; }
        public string FieldStaffMobileNo { get; set; }
    }
}
