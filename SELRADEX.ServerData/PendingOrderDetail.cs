/*
 * One pending order line whose available, booked and remaining quantities are computed from stored
 * originals shifted by the quantity booked now.
 */
namespace SELRADEX.ServerData
{
    public class PendingOrderDetail
    {
        public long ProductID { get; set; }
        public string ProductName { get; set; }
        public long PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal OrderedQuantity { get; set; }

        public decimal OriginalAvailableQuantity { get; set; } 
        public decimal AvailableQuantity
        {
            get
            {
                return OriginalAvailableQuantity - CurrentBookedQuantity;
            }
        }
        public decimal OriginalBookedQuantity { get; set; }
        public decimal BookedQuantity
        {
            get
            {
                return OriginalBookedQuantity + CurrentBookedQuantity;
            }
        }
        /// <summary>
        /// Changing this moves all three computed values at once: originals of 100 available, 20
        /// booked and 50 remaining with 30 current give 70, 50 and 20. Nothing clamps them, so a
        /// value can go below zero.
        /// </summary>
        public decimal CurrentBookedQuantity { get; set; }

        public decimal OriginalRemainingQuantity { get; set; }
        public decimal RemainingQuantity
        {
            get
            {
                return OriginalRemainingQuantity - CurrentBookedQuantity;
            }
        }
    }
}
