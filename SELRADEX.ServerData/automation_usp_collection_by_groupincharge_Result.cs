/*
 * Collection row per group incharge and customer, with the senior. Amount is nullable, so it may
 * be absent.
 */
namespace SELRADEX.ServerData
{
    public class automation_usp_collection_by_groupincharge_Result
    {
        public string GroupIncharge { get; set; }
        public string Customer { get; set; }
        public decimal? Amount { get; set; }
        public string Senior { get; set; }
    }
}
