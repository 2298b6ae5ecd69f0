/*
 * Holds one campaign image row with its id and image link.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_usp_mobility_sales_promotion_campaign_image_Result
    {
        public Nullable<long> ID { get; set; }
        public string ImageLink { get; set; }
    }
}
