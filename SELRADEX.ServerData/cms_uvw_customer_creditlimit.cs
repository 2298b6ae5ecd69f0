/*
 * Credit limit request row with a nullable ID but a non-null CustomerID; the current limit is text
 * and the proposed limit a nullable decimal, so comparing them needs parsing.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_uvw_customer_creditlimit
    {
        public Nullable<long> ID { get; set; }
        public long CustomerID { get; set; }
        public string Name { get; set; }
        public string CurrentCreditLimit { get; set; }
        public Nullable<decimal> ProposedLimit { get; set; }
        public Nullable<System.DateTime> RequestedOn { get; set; }
        public string RequestedBy { get; set; }
        public Nullable<long> VerifierID { get; set; }
        /// <summary>
        /// Non-null int, while VerifierID above may be null.
        /// </summary>
        public int StatusId { get; set; }
    }
}
