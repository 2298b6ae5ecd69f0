/*
 * Holds MRP and the RollingIndentAccessibility flag for one packing size ID.
 */
namespace SELRADEX.ServerData
{
    public class PackingSizeMRP
    {
        public long PackingSizeID { get; set; }
        public decimal MRP { get; set; }
        public bool RollingIndentAccessibility { get; set; }
    }
}
