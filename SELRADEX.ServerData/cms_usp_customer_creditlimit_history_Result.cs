/*
 * Carries one past credit limit request: the customer and its people, when it was asked for, the
 * limit at that date, and the proposed limit and business plan.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_usp_customer_creditlimit_history_Result
    {
        public string Customer { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public DateTime? RequestedOn { get; set; }
        public decimal? CreditlimitOnRequestDate { get; set; }
        public decimal? ProposedLimit { get; set; }
        public decimal? ProposedBusinessPlan { get; set; }
        public string RequesterJustification { get; set; }
        /// <summary>
        /// The outcome is text, not a flag. ApprovedLimit is nullable, so a row with no approved
        /// amount keeps it null.
        /// </summary>
        public string ApprovedOrRejected { get; set; }
        public decimal? ApprovedLimit { get; set; }
        public string VerifierJustification { get; set; }
    }
}
