/*
 * Carries one final indent quantity per product packing size, month, group incharge and inventory;
 * every ID, MonthId included, is nullable, so each can be null.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_rolling_indent_final_indent_summary_Result
    {
        public string ProductPackingSize { get; set; }
        public string Unit { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public Nullable<long> MonthId { get; set; }
        public string MonYear { get; set; }
        public Nullable<long> GroupInchargeID { get; set; }
        public string GroupIncharge { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public string Inventory { get; set; }
        public Nullable<decimal> FinalIndentQuantity { get; set; }
    }
}
