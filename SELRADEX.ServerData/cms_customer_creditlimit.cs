/*
 * Credit-limit change request for one customer. It holds the requester's proposed limit, business
 * plan and justification, and the verifier's approved limit and justification, each side with its
 * own date and employee. The customer, requester and verifier are each held twice: as a nullable
 * ID and as a navigation property.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_customer_creditlimit
    {
        public long ID { get; set; }
        public Nullable<long> CustomerID { get; set; }
        public string ChangeRequired { get; set; }
        public Nullable<decimal> AmountOfChnage { get; set; }
        public Nullable<decimal> ProposedLimit { get; set; }
        public Nullable<decimal> ProposedBusinessPlan { get; set; }
        public string RequesterJustification { get; set; }
        public Nullable<System.DateTime> RequestedOn { get; set; }
        public Nullable<long> RequesterID { get; set; }
        public Nullable<decimal> ApprovedLimit { get; set; }
        public string VerifierJustification { get; set; }
        public Nullable<System.DateTime> VerifiedOn { get; set; }
        public Nullable<long> VerifierID { get; set; }
        /// <summary>
        /// StatusId is a nullable int, so a request may carry no status at all.
        /// </summary>
        public Nullable<int> StatusId { get; set; }
    
        /// <summary>
        /// Navigation to the customer named by CustomerID. Nothing in this class keeps the two in
        /// step, so set both together.
        /// </summary>
        public virtual selradex_customer_master selradex_customer_master { get; set; }
        /// <summary>
        /// Both employee navigations share a type, so only the property name tells the requester
        /// from the verifier. They pair with RequesterID and VerifierID.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master_requester { get; set; }
        public virtual selradex_employee_master selradex_employee_master_verifier { get; set; }
    }
}
