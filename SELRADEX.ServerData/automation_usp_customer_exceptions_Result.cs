/*
 * Exception row pairing a customer ledger with its Application and Tally string values.
 */
namespace SELRADEX.ServerData
{
    public class automation_usp_customer_exceptions_Result
    {
        public string CustomerLedger { get; set; }
        public string Application { get; set; }
        public string Tally { get; set; }
    }
}
