/*
 * One received material lot with required, rejected and received quantities as separate decimals,
 * IDs and names for material and unit, and a free-text note.
 */
namespace SELRADEX.ServerData
{
    public class GoodsReceiveDetail
    {
        public long MaterialID { get; set; }
        public string Material { get; set; }
        public long UnitID { get; set; }
        public string Unit { get; set; }
        public string LotNumber { get; set; }
        public decimal RequiredQuantity { get; set; }
        public decimal RejectedQuantity { get; set; }
        public decimal ReceivedQuantity { get; set; }
        public string SpecialNote { get; set; }
    }
}
