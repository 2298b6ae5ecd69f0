/*
 * Carries one product demo image's nullable ID and its link text.
 */
using System;

namespace SELRADEX.ServerData
{
    public class sampark_usp_mobility_sales_promotion_product_demo_image_Result
    {
        public Nullable<long> ID { get; set; }
        public string ImageLink { get; set; }
    }
}
