/*
 * Carries one sale line with its date, the period as Month and YearRange text, quantity and line
 * amount, the customer, product and packing size, and the Junior, Senior and GroupIncharge names
 * as plain strings.
 */
using System;

namespace SELRADEX.ServerData
{
    public class faar_usp_sale_historic_data_Result {
        public Nullable<System.DateTime> Date { get; set; }
        /// <summary>
        /// Kept as text beside Date, so it is not derived from Date here and needs parsing before
        /// it can be sorted by time.
        /// </summary>
        public string Month { get; set; }
        public string YearRange { get; set; }
        public string Category { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> LineAmount { get; set; }
        public string Unit { get; set; }
        public string Customer { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        public string GroupIncharge { get; set; }
        public string Inventory { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
    }
}
