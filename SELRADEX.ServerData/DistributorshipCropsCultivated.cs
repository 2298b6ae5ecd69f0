/*
 * One crop row; the area is free text while the volume is a non-nullable decimal that reads zero
 * when unset.
 */
namespace SELRADEX.ServerData
{
    public class DistributorshipCropsCultivated
    {
        public string TypeName { get; set; }
        public string Crop { get; set; }
        public string ApproximateArea { get; set; }
        public decimal ApproximateVolumeInMT { get; set; }
    }
}
