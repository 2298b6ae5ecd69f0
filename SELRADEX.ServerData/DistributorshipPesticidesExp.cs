/*
 * Same properties as DistributorshipMicronutrientsExp, one for one, kept as a separate type.
 */
namespace SELRADEX.ServerData
{
    public class DistributorshipPesticidesExp
    {
        public string CompanyName { get; set; }
        public int VintageOfRelationship { get; set; }
        public string KeyProductsSoldLastYear { get; set; }
        public decimal ApproximateTurnoverLastYear { get; set; }
    }
}
