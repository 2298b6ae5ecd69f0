/*
 * One category row with molecules, crops and brands as text; unlike the _Result row types, the
 * volume here cannot be null.
 */
namespace SELRADEX.ServerData
{
    public class DistributorshipCropsSold
    {
        public string Category { get; set; }
        public string Molecules { get; set; }
        public string Crops { get; set; }
        public string KeyBrands { get; set; }
        public decimal ApproximateVolumeInMT { get; set; }
    }
}
