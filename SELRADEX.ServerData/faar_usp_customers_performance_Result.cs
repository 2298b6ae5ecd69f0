/*
 * Carries one wide row summarising a customer's standing. It covers identity and people, balances,
 * credit limit, ageing and security deposit, payment history, yearly sales and payments, hold
 * history, ageing buckets, blank cheque details and credit limit revisions. Recent events come in
 * three numbered slots, Last1 to Last3, rather than as lists, so a row holds at most three of
 * each. Some dates are DateTime and others are strings, so callers must handle each kind
 * differently.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_performance
    /// </summary> 
    public class faar_usp_customers_performance_Result
    {
        public Nullable<long> CustomerId { get; set; }
        public string CustomerName { get; set; }
        public string Location { get; set; }
        public string State { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        public string GroupIncharge { get; set; }
        public string CurrencySymbol { get; set; }
        public Nullable<decimal> OpeningBalance { get; set; }
        public Nullable<decimal> DebitAmount { get; set; }
        public Nullable<decimal> CreditAmount { get; set; }
        public Nullable<decimal> ClosingBalance { get; set; }
        public Nullable<decimal> CurrentCreditLimit { get; set; }
        public Nullable<decimal> AgeingAmount { get; set; }
        public Nullable<decimal> SecurityDeposite { get; set; }
        public Nullable<int> AvgBillsClosedDays { get; set; }
        /// <summary>
        /// LastPaymentDate is a nullable DateTime, while the numbered payment dates below are
        /// strings and must be parsed before comparing.
        /// </summary>
        public Nullable<System.DateTime> LastPaymentDate { get; set; }
        public Nullable<decimal> LastPaymentAmount { get; set; }
        public Nullable<decimal> Last60DaysPaymentAmount { get; set; }
        /// <summary>
        /// Each numbered date pairs with the amount of the same number; for example,
        /// Last2PaymentDate goes with Last2PaymentAmount.
        /// </summary>
        public string Last1PaymentDate { get; set; }
        public Nullable<decimal> Last1PaymentAmount { get; set; }
        public string Last2PaymentDate { get; set; }
        public Nullable<decimal> Last2PaymentAmount { get; set; }
        public string Last3PaymentDate { get; set; }
        public Nullable<decimal> Last3PaymentAmount { get; set; }
        public Nullable<decimal> CurrentYearTillDateSale { get; set; }
        public Nullable<decimal> CurrentYearTillDatePayment { get; set; }
        public Nullable<decimal> LastYearTotalSale { get; set; }
        public Nullable<decimal> LastYearTotalPayment { get; set; }
        public Nullable<decimal> LastYearTotalPesticidesSale { get; set; }
        public Nullable<decimal> LastYearTotalNonpesticidesSale { get; set; }
        /// <summary>
        /// PutOnHold and the hold dates are strings. Each hold reason pairs with the hold date of
        /// the same number.
        /// </summary>
        public string PutOnHold { get; set; }
        public string Last1OnHoldDate { get; set; }
        public string Last1OnHoldReason { get; set; }
        public string Last2OnHoldDate { get; set; }
        public string Last2OnHoldReason { get; set; }
        public string Last3OnHoldDate { get; set; }
        public string Last3OnHoldReason { get; set; }
        /// <summary>
        /// The buckets run from below 90, then 90 to 120 and on in steps of 30 up to 240, then 240
        /// to 360, then above 360. The names do not show which bucket a boundary value such as 120
        /// falls in.
        /// </summary>
        public Nullable<decimal> AgeLessThan90 { get; set; }
        public Nullable<decimal> Age90To120 { get; set; }
        public Nullable<decimal> Age120To150 { get; set; }
        public Nullable<decimal> Age150To180 { get; set; }
        public Nullable<decimal> Age180To210 { get; set; }
        public Nullable<decimal> Age210To240 { get; set; }
        public Nullable<decimal> Age240To360 { get; set; }
        public Nullable<decimal> AgeGreaterThan360 { get; set; }
        public Nullable<int> TotalNoOfClosedBills { get; set; }
        public string PartySince { get; set; }
        public string BankNameOfBlankCheque { get; set; }
        public string BlankChequeInFile { get; set; }
        public Nullable<System.DateTime> BlankChequeRecordedOn { get; set; }
        /// <summary>
        /// Each revision slot holds a string date, a nullable amount and a text justification,
        /// lined up by slot number from 1 to 3.
        /// </summary>
        public string Last1CreditlimitRevisionDate { get; set; }
        public Nullable<decimal> Last1CreditlimitRevisionAmount { get; set; }
        public string Last1CreditlimitRevisionJustification { get; set; }
        public string Last2CreditlimitRevisionDate { get; set; }
        public Nullable<decimal> Last2CreditlimitRevisionAmount { get; set; }
        public string Last2CreditlimitRevisionJustification { get; set; }
        public string Last3CreditlimitRevisionDate { get; set; }
        public Nullable<decimal> Last3CreditlimitRevisionAmount { get; set; }
        public string Last3CreditlimitRevisionJustification { get; set; }
        /// <summary>
        /// A string, not a bool, so its values are whatever the source returns.
        /// </summary>
        public string PartyExistsInCMS { get; set; }
        public Nullable<decimal> CurrentYearTillDateNonPesticidesSale { get; set; }
    }
}
