/*
 * Report row placing a retailer under its customer, junior, senior and group incharge. The pin
 * code and mobile number are strings.
 */
namespace SELRADEX.ServerData
{
    public class administration_usp_retailers_Result
    {
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string Customer { get; set; }
        public string Retailer { get; set; }
        public string PinCode { get; set; }
        public string MobileNo { get; set; }
    }
}
