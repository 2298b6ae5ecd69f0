/*
 * One planned product row that carries both the product ID and its name, with a separate quantity
 * for each of two years.
 */
namespace SELRADEX.ServerData
{
    public class DistributorshipSalesPlan
    {
        public string Category { get; set; }
        public long ProductId { get; set; }
        public string Product { get; set; }
        public decimal QuantityYear1 { get; set; }
        public decimal QuantityYear2 { get; set; }
    }
}
