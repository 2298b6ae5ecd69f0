/*
 * Carries one bill and its matching receipt for a representative and inventory: the voucher date,
 * number and amount beside the receipt date, number, type and amount.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_performance_ontime_collection_Result
    {
        public Nullable<long> RepresentativeID { get; set; }
        public string Representative { get; set; }
        public long InventoryID { get; set; }
        public string Inventory { get; set; }
        public Nullable<System.DateTime> VoucherDate { get; set; }
        public string VoucherNumber { get; set; }
        public Nullable<decimal> BillAmount { get; set; }
        public string PartyLedgerName { get; set; }
        public Nullable<System.DateTime> ReceiptDate { get; set; }
        public string ReceiptNumber { get; set; }
        public string ReceiptType { get; set; }
        /// <summary>
        /// Nullable like BillAmount, so check both before comparing them.
        /// </summary>
        public Nullable<decimal> ReceiptAmount { get; set; }
    }
}
