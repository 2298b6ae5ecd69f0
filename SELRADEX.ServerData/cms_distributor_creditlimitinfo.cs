/*
 * Credit-limit section of one distributor, keyed by DistributorID. It holds the proposed limit and
 * business plan with the requester's justification, and the approved limit with the verifier's
 * justification. Unlike cms_customer_creditlimit, it has no IDs, dates or status.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_creditlimitinfo
    {
        public long DistributorID { get; set; }
        public Nullable<decimal> ProposedLimit { get; set; }
        public Nullable<decimal> ProposedBusinessPlan { get; set; }
        public string RequesterJustification { get; set; }
        public Nullable<decimal> ApprovedLimit { get; set; }
        public string VerifierJustification { get; set; }
    
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
