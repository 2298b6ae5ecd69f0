/*
 * Crop row with an ID; its other fields match DistributorshipCropsCultivated, but the volume here
 * is nullable and needs handling when copied across.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_crops_cultivated_Result
    {
        public long ID { get; set; }
        public string TypeName { get; set; }
        public string Crop { get; set; }
        public string ApproximateArea { get; set; }
        public Nullable<decimal> ApproximateVolumeInMT { get; set; }
    }
}
