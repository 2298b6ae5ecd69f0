/*
 * Report row describing one product by category, name, packing size, group, type and product type.
 * Every column is a string, including IsActive and RollingIndentAccessibility, so they are not
 * typed flags.
 */
namespace SELRADEX.ServerData
{
    public class administration_usp_products_Result
    {
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public string ProductType { get; set; }
        public string RollingIndentAccessibility { get; set; }
        public string IsActive { get; set; }
    }
}
