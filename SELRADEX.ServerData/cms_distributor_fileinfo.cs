/*
 * Document section of one distributor, keyed by DistributorID. Each proof has a file string and
 * string answers on whether it tallies with other documents and is signed and stamped; the proofs
 * are ID, address, PAN, GST certificate, pesticide licence and bank statement. A cancelled cheque
 * file, pesticide licence renewal answers, security deposit collection and amount, and a
 * last-update stamp are also kept.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_fileinfo
    {
        public long DistributorID { get; set; }
        /// <summary>
        /// IDProofType names the kind of document; the checks after it compare it with PAN and
        /// record signing.
        /// </summary>
        public string IDProofType { get; set; }
        public string IDProofFile { get; set; }
        public string IDProofTalliesWIthPAN { get; set; }
        public string IDProofSignedAndStamped { get; set; }
        public string PesticideLicenseRenewalFile { get; set; }
        public string PesticideLicenseRenewalApplied { get; set; }
        /// <summary>
        /// The address proof is checked against both the ID proof and PAN.
        /// </summary>
        public string AddressProofType { get; set; }
        public string AddressProofFile { get; set; }
        public string AddressProofTalliesWithIDProof { get; set; }
        public string AddressProofTalliesWIthPAN { get; set; }
        public string AddressProofSignedAndStamped { get; set; }
        public string PANFile { get; set; }
        public string PANTalliesWithIDProof { get; set; }
        public string PANSignedAndStamped { get; set; }
        public string GSTCertificateFile { get; set; }
        public string GSTCertificateTalliesWithIDProof { get; set; }
        public string GSTCertificateSignedAndStamped { get; set; }
        /// <summary>
        /// The pesticide licence checks cover tallying with the ID proof, validity from date,
        /// renewal application and signing. They are separate from the renewal file and applied
        /// fields above.
        /// </summary>
        public string PesticideLicenseFile { get; set; }
        public string PesticideLicenseTalliesWithIDProof { get; set; }
        public string IsPesticideLicenseValidFromDate { get; set; }
        public string PesticideLicenseRenewalAppCollected { get; set; }
        public string PesticideLicenseSignedAndStamped { get; set; }
        /// <summary>
        /// Bank statement checks include coverage of the last three months and significant
        /// transactions, all as strings.
        /// </summary>
        public string BankStatementFile { get; set; }
        public string BankStatementTalliesWithIDProof { get; set; }
        public string BankStatementForLast3Months { get; set; }
        public string BankStatementSignificantTransaction { get; set; }
        public string BankStatementSignedAndStamped { get; set; }
        /// <summary>
        /// The cancelled cheque has a file field only, with no tally or signing checks.
        /// </summary>
        public string CancelledChequeFile { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
        /// <summary>
        /// cms_distributor_bankinginfo also holds a SecurityDeposite value, and nothing here keeps
        /// that value and SecurityDepositeAmount in step.
        /// </summary>
        public string SecurityDepositeCollected { get; set; }
        public Nullable<decimal> SecurityDepositeAmount { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
