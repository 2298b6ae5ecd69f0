/*
 * Holds one company whose pesticide products a distributor has dealt in, with relationship length,
 * key products sold and last year's approximate turnover, linked to the distributor master.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_pesticides_exp
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string CompanyName { get; set; }
        public Nullable<int> VintageOfRelationship { get; set; }
        public string KeyProductsSoldLastYear { get; set; }
        public Nullable<decimal> ApproximateTurnoverLastYear { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
