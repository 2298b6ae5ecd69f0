/*
 * Holds one market or region where a distributor has worked, with its approximate turnover,
 * retailer count and key retailer names, linked back to the distributor master record.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_market_exp
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string MarketOrRegionName { get; set; }
        public Nullable<decimal> ApproximateTurnover { get; set; }
        public Nullable<int> NoOfRetailers { get; set; }
        public string NameOfKeyRetailers { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
