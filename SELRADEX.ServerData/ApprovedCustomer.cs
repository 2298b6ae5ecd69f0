/*
 * Holds one customer's record with its approved credit limit and company, as plain settable
 * properties with no logic.
 */
namespace SELRADEX.ServerData
{
    public class ApprovedCustomer
    {
        public long ID { get; set; }
        /// <summary>
        /// Nullable, unlike ID, so callers must check HasValue before using it.
        /// </summary>
        public long? CustomerID { get; set; }
        public string SerialNo { get; set; }
        public string RepresentativeName { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string OrganizationName { get; set; }
        /// <summary>
        /// Null means no limit was given, which is not the same as a limit of zero.
        /// </summary>
        public decimal? ApprovedCreditLimit { get; set; }
        public string DistributorType { get; set; }
        public int CompanyId { get; set; }
    }
}
