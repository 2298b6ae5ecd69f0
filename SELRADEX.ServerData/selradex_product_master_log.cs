/*
 * Keeps a copy of a product's fields in its own row, with ProductID naming the product and
 * EffectiveFrom and EffectiveTo held as nullable longs. There are no navigation properties, so the
 * product is found only by ProductID.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class selradex_product_master_log
    {
        public long ID { get; set; }
        public long ProductID { get; set; }
        public string Name { get; set; }
        public Nullable<int> ExpYear { get; set; }
        public Nullable<int> ExpMonth { get; set; }
        public Nullable<long> CategoryID { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public Nullable<int> ProductType { get; set; }
        public string Description { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public Nullable<long> EffectiveFrom { get; set; }
        public Nullable<long> EffectiveTo { get; set; }
    }
}
