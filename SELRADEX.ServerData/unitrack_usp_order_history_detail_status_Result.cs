/*
 * Carries one status step of an order's history; date and time come as separate strings, so
 * combining or sorting them needs parsing first.
 */
namespace SELRADEX.ServerData
{
    public partial class unitrack_usp_order_history_detail_status_Result
    {
        public long ID { get; set; }
        public string Status { get; set; }
        public string StatusDate { get; set; }
        public string StatusTime { get; set; }
        public string EmployeeName { get; set; }
        public string Comment { get; set; }
    }
}
