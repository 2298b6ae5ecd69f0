/*
 * Exposes a set of database stored routines as typed methods on the shared Entity Framework 6
 * context, covering stock, order, sales-promotion and indent reports. Every method follows the
 * same path. Each nullable argument becomes a named ObjectParameter: it carries the value when one
 * is present, and otherwise is an empty parameter typed to the database column. The parameters are
 * then handed to ObjectContext.ExecuteFunction under the routine's name, and the rows come back as
 * an ObjectResult of the matching result type. No state is kept between calls apart from the
 * context's own connection.
 */
namespace SELRADEX.ServerData
{
    public partial class ServerEntities : System.Data.Entity.DbContext
    {
        /// <summary>
        /// The command runs as soon as ExecuteFunction is called, but rows are read lazily from the
        /// open reader. The returned ObjectResult can be enumerated only once, so callers that need
        /// the rows twice should call ToList first. It should also be disposed or fully read so the
        /// reader is released.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<faar_usp_fgstock_fifo_exception_Result> faar_usp_fgstock_fifo_exception(System.Nullable<System.DateTime> date, string inventoryIds)
        {
            // With a value, the parameter carries it, for example Date = 2 March as a DateTime.
            // Without one, the typeof(DateTime) overload creates a typed parameter with no value,
            // which Entity Framework sends as a database null. The routine still receives the
            // argument either way.
            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));

