/*
 * Exception row pairing a product with its Application and Tally string values.
 */
namespace SELRADEX.ServerData
{
    public class automation_usp_product_exceptions_Result
    {
        public string Product { get; set; }
        public string Application { get; set; }
        public string Tally { get; set; }
    }
}
