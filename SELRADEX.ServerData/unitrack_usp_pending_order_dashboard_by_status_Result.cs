/*
 * Carries one status row of the pending-order dashboard under a StatusGroup; the count and the
 * group index are nullable ints.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_pending_order_dashboard_by_status_Result
    {
        public Nullable<int> StatusGroupIndex { get; set; }
        public string StatusGroup { get; set; }
        public string StatusText { get; set; }
        public Nullable<int> OrderCount { get; set; }
    }
}
