/*
 * Holds a distributor's approved credit limit and verification time as plain properties; the
 * customer key, the limit and the time can all be null.
 */
using System;

namespace SELRADEX.ServerData
{
    public class ApprovedDistributor
    {
        public long ID { get; set; }
        public long? CustomerID { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string OrganizationName { get; set; }
        public decimal? ApprovedCreditLimit { get; set; }
        public DateTime? VerifiedOn { get; set; }
    }
}
