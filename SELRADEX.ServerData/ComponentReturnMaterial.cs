/*
 * One material lot row that holds the quantity issued beside the quantity returned, as properties
 * only.
 */
namespace SELRADEX.ServerData
{
    public class ComponentReturnMaterial
    {
        public long ID { get; set; }
        public string Material { get; set; }
        public string LotNumber { get; set; }
        public decimal IssueQuantity { get; set; }
        public decimal ReturnQuantity { get; set; }
    }
}
