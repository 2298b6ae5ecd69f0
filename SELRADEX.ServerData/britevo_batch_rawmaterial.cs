/*
 * Records one raw material and quantity planned for a batch, with a free text unit, linked to the
 * batch header and material master row.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_batch_rawmaterial
    {
        public long ID { get; set; }
        public Nullable<long> ProductionID { get; set; }
        public Nullable<long> MaterialID { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public string Unit { get; set; }
    
        public virtual britevo_batch_header britevo_batch_header { get; set; }
        public virtual selradex_material_master selradex_material_master { get; set; }
    }
}
