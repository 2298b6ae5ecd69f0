/*
 * A three-level form of the same chain: group incharge, senior and junior, each with a name, a
 * non-nullable ID and a mobile number, and no navigation properties.
 */
namespace SELRADEX.ServerData
{
    public class selradex_uvw_junior_sales_executive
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
    }
}
