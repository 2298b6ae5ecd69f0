/*
 * One row of a daily stock position for each inventory, category, product and packing size, each
 * given as both an ID and a name, with stock, booked and available quantities and a unit name.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class unitrack_usp_daily_stock_position_Result
    {
        public Nullable<long> InventoryID { get; set; }
        public string Inventory { get; set; }
        public Nullable<long> CategoryID { get; set; }
        public string Category { get; set; }
        public Nullable<long> ProductID { get; set; }
        public string Product { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public string PackingSize { get; set; }
        public decimal StockQuantity { get; set; }
        public decimal BookedQuantity { get; set; }
        public decimal AvailableQuantity { get; set; }
        public string Unit { get; set; }
    }
}
