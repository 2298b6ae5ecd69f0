/*
 * Records one packing size and quantity planned for a batch, with a free text unit, linked to the
 * batch header and packing size master row.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_batch_packingsize
    {
        public long ID { get; set; }
        public Nullable<long> ProductionID { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public string Unit { get; set; }
    
        public virtual britevo_batch_header britevo_batch_header { get; set; }
        public virtual selradex_packingsize_master selradex_packingsize_master { get; set; }
    }
}
