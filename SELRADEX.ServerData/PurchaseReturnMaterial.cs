/*
 * One material lot line with the stock quantity beside the return quantity, plus IDs for the row
 * and the material.
 */
namespace SELRADEX.ServerData
{
    public class PurchaseReturnMaterial
    {
        public long ID { get; set; }
        public long MaterialID { get; set; }
        public string Material { get; set; }
        public string LotNumber { get; set; }
        public decimal StockQuantity { get; set; }
        public decimal ReturnQuantity { get; set; }
    }
}
