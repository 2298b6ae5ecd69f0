/*
 * Carries one daily credit limit row comparing TallyCreditLimit with CurrentCreditLimit. Both are
 * required decimals, while Difference, VerifiedOn and LastBillDate may be null.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_usp_customer_creditlimit_daily_Result
    {
        public string Customer { get; set; }
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public decimal TallyCreditLimit { get; set; }
        public decimal CurrentCreditLimit { get; set; }
        public decimal? Difference { get; set; }
        public DateTime? VerifiedOn { get; set; }
        public DateTime? LastBillDate { get; set; }
    }
}
