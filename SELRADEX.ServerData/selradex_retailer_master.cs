/*
 * A retailer shop owned by a customer through CustomerID, with its shop, market, block and
 * district names, pincode, phone numbers, employee key, coordinates and a location image.
 */
namespace SELRADEX.ServerData
{
    using System; 
    
    public class selradex_retailer_master
    {
        public long ID { get; set; }
        public Nullable<long> CustomerID { get; set; }
        public string Name { get; set; }
        public string ShopName { get; set; }
        public string ShopLocation { get; set; }
        public string MarketName { get; set; }
        public string BlockName { get; set; }
        public string DistrictName { get; set; }
        public string Pincode { get; set; }
        public string MobileNo { get; set; }
        public string WhatsAppNo { get; set; }
        public Nullable<long> EmployeeID { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable decimals, so a shop with no position can keep both
        /// null rather than zero.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string LocationImage { get; set; }
    
        public virtual selradex_customer_master selradex_customer_master { get; set; }
    }
}
