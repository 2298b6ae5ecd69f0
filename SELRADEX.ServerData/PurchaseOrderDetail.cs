/*
 * Holds one purchase order line by material and unit, and works out its money amount from the
 * quantity and rate each time it is read.
 */
namespace SELRADEX.ServerData
{
    public class PurchaseOrderDetail
    {
        public long MaterialID { get; set; }
        public string Material { get; set; }
        public decimal Quantity { get; set; }
        public long UnitID { get; set; }
        public string Unit { get; set; }
        public decimal RatePerUnit { get; set; }
        /// <summary>
        /// Amount is not stored; 2.5 units at 40 gives 100.0, and a product too large for decimal
        /// throws OverflowException.
        /// </summary>
        public decimal Amount { get { return Quantity * RatePerUnit; } }
    }
}
