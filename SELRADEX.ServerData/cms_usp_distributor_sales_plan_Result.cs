/*
 * Sales plan row whose two yearly quantities are nullable, while DistributorshipSalesPlan keeps
 * them non-null and also carries a ProductId.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_sales_plan_Result
    {
        public long ID { get; set; }
        public string Category { get; set; }
        public string Product { get; set; }
        public Nullable<decimal> Year1QuantityInMT { get; set; }
        public Nullable<decimal> Year2QuantityInMT { get; set; }
    }
}
