/*
 * Crop cultivated by a distributor, with a crop type, approximate area and volume. It has its own
 * ID and a nullable DistributorID, so several rows may share one distributor and a row may have
 * none.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_crops_cultivated
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string TypeName { get; set; }
        public string Crop { get; set; }
        public string ApproximateArea { get; set; }
        public Nullable<decimal> ApproximateVolumeInMT { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
