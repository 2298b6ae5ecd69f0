/*
 * Market row matching DistributorshipMarketExp plus an ID, except that turnover and retailer count
 * are nullable here.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_market_exp_Result
    {
        public long ID { get; set; }
        public string MarketOrRegionName { get; set; }
        public Nullable<decimal> ApproximateTurnover { get; set; }
        public Nullable<int> NoOfRetailers { get; set; }
        public string NameOfKeyRetailers { get; set; }
    }
}
