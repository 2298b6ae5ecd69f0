/*
 * Exception row giving a customer with its junior and senior, its EvreNia and Tally values, and a
 * FaultFlag. Every column is a string.
 */
namespace SELRADEX.ServerData
{
    public class automation_usp_customer_mapping_exceptions_Result
    {
        public string Customer { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        public string EvreNia { get; set; }
        public string Tally { get; set; }
        public string FaultFlag { get; set; }
    }
}
