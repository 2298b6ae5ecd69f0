/*
 * One customer's credit limit row; both limits and their difference are strings, so they must be
 * parsed before any arithmetic.
 */
namespace SELRADEX.ServerData
{
    public class cms_usp_customer_creditlimit_reconcile_Result
    {
        public long ID { get; set; }
        public string Customer { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string ApprovedCreditLimit { get; set; }
        public string TallyCreditLimit { get; set; }
        public string Difference { get; set; }
    }
}
