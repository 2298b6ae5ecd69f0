/*
 * Records one extra raw material quantity added to a batch under a reproduction number, linked to
 * its batch header and material master row.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_batch_additional_rawmaterial
    {
        public long ID { get; set; }
        public Nullable<long> ProductionID { get; set; }
        public Nullable<int> ReproductionNo { get; set; }
        public Nullable<long> MaterialID { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        /// <summary>
        /// Unit is free text kept beside the quantity, not a link to a unit master row.
        /// </summary>
        public string Unit { get; set; }
    
        public virtual britevo_batch_header britevo_batch_header { get; set; }
        public virtual selradex_material_master selradex_material_master { get; set; }
    }
}
