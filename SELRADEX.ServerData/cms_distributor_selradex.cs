/*
 * Records checks on a distributor's form, together with who last updated them. The checks cover
 * whether mandatory fields are filled on each listed page, the representative's signatures and
 * photograph, blank cheque details, and file references. It is keyed by DistributorID with no ID
 * of its own.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_selradex
    {
        public long DistributorID { get; set; }
        /// <summary>
        /// The pages covered are 1, 2, 3, 4 and 6; there is no field for page 5.
        /// </summary>
        public string FilledupPage1MandetoryFields { get; set; }
        public string FilledupPage2MandetoryFields { get; set; }
        public string FilledupPage3MandetoryFields { get; set; }
        public string FilledupPage4MandetoryFields { get; set; }
        public string FilledupPage6MandetoryFields { get; set; }
        public string RepresentativeSignatureOnPage1 { get; set; }
        public string RepresentativePhotographOnPage1 { get; set; }
        public string RepresentativeSignatureOnPage6 { get; set; }
        /// <summary>
        /// Every cheque check is a string rather than a boolean, so the values written decide its
        /// meaning.
        /// </summary>
        public string BlankChequeFile { get; set; }
        public string BlankCheque3Leaf { get; set; }
        public string BankNameOfBlankCheque { get; set; }
        public string BlankChequeNonCooperativeBank { get; set; }
        public string BlankChequeValidSignature { get; set; }
        public string BlankChequeContainsNoDate { get; set; }
        public string BlankChequeIsNoCrossed { get; set; }
        public string FullFormFile { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
