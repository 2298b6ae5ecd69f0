/*
 * Carries one pending order header; OrderDate is nullable, so a row may have no date.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_get_pending_orders_Result
    {
        public long ID { get; set; }
        public string OrderNo { get; set; }
        public Nullable<System.DateTime> OrderDate { get; set; }
        public string CustomerOrCNF { get; set; }
        public string AppName { get; set; }
    }
}
