/*
 * Carries one material line with its quantity, keeping both the ID and the display name of the
 * material and of the unit.
 */
namespace SELRADEX.ServerData
{
    public class BatchMaterial
    {
        public long MaterialID { get; set; }
        public string Material { get; set; }
        public decimal Quantity { get; set; }

        public long UnitID { get; set; }
        public string Unit { get; set; }
    }
}
