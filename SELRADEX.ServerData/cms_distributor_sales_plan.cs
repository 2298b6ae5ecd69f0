/*
 * Holds one planned product for a distributor: the product reference and two yearly InMT
 * quantities. Each quantity is nullable, so a year with no plan stays null rather than zero.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_sales_plan
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<decimal> Year1QuantityInMT { get; set; }
        public Nullable<decimal> Year2QuantityInMT { get; set; }
    
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
