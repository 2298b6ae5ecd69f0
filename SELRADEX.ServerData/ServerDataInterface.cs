using System;
using System.Collections.Generic;
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_bills_closed_days. Every column is nullable, so
    /// a row may come back without a date or an amount.
    /// </summary>
    public class faar_usp_bills_closed_days_Result
    {
        public Nullable<System.DateTime> Date { get; set; }
        public string VoucherNumber { get; set; }
        public string PartyLedgerName { get; set; }
        public Nullable<decimal> ReceiptAmount { get; set; }
        public Nullable<System.DateTime> ReceiptDate { get; set; }
        public string ReceiptType { get; set; }
        public Nullable<System.DateTime> BillClosedDate { get; set; }
        public Nullable<decimal> GrossAmount { get; set; }
        public Nullable<decimal> NetAmount { get; set; }
        public string Narration { get; set; }
        /// <summary>
        /// Sits next to the per-row ReceiptAmount, so summing it across rows can count the same
        /// total more than once.
        /// </summary>
        public Nullable<decimal> TotalReceiptAmount { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_collection. The whole class is kept
    /// on one line, with the same members as the multi-line classes here.
    /// </summary>
    public class faar_usp_customers_collection_Result { public string GroupIncharge { get; set; } public string Customer { get; set; } public Nullable<decimal> Amount { get; set; } public Nullable<System.DateTime> Date { get; set; } public string CurrencySymbol { get; set; } public string Senior { get; set; } public string Junior { get; set; } }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_creditnote
    /// </summary> 
    public class faar_usp_customers_creditnote_Result
    {
        public string Inventory{get;set;}
        public string GroupIncharge{get;set;}
        public string Senior{get;set;}
        public string Junior{get;set;}
        public string Customer{get;set;}
        public string PartyLedgerName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public Nullable<System.DateTime> Date{get;set;}
        public string CurrencySymbol{get;set;}
        public string Narration{get;set;}
        public string LedgerHeadsAndAmount { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_credit_limit_as_on_date
    /// </summary> 
    public class faar_usp_customers_credit_limit_as_on_date_Result
    {
        public string Customer{get;set;}
        public string LedgerName{get;set;}
        public Nullable<bool> CanHoldOrder{get;set;}
        public string OnHoldReason{get;set;}
        public Nullable<decimal> CreditLimit{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_movement
    /// </summary> 
    public class faar_usp_customers_movement_Result
    {
        public string GroupIncharge{get;set;}
        public string Senior{get;set;}
        public string Junior{get;set;}
        public string Inventory{get;set;}
        public string Customer{get;set;}
        public string LedgerName{get;set;}
        public string BalanceType{get;set;}
        /// <summary>
        /// Nullable int that sits beside BalanceType. Ordering by it puts null rows first under
        /// LINQ's default comparer.
        /// </summary>
        public Nullable<int> BalanceIndex{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_open_bills_as_on_date
    /// </summary> 
    public class faar_usp_customers_open_bills_as_on_date_Result
    {
        public string Inventory{get;set;}
        public string Customer{get;set;}
        public string PartyLedgerName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<System.DateTime> BillDate{get;set;}
        public Nullable<System.DateTime> DueDate{get;set;}
        public Nullable<int> BillCreditPeriod{get;set;}
        public Nullable<decimal> OpeningBalance{get;set;}
        public Nullable<decimal> DueAmount{get;set;}
        public string CurrencySymbol{get;set;}
        /// <summary>
        /// Text rather than a number, so sorting it puts "10" before "9" and it must be parsed
        /// before any arithmetic.
        /// </summary>
        public string OverdueDays{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_performance
    /// </summary> 
    public class faar_usp_customers_performance_Result
    {
        /// <summary>
        /// Result class fields are wide. The LastN date fields are strings, while LastPaymentDate
        /// is a DateTime, so the two kinds cannot be compared directly.
        /// </summary>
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
        public Nullable<System.DateTime> LastPaymentDate { get; set; }
        public Nullable<decimal> LastPaymentAmount { get; set; }
        public Nullable<decimal> Last60DaysPaymentAmount { get; set; }
        /// <summary>
        /// A string, unlike LastPaymentDate, so date arithmetic on it needs parsing first, and the
        /// text may be empty.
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
        public string PutOnHold { get; set; }
        public string Last1OnHoldDate { get; set; }
        public string Last1OnHoldReason { get; set; }
        public string Last2OnHoldDate { get; set; }
        public string Last2OnHoldReason { get; set; }
        public string Last3OnHoldDate { get; set; }
        public string Last3OnHoldReason { get; set; }
        /// <summary>
        /// Each AgeXToY amount is a separate nullable column. Summing them needs a null check on
        /// each, for example with GetValueOrDefault.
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
        public string Last1CreditlimitRevisionDate { get; set; }
        public Nullable<decimal> Last1CreditlimitRevisionAmount { get; set; }
        public string Last1CreditlimitRevisionJustification { get; set; }
        public string Last2CreditlimitRevisionDate { get; set; }
        public Nullable<decimal> Last2CreditlimitRevisionAmount { get; set; }
        public string Last2CreditlimitRevisionJustification { get; set; }
        public string Last3CreditlimitRevisionDate { get; set; }
        public Nullable<decimal> Last3CreditlimitRevisionAmount { get; set; }
        public string Last3CreditlimitRevisionJustification { get; set; }
        public string PartyExistsInCMS { get; set; }
        public Nullable<decimal> CurrentYearTillDateNonPesticidesSale { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_statement
    /// </summary> 
    public class faar_usp_customers_statement_Result
    {
        public Nullable<System.DateTime> Date{get;set;}
        /// <summary>
        /// Non-nullable, so a NULL in this column makes materialisation of the row throw.
        /// </summary>
        public int OrderIndex{get;set;}
        /// <summary>
        /// Non-nullable long, so a NULL returned for this column throws when the row is read.
        /// </summary>
        public long ID{get;set;}
        public string Customer{get;set;}
        public string PartyLedgerName{get;set;}
        public string VouchertypeName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<decimal> RealAmount{get;set;}
        /// <summary>
        /// Nullable, so summing it over a statement gives null unless null rows are filtered out or
        /// defaulted first.
        /// </summary>
        public Nullable<decimal> SignedAmount{get;set;}
        public string DrCr{get;set;}
        public string CurrencySymbol{get;set;}
        public string CustomerAddress { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class for Stored Procedure faar_usp_customer_ageing
    /// </summary> 
    public class faar_usp_customer_ageing_Result
    {
        /// <summary>
        /// Nullable, so ordering ageing brackets by it puts rows with a null index first.
        /// </summary>
        public Nullable<int> OrderIndex{get;set;}
        public string AgeBracket{get;set;}
        public string CurrencySymbol{get;set;}
        public Nullable<long> CustomerID{get;set;}
        public string CustomerName{get;set;}
        public string Location{get;set;}
        public string State{get;set;}
        public string Junior{get;set;}
        public string Senior{get;set;}
        public string GroupIncharge { get; set; }
        public Nullable<decimal> OpeningBalance{get;set;}
        public Nullable<decimal> DebitAmount{get;set;}
        public Nullable<decimal> CreditAmount{get;set;}
        public Nullable<decimal> ClosingBalance { get; set; }
        public Nullable<decimal> AgeingAmount{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customer_cash_application. Each row pairs one
    /// receipt with one voucher, so a single receipt may repeat across rows.
    /// </summary>
    public class faar_usp_customer_cash_application_Result {
        public Nullable<System.DateTime> ReceiptDate { get; set; }
        public string ReceiptNumber { get; set; }
        public Nullable<decimal> ReceiptAmount { get; set; }
        public string ReceiptType { get; set; }
        public string PartyLedgerName { get; set; }
        public string VoucherNumber { get; set; }
        public Nullable<System.DateTime> VoucherDate { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_ageing_by_holding_time
    /// </summary> 
    public class faar_usp_fgstock_ageing_by_holding_time_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        /// <summary>
        /// Property name is spelled this way, and it must match the result column name for Entity
        /// Framework to map it, so it cannot be renamed on its own.
        /// </summary>
        public string ProdutctPackingSize{get;set;}
        public string BatchNo{get;set;}
        public Nullable<System.DateTime> MfgDate{get;set;}
        public string AgeGroup{get;set;}
        public Nullable<int> AgeSequence{get;set;}
        /// <summary>
        /// Holds either a quantity or a value depending on how the procedure was called. Unit shows
        /// which one, so totals should only be taken across rows with the same Unit.
        /// </summary>
        public Nullable<decimal> QuantityOrValue{get;set;}
        public string Unit{get;set;}
        public Nullable<System.DateTime> ExpDate{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_ageing_by_shelf_life
    /// </summary> 
    public class faar_usp_fgstock_ageing_by_shelf_life_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        public string BatchNo{get;set;}
        public string AgeGroup{get;set;}
        public Nullable<int> AgeSequence{get;set;}
        public Nullable<System.DateTime> ExpDate{get;set;}
        public Nullable<decimal> QuantityOrValue{get;set;}
        public string Unit{get;set;}
        public Nullable<System.DateTime> MfgDate{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_as_on_date
    /// </summary> 
    public class faar_usp_fgstock_as_on_date_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        public string BatchNo{get;set;}
        public Nullable<System.DateTime> MfgDate{get;set;}
        public Nullable<System.DateTime> ExpDate{get;set;}
        public Nullable<decimal> QuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_closing
    /// </summary> 
    public class faar_usp_fgstock_closing_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        public Nullable<decimal> QuantityOrValue{get;set;}
        public string Unit { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored procedure faar_usp_fgstock_fifo_exception
    /// </summary> 
    public class faar_usp_fgstock_fifo_exception_Result
    {
        public Nullable<long> InventoryID{get;set;}
        public string Inventory{get;set;}
        public Nullable<System.DateTime> Date{get;set;}
        public string VoucherNumber{get;set;}
        public string StockItemName{get;set;}
        public string BatchName{get;set;}
        public Nullable<System.DateTime> MfdOn{get;set;}
        /// <summary>
        /// DateTime even though the name reads as a period, while PrevExpiryPeriod is a string.
        /// Comparing the two needs a conversion first.
        /// </summary>
        public Nullable<System.DateTime> ExpiryPeriod{get;set;}
        public Nullable<decimal> BilledQuantity{get;set;}
        public string Unit{get;set;}
        public string OrderNo{get;set;}
        public string CustomerName{get;set;}
        public string PrevBatchName{get;set;}
        public string PrevMfdOn{get;set;}
        public string PrevExpiryPeriod{get;set;}
        /// <summary>
        /// String, unlike BilledQuantity, so it must be parsed before any arithmetic.
        /// </summary>
        public string PrevQuantity{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_inward
    /// </summary> 
    public class faar_usp_fgstock_inward_Result
    {
        public string Inventory { get; set; }
        public string Category { get; set; }
        public string ProdutctPackingSize { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Unit { get; set; }
        public string BatchNo { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_movement
    /// </summary> 
    public class faar_usp_fgstock_movement_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        public Nullable<decimal> OpeningQuantityOrValue{get;set;}
        public Nullable<decimal> InwardQuantityOrValue{get;set;}
        public Nullable<decimal> OutwardQuantityOrValue{get;set;}
        /// <summary>
        /// Like the other QuantityOrValue columns, this mixes quantities and values. Aggregate it
        /// only within one Unit.
        /// </summary>
        public Nullable<decimal> ClosingQuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_fgstock_outward
    /// </summary> 
    public class faar_usp_fgstock_outward_Result
    {
        public string Inventory { get; set; }
        public string Category { get; set; }
        public string ProdutctPackingSize { get; set; }
        public Nullable<decimal> QuantityOrValue { get; set; }
        public string Unit { get; set; }
        public string BatchNo { get; set; }
        public Nullable<System.DateTime> MfgDate { get; set; }
        public Nullable<System.DateTime> ExpDate { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class for Stored Procedure faar_usp_pmstock_ageing_by_holding_time
    /// </summary> 
    public class faar_usp_pmstock_ageing_by_holding_time_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Material{get;set;}
        public string BatchNo{get;set;}
        public Nullable<System.DateTime> MfgDate{get;set;}
        public Nullable<System.DateTime> ExpDate{get;set;}
        public string AgeGroup{get;set;}
        public Nullable<int> AgeSequence{get;set;}
        public Nullable<decimal> QuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_pmstock_movement
    /// </summary> 
    public class faar_usp_pmstock_movement_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Material{get;set;}
        public Nullable<decimal> OpeningQuantityOrValue{get;set;}
        public Nullable<decimal> InwardQuantityOrValue{get;set;}
        public Nullable<decimal> OutwardQuantityOrValue{get;set;}
        public Nullable<decimal> ClosingQuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class for Stored Procedure faar_usp_rmstock_ageing_by_holding_time
    /// </summary> 
    public class faar_usp_rmstock_ageing_by_holding_time_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Material{get;set;}
        public string BatchNo{get;set;}
        public Nullable<System.DateTime> MfgDate{get;set;}
        public Nullable<System.DateTime> ExpDate{get;set;}
        public string AgeGroup{get;set;}
        public Nullable<int> AgeSequence{get;set;}
        public Nullable<decimal> QuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_rmstock_movement
    /// </summary> 
    public class faar_usp_rmstock_movement_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Material{get;set;}
        public Nullable<decimal> OpeningQuantityOrValue{get;set;}
        public Nullable<decimal> InwardQuantityOrValue{get;set;}
        public Nullable<decimal> OutwardQuantityOrValue{get;set;}
        public Nullable<decimal> ClosingQuantityOrValue{get;set;}
        public string Unit{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_sale_historic_data. Month and YearRange are
    /// text labels, so sort by Date rather than by these.
    /// </summary>
    public class faar_usp_sale_historic_data_Result {
        public Nullable<System.DateTime> Date { get; set; }
        public string Month { get; set; }
        public string YearRange { get; set; }
        public string Category { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> LineAmount { get; set; }
        public string Unit { get; set; }
        public string Customer { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        public string GroupIncharge { get; set; }
        public string Inventory { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_sale_product_movement
    /// </summary> 
    public class faar_usp_sale_product_movement_Result
    {
        public string Employee{get;set;}
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string ProdutctPackingSize{get;set;}
        public Nullable<int> OrderIndex{get;set;}
        public string TransactionType{get;set;}
        public string Prefix{get;set;}
        /// <summary>
        /// Member spelling must match the returned column for mapping to work.
        /// </summary>
        public string Sufix{get;set;}
        public Nullable<decimal> QuantityOrValue { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_sale_register_across_location
    /// </summary> 
    public class faar_usp_sale_register_across_location_Result
    {
        public Nullable<System.DateTime> Date { get; set; }
        public string Customer { get; set; }
        public string VoucherType { get; set; }
        public string VoucherNumber { get; set; }
        public string StockItemName { get; set; }
        public Nullable<decimal> Quantity { get; set; }
        public Nullable<decimal> Value { get; set; }
        public Nullable<decimal> GrossAmount { get; set; }
        public string Junior { get; set; }
        public string Senior { get; set; }
        public string GroupIncharge { get; set; }
        public string Inventory { get; set; }
        public string Unit { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_vendors_movement
    /// </summary> 
    public class faar_usp_vendors_movement_Result
    {
        public string Inventory{get;set;}
        public string Vendor{get;set;}
        public string LedgerName{get;set;}
        public string BalanceType{get;set;}
        public Nullable<int> BalanceIndex{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_vendors_open_bills_as_on_date
    /// </summary> 
    public class faar_usp_vendors_open_bills_as_on_date_Result
    {
        public string Inventory{get;set;}
        public string Vendor{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<System.DateTime> BillDate{get;set;}
        public Nullable<System.DateTime> DueDate{get;set;}
        public Nullable<int> BillCreditPeriod{get;set;}
        public Nullable<decimal> OpeningBalance{get;set;}
        public Nullable<decimal> DueAmount{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored procedure faar_usp_vendors_payment
    /// </summary> 
    public class faar_usp_vendors_payment_Result
    {
        public string Inventory{get;set;}
        public string Vendor{get;set;}
        public Nullable<decimal> Amount{get;set;}
        public Nullable<System.DateTime> Date{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_vendors_statement
    /// </summary> 
    public class faar_usp_vendors_statement_Result
    {
        public Nullable<System.DateTime> Date{get;set;}
        public int OrderIndex{get;set;}
        public long ID{get;set;}
        public string Vendor{get;set;}
        public string Inventory{get;set;}
        public string VouchertypeName{get;set;}
        public string VoucherNumber{get;set;}
        public Nullable<decimal> RealAmount{get;set;}
        public Nullable<decimal> SignedAmount{get;set;}
        public string DrCr{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class for Stored Procedure faar_usp_vendor_ageing
    /// </summary> 
    public class faar_usp_vendor_ageing_Result
    {
        public Nullable<int> OrderIndex{get;set;}
        public string AgeBracket{get;set;}
        public string Vendor{get;set;}
        public string LedgerName{get;set;}
        /// <summary>
        /// The only non-nullable decimal among these result classes. A NULL balance from the
        /// procedure makes the row fail to materialise.
        /// </summary>
        public decimal FinalBalance{get;set;}
        public string CurrencySymbol{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_daily_stock_despatch_detail
    /// </summary> 
    public class icmsse_usp_daily_stock_despatch_detail_Result
    {
        public string Inventory { get; set; }
        public string CNF_Customer { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        /// <summary>
        /// Dates in the icmsse_ results are strings, so sorting is by text and not by calendar
        /// order.
        /// </summary>
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public string Barcode { get; set; }
        public string OrderAndPartNo { get; set; }
        /// <summary>
        /// Nullable int. Summing despatch quantities needs null handling.
        /// </summary>
        public Nullable<int> DespatchQuantity { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_daily_stock_despatch_summary
    /// </summary> 
    public class icmsse_usp_daily_stock_despatch_summary_Result
    {
        public string Inventory { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public Nullable<int> DespatchQuantity { get; set; }
        public string CNFOrCustomer { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_daily_stock_receive_detail
    /// </summary> 
    public class icmsse_usp_daily_stock_receive_detail_Result
    {
        public string Inventory { get; set; }
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public string Barcode { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_daily_stock_transfer_detail
    /// </summary> 
    public class icmsse_usp_daily_stock_transfer_detail_Result
    {
        public string SourceInventory { get; set; }
        public string DestinationInventory { get; set; }
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public string Barcode { get; set; }
        public Nullable<int> DespatchQuantity { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_production_by_batchno
    /// </summary> 
    public class icmsse_usp_production_by_batchno_Result
    {
        public string Inventory{get;set;}
        public string Category{get;set;}
        public string Product{get;set;}
        public string PackingSize{get;set;}
        public string BatchNo{get;set;}
        public string MfgDate{get;set;}
        public string ExpDate{get;set;}
        /// <summary>
        /// Case count is a decimal, while the unit count is a string and must be parsed before use.
        /// </summary>
        public Nullable<decimal> QuantityInCase{get;set;}
        public string QuantityInUnit{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_production_by_daterange
    /// </summary> 
    public class icmsse_usp_production_by_daterange_Result
    {
        public string Inventory { get; set; }
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string BatchNo { get; set; }
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public Nullable<decimal> QuantityInCase { get; set; }
        public string QuantityInUnit { get; set; }
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_stock_despatch_history
    /// </summary> 
    public class icmsse_usp_stock_despatch_history_Result
    {
        public string Inventory{get;set;}
        public string Customer{get;set;}
        public string GroupIncharge{get;set;}
        public string Product{get;set;}
        public string PackingSize{get;set;}
        public string BatchNo{get;set;}
        public string MfgDate{get;set;}
        public string ExpDate{get;set;}
        public Nullable<int> DespatchQuantity{get;set;}
    }
}
namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure icmsse_usp_stock_movement_by_location
    /// </summary> 
    public class icmsse_usp_stock_movement_by_location_Result
    {
        public string Category { get; set; }
        public string Product { get; set; }
        public string PackingSize { get; set; }
        public string Unit { get; set; }
        public string SourceInventory { get; set; }
        public Nullable<System.DateTime> TransferDate { get; set; }
        public Nullable<decimal> TransferQuantityInCase { get; set; }
        public Nullable<decimal> TransferQuantityInUnit { get; set; }
        public string DestinationInventory { get; set; }
        public Nullable<System.DateTime> ReceiveDate { get; set; }
        /// <summary>
        /// Int, whereas TransferQuantityInCase is a decimal. Comparing sent and received case
        /// counts needs a conversion.
        /// </summary>
        public Nullable<int> ReceiveQuantityInCase { get; set; }
        public Nullable<decimal> ReceiveQuantityInUnit { get; set; }
    }
    /// <summary>
    /// One barcode record of a product option. Every column except ID is nullable, so a barcode row
    /// can exist without an option or a box number.
    /// </summary>
    public class icms_product_barcode {
        public long ID { get; set; }
        /// <summary>
        /// Foreign key to icms_product_option.ID. When it is null the icms_product_option
        /// navigation stays null as well.
        /// </summary>
        public Nullable<long> ProductOptionID { get; set; }
        public Nullable<int> BoxNo { get; set; }
        public string Barcode { get; set; }
        public Nullable<long> LastInventoryID { get; set; }
        public Nullable<int> LastStatusID { get; set; }
    
        /// <summary>
        /// Virtual, so Entity Framework can create a proxy that loads the parent option on first
        /// access. Reading it after the context is disposed throws if the option was never loaded.
        /// </summary>
        public virtual icms_product_option icms_product_option { get; set; }
    }
    
    /// <summary>
    /// A product batch held at one inventory: the product, packing size, batch and dates, plus the
    /// barcode rows issued for it. The batch fields form the shared key that the barcode rows point
    /// back to.
    /// </summary>
    public class icms_product_option {
        public icms_product_option()
        {
            // Starts the barcode collection empty rather than null, so code that adds to or
            // iterates icms_product_barcode on a new option needs no null check. Entity Framework
            // fills this same collection when it loads barcodes for an existing option.
            this.icms_product_barcode = new HashSet<icms_product_barcode>();
        }
    
        public long ID { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public string BatchNo { get; set; }
        /// <summary>
        /// Kept as text rather than DateTime, like the dates in the icmsse_ report rows, so sorting
        /// or comparing these values works on characters and not on calendar order.
        /// </summary>
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public Nullable<decimal> MRP { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// Nullable, so code that reads it to number the next box has to handle null. The barcode
        /// rows of this option carry their own BoxNo.
        /// </summary>
        public Nullable<int> MaxBoxNo { get; set; }
    
        /// <summary>
        /// Virtual for lazy loading by Entity Framework. Each barcode row here points back to this
        /// option through ProductOptionID and its own icms_product_option property.
        /// </summary>
        public virtual ICollection<icms_product_barcode> icms_product_barcode { get; set; }
        /// <summary>
        /// Virtual navigation to the product master, kept in step with ProductID. It stays null
        /// when ProductID is null.
        /// </summary>
        public virtual selradex_product_master selradex_product_master { get; set; }
        /// <summary>
        /// Virtual navigation to the packing-size master, kept in step with PackingSizeID. It stays
        /// null when PackingSizeID is null.
        /// </summary>
        public virtual selradex_packingsize_master selradex_packingsize_master { get; set; }
    }
}
