/*
 * Holds one barcode history row as read back from a query: inventory, entry time, status and
 * operator as display values.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Data.Entity.Infrastructure;
    
    public partial class icms_usp_get_barcode_history_Result
    {
        public string Inventory { get; set; }
        public Nullable<System.DateTime> EntryDateTime { get; set; }
        public string Status { get; set; }
        public string Operator { get; set; }
    }
}
