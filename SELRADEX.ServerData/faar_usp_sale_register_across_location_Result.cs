/*
 * Carries one sale register line across locations: voucher identity, stock item, customer and
 * staff names, and three separate nullable amounts with a unit.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_sale_register_across_location
    /// </summary> 
    public class faar_usp_sale_register_across_location_Result
    {
        public Nullable<System.DateTime> Date { get; set; }
        public string Customer { get; set; }
        public string VoucherType { get; set; }
        public string VoucherNumber { get; set; }
        public string StockItemName { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        /// <summary>
        /// Value and GrossAmount are separate columns, and neither is computed here from Quantity.
        /// </summary>
        public Nullable<decimal> Value { get; set; }
        public Nullable<decimal> GrossAmount { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        public string GroupIncharge { get; set; }
        public string Inventory { get; set; }
        public string Unit { get; set; }
    }
}
