/*
 * Pairs a packing size with a quantity and unit, and builds a display string from the two.
 */
namespace SELRADEX.ServerData
{
    public class BatchPackingSize
    {
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal Quantity { get; set; }
        public string Unit { get; set; }

        /// <summary>
        /// Formats Quantity with two decimals in the current culture, then the unit, so 12.5 and
        /// "L" give "12.50 L".
        /// </summary>
        public string QuantityToBePack
        {
            get
            {
                return string.Format("{0} {1}", Quantity.ToString("#0.00"), Unit);
            }
        }
    }
}
