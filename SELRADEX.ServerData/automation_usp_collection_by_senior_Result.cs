/*
 * Collection row per senior and customer, with a nullable Amount.
 */
namespace SELRADEX.ServerData
{
    public class automation_usp_collection_by_senior_Result
    {
        public string Senior { get; set; }
        public string Customer { get; set; }
        public decimal? Amount { get; set; }
    }
}
