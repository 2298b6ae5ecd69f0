/*
 * One market or region row whose turnover and retailer count are non-nullable, so an unset value
 * reads as zero.
 */
namespace SELRADEX.ServerData
{
    public class DistributorshipMarketExp
    {
        public string MarketOrRegionName { get; set; }
        public decimal ApproximateTurnover { get; set; }
        public int NoOfRetailers { get; set; }
        public string NameOfKeyRetailers { get; set; }
    }
}
