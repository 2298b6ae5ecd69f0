/*
 * Records how much was packed in one packing size during one packing run, linked to the packing
 * size master row.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_packing_quantity
    {
        public long ID { get; set; }
        public Nullable<long> PackingProcessID { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public Nullable<decimal> PackedQuantity { get; set; }
    
        public virtual britevo_packing_process britevo_packing_process { get; set; }
        public virtual selradex_packingsize_master selradex_packingsize_master { get; set; }
    }
}
