/*
 * Carries one credit limit row: the customer, group incharge, senior and junior names, the
 * approved limit and when it was verified.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_usp_customer_creditlimit_asondate_Result
    {
        public long ID { get; set; }
        public string Customer { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public Nullable<decimal> ApprovedCreditLimit { get; set; }
        public Nullable<DateTime> VerifiedOn { get; set; }
    }
}
