/*
 * Exposes a set of database stored procedures as typed methods on the entity context, one method
 * per procedure, each returning rows mapped to its own result class. Every method follows the same
 * path: each argument becomes a named ObjectParameter, which carries the value when one is present
 * or a typed null when it is absent. The whole set is then handed to the underlying
 * ObjectContext's ExecuteFunction under the procedure's name. The methods share no state beyond
 * the context itself, so they can be called in any order. They differ only in which dates, flags,
 * id-list strings and bracket numbers they send: stock reports, then customer reports, then vendor
 * reports.
 */
namespace SELRADEX.ServerData
{
    public partial class ServerEntities : System.Data.Entity.DbContext
    {
        /// <summary>
        /// Runs faar_usp_pmstock_movement with a date range, a display switch and two id-list
        /// strings, and returns its rows as faar_usp_pmstock_movement_Result objects. The method is
        /// virtual, so a derived context can replace it. The returned ObjectResult reads rows from
        /// an open data reader and can be enumerated only once; a second enumeration throws.
        /// Callers that need the rows more than once should copy them into a list first.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_pmstock_movement_Result> faar_usp_pmstock_movement(
            System.Nullable<System.DateTime> startDate,System.Nullable<System.DateTime> endDate,System.Nullable<int> displayQuantityOrValue,string inventoryIds,
            string materialIds)
        {
            // When startDate has no value, the type-only constructor is used. The parameter still
            // exists with a DateTime type but a null value, and it reaches the procedure as a
            // database NULL. So the parameter is sent on every call, whether or not a date is
            // supplied.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // Follows the same rule as the start date: a missing end date is sent as a typed NULL
            // and is never left out. The procedure itself receives an open-ended range and decides
            // how to treat it.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // displayQuantityOrValue is passed through as a plain int. There is no range check
            // here, so any integer the caller gives, including zero or a negative number, reaches
            // the procedure unchanged.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", typeof(int));
            
            // Strings use a null test instead of HasValue. A null string becomes a typed string
            // NULL. An empty string is not null, so it is sent as an empty value, and callers must
            // choose between the two on purpose.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // Uses the same null rule as inventoryIds. The string is forwarded exactly as given;
            // no splitting, trimming or validation of its contents happens in this method.
            var materialIdsParameter = materialIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MaterialIds", materialIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MaterialIds", typeof(string));
    
