/*
 * Wraps database functions as typed methods on the ServerEntities context, each one running
 * through the ObjectContext that sits beneath the DbContext. Every method with arguments turns
 * each argument into a named ObjectParameter. A parameter carries the value when one is given, and
 * only its CLR type when the argument is null. The method then calls ExecuteFunction with the
 * function name and those parameters and returns the rows as an ObjectResult of a per-function row
 * type. The methods share no fields, so no call depends on another having run first.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;

    public partial class ServerEntities : DbContext
    {
        /// <summary>
        /// Runs faar_usp_pmstock_ageing_by_holding_time with a date, a display switch and two id
        /// strings, returning its rows. It is virtual so a derived context, such as a test double,
        /// can override it without touching the database. The two id arguments are plain strings
        /// passed through whole; nothing here splits, trims or checks them, so any format rule
        /// lives in the database function.
        /// </summary>
        public virtual ObjectResult<faar_usp_pmstock_ageing_by_holding_time_Result> faar_usp_pmstock_ageing_by_holding_time(Nullable<System.DateTime> date, Nullable<int> displayQuantityOrValue, string inventoryIds, string materialIds)
        {
            // A null date still needs a parameter typed as DateTime, because the constructor that
            // takes only a value gets its type from that value. With no value, the parameter has a
            // type but a null Value, which Entity Framework sends as a database NULL.
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            // DisplayQuantityOrValue is passed through as given. For example, 2 becomes a
            // parameter holding 2, and null becomes an int-typed parameter with no value. No range
            // is enforced on this side.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            // Strings are reference types, so the test is against null rather than HasValue. An
            // empty string is not null and is sent as an actual value, which differs from sending
            // NULL.
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            // The name "MaterialIds" must match the function import's declared parameter name in
            // the model exactly. A renamed or misspelled parameter makes ExecuteFunction fail at
            // run time, not at compile time.
            var materialIdsParameter = materialIds != null ?
                new ObjectParameter("MaterialIds", materialIds) :
                new ObjectParameter("MaterialIds", typeof(string));
    
            // DbContext implements IObjectContextAdapter explicitly, so the cast is needed to
            // reach ObjectContext. ExecuteFunction runs the function at once and returns an
            // ObjectResult that can be enumerated only once. Callers that need the rows twice must
            // copy them, for example with ToList.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_pmstock_ageing_by_holding_time_Result>("faar_usp_pmstock_ageing_by_holding_time", dateParameter, displayQuantityOrValueParameter, inventoryIdsParameter, materialIdsParameter);
        }
    
        /// <summary>
        /// Same shape as the pmstock method above, but it calls
        /// faar_usp_rmstock_ageing_by_holding_time and reads rows into its own result type. The
        /// parameter names are identical, so one argument set can feed either method.
        /// </summary>
        public virtual ObjectResult<faar_usp_rmstock_ageing_by_holding_time_Result> faar_usp_rmstock_ageing_by_holding_time(Nullable<System.DateTime> date, Nullable<int> displayQuantityOrValue, string inventoryIds, string materialIds)
        {
            // Null date gives a DateTime-typed parameter with no value, as in the other methods.
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            var materialIdsParameter = materialIds != null ?
                new ObjectParameter("MaterialIds", materialIds) :
                new ObjectParameter("MaterialIds", typeof(string));
    
            // The function name string and the generic row type must both match an entry in the
            // model. If they disagree with the model, the mismatch surfaces only when this line
            // runs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_rmstock_ageing_by_holding_time_Result>("faar_usp_rmstock_ageing_by_holding_time", dateParameter, displayQuantityOrValueParameter, inventoryIdsParameter, materialIdsParameter);
        }
    
        /// <summary>
        /// Runs unitack_usp_sr_wise_order_breakdown over a start and end date with a packing-size
        /// flag and two id strings. The prefix "unitack" is spelled as the function is named in the
        /// model and must stay that way to be found.
        /// </summary>
        public virtual ObjectResult<unitack_usp_sr_wise_order_breakdown_Result> unitack_usp_sr_wise_order_breakdown(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<bool> showPackingSize, string customerIds, string productIds)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // A null flag is sent as NULL, not as false. For example, showPackingSize = null gives
            // a bool-typed parameter with no value, while false gives a parameter holding false.
            // The database function may treat these two cases differently.
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The five parameters go in the same order as the method's arguments: dates, flag,
            // customer ids, product ids.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitack_usp_sr_wise_order_breakdown_Result>("unitack_usp_sr_wise_order_breakdown", startDateParameter, endDateParameter, showPackingSizeParameter, customerIdsParameter, productIdsParameter);
        }

        /// <summary>
        /// Runs unitrack_usp_order_history_summary with a date range, an optional status id and two
        /// id strings. The method does not check that startDate is before endDate, and it does not
        /// check that either date is set.
        /// </summary>
        public virtual ObjectResult<unitrack_usp_order_history_summary_Result> unitrack_usp_order_history_summary(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> statusId, string customerIds, string productIds)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // statusId null reaches the database as NULL. Any reading of NULL as "all statuses"
            // would belong to the function, not to this code.
            var statusIdParameter = statusId.HasValue ?
                new ObjectParameter("StatusId", statusId) :
                new ObjectParameter("StatusId", typeof(int));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // Returns rows of unitrack_usp_order_history_summary_Result. The detail method below
            // takes a wider filter set over the same kind of date range.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_order_history_summary_Result>("unitrack_usp_order_history_summary", startDateParameter, endDateParameter, statusIdParameter, customerIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// Runs unitrack_usp_order_history_detail with eight filters: two dates, two optional int
        /// ids, three id strings and one optional long inventory id. Each argument is handled on
        /// its own, so any mix of null and set values is accepted here.
        /// </summary>
        public virtual ObjectResult<unitrack_usp_order_history_detail_Result> unitrack_usp_order_history_detail(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> receiveTypeId, Nullable<int> statusId, string customerIds, string cnfIds, string productIds, Nullable<long> inventoryId)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var receiveTypeIdParameter = receiveTypeId.HasValue ?
                new ObjectParameter("ReceiveTypeId", receiveTypeId) :
                new ObjectParameter("ReceiveTypeId", typeof(int));
    
            var statusIdParameter = statusId.HasValue ?
                new ObjectParameter("StatusId", statusId) :
                new ObjectParameter("StatusId", typeof(int));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            // CnfIds follows the same string rule as the other id lists: null becomes a typed
            // empty parameter, and anything else, including an empty string, is sent as given.
            var cnfIdsParameter = cnfIds != null ?
                new ObjectParameter("CnfIds", cnfIds) :
                new ObjectParameter("CnfIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // inventoryId is a single long here, unlike the string InventoryIds used elsewhere.
            // The parameter therefore carries one number, not a list.
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // The call passes all eight parameters. Adding or removing one means changing the
            // model's function import too, or the call no longer lines up with it.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_order_history_detail_Result>("unitrack_usp_order_history_detail", startDateParameter, endDateParameter, receiveTypeIdParameter, statusIdParameter, customerIdsParameter, cnfIdsParameter, productIdsParameter, inventoryIdParameter);
        }
    
        /// <summary>
        /// Runs unitrack_usp_order_history_detail_status for one order or part, identified by a
        /// long id and an int part number. Both are optional on this side, and either may be sent
        /// as NULL.
        /// </summary>
        public virtual ObjectResult<unitrack_usp_order_history_detail_status_Result> unitrack_usp_order_history_detail_status(Nullable<long> orderOrPartId, Nullable<int> partOrderNo)
        {
            var orderOrPartIdParameter = orderOrPartId.HasValue ?
                new ObjectParameter("OrderOrPartId", orderOrPartId) :
                new ObjectParameter("OrderOrPartId", typeof(long));
    
            var partOrderNoParameter = partOrderNo.HasValue ?
                new ObjectParameter("PartOrderNo", partOrderNo) :
                new ObjectParameter("PartOrderNo", typeof(int));
    
            // Only the two parameters built above are passed, so the function sees exactly
            // OrderOrPartId and PartOrderNo.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_order_history_detail_status_Result>("unitrack_usp_order_history_detail_status", orderOrPartIdParameter, partOrderNoParameter);
        }
    
        /// <summary>
        /// Runs faar_usp_customers_performance for a single date, with ledger names and customer
        /// ids passed as strings.
        /// </summary>
        public virtual ObjectResult<faar_usp_customers_performance_Result> faar_usp_customers_performance(Nullable<System.DateTime> date, string ledgerNames, string customerIds)
        {
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            // ledgerNames is sent unchanged. Its contents are not parsed or escaped here, and the
            // parameter mechanism carries it as a value, not as SQL text.
            var ledgerNamesParameter = ledgerNames != null ?
                new ObjectParameter("LedgerNames", ledgerNames) :
                new ObjectParameter("LedgerNames", typeof(string));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            // Returns rows of faar_usp_customers_performance_Result in the order the function
            // produces them. No sorting is applied here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customers_performance_Result>("faar_usp_customers_performance", dateParameter, ledgerNamesParameter, customerIdsParameter);
        }

        /// <summary>
        /// Runs unitrack_usp_onhold_customers_history with customer ids and a date. The argument
        /// order here is ids first, then date, which is the reverse of most methods in this class.
        /// </summary>
        public virtual ObjectResult<unitrack_usp_onhold_customers_history_Result> unitrack_usp_onhold_customers_history(string customerIDs, Nullable<System.DateTime> onHoldDate)
        {
            // The parameter name is "CustomerIDs" with capital IDs. The other methods use
            // "CustomerIds", and this spelling must match this function import in the model.
            var customerIDsParameter = customerIDs != null ?
                new ObjectParameter("CustomerIDs", customerIDs) :
                new ObjectParameter("CustomerIDs", typeof(string));
    
            var onHoldDateParameter = onHoldDate.HasValue ?
                new ObjectParameter("OnHoldDate", onHoldDate) :
                new ObjectParameter("OnHoldDate", typeof(System.DateTime));
    
            // The parameters are passed in the same order as the arguments: ids, then date.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_onhold_customers_history_Result>("unitrack_usp_onhold_customers_history", customerIDsParameter, onHoldDateParameter);
        }

        /// <summary>
        /// Runs uplan_usp_customer_wise_analysis for a financial year id (long) and a string of
        /// JuniorIds.
        /// </summary>
        public virtual ObjectResult<uplan_usp_customer_wise_analysis_Result> uplan_usp_customer_wise_analysis(Nullable<long> financialYearId, string juniorIds)
        {
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var juniorIdsParameter = juniorIds != null ?
                new ObjectParameter("JuniorIds", juniorIds) :
                new ObjectParameter("JuniorIds", typeof(string));
    
            // A null financialYearId goes through as a long-typed NULL parameter. No default year
            // is filled in here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_customer_wise_analysis_Result>("uplan_usp_customer_wise_analysis", financialYearIdParameter, juniorIdsParameter);
        }
    
        /// <summary>
        /// Runs uplan_usp_rolling_indent_vs_purchase with a packing-size flag, a financial year id
        /// and three id strings: month, product and inventory.
        /// </summary>
        public virtual ObjectResult<uplan_usp_rolling_indent_vs_purchase_Result> uplan_usp_rolling_indent_vs_purchase(Nullable<bool> showPackingSize, Nullable<long> financialYearId, string monthIds, string productIds, string inventoryIds)
        {
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            // MonthIds is a string like the other id lists, not a number. A caller with several
            // months must combine them into one string before the call.
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            // The flag comes first in the parameter list, which matches the argument order of this
            // method.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_rolling_indent_vs_purchase_Result>("uplan_usp_rolling_indent_vs_purchase", showPackingSizeParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, inventoryIdsParameter);
        }
    
        /// <summary>
        /// Runs automation_usp_customers_due_orangelist filtered by an optional group incharge id
        /// and an optional inventory id, both long.
        /// </summary>
        public virtual ObjectResult<automation_usp_customers_due_orangelist_Result> automation_usp_customers_due_orangelist(Nullable<long> groupInchargeId, Nullable<long> inventoryId)
        {
            var groupInchargeIdParameter = groupInchargeId.HasValue ?
                new ObjectParameter("GroupInchargeId", groupInchargeId) :
                new ObjectParameter("GroupInchargeId", typeof(long));
    
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // With both arguments null, both parameters are typed long with no value, and the
            // function receives two NULLs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_customers_due_orangelist_Result>("automation_usp_customers_due_orangelist", groupInchargeIdParameter, inventoryIdParameter);
        }
    
        /// <summary>
        /// Has the same inputs as the orangelist method above but calls
        /// automation_usp_customers_overdue_redlist and returns its own row type.
        /// </summary>
        public virtual ObjectResult<automation_usp_customers_overdue_redlist_Result> automation_usp_customers_overdue_redlist(Nullable<long> groupInchargeId, Nullable<long> inventoryId)
        {
            var groupInchargeIdParameter = groupInchargeId.HasValue ?
                new ObjectParameter("GroupInchargeId", groupInchargeId) :
                new ObjectParameter("GroupInchargeId", typeof(long));
    
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // The result is an ObjectResult of automation_usp_customers_overdue_redlist_Result.
            // The orangelist row type is a separate type, so the two result sets cannot be mixed
            // in one typed list.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_customers_overdue_redlist_Result>("automation_usp_customers_overdue_redlist", groupInchargeIdParameter, inventoryIdParameter);
        }

        /// <summary>
        /// Runs faar_usp_bills_closed_days over a start and end date for a string of customer ids.
        /// </summary>
        public virtual ObjectResult<faar_usp_bills_closed_days_Result> faar_usp_bills_closed_days(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string customerIds)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            // The three parameters are passed in argument order.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_bills_closed_days_Result>("faar_usp_bills_closed_days", startDateParameter, endDateParameter, customerIdsParameter);
        }

        /// <summary>
        /// Runs administration_usp_customers, which takes no parameters. Any filtering therefore
        /// has to be done by the caller on the returned rows.
        /// </summary>
        public virtual ObjectResult<administration_usp_customers_Result> administration_usp_customers()
        {
            // ExecuteFunction is called with the function name alone, so no ObjectParameter is
            // built.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<administration_usp_customers_Result>("administration_usp_customers");
        }

        /// <summary>
        /// Runs icmsse_usp_daily_stock_despatch_detail for one date and a string of inventory ids.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_daily_stock_despatch_detail_Result> icmsse_usp_daily_stock_despatch_detail(Nullable<System.DateTime> date, string inventoryIds)
        {
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_daily_stock_despatch_detail_Result>("icmsse_usp_daily_stock_despatch_detail", dateParameter, inventoryIdsParameter);
        }
    
        /// <summary>
        /// Takes the same inputs as the despatch detail method but calls
        /// icmsse_usp_daily_stock_despatch_summary. The same arguments can be given to both to get
        /// a summary and its detail.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_daily_stock_despatch_summary_Result> icmsse_usp_daily_stock_despatch_summary(Nullable<System.DateTime> date, string inventoryIds)
        {
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_daily_stock_despatch_summary_Result>("icmsse_usp_daily_stock_despatch_summary", dateParameter, inventoryIdsParameter);
        }
    
        /// <summary>
        /// Runs icmsse_usp_daily_stock_transfer_detail with the same date and inventory id inputs
        /// as the despatch methods above.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_daily_stock_transfer_detail_Result> icmsse_usp_daily_stock_transfer_detail(Nullable<System.DateTime> date, string inventoryIds)
        {
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_daily_stock_transfer_detail_Result>("icmsse_usp_daily_stock_transfer_detail", dateParameter, inventoryIdsParameter);
        }
    
        /// <summary>
        /// Runs icmsse_usp_production_by_batchno with a batch number and two id strings. There is
        /// no date filter in this method.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_production_by_batchno_Result> icmsse_usp_production_by_batchno(string batchNo, string inventoryIds, string productIds)
        {
            // batchNo is a single string sent as given. Null becomes a string-typed NULL, and
            // leading or trailing spaces are not trimmed here.
            var batchNoParameter = batchNo != null ?
                new ObjectParameter("BatchNo", batchNo) :
                new ObjectParameter("BatchNo", typeof(string));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // Returns rows of icmsse_usp_production_by_batchno_Result. The date-range method below
            // reads into a different row type.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_production_by_batchno_Result>("icmsse_usp_production_by_batchno", batchNoParameter, inventoryIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// Runs icmsse_usp_production_by_daterange with a start date, an end date and inventory and
        /// product id strings.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_production_by_daterange_Result> icmsse_usp_production_by_daterange(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string inventoryIds, string productIds)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_production_by_daterange_Result>("icmsse_usp_production_by_daterange", startDateParameter, endDateParameter, inventoryIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// Runs icmsse_usp_stock_despatch_history with a date range and four string filters:
        /// inventories, products, packing sizes and batch numbers.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_stock_despatch_history_Result> icmsse_usp_stock_despatch_history(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string inventoryIds, string productIds, string packingSizeIds, string batchNos)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // PackingSizeIds and the BatchNos parameter below follow the same null rule as the
            // other strings, and each is sent as one value.
            var packingSizeIdsParameter = packingSizeIds != null ?
                new ObjectParameter("PackingSizeIds", packingSizeIds) :
                new ObjectParameter("PackingSizeIds", typeof(string));
    
            var batchNosParameter = batchNos != null ?
                new ObjectParameter("BatchNos", batchNos) :
                new ObjectParameter("BatchNos", typeof(string));
    
            // All six parameters are passed in argument order. This is the widest string-filter
            // call among the icmsse methods here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_stock_despatch_history_Result>("icmsse_usp_stock_despatch_history", startDateParameter, endDateParameter, inventoryIdsParameter, productIdsParameter, packingSizeIdsParameter, batchNosParameter);
        }
    
        /// <summary>
        /// Runs icmsse_usp_stock_movement_by_location with a date range and two inventory id
        /// strings, one for the source and one for the destination.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_stock_movement_by_location_Result> icmsse_usp_stock_movement_by_location(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string sourceInventoryIds, string destinationInventoryIds)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // Source and destination are separate parameters, so giving one and passing null for
            // the other sends NULL only for the null side.
            var sourceInventoryIdsParameter = sourceInventoryIds != null ?
                new ObjectParameter("SourceInventoryIds", sourceInventoryIds) :
                new ObjectParameter("SourceInventoryIds", typeof(string));
    
            var destinationInventoryIdsParameter = destinationInventoryIds != null ?
                new ObjectParameter("DestinationInventoryIds", destinationInventoryIds) :
                new ObjectParameter("DestinationInventoryIds", typeof(string));
    
            // Returns rows of icmsse_usp_stock_movement_by_location_Result.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_stock_movement_by_location_Result>("icmsse_usp_stock_movement_by_location", startDateParameter, endDateParameter, sourceInventoryIdsParameter, destinationInventoryIdsParameter);
        }

        /// <summary>
        /// Runs automation_usp_customer_exceptions with no parameters and returns its rows.
        /// </summary>
        public virtual ObjectResult<automation_usp_customer_exceptions_Result> automation_usp_customer_exceptions()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_customer_exceptions_Result>("automation_usp_customer_exceptions");
        }
    
        /// <summary>
        /// Runs automation_usp_product_exceptions with no parameters. It is the product counterpart
        /// of the customer call above, with its own row type.
        /// </summary>
        public virtual ObjectResult<automation_usp_product_exceptions_Result> automation_usp_product_exceptions()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_product_exceptions_Result>("automation_usp_product_exceptions");
        }
    
        /// <summary>
        /// Runs automation_usp_dataimport_daily_exception for a CurrentDate. The caller supplies
        /// the date, because this method does not read the clock itself.
        /// </summary>
        public virtual ObjectResult<automation_usp_dataimport_daily_exception_Result> automation_usp_dataimport_daily_exception(Nullable<System.DateTime> currentDate)
        {
            var currentDateParameter = currentDate.HasValue ?
                new ObjectParameter("CurrentDate", currentDate) :
                new ObjectParameter("CurrentDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_dataimport_daily_exception_Result>("automation_usp_dataimport_daily_exception", currentDateParameter);
        }
    
        /// <summary>
        /// Same input as the daily method but calls automation_usp_dataimport_weekly_exception. A
        /// null currentDate is sent as NULL in both.
        /// </summary>
        public virtual ObjectResult<automation_usp_dataimport_weekly_exception_Result> automation_usp_dataimport_weekly_exception(Nullable<System.DateTime> currentDate)
        {
            var currentDateParameter = currentDate.HasValue ?
                new ObjectParameter("CurrentDate", currentDate) :
                new ObjectParameter("CurrentDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_dataimport_weekly_exception_Result>("automation_usp_dataimport_weekly_exception", currentDateParameter);
        }

        /// <summary>
        /// Runs unitrack_usp_get_pending_orders with four single long ids and a FromDate/ToDate
        /// pair. It uses single values and these date parameter names where most methods here use
        /// id strings and StartDate/EndDate.
        /// </summary>
        public virtual ObjectResult<unitrack_usp_get_pending_orders_Result> unitrack_usp_get_pending_orders(Nullable<long> inventoryID, Nullable<long> customerID, Nullable<long> cnfID, Nullable<long> productID, Nullable<System.DateTime> fromDate, Nullable<System.DateTime> toDate)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(long));
    
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(long));
    
            // CnfID is a single long here, while the detail method above takes CnfIds as a string.
            var cnfIDParameter = cnfID.HasValue ?
                new ObjectParameter("CnfID", cnfID) :
                new ObjectParameter("CnfID", typeof(long));
    
            var productIDParameter = productID.HasValue ?
                new ObjectParameter("ProductID", productID) :
                new ObjectParameter("ProductID", typeof(long));
    
            var fromDateParameter = fromDate.HasValue ?
                new ObjectParameter("FromDate", fromDate) :
                new ObjectParameter("FromDate", typeof(System.DateTime));
    
            var toDateParameter = toDate.HasValue ?
                new ObjectParameter("ToDate", toDate) :
                new ObjectParameter("ToDate", typeof(System.DateTime));
    
            // Each of the six parameters may be set or NULL on its own. For example, only
            // customerID = 7 gives one parameter holding 7 and five typed NULLs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_get_pending_orders_Result>("unitrack_usp_get_pending_orders", inventoryIDParameter, customerIDParameter, cnfIDParameter, productIDParameter, fromDateParameter, toDateParameter);
        }
    }
}
