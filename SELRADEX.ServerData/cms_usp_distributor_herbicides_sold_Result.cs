/*
 * Same properties as the fungicides, micronutrients and pesticides sold rows; the volume is
 * nullable, unlike in DistributorshipCropsSold.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_herbicides_sold_Result
    {
        public long ID { get; set; }
        public string Molecules { get; set; }
        public string Crops { get; set; }
        public string KeyBrands { get; set; }
        public Nullable<decimal> ApproximateVolumeInMT { get; set; }
    }
}