            // DbContext does not expose ExecuteFunction, so the context is cast to
            // IObjectContextAdapter to reach the ObjectContext beneath it. The first argument is
            // the function import name, and the ObjectParameter names must match that import's
            // parameter names. The compiler checks none of these strings, so a typo surfaces only
            // when this call runs.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_pmstock_movement_Result>("faar_usp_pmstock_movement", startDateParameter, endDateParameter, displayQuantityOrValueParameter, inventoryIdsParameter, materialIdsParameter);
        }

        /// <summary>
        /// Has the same shape as faar_usp_pmstock_movement: the same five arguments in the same
        /// order. It calls faar_usp_rmstock_movement instead and maps rows to
        /// faar_usp_rmstock_movement_Result. The two methods share no code, so a change to one
        /// parameter list has to be copied to the other by hand.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_rmstock_movement_Result> faar_usp_rmstock_movement(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate, 
            System.Nullable<int> displayQuantityOrValue, 
            string inventoryIds,
            string materialIds)
        {
            // A null startDate is still sent, as a typed DateTime NULL, just as in the pm variant.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A null endDate is likewise sent as a typed DateTime NULL rather than being dropped
            // from the call.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // This is the same unchecked int switch as in faar_usp_pmstock_movement; whatever
            // integer is given passes straight through.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", typeof(int));
            
            // A null inventoryIds becomes a typed string NULL, while an empty string is sent as an
            // empty value.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // materialIds follows the same null rule. Its parameter name "MaterialIds" must match
            // the import exactly.
            var materialIdsParameter = materialIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MaterialIds", materialIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MaterialIds", typeof(string));
    
            // The procedure name string and the generic result type must both name the rm variant.
            // Editing only one of them after copying from the pm method would pair one procedure
            // with the other's result type.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_rmstock_movement_Result>("faar_usp_rmstock_movement", startDateParameter, endDateParameter, displayQuantityOrValueParameter, inventoryIdsParameter, materialIdsParameter);
        }

        /// <summary>
        /// Point-in-time stock report. It takes a single date instead of a range, adds a
        /// showPackingSize flag, and filters by productIds in place of materialIds. It returns
        /// faar_usp_fgstock_as_on_date_Result rows, which can be enumerated only once.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_fgstock_as_on_date_Result> faar_usp_fgstock_as_on_date(
            System.Nullable<System.DateTime> date, 
            System.Nullable<int> displayQuantityOrValue, 
            System.Nullable<bool> showPackingSize, 
            string inventoryIds,
            string productIds)
        {
            // The single date follows the same rule as range dates: when absent, it is sent as a
            // typed DateTime NULL under the name "Date".
            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));
            
            // The display switch is forwarded unchanged as an int, or as a typed int NULL when it
            // has no value.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", typeof(int));
            
            // showPackingSize has three states: true, false, or null. Null is sent as a typed bool
            // NULL, so leaving the flag unset is not the same as passing false.
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", showPackingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", typeof(bool));
            
            // A null inventoryIds becomes a typed string NULL; an empty string is sent as it is.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // productIds follows the same null rule. It is sent under "ProductIds", not
            // "MaterialIds", which matches this report's import.
            var productIdsParameter = productIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", productIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", typeof(string));
    
            // The arguments are sent in signature order: date, display switch, packing flag,
            // inventory ids, product ids.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_as_on_date_Result>("faar_usp_fgstock_as_on_date", dateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, inventoryIdsParameter, productIdsParameter);
        }

        /// <summary>
        /// Takes the same five arguments, with the same null handling, as
        /// faar_usp_fgstock_as_on_date. It runs faar_usp_fgstock_closing and maps rows to
        /// faar_usp_fgstock_closing_Result. The two methods are independent copies.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_fgstock_closing_Result> faar_usp_fgstock_closing(
            System.Nullable<System.DateTime> date, 
            System.Nullable<int> displayQuantityOrValue, 
            System.Nullable<bool> showPackingSize, 
            string inventoryIds,
            string productIds)
        {
            // A missing date is sent as a typed DateTime NULL under "Date".
            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));
            
            // The int switch is forwarded without any range check.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", typeof(int));
            
            // The packing flag has three states here too; null and false reach the procedure as
            // different values.
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", showPackingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", typeof(bool));
            
            // A null inventoryIds is sent as a typed NULL, while an empty string is sent as an
            // empty value.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // productIds is forwarded verbatim, or as a typed NULL when it is null.
            var productIdsParameter = productIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", productIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", typeof(string));
    
            // Only the procedure name and result type differ from the as-on-date call; the
            // parameter list is identical.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_closing_Result>("faar_usp_fgstock_closing", dateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, inventoryIdsParameter, productIdsParameter);
        }

        /// <summary>
        /// Combines the date range of the movement methods with the packing flag of the other fg
        /// methods, giving six parameters. The result is faar_usp_fgstock_inward_Result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_fgstock_inward_Result> faar_usp_fgstock_inward(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate, 
            System.Nullable<int> displayQuantityOrValue, 
            System.Nullable<bool> showPackingSize, 
            string inventoryIds,
            string productIds)
        {
            // A start date with no value is sent as a typed DateTime NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // The end date is handled the same way. No check here ensures that startDate is not
            // after endDate, so a reversed range, for example a start on the 10th and an end on
            // the 5th, is passed as given.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // The display switch is forwarded unchanged.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new System.Data.Entity.Core.Objects.ObjectParameter("DisplayQuantityOrValue", typeof(int));
            
            // The packing flag keeps its three states: true, false, or typed bool NULL.
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", showPackingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", typeof(bool));
            
            // A null inventoryIds becomes a typed string NULL.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // A null productIds becomes a typed string NULL; any other string, including an empty
            // one, is sent unchanged.
            var productIdsParameter = productIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", productIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", typeof(string));
    
            // Six parameters in signature order; the packing flag sits between the display switch
            // and the id lists.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_inward_Result>("faar_usp_fgstock_inward", startDateParameter, endDateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, inventoryIdsParameter, productIdsParameter);
        }

        /// <summary>
        /// Customer report over a date range, filtered by two strings, ledgerNames and customerIds.
        /// It has no display switch or packing flag. The result is
        /// faar_usp_customers_movement_Result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_customers_movement_Result> faar_usp_customers_movement(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate, 
            string ledgerNames,
            string customerIds)
        {
            // A null start date is sent as a typed DateTime NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A null end date is sent as a typed DateTime NULL, with no ordering check against the
            // start date.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // ledgerNames is a free string: null becomes a typed string NULL, and anything else,
            // empty included, is sent unchanged.
            var ledgerNamesParameter = ledgerNames != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", ledgerNames) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", typeof(string));
            
            // customerIds follows the same null rule and is sent under "CustomerIds".
            var customerIdsParameter = customerIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", customerIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", typeof(string));
    
            // Four parameters go out in the order: start date, end date, ledger names, customer
            // ids.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customers_movement_Result>("faar_usp_customers_movement", startDateParameter, endDateParameter, ledgerNamesParameter, customerIdsParameter);
        }

        /// <summary>
        /// Like the customer movement report but without a ledger filter: only a date range and
        /// customerIds, returning faar_usp_customers_collection_Result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_customers_collection_Result> faar_usp_customers_collection(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate,
            string customerIds)
        {
            // A missing start date is sent as a typed NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A missing end date is sent as a typed NULL.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // A null customerIds becomes a typed string NULL; an empty string is sent as empty.
            var customerIdsParameter = customerIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", customerIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", typeof(string));
    
            // Three parameters in signature order.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customers_collection_Result>("faar_usp_customers_collection", startDateParameter, endDateParameter, customerIdsParameter);
        }

        /// <summary>
        /// Has the same three arguments as faar_usp_customers_collection and differs only in the
        /// procedure it runs and the result type faar_usp_customers_creditnote_Result.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_customers_creditnote_Result> faar_usp_customers_creditnote(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate,
            string customerIds)
        {
            // A null start date is sent as a typed DateTime NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A null end date is sent as a typed DateTime NULL.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // customerIds is forwarded verbatim when it is not null.
            var customerIdsParameter = customerIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", customerIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", typeof(string));
    
            // Only the name string and result type separate this call from the collection call.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customers_creditnote_Result>("faar_usp_customers_creditnote", startDateParameter, endDateParameter, customerIdsParameter);
        }

        /// <summary>
        /// Despite "as_on_date" in its name, this method takes a start and an end date, like the
        /// movement reports, plus ledgerNames and customerIds. Both dates are sent, as typed NULLs
        /// when missing.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_customers_open_bills_as_on_date_Result> faar_usp_customers_open_bills_as_on_date(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate, 
            string ledgerNames,
            string customerIds)
        {
            // A null start date is sent as a typed NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A null end date is sent as a typed NULL.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // A null ledgerNames becomes a typed string NULL.
            var ledgerNamesParameter = ledgerNames != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", ledgerNames) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", typeof(string));
            
            // A null customerIds becomes a typed string NULL.
            var customerIdsParameter = customerIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", customerIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", typeof(string));
    
            // Four parameters in signature order, matching faar_usp_customers_movement.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customers_open_bills_as_on_date_Result>("faar_usp_customers_open_bills_as_on_date", startDateParameter, endDateParameter, ledgerNamesParameter, customerIdsParameter);
        }

        /// <summary>
        /// Customer statement over a date range. It inserts a margeLedgers flag between ledgerNames
        /// and customerIds, so positional callers must keep that order.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_customers_statement_Result> faar_usp_customers_statement(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate, 
            string ledgerNames,
            System.Nullable<bool> margeLedgers, 
            string customerIds)
        {
            // A missing start date is sent as a typed DateTime NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A missing end date is sent as a typed DateTime NULL.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // ledgerNames follows the usual string null rule.
            var ledgerNamesParameter = ledgerNames != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", ledgerNames) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", typeof(string));
            
            // The flag has three states, and null is sent as a typed bool NULL. The parameter name
            // is spelled "MargeLedgers" and must match the import as written.
            var margeLedgersParameter = margeLedgers.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MargeLedgers", margeLedgers) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MargeLedgers", typeof(bool));
            
            // A null customerIds becomes a typed string NULL.
            var customerIdsParameter = customerIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", customerIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", typeof(string));
    
            // Five parameters; the flag is fourth, as in the signature.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customers_statement_Result>("faar_usp_customers_statement", startDateParameter, endDateParameter, ledgerNamesParameter, margeLedgersParameter, customerIdsParameter);
        }

        /// <summary>
        /// Point-in-time credit limit report: one date, ledgerNames and customerIds, returning
        /// faar_usp_customers_credit_limit_as_on_date_Result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_customers_credit_limit_as_on_date_Result> faar_usp_customers_credit_limit_as_on_date(
            System.Nullable<System.DateTime> date, 
            string ledgerNames,
            string customerIds)
        {
            // When the single date is absent, it is sent as a typed DateTime NULL under "Date".
            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));
            
            // A null ledgerNames becomes a typed string NULL.
            var ledgerNamesParameter = ledgerNames != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", ledgerNames) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", typeof(string));
            
            // A null customerIds becomes a typed string NULL.
            var customerIdsParameter = customerIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", customerIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", typeof(string));
    
            // Three parameters in signature order.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customers_credit_limit_as_on_date_Result>("faar_usp_customers_credit_limit_as_on_date", dateParameter, ledgerNamesParameter, customerIdsParameter);
        }

        /// <summary>
        /// Customer ageing report with nineteen parameters: a date, ledgerNames, customerIds, then
        /// sixteen int values named AgeBracket11 and AgeBracket12 through AgeBracket81 and
        /// AgeBracket82, in pairs. Each value is optional and is wrapped on its own. The method
        /// only forwards the values; it does not compute any brackets.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_customer_ageing_Result> faar_usp_customer_ageing(
            System.Nullable<System.DateTime> date, 
            string ledgerNames,
            string customerIds, 
            System.Nullable<int> ageBracket11, 
            System.Nullable<int> ageBracket12, 
            System.Nullable<int> ageBracket21, 
            System.Nullable<int> ageBracket22, 
            System.Nullable<int> ageBracket31, 
            System.Nullable<int> ageBracket32, 
            System.Nullable<int> ageBracket41, 
            System.Nullable<int> ageBracket42, 
            System.Nullable<int> ageBracket51, 
            System.Nullable<int> ageBracket52, 
            System.Nullable<int> ageBracket61, 
            System.Nullable<int> ageBracket62, 
            System.Nullable<int> ageBracket71, 
            System.Nullable<int> ageBracket72, 
            System.Nullable<int> ageBracket81, 
            System.Nullable<int> ageBracket82)
        {
            // A missing date is sent as a typed DateTime NULL.
            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));
            
            // A null ledgerNames becomes a typed string NULL.
            var ledgerNamesParameter = ledgerNames != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", ledgerNames) :
                new System.Data.Entity.Core.Objects.ObjectParameter("LedgerNames", typeof(string));
            
            // A null customerIds becomes a typed string NULL.
            var customerIdsParameter = customerIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", customerIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIds", typeof(string));
            
            // Each bracket value is checked and sent on its own. No check here compares the two
            // values of a pair or one pair with the next, so AgeBracket11 = 31 with AgeBracket12 =
            // 30 reaches the procedure unchanged.
            var ageBracket11Parameter = ageBracket11.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket11", ageBracket11) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket11", typeof(int));
            
            // The second value of the first pair; null becomes a typed int NULL, independent of
            // AgeBracket11.
            var ageBracket12Parameter = ageBracket12.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket12", ageBracket12) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket12", typeof(int));
            
            // The second pair starts here; the same independent null rule applies.
            var ageBracket21Parameter = ageBracket21.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket21", ageBracket21) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket21", typeof(int));
            
            var ageBracket22Parameter = ageBracket22.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket22", ageBracket22) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket22", typeof(int));
            
            // The third pair is handled the same way; each of its values may be null while the
            // neighbouring pairs are set.
            var ageBracket31Parameter = ageBracket31.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket31", ageBracket31) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket31", typeof(int));
            
            var ageBracket32Parameter = ageBracket32.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket32", ageBracket32) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket32", typeof(int));
            
            // The fourth pair. The vendor ageing method stops after this pair.
            var ageBracket41Parameter = ageBracket41.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket41", ageBracket41) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket41", typeof(int));
            
            var ageBracket42Parameter = ageBracket42.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket42", ageBracket42) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket42", typeof(int));
            
            // The fifth to eighth pairs appear only in the customer ageing method.
            var ageBracket51Parameter = ageBracket51.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket51", ageBracket51) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket51", typeof(int));
            
            var ageBracket52Parameter = ageBracket52.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket52", ageBracket52) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket52", typeof(int));
            
            // The sixth pair, with the same typed-NULL rule.
            var ageBracket61Parameter = ageBracket61.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket61", ageBracket61) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket61", typeof(int));
            
            var ageBracket62Parameter = ageBracket62.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket62", ageBracket62) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket62", typeof(int));
            
            // The seventh pair, with the same typed-NULL rule.
            var ageBracket71Parameter = ageBracket71.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket71", ageBracket71) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket71", typeof(int));
            
            var ageBracket72Parameter = ageBracket72.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket72", ageBracket72) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket72", typeof(int));
            
            // The eighth and last pair, with the same typed-NULL rule.
            var ageBracket81Parameter = ageBracket81.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket81", ageBracket81) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket81", typeof(int));
            
            // The final bracket value; null is sent as a typed int NULL.
            var ageBracket82Parameter = ageBracket82.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket82", ageBracket82) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket82", typeof(int));
    
            // All nineteen parameters are passed in signature order. Adding or removing a bracket
            // means changing the signature, the wrapping block and this argument list together.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customer_ageing_Result>("faar_usp_customer_ageing", dateParameter, ledgerNamesParameter, customerIdsParameter, ageBracket11Parameter, ageBracket12Parameter, ageBracket21Parameter, ageBracket22Parameter, ageBracket31Parameter, ageBracket32Parameter, ageBracket41Parameter, ageBracket42Parameter, ageBracket51Parameter, ageBracket52Parameter, ageBracket61Parameter, ageBracket62Parameter, ageBracket71Parameter, ageBracket72Parameter, ageBracket81Parameter, ageBracket82Parameter);
        }

        /// <summary>
        /// Vendor ageing report: a date, vendorIds, inventoryIds, and eight bracket values in four
        /// pairs. Here vendorIds comes before inventoryIds, the reverse of
        /// faar_usp_vendors_movement. Both are strings, so swapping them at a call site still
        /// compiles.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_vendor_ageing_Result> faar_usp_vendor_ageing(
            System.Nullable<System.DateTime> date, 
            string vendorIds,
            string inventoryIds, 
            System.Nullable<int> ageBracket11, 
            System.Nullable<int> ageBracket12, 
            System.Nullable<int> ageBracket21, 
            System.Nullable<int> ageBracket22, 
            System.Nullable<int> ageBracket31, 
            System.Nullable<int> ageBracket32, 
            System.Nullable<int> ageBracket41, 
            System.Nullable<int> ageBracket42)
        {
            // A missing date is sent as a typed DateTime NULL.
            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));
            
            // A null vendorIds becomes a typed string NULL; an empty string is sent as empty.
            var vendorIdsParameter = vendorIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", vendorIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", typeof(string));
            
            // A null inventoryIds becomes a typed string NULL.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // The bracket values follow the customer ageing pattern: each is optional, sent as a
            // typed int NULL when absent, with no ordering check.
            var ageBracket11Parameter = ageBracket11.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket11", ageBracket11) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket11", typeof(int));
            
            var ageBracket12Parameter = ageBracket12.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket12", ageBracket12) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket12", typeof(int));
            
            // The second pair, handled the same way.
            var ageBracket21Parameter = ageBracket21.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket21", ageBracket21) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket21", typeof(int));
            
            var ageBracket22Parameter = ageBracket22.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket22", ageBracket22) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket22", typeof(int));
            
            // The third pair, handled the same way.
            var ageBracket31Parameter = ageBracket31.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket31", ageBracket31) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket31", typeof(int));
            
            var ageBracket32Parameter = ageBracket32.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket32", ageBracket32) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket32", typeof(int));
            
            // The fourth and last pair for vendors.
            var ageBracket41Parameter = ageBracket41.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket41", ageBracket41) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket41", typeof(int));
            
            // The final vendor bracket value; null is sent as a typed int NULL.
            var ageBracket42Parameter = ageBracket42.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket42", ageBracket42) :
                new System.Data.Entity.Core.Objects.ObjectParameter("AgeBracket42", typeof(int));
    
            // Eleven parameters in signature order, with vendor ids before inventory ids.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_vendor_ageing_Result>("faar_usp_vendor_ageing", dateParameter, vendorIdsParameter, inventoryIdsParameter, ageBracket11Parameter, ageBracket12Parameter, ageBracket21Parameter, ageBracket22Parameter, ageBracket31Parameter, ageBracket32Parameter, ageBracket41Parameter, ageBracket42Parameter);
        }

        /// <summary>
        /// Vendor movement report over a date range, filtered by inventoryIds and then vendorIds,
        /// returning faar_usp_vendors_movement_Result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_vendors_movement_Result> faar_usp_vendors_movement(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate, 
            string inventoryIds,
            string vendorIds)
        {
            // A null start date is sent as a typed DateTime NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A null end date is sent as a typed DateTime NULL, with no check against the start
            // date.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // A null inventoryIds becomes a typed string NULL.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // A null vendorIds becomes a typed string NULL; any non-null string is sent unchanged.
            var vendorIdsParameter = vendorIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", vendorIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", typeof(string));
    
            // Four parameters, with inventory ids before vendor ids.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_vendors_movement_Result>("faar_usp_vendors_movement", startDateParameter, endDateParameter, inventoryIdsParameter, vendorIdsParameter);
        }

        /// <summary>
        /// Takes only two string filters, inventoryIds then vendorIds. No date is sent from here,
        /// even though the name ends in "as_on_date".
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_vendors_open_bills_as_on_date_Result> faar_usp_vendors_open_bills_as_on_date(
            string inventoryIds,
            string vendorIds)
        {
            // A null inventoryIds becomes a typed string NULL, so calling with both arguments null
            // still runs the procedure with two NULL parameters.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // A null vendorIds becomes a typed string NULL.
            var vendorIdsParameter = vendorIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", vendorIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", typeof(string));
    
            // Two parameters in signature order.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_vendors_open_bills_as_on_date_Result>("faar_usp_vendors_open_bills_as_on_date", inventoryIdsParameter, vendorIdsParameter);
        }

        /// <summary>
        /// Has the same four arguments, in the same order, as faar_usp_vendors_movement, and
        /// returns faar_usp_vendors_payment_Result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_vendors_payment_Result> faar_usp_vendors_payment(
            System.Nullable<System.DateTime> startDate, 
            System.Nullable<System.DateTime> endDate, 
            string inventoryIds,
            string vendorIds)
        {
            // A null start date is sent as a typed DateTime NULL.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));
            
            // A null end date is sent as a typed DateTime NULL.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));
            
            // A null inventoryIds becomes a typed string NULL.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));
            
            // A null vendorIds becomes a typed string NULL.
            var vendorIdsParameter = vendorIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", vendorIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("VendorIds", typeof(string));
    
            // Only the procedure name and result type differ from the vendor movement call.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_vendors_payment_Result>("faar_usp_vendors_payment", startDateParameter, endDateParameter, inventoryIdsParameter, vendorIdsParameter);
        }
    }
}