            // Only a null reference takes the typed-null branch. Any other string, including one
            // with no characters, is sent unchanged as a single value. Any splitting of the ids is
            // left to the database routine.
            var inventoryIdsParameter = inventoryIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", inventoryIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryIds", typeof(string));

            // The explicit cast is required because DbContext implements IObjectContextAdapter
            // explicitly, and ObjectContext is the only route to ExecuteFunction. The first string
            // must equal the function import name in the model, or the call throws at run time.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_fifo_exception_Result>("faar_usp_fgstock_fifo_exception", dateParameter, inventoryIdsParameter);
        }

        /// <summary>
        /// All eight sales-promotion methods that take an employee and a date range pass their
        /// arguments in the order EmployeeID, StartDate, EndDate. Only the routine name and result
        /// type change between them.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_inner_mobility_sales_promotion_summary_campaign_Result> sampark_usp_inner_mobility_sales_promotion_summary_campaign(System.Nullable<long> employeeID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            // An employeeID of 42 becomes ObjectParameter("EmployeeID", 42L). A null employeeID
            // becomes an Int64-typed parameter with no value, which reaches the routine as a
            // database null rather than zero.
            var employeeIDParameter = employeeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", employeeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", typeof(long));

            // The string given to ObjectParameter, not the C# argument name, is the name sent to
            // the routine. Renaming "StartDate" here without changing the model would break the
            // call.
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            // The date range is passed exactly as given. Nothing here checks that endDate is on or
            // after startDate, so a reversed range goes straight to the routine.
            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            // The three parameters are listed in the same order as they were built. The rows are
            // materialized as the campaign summary result type, whose properties must match the
            // columns the routine returns.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_inner_mobility_sales_promotion_summary_campaign_Result>("sampark_usp_inner_mobility_sales_promotion_summary_campaign", employeeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Builds its parameters the same way as the campaign summary, with the same names and null
        /// handling. Only the routine called and the row type differ.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_inner_mobility_sales_promotion_summary_meeting_Result> sampark_usp_inner_mobility_sales_promotion_summary_meeting(System.Nullable<long> employeeID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", employeeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            // Runs the meeting summary routine with the employee and date-range parameters built
            // above. The rows are returned lazily through the meeting summary result type.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_inner_mobility_sales_promotion_summary_meeting_Result>("sampark_usp_inner_mobility_sales_promotion_summary_meeting", employeeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Same employee and date-range parameters as the other summary calls, mapped to the
        /// completed product-demo summary routine.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete_Result> sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete(System.Nullable<long> employeeID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", employeeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            // The call returns rows of the completed product-demo summary type, and they can be
            // read only once.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete_Result>("sampark_usp_inner_mobility_sales_promotion_summary_productdemo_complete", employeeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Builds the same three parameters as the completed-demo call. The two differ only in the
        /// routine name and result type, so a change to one parameter list usually needs a matching
        /// change in the other.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing_Result> sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing(System.Nullable<long> employeeID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", employeeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing_Result>("sampark_usp_inner_mobility_sales_promotion_summary_productdemo_ongoing", employeeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Same employee and date-range parameters as the summary methods. This calls the campaign
        /// listing routine rather than its summary, returning campaign result rows.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_mobility_sales_promotion_campaign_Result> sampark_usp_mobility_sales_promotion_campaign(System.Nullable<long> employeeID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", employeeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            // The rows come back as the campaign result type. Their ids are what the single-id
            // image lookup below takes, although nothing here links the two calls.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_sales_promotion_campaign_Result>("sampark_usp_mobility_sales_promotion_campaign", employeeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Takes one nullable id and returns the image rows for it. When campaignID is null, the
        /// routine gets a database null and decides for itself what, if anything, to return.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_mobility_sales_promotion_campaign_image_Result> sampark_usp_mobility_sales_promotion_campaign_image(System.Nullable<long> campaignID)
        {
            // A campaignID of 7 becomes ObjectParameter("CampaignID", 7L). Without a value, the
            // parameter is typed Int64 and carries no value.
            var campaignIDParameter = campaignID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CampaignID", campaignID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CampaignID", typeof(long));

            // The routine receives one parameter. The result is an ObjectResult of campaign image
            // rows, read lazily and only once.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_sales_promotion_campaign_image_Result>("sampark_usp_mobility_sales_promotion_campaign_image", campaignIDParameter);
        }

        /// <summary>
        /// Same employee and date-range pattern as the campaign listing, aimed at the meeting
        /// listing routine. Each argument maps to a parameter of the same name.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_mobility_sales_promotion_meeting_Result> sampark_usp_mobility_sales_promotion_meeting(System.Nullable<long> employeeID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", employeeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_sales_promotion_meeting_Result>("sampark_usp_mobility_sales_promotion_meeting", employeeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Looks up images by a single meeting id. It follows the same single-parameter pattern as
        /// the campaign image call, with a null id sent as a typed database null.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_mobility_sales_promotion_meeting_image_Result> sampark_usp_mobility_sales_promotion_meeting_image(System.Nullable<long> meetingID)
        {
            var meetingIDParameter = meetingID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MeetingID", meetingID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MeetingID", typeof(long));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_sales_promotion_meeting_image_Result>("sampark_usp_mobility_sales_promotion_meeting_image", meetingIDParameter);
        }

        /// <summary>
        /// Same employee and date-range parameters as the other listings, sent to the product-demo
        /// listing routine.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_mobility_sales_promotion_product_demo_Result> sampark_usp_mobility_sales_promotion_product_demo(System.Nullable<long> employeeID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", employeeID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EmployeeID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_sales_promotion_product_demo_Result>("sampark_usp_mobility_sales_promotion_product_demo", employeeIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// The image lookup here is keyed by ProductDemonstrationStageID rather than by a demo id.
        /// A caller must therefore pass the stage id, not the id of the demo itself.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<sampark_usp_mobility_sales_promotion_product_demo_image_Result> sampark_usp_mobility_sales_promotion_product_demo_image(System.Nullable<long> productDemonstrationStageID)
        {
            // A null stage id becomes an Int64-typed parameter with no value. Any other value is
            // sent as it is.
            var productDemonstrationStageIDParameter = productDemonstrationStageID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductDemonstrationStageID", productDemonstrationStageID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductDemonstrationStageID", typeof(long));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_sales_promotion_product_demo_image_Result>("sampark_usp_mobility_sales_promotion_product_demo_image", productDemonstrationStageIDParameter);
        }

        /// <summary>
        /// Mixes three kinds of parameter. Two nullable value types take the HasValue test, and one
        /// string takes the null-reference test. Each of the three may be null independently.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_daily_stock_position_Result> unitrack_usp_daily_stock_position(System.Nullable<long> inventoryID, System.Nullable<System.DateTime> date, string productIDs)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));

            // ProductIDs is sent as one string. A null becomes a typed string null, while any
            // non-null text, however it is formatted, passes through untouched.
            var productIDsParameter = productIDs != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIDs", productIDs) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIDs", typeof(string));

            // The parameters go in the order InventoryID, Date, ProductIDs, matching the method
            // signature. The rows are read as daily stock position results.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_daily_stock_position_Result>("unitrack_usp_daily_stock_position", inventoryIDParameter, dateParameter, productIDsParameter);
        }

        /// <summary>
        /// The only argument is a string of order part ids, sent as a single value. The C# side
        /// does no parsing.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_deliverable_part_orders_Result> unitrack_usp_deliverable_part_orders(string orderPartIDs)
        {
            // A null orderPartIDs gives a string-typed parameter with no value, so the routine
            // sees a database null. Anything else is passed through as it stands.
            var orderPartIDsParameter = orderPartIDs != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("OrderPartIDs", orderPartIDs) :
                new System.Data.Entity.Core.Objects.ObjectParameter("OrderPartIDs", typeof(string));

            // Runs the deliverable-part routine with its one parameter and returns its rows
            // lazily.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_deliverable_part_orders_Result>("unitrack_usp_deliverable_part_orders", orderPartIDsParameter);
        }

        /// <summary>
        /// The inventory id comes first here, followed by the date range. That order differs from
        /// the pending-order dashboard methods below, which put the dates first, so take care with
        /// positional calls.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_delivery_plan_Result> unitrack_usp_delivery_plan(System.Nullable<long> inventoryID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            // The three parameters are passed in signature order to the delivery plan routine.
            // Rows come back as delivery plan results.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_delivery_plan_Result>("unitrack_usp_delivery_plan", inventoryIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// Has the widest filter set in the file, with three nullable ids and a date range. Each
        /// argument may be null, and each null is sent as a typed database null, not left out.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_get_order_part_loading_Result> unitrack_usp_get_order_part_loading(System.Nullable<long> inventoryID, System.Nullable<long> customerID, System.Nullable<long> cnfID, System.Nullable<System.DateTime> fromDate, System.Nullable<System.DateTime> toDate)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            var customerIDParameter = customerID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerID", customerID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerID", typeof(long));

            // An argument of 12 for cnfID is sent as ObjectParameter("CnfID", 12L). A null is sent
            // as an Int64-typed empty parameter. The name string must match the model's parameter
            // exactly.
            var cnfIDParameter = cnfID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CnfID", cnfID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CnfID", typeof(long));

            var fromDateParameter = fromDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("FromDate", fromDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("FromDate", typeof(System.DateTime));

            var toDateParameter = toDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ToDate", toDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ToDate", typeof(System.DateTime));

            // Five parameters are passed in the order InventoryID, CustomerID, CnfID, FromDate,
            // ToDate. This method names its range FromDate and ToDate rather than StartDate and
            // EndDate.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_get_order_part_loading_Result>("unitrack_usp_get_order_part_loading", inventoryIDParameter, customerIDParameter, cnfIDParameter, fromDateParameter, toDateParameter);
        }

        /// <summary>
        /// Takes a string of customer ids first and then a single date. This is the only method
        /// here whose string argument comes before its date.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_onhold_customers_Result> unitrack_usp_onhold_customers(string customerIDs, System.Nullable<System.DateTime> date)
        {
            // A null customerIDs produces a string-typed null parameter. A non-null string is
            // forwarded as one value.
            var customerIDsParameter = customerIDs != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIDs", customerIDs) :
                new System.Data.Entity.Core.Objects.ObjectParameter("CustomerIDs", typeof(string));

            var dateParameter = date.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", date) :
                new System.Data.Entity.Core.Objects.ObjectParameter("Date", typeof(System.DateTime));

            // Sends the two parameters in signature order and returns the on-hold customer rows,
            // which can be enumerated only once.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_onhold_customers_Result>("unitrack_usp_onhold_customers", customerIDsParameter, dateParameter);
        }

        /// <summary>
        /// Takes the inventory id first and then the date range, the same shape and order as the
        /// delivery plan call.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_order_received_details_Result> unitrack_usp_order_received_details(System.Nullable<long> inventoryID, System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_order_received_details_Result>("unitrack_usp_order_received_details", inventoryIDParameter, startDateParameter, endDateParameter);
        }

        /// <summary>
        /// The three pending-order dashboard methods share one signature: start date, end date,
        /// then inventory id. They differ only in the routine and the row type.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_pending_order_dashboard_by_ageing_Result> unitrack_usp_pending_order_dashboard_by_ageing(System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, System.Nullable<long> inventoryID)
        {
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            // The parameters go in the order StartDate, EndDate, InventoryID. Because they are
            // named, a mismatch with the model shows up as an error rather than as silently
            // swapped values.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_pending_order_dashboard_by_ageing_Result>("unitrack_usp_pending_order_dashboard_by_ageing", startDateParameter, endDateParameter, inventoryIDParameter);
        }

        /// <summary>
        /// Builds the same three parameters as the ageing dashboard call, for the dashboard view
        /// grouped by pending products.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_pending_order_dashboard_by_pending_products_Result> unitrack_usp_pending_order_dashboard_by_pending_products(System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, System.Nullable<long> inventoryID)
        {
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_pending_order_dashboard_by_pending_products_Result>("unitrack_usp_pending_order_dashboard_by_pending_products", startDateParameter, endDateParameter, inventoryIDParameter);
        }

        /// <summary>
        /// Same three parameters again, this time for the dashboard view grouped by status. A
        /// change to the dashboard filters would need the same edit in all three methods.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<unitrack_usp_pending_order_dashboard_by_status_Result> unitrack_usp_pending_order_dashboard_by_status(System.Nullable<System.DateTime> startDate, System.Nullable<System.DateTime> endDate, System.Nullable<long> inventoryID)
        {
            var startDateParameter = startDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", startDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("StartDate", typeof(System.DateTime));

            var endDateParameter = endDate.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", endDate) :
                new System.Data.Entity.Core.Objects.ObjectParameter("EndDate", typeof(System.DateTime));

            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<unitrack_usp_pending_order_dashboard_by_status_Result>("unitrack_usp_pending_order_dashboard_by_status", startDateParameter, endDateParameter, inventoryIDParameter);
        }

        /// <summary>
        /// Takes a month as the string monthYear, unlike the final-summary and vs-sales calls,
        /// which take a string of month ids.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<uplan_usp_rolling_indent_export_Result> uplan_usp_rolling_indent_export(System.Nullable<long> financialYearId, string monthYear, System.Nullable<long> inventoryId, System.Nullable<long> groupInchargeId, System.Nullable<bool> seniorWiseBreakup)
        {
            var financialYearIdParameter = financialYearId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", financialYearId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", typeof(long));

            // A null monthYear becomes a string-typed null. Any other value is sent unchanged,
            // with no format check on the C# side.
            var monthYearParameter = monthYear != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthYear", monthYear) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthYear", typeof(string));

            var inventoryIdParameter = inventoryId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryId", inventoryId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryId", typeof(long));

            var groupInchargeIdParameter = groupInchargeId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeId", groupInchargeId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeId", typeof(long));

            // A nullable bool follows the same rule as the other value types. True or false is
            // sent as given, while a null becomes a Boolean-typed parameter with no value rather
            // than false.
            var seniorWiseBreakupParameter = seniorWiseBreakup.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("SeniorWiseBreakup", seniorWiseBreakup) :
                new System.Data.Entity.Core.Objects.ObjectParameter("SeniorWiseBreakup", typeof(bool));

            // Five parameters are passed in the order FinancialYearId, MonthYear, InventoryId,
            // GroupInchargeId, SeniorWiseBreakup. Rows are read as rolling indent export results.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_rolling_indent_export_Result>("uplan_usp_rolling_indent_export", financialYearIdParameter, monthYearParameter, inventoryIdParameter, groupInchargeIdParameter, seniorWiseBreakupParameter);
        }

        /// <summary>
        /// Shares its six-argument shape with the vs-sales method below: a packing-size flag, a
        /// financial year, month ids, product ids, an inventory id and group incharge ids. Three of
        /// the six are strings checked only for null.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<uplan_usp_rolling_indent_final_indent_summary_Result> uplan_usp_rolling_indent_final_indent_summary(System.Nullable<bool> showPackingSize, System.Nullable<long> financialYearId, string monthIds, string productIds, System.Nullable<long> inventoryId, string groupInchargeIds)
        {
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", showPackingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", typeof(bool));

            var financialYearIdParameter = financialYearId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", financialYearId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", typeof(long));

            // MonthIds is sent as one string, and a null becomes a typed null. Splitting into
            // separate months, if any, is left to the routine.
            var monthIdsParameter = monthIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthIds", monthIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthIds", typeof(string));

            var productIdsParameter = productIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", productIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", typeof(string));

            var inventoryIdParameter = inventoryId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryId", inventoryId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryId", typeof(long));

            // GroupInchargeIds is plural and a string here, whereas the export method takes a
            // single nullable GroupInchargeId. Callers cannot pass the same value to both without
            // converting it.
            var groupInchargeIdsParameter = groupInchargeIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeIds", groupInchargeIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeIds", typeof(string));

            // Sends all six parameters in signature order and returns final indent summary rows.
            // As with every method here, the result must be read once and released.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_rolling_indent_final_indent_summary_Result>("uplan_usp_rolling_indent_final_indent_summary", showPackingSizeParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, inventoryIdParameter, groupInchargeIdsParameter);
        }

        /// <summary>
        /// Like the final summary, except that it takes monthYear in place of monthIds. Its
        /// inventory parameter is also named "InventoryID" with capital letters, not "InventoryId".
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<uplan_usp_rolling_indent_summary_Result> uplan_usp_rolling_indent_summary(System.Nullable<bool> showPackingSize, System.Nullable<long> financialYearId, string monthYear, string productIds, System.Nullable<long> inventoryID, string groupInchargeIds)
        {
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", showPackingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", typeof(bool));

            var financialYearIdParameter = financialYearId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", financialYearId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", typeof(long));

            // A null monthYear is sent as a string-typed null. Any other string is passed as it
            // is.
            var monthYearParameter = monthYear != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthYear", monthYear) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthYear", typeof(string));

            var productIdsParameter = productIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", productIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", typeof(string));

            // The parameter name here is "InventoryID". That spelling must match this routine's
            // import in the model, even though the neighbouring methods use "InventoryId".
            var inventoryIDParameter = inventoryID.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", inventoryID) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryID", typeof(long));

            var groupInchargeIdsParameter = groupInchargeIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeIds", groupInchargeIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeIds", typeof(string));

            // Passes the six parameters in signature order to the rolling indent summary routine
            // and returns its rows.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_rolling_indent_summary_Result>("uplan_usp_rolling_indent_summary", showPackingSizeParameter, financialYearIdParameter, monthYearParameter, productIdsParameter, inventoryIDParameter, groupInchargeIdsParameter);
        }

        /// <summary>
        /// Has the same signature and parameter names as the final-summary method. Only the routine
        /// called and the row type differ.
        /// </summary>
        public virtual System.Data.Entity.Core.Objects.ObjectResult<uplan_usp_rolling_indent_vs_sales_Result> uplan_usp_rolling_indent_vs_sales(System.Nullable<bool> showPackingSize, System.Nullable<long> financialYearId, string monthIds, string productIds, System.Nullable<long> inventoryId, string groupInchargeIds)
        {
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", showPackingSize) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ShowPackingSize", typeof(bool));

            var financialYearIdParameter = financialYearId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", financialYearId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("FinancialYearId", typeof(long));

            // A non-null monthIds is forwarded as one string, and a null becomes a string-typed
            // empty parameter.
            var monthIdsParameter = monthIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthIds", monthIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("MonthIds", typeof(string));

            var productIdsParameter = productIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", productIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("ProductIds", typeof(string));

            var inventoryIdParameter = inventoryId.HasValue ?
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryId", inventoryId) :
                new System.Data.Entity.Core.Objects.ObjectParameter("InventoryId", typeof(long));

            var groupInchargeIdsParameter = groupInchargeIds != null ?
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeIds", groupInchargeIds) :
                new System.Data.Entity.Core.Objects.ObjectParameter("GroupInchargeIds", typeof(string));

            // Sends the six parameters in the order ShowPackingSize, FinancialYearId, MonthIds,
            // ProductIds, InventoryId, GroupInchargeIds. The rows come back as indent-versus-sales
            // results, read lazily.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_rolling_indent_vs_sales_Result>("uplan_usp_rolling_indent_vs_sales", showPackingSizeParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, inventoryIdParameter, groupInchargeIdsParameter);
        }
    }
}
