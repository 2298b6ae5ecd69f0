/*
 * Carries one tagged location for an employee and a customer or retailer; the image is held as a
 * string, not bytes.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_tag_location_Result
    {
        public Nullable<long> EmployeeId { get; set; }
        public string Employee { get; set; }
        public string Type { get; set; }
        public string CustomerOrRetailer { get; set; }
        public string LocationImage { get; set; }
    }
}
