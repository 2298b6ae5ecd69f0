/*
 * Carries one quantity of a rolling indent export for a representative, inventory, product and
 * packing size, one month and one caption, with a colour.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_rolling_indent_export_Result
    {
        public Nullable<long> RepresentativeId { get; set; }
        public string Representative { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public string Inventory { get; set; }
        public Nullable<long> ProductID { get; set; }
        public string Product { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// MonYear and Caption each come with a numeric index, so order by the indexes; the text
        /// labels would sort alphabetically.
        /// </summary>
        public int MonYearIndex { get; set; }
        public string MonYear { get; set; }
        public int CaptionIndex { get; set; }
        public string Caption { get; set; }
        public string Color { get; set; }
        public Nullable<decimal> Quantity { get; set; }
    }
}
