/*
 * Carries one submission status per group incharge, month and inventory; IsSubmitted is a string
 * rather than a bool, so compare its text.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_rolling_indent_submission_status_Result
    {
        public long GroupInchargeID { get; set; }
        public string GroupIncharge { get; set; }
        public long MonYearIndex { get; set; }
        public string MonYear { get; set; }
        public string IsSubmitted { get; set; }
        public Nullable<System.DateTime> EntryDateTime { get; set; }
        public long InventoryID { get; set; }
        public string Inventory { get; set; }
    }
}
