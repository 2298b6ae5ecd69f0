/*
 * Pairs one product with one packing size and stores the MRP for that pairing. The
 * RollingIndentAccessibility flag is a plain bool, so it defaults to false.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class selradex_product_packingsize
    {
        public long ID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public Nullable<decimal> MRP { get; set; }
        public bool RollingIndentAccessibility { get; set; }
    
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual selradex_packingsize_master selradex_packingsize_master { get; set; }
    }
}
