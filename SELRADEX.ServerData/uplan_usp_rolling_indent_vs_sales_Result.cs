/*
 * Same shape as the indent-versus-purchase row, with ActualQuantity here set against sales; both
 * quantities are nullable, so check each before subtracting.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_rolling_indent_vs_sales_Result
    {
        public string ProductPackingSize { get; set; }
        public string Unit { get; set; }
        public string GroupName { get; set; }
        public string TypeName { get; set; }
        public Nullable<long> MonthId { get; set; }
        public string MonYear { get; set; }
        public Nullable<decimal> FinalIndentQuantity { get; set; }
        public Nullable<decimal> ActualQuantity { get; set; }
    }
}
