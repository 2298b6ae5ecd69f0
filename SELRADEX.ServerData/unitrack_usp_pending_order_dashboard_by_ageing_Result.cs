/*
 * Carries one age bracket of pending orders with its label, status text and order count.
 */
namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_pending_order_dashboard_by_ageing_Result
    {
        public string StatusText { get; set; }
        public int DayOrder { get; set; }
        public string DayBracket { get; set; }
        public int OrderCount { get; set; }
    }
}
