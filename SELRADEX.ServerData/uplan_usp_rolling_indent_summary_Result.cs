/*
 * Carries one rolling indent quantity per inventory, product packing size, group incharge, month
 * and caption; unlike the export row it has no representative, product or packing-size IDs and no
 * colour.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_rolling_indent_summary_Result
    {
        public Nullable<long> InventoryID { get; set; }
        public string Inventory { get; set; }
        public string ProductPackingSize { get; set; }
        public Nullable<long> GroupInchargeID { get; set; }
        public string GroupIncharge { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public string Unit { get; set; }
        public int MonYearIndex { get; set; }
        public string MonYear { get; set; }
        public int CaptionIndex { get; set; }
        public string Caption { get; set; }
        public Nullable<decimal> Quantity { get; set; }
    }
}
