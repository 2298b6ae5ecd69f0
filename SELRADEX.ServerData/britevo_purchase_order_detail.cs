/*
 * Holds one stored purchase order line: material, unit, ordered and remaining quantities and
 * quoted rate per unit.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_purchase_order_detail
    {
        public long ID { get; set; }
        public Nullable<long> PurchaseOrderID { get; set; }
        public Nullable<long> MaterialID { get; set; }
        public Nullable<decimal> OrderedQuantity { get; set; }
        public Nullable<long> UnitID { get; set; }
        /// <summary>
        /// RemainingQuantity is its own column and nothing here updates it from receipts; ordered
        /// 100 with 30 received stays 100 until code lowers it to 70.
        /// </summary>
        public Nullable<decimal> RemainingQuantity { get; set; }
        /// <summary>
        /// No amount is derived here; multiplying these nullable decimals gives null if either side
        /// is null.
        /// </summary>
        public Nullable<decimal> QuotedRatePerUnit { get; set; }
    
        public virtual britevo_purchase_order_header britevo_purchase_order_header { get; set; }
        public virtual selradex_unit_master selradex_unit_master { get; set; }
        public virtual selradex_material_master selradex_material_master { get; set; }
    }
}
