/*
 * Crop-protection sale line of a distributor: category, molecules, crops, key brands and
 * approximate volume. It has its own ID and a nullable DistributorID, so several rows may share
 * one distributor.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_crops_sold
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string Category { get; set; }
        public string Molecules { get; set; }
        public string Crops { get; set; }
        public string KeyBrands { get; set; }
        public Nullable<decimal> ApproximateVolumeInMT { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
