/*
 * Exposes database functions as typed methods on the Entity Framework 6 context. Each method turns
 * its arguments into ObjectParameters, sending a typed NULL for any missing argument, and calls
 * ExecuteFunction on the ObjectContext behind the DbContext. Most methods return an ObjectResult
 * of a result type specific to their function, which the caller enumerates. The stock transaction
 * method instead reads one nullable boolean and hands it back through a caller-supplied
 * ObjectParameter. The methods share only the context and its connection, need no call order, and
 * pass list-style filters such as employee, customer, inventory or distributor IDs as single
 * strings that the database interprets.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Linq;
    
    public partial class ServerEntities : DbContext
    {
        /// <summary>
        /// Runs the pending-order-details function for one order. ExecuteFunction executes as soon
        /// as it is called, and the ObjectResult it returns can be enumerated only once, so a
        /// caller that needs a second pass must copy the rows first, for example with ToList. Every
        /// method here is virtual, so a derived context or a test double can override it.
        /// </summary>
        public virtual ObjectResult<unitrack_usp_get_pending_order_details_Result> unitrack_usp_get_pending_order_details(Nullable<long> orderID)
        {
            // With orderID = 42 this builds a parameter holding 42 of type long. With null it
            // builds one that carries only the type, so the function receives a database NULL. The
            // typed constructor is used because, with no value, EF could not infer the parameter's
            // type.
            var orderIDParameter = orderID.HasValue ?
                new ObjectParameter("OrderID", orderID) :
                new ObjectParameter("OrderID", typeof(long));
    
            // Casting to IObjectContextAdapter reaches the ObjectContext under the DbContext,
            // which is where ExecuteFunction lives. The unqualified function name is resolved
            // against the context's default container.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_get_pending_order_details_Result>("unitrack_usp_get_pending_order_details", orderIDParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so every call runs the products function again and returns its whole
        /// result, with no filtering in this layer.
        /// </summary>
        public virtual ObjectResult<administration_usp_products_Result> administration_usp_products()
        {
            // Each returned row is built as an administration_usp_products_Result through the
            // function import's column mapping.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<administration_usp_products_Result>("administration_usp_products");
        }
    
        /// <summary>
        /// Collection rows for one group incharge on one date. Both arguments are optional, and
        /// each null becomes a database NULL on its own, independent of the other.
        /// </summary>
        public virtual ObjectResult<automation_usp_collection_by_groupincharge_Result> automation_usp_collection_by_groupincharge(Nullable<long> groupInchargeId, Nullable<System.DateTime> date)
        {
            var groupInchargeIdParameter = groupInchargeId.HasValue ?
                new ObjectParameter("GroupInchargeId", groupInchargeId) :
                new ObjectParameter("GroupInchargeId", typeof(long));
    
            // The DateTime is passed with its time part intact; nothing here cuts it to midnight.
            // Noon and midnight on the same day therefore reach the function as different values.
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_collection_by_groupincharge_Result>("automation_usp_collection_by_groupincharge", groupInchargeIdParameter, dateParameter);
        }
    
        /// <summary>
        /// Has the same shape as the group-incharge collection method but is keyed by a senior's
        /// ID. The two differ only in the SeniorId parameter, the function called and the result
        /// type.
        /// </summary>
        public virtual ObjectResult<automation_usp_collection_by_senior_Result> automation_usp_collection_by_senior(Nullable<long> seniorId, Nullable<System.DateTime> date)
        {
            var seniorIdParameter = seniorId.HasValue ?
                new ObjectParameter("SeniorId", seniorId) :
                new ObjectParameter("SeniorId", typeof(long));
    
            // As in the group-incharge method, a null date becomes NULL; it is not replaced with
            // today.
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_collection_by_senior_Result>("automation_usp_collection_by_senior", seniorIdParameter, dateParameter);
        }
    
        /// <summary>
        /// Stock-receive detail for one date. The inventoryIds string is handed to the function as
        /// given, with no splitting or checking here.
        /// </summary>
        public virtual ObjectResult<icmsse_usp_daily_stock_receive_detail_Result> icmsse_usp_daily_stock_receive_detail(Nullable<System.DateTime> date, string inventoryIds)
        {
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            // For strings the test is for null, not HasValue: only null becomes a database NULL,
            // and any other string, including whitespace, is sent unchanged.
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icmsse_usp_daily_stock_receive_detail_Result>("icmsse_usp_daily_stock_receive_detail", dateParameter, inventoryIdsParameter);
        }
    
        /// <summary>
        /// Mobility daily report for a set of employees over a date range. The three arguments are
        /// independent, so a start date with a null end sends NULL for the end only, and nothing
        /// here checks that the start comes before the end.
        /// </summary>
        public virtual ObjectResult<sampark_usp_mobility_daily_report_detail_Result> sampark_usp_mobility_daily_report_detail(string employeeIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_daily_report_detail_Result>("sampark_usp_mobility_daily_report_detail", employeeIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Customer cash application for a date range and a customer ID string. Unlike the employee
        /// reports, the ID string comes last in this signature, so positional calls must follow
        /// this method's own order.
        /// </summary>
        public virtual ObjectResult<faar_usp_customer_cash_application_Result> faar_usp_customer_cash_application(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string customerIds)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // A null customerIds becomes NULL; how the function treats NULL versus a list is
            // decided in the database.
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_customer_cash_application_Result>("faar_usp_customer_cash_application", startDateParameter, endDateParameter, customerIdsParameter);
        }
    
        /// <summary>
        /// Meeting detail for an employee ID string and a date range. The methods that follow for
        /// farmer outreach, product demonstration, channel partner visit, day start/end log and
        /// campaign report take exactly the same three inputs with the same parameter names. They
        /// differ only in the function called and the result type.
        /// </summary>
        public virtual ObjectResult<uplan_usp_meeting_detail_Result> uplan_usp_meeting_detail(string employeeIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_meeting_detail_Result>("uplan_usp_meeting_detail", employeeIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Farmer outreach rows for the employees and range given. The inputs are converted exactly
        /// as in the meeting detail method.
        /// </summary>
        public virtual ObjectResult<uplan_usp_farmer_outreach_Result> uplan_usp_farmer_outreach(string employeeIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // EndDate is passed as given; if the function treats it as inclusive or exclusive,
            // that is decided in the database, not here.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_farmer_outreach_Result>("uplan_usp_farmer_outreach", employeeIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Product demonstration rows, with the same employee-and-range inputs as the meeting
        /// detail method.
        /// </summary>
        public virtual ObjectResult<uplan_usp_product_demonstration_Result> uplan_usp_product_demonstration(string employeeIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_product_demonstration_Result>("uplan_usp_product_demonstration", employeeIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Channel partner visit rows, with the same employee-and-range inputs.
        /// </summary>
        public virtual ObjectResult<uplan_usp_channel_partner_visit_Result> uplan_usp_channel_partner_visit(string employeeIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_channel_partner_visit_Result>("uplan_usp_channel_partner_visit", employeeIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Day start and end log rows, with the same employee-and-range inputs.
        /// </summary>
        public virtual ObjectResult<sampark_usp_daystartend_log_Result> sampark_usp_daystartend_log(string employeeIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_daystartend_log_Result>("sampark_usp_daystartend_log", employeeIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Campaign report rows, the last of the employee-and-range group.
        /// </summary>
        public virtual ObjectResult<uplan_usp_campaign_report_Result> uplan_usp_campaign_report(string employeeIds, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // As elsewhere, the rows are only read when the caller enumerates the ObjectResult,
            // and only once.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_campaign_report_Result>("uplan_usp_campaign_report", employeeIdsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Customer mapping exceptions. Takes no arguments, so the function decides the full result
        /// set.
        /// </summary>
        public virtual ObjectResult<automation_usp_customer_mapping_exceptions_Result> automation_usp_customer_mapping_exceptions()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_customer_mapping_exceptions_Result>("automation_usp_customer_mapping_exceptions");
        }
    
        /// <summary>
        /// Retailer list. Takes no arguments and runs again on every call.
        /// </summary>
        public virtual ObjectResult<administration_usp_retailers_Result> administration_usp_retailers()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<administration_usp_retailers_Result>("administration_usp_retailers");
        }
    
        /// <summary>
        /// Daily tracker detail for employees and months. Both arrive as plain strings: months is
        /// not a DateTime here, so any format checking is left to the function.
        /// </summary>
        public virtual ObjectResult<sampark_usp_dailytracker_detail_log_Result> sampark_usp_dailytracker_detail_log(string employeeIds, string months)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var monthsParameter = months != null ?
                new ObjectParameter("Months", months) :
                new ObjectParameter("Months", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_dailytracker_detail_log_Result>("sampark_usp_dailytracker_detail_log", employeeIdsParameter, monthsParameter);
        }
    
        /// <summary>
        /// Summary form of the daily tracker, keyed by a group incharge ID string instead of
        /// employee IDs. The months string is handled the same way.
        /// </summary>
        public virtual ObjectResult<sampark_usp_dailytracker_summary_log_Result> sampark_usp_dailytracker_summary_log(string groupInchargeIds, string months)
        {
            var groupInchargeIdsParameter = groupInchargeIds != null ?
                new ObjectParameter("GroupInchargeIds", groupInchargeIds) :
                new ObjectParameter("GroupInchargeIds", typeof(string));
    
            var monthsParameter = months != null ?
                new ObjectParameter("Months", months) :
                new ObjectParameter("Months", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_dailytracker_summary_log_Result>("sampark_usp_dailytracker_summary_log", groupInchargeIdsParameter, monthsParameter);
        }
    
        /// <summary>
        /// History for one barcode. A null barcode is sent as NULL rather than rejected here.
        /// </summary>
        public virtual ObjectResult<icms_usp_get_barcode_history_Result> icms_usp_get_barcode_history(string barcode)
        {
            var barcodeParameter = barcode != null ?
                new ObjectParameter("Barcode", barcode) :
                new ObjectParameter("Barcode", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<icms_usp_get_barcode_history_Result>("icms_usp_get_barcode_history", barcodeParameter);
        }
    
        /// <summary>
        /// Runs the stock transaction function once and reads its result as nullable booleans.
        /// SingleOrDefault turns zero rows into null and throws InvalidOperationException on two or
        /// more rows, in which case isSuccess is left unchanged. The caller must pass a non-null
        /// isSuccess. The assignment's target is null-checked only when the setter runs, so a null
        /// isSuccess throws only after the function has already executed.
        /// </summary>
        public virtual int icms_usp_stock_transaction(string transactionNo, Nullable<System.DateTime> transactionDate, Nullable<long> customerID, Nullable<long> inventoryID, Nullable<long> productBarcodeID, string barcode, Nullable<decimal> quantity, Nullable<int> statusID, Nullable<long> operatorID, Nullable<System.DateTime> entryDateTime, ObjectParameter isSuccess)
        {
            // Ten inputs are each converted the same way: a missing value becomes a typed NULL.
            // None is required at this layer, so a call with all of them null still reaches the
            // database.
            var transactionNoParameter = transactionNo != null ?
                new ObjectParameter("TransactionNo", transactionNo) :
                new ObjectParameter("TransactionNo", typeof(string));
    
            var transactionDateParameter = transactionDate.HasValue ?
                new ObjectParameter("TransactionDate", transactionDate) :
                new ObjectParameter("TransactionDate", typeof(System.DateTime));
    
            var customerIDParameter = customerID.HasValue ?
                new ObjectParameter("CustomerID", customerID) :
                new ObjectParameter("CustomerID", typeof(long));
    
            var inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(long));
    
            var productBarcodeIDParameter = productBarcodeID.HasValue ?
                new ObjectParameter("ProductBarcodeID", productBarcodeID) :
                new ObjectParameter("ProductBarcodeID", typeof(long));
    
            var barcodeParameter = barcode != null ?
                new ObjectParameter("Barcode", barcode) :
                new ObjectParameter("Barcode", typeof(string));
    
            // The decimal quantity is passed at full precision; any rounding or sign checks happen
            // in the function, if anywhere.
            var quantityParameter = quantity.HasValue ?
                new ObjectParameter("Quantity", quantity) :
                new ObjectParameter("Quantity", typeof(decimal));
    
            // StatusID is an int, unlike the long IDs around it, so its typed NULL is declared
            // with typeof(int).
            var statusIDParameter = statusID.HasValue ?
                new ObjectParameter("StatusID", statusID) :
                new ObjectParameter("StatusID", typeof(int));
    
            var operatorIDParameter = operatorID.HasValue ?
                new ObjectParameter("OperatorID", operatorID) :
                new ObjectParameter("OperatorID", typeof(long));
    
            // EntryDateTime is separate from TransactionDate, and both pass through unchanged.
            // Nothing here fills either of them with the current time.
            var entryDateTimeParameter = entryDateTime.HasValue ?
                new ObjectParameter("EntryDateTime", entryDateTime) :
                new ObjectParameter("EntryDateTime", typeof(System.DateTime));
    
            // The order of parameters here does not bind them; ObjectContext matches each one by
            // name against the function import. Renaming any ObjectParameter breaks the call even
            // if the order is unchanged.
            // SQLite has no output parameters: the function's CommandText SELECTs the success flag
            // instead, and it is handed back through isSuccess.
            isSuccess.Value = ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<Nullable<bool>>("icms_usp_stock_transaction", transactionNoParameter, transactionDateParameter, customerIDParameter, inventoryIDParameter, productBarcodeIDParameter, barcodeParameter, quantityParameter, statusIDParameter, operatorIDParameter, entryDateTimeParameter).SingleOrDefault();
            // The return value is a constant -1 whatever the function did, so callers learn the
            // outcome only from isSuccess.Value, where null means no row came back.
            return -1;
        }
    
        /// <summary>
        /// Application-usage log of the daily tracker, with the same employee ID and months string
        /// inputs as the daily tracker detail method.
        /// </summary>
        public virtual ObjectResult<sampark_usp_dailytracker_applicationusing_log_Result> sampark_usp_dailytracker_applicationusing_log(string employeeIds, string months)
        {
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var monthsParameter = months != null ?
                new ObjectParameter("Months", months) :
                new ObjectParameter("Months", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_dailytracker_applicationusing_log_Result>("sampark_usp_dailytracker_applicationusing_log", employeeIdsParameter, monthsParameter);
        }
    
        /// <summary>
        /// Customer credit limits as of one date for a customer ID string. Either argument may be
        /// null, and each becomes NULL independently.
        /// </summary>
        public virtual ObjectResult<cms_usp_customer_creditlimit_asondate_Result> cms_usp_customer_creditlimit_asondate(Nullable<System.DateTime> date, string customerIds)
        {
            var dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_customer_creditlimit_asondate_Result>("cms_usp_customer_creditlimit_asondate", dateParameter, customerIdsParameter);
        }
    
        /// <summary>
        /// Daily credit limit rows, driven only by the given current date. A null date sends NULL;
        /// it is not replaced with the system clock.
        /// </summary>
        public virtual ObjectResult<cms_usp_customer_creditlimit_daily_Result> cms_usp_customer_creditlimit_daily(Nullable<System.DateTime> currentDate)
        {
            var currentDateParameter = currentDate.HasValue ?
                new ObjectParameter("CurrentDate", currentDate) :
                new ObjectParameter("CurrentDate", typeof(System.DateTime));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_customer_creditlimit_daily_Result>("cms_usp_customer_creditlimit_daily", currentDateParameter);
        }
    
        /// <summary>
        /// Credit limit history over a date range for customers, with the same argument order as
        /// the cash application method: start, end, then IDs.
        /// </summary>
        public virtual ObjectResult<cms_usp_customer_creditlimit_history_Result> cms_usp_customer_creditlimit_history(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string customerIds)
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
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_customer_creditlimit_history_Result>("cms_usp_customer_creditlimit_history", startDateParameter, endDateParameter, customerIdsParameter);
        }
    
        /// <summary>
        /// Credit limit reconciliation for a current date and a customer ID string.
        /// </summary>
        public virtual ObjectResult<cms_usp_customer_creditlimit_reconcile_Result> cms_usp_customer_creditlimit_reconcile(Nullable<System.DateTime> currentDate, string customerIds)
        {
            var currentDateParameter = currentDate.HasValue ?
                new ObjectParameter("CurrentDate", currentDate) :
                new ObjectParameter("CurrentDate", typeof(System.DateTime));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_customer_creditlimit_reconcile_Result>("cms_usp_customer_creditlimit_reconcile", currentDateParameter, customerIdsParameter);
        }
    
        /// <summary>
        /// Crops cultivated for one distributor. This and the other distributor methods that take a
        /// single long ID build the parameter the same way, where null becomes a typed long NULL.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_crops_cultivated_Result> cms_usp_distributor_crops_cultivated(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_crops_cultivated_Result>("cms_usp_distributor_crops_cultivated", distributorIDParameter);
        }
    
        /// <summary>
        /// Fungicides sold by one distributor, with the same single DistributorID input.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_fungicides_sold_Result> cms_usp_distributor_fungicides_sold(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_fungicides_sold_Result>("cms_usp_distributor_fungicides_sold", distributorIDParameter);
        }
    
        /// <summary>
        /// Herbicides sold by one distributor.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_herbicides_sold_Result> cms_usp_distributor_herbicides_sold(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_herbicides_sold_Result>("cms_usp_distributor_herbicides_sold", distributorIDParameter);
        }
    
        /// <summary>
        /// Distributor info. This method and the last-change method send the name DistributorId
        /// with a lowercase d, unlike the DistributorID used by the crop, sold and experience
        /// methods; each spelling is sent exactly as written.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_info_Result> cms_usp_distributor_info(Nullable<long> distributorId)
        {
            var distributorIdParameter = distributorId.HasValue ?
                new ObjectParameter("DistributorId", distributorId) :
                new ObjectParameter("DistributorId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_info_Result>("cms_usp_distributor_info", distributorIdParameter);
        }
    
        /// <summary>
        /// Last change record for one distributor, using the DistributorId spelling.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_lastchange_Result> cms_usp_distributor_lastchange(Nullable<long> distributorId)
        {
            var distributorIdParameter = distributorId.HasValue ?
                new ObjectParameter("DistributorId", distributorId) :
                new ObjectParameter("DistributorId", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_lastchange_Result>("cms_usp_distributor_lastchange", distributorIdParameter);
        }
    
        /// <summary>
        /// Market experience rows for one distributor.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_market_exp_Result> cms_usp_distributor_market_exp(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_market_exp_Result>("cms_usp_distributor_market_exp", distributorIDParameter);
        }
    
        /// <summary>
        /// Micronutrient experience rows for one distributor.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_micronutrients_exp_Result> cms_usp_distributor_micronutrients_exp(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_micronutrients_exp_Result>("cms_usp_distributor_micronutrients_exp", distributorIDParameter);
        }
    
        /// <summary>
        /// Micronutrients sold by one distributor.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_micronutrients_sold_Result> cms_usp_distributor_micronutrients_sold(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_micronutrients_sold_Result>("cms_usp_distributor_micronutrients_sold", distributorIDParameter);
        }
    
        /// <summary>
        /// Pesticide experience rows for one distributor.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_pesticides_exp_Result> cms_usp_distributor_pesticides_exp(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_pesticides_exp_Result>("cms_usp_distributor_pesticides_exp", distributorIDParameter);
        }
    
        /// <summary>
        /// Pesticides sold by one distributor, the last of the methods that take a single long
        /// distributor ID.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_pesticides_sold_Result> cms_usp_distributor_pesticides_sold(Nullable<long> distributorID)
        {
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_pesticides_sold_Result>("cms_usp_distributor_pesticides_sold", distributorIDParameter);
        }
    
        /// <summary>
        /// Profile query across many distributors. Unlike the methods above, it takes the IDs as
        /// one string instead of a single long, and that string goes to the function unchanged.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_profile_query_Result> cms_usp_distributor_profile_query(string distributorIds)
        {
            var distributorIdsParameter = distributorIds != null ?
                new ObjectParameter("DistributorIds", distributorIds) :
                new ObjectParameter("DistributorIds", typeof(string));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_profile_query_Result>("cms_usp_distributor_profile_query", distributorIdsParameter);
        }
    }
}
