/*
 * Banking section of one distributor, keyed by DistributorID. It holds the primary bank account,
 * an optional CCOD facility, a security deposit with how it was paid and the cheque number, and a
 * last-update stamp.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_bankinginfo
    {
        public long DistributorID { get; set; }
        public string PrimaryBankName { get; set; }
        public string PrimaryBranchNameWithAddress { get; set; }
        public string PrimaryIFSCode { get; set; }
        /// <summary>
        /// Account number and IFSCode are strings, so leading zeros and letters are kept.
        /// </summary>
        public string PrimaryAccountNo { get; set; }
        public string PrimaryAccountType { get; set; }
        /// <summary>
        /// HasCCODBankFacility is a string answer, not a bool. The CCOD name, branch and limit
        /// fields after it describe that facility.
        /// </summary>
        public string HasCCODBankFacility { get; set; }
        public string CCODBankName { get; set; }
        public string CCODBranchNameWithAddress { get; set; }
        public Nullable<decimal> CCODLimitInLakhs { get; set; }
        /// <summary>
        /// SecurityDeposite is a nullable decimal, so a deposit may be unset rather than zero.
        /// </summary>
        public Nullable<decimal> SecurityDeposite { get; set; }
        public string PaidThrough { get; set; }
        public string ChequeNo { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
