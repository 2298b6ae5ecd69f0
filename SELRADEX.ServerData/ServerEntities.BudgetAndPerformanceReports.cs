/*
 * Exposes a set of reporting stored procedures as typed methods on the ServerEntities context,
 * each running one function import through the underlying ObjectContext. Every method follows the
 * same path: each nullable or string argument becomes either a parameter carrying its value or a
 * typed parameter with no value, and the parameters go to ExecuteFunction under the import's name.
 * The rows come back as an ObjectResult of a result type specific to that procedure. The methods
 * share no state beyond the context itself and need no particular call order. An ObjectResult can
 * be enumerated only once, so callers that need the rows more than once should copy them into a
 * list first.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Data.Entity.Core.Objects;
	
    public partial class ServerEntities : System.Data.Entity.DbContext
    {
        /// <summary>
        /// Runs the vendors statement procedure for a date range, filtered by an inventory id
        /// string and a vendor id string. Both id strings are forwarded exactly as given; this
        /// method neither parses, splits nor validates them. It is virtual, so a derived context
        /// can override it and return its own rows.
        /// </summary>
        public virtual ObjectResult<faar_usp_vendors_statement_Result> faar_usp_vendors_statement(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string inventoryIds, string vendorIds)
        {
            // A missing date becomes a DateTime-typed parameter with no value, which reaches the
            // procedure as a database NULL. The type argument is required because EF cannot infer
            // a parameter's type from null. When a value is present, the Nullable<DateTime> boxes
            // as a plain DateTime, so both branches produce a parameter of the same type.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // EndDate is handled on its own, with no comparison against StartDate. A start later
            // than the end is sent unchanged, and whatever the procedure does with such a range
            // applies.
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // Only null selects the typed-null branch. An empty string is a non-null value, so ""
            // is sent as an empty string rather than as NULL, and the procedure may treat the two
            // differently.
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            // VendorIds follows the same rule as InventoryIds: null becomes a string-typed NULL,
            // and every other value, including an empty string, is passed through.
            var vendorIdsParameter = vendorIds != null ?
                new ObjectParameter("VendorIds", vendorIds) :
                new ObjectParameter("VendorIds", typeof(string));
    
            // DbContext implements IObjectContextAdapter explicitly, so this cast is what exposes
            // ObjectContext. The string must match a function import name in the model, and each
            // ObjectParameter name above must match that import's parameter names. A mismatch
            // compiles, but it fails when this call runs.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_vendors_statement_Result>("faar_usp_vendors_statement", startDateParameter, endDateParameter, inventoryIdsParameter, vendorIdsParameter);
        }
    
        /// <summary>
        /// Runs the product-level budget procedure broken down by group in charge. ShowPackingSize
        /// and DisplayQuantityOrValue are forwarded as they are; how they change the rows is
        /// decided by the procedure. This method returns the same result type whatever they hold.
        /// </summary>
        public virtual ObjectResult<uplan_usp_budget_product_level_x_groupincharge_Result> uplan_usp_budget_product_level_x_groupincharge(Nullable<bool> showPackingSize, Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, string productIds, string employeeIds, Nullable<long> inventoryId)
        {
            // A null ShowPackingSize is sent as a Boolean-typed NULL, which is not the same as
            // false. The procedure, not this method, decides what NULL means for that flag.
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            // DisplayQuantityOrValue is an int rather than a bool, so any integer, for example 0
            // or 7, is sent unchanged. No range check is made here.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            // Example: financialYearId = 5 yields a FinancialYearId parameter holding 5 as an
            // Int64. financialYearId = null yields an Int64-typed parameter with no value.
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            // MonthIds, ProductIds and EmployeeIds are each a single string passed through
            // untouched. Any list format inside them is interpreted by the procedure, not here.
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // InventoryId here is one nullable long, unlike the InventoryIds string taken by the
            // vendors statement and the product-wise summaries. So this method accepts at most one
            // inventory id, or NULL.
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // The seven parameters correspond one to one with the seven method arguments. Adding
            // an argument means adding both a parameter built like those above and an entry in
            // this call.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_budget_product_level_x_groupincharge_Result>("uplan_usp_budget_product_level_x_groupincharge", showPackingSizeParameter, displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, employeeIdsParameter, inventoryIdParameter);
        }
    
        /// <summary>
        /// Takes the same arguments as the performance product-wise summary further down, in the
        /// same order. It differs only in running the budget procedure and returning the budget
        /// result type.
        /// </summary>
        public virtual ObjectResult<uplan_usp_budget_product_wise_summary_Result> uplan_usp_budget_product_wise_summary(Nullable<bool> showPackingSize, Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, string inventoryIds, string productIds)
        {
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            // As in the other methods, a supplied DisplayQuantityOrValue is sent as an Int32 and a
            // null is sent as an Int32-typed NULL.
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            // Here inventoryIds comes before productIds. Both are strings, so a caller that swaps
            // them positionally still compiles and silently sends each value under the other name;
            // named arguments avoid that.
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The parameters are passed in the same order as the method arguments. Six are sent,
            // matching the six arguments.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_budget_product_wise_summary_Result>("uplan_usp_budget_product_wise_summary", showPackingSizeParameter, displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, inventoryIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// Runs the budget procedure at packing-size level for sales representatives. It takes an
        /// employee type code alongside an employee id string and one optional inventory id.
        /// </summary>
        public virtual ObjectResult<uplan_usp_budget_salesrepresentative_wise_packingsize_level_Result> uplan_usp_budget_salesrepresentative_wise_packingsize_level(Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, string productIds, Nullable<int> employeeType, string employeeIds, Nullable<long> inventoryId)
        {
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // EmployeeType is forwarded as an int with no check against EmployeeIds. This method
            // does not ensure that the listed employees are of that type.
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // A null inventoryId is sent as an Int64-typed NULL rather than being left out. The
            // procedure always receives all seven parameters.
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // Returns the packing-size-level budget result type. The product-level sibling below
            // returns a different type even though it is given the same parameters.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_budget_salesrepresentative_wise_packingsize_level_Result>("uplan_usp_budget_salesrepresentative_wise_packingsize_level", displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, employeeTypeParameter, employeeIdsParameter, inventoryIdParameter);
        }
    
        /// <summary>
        /// This method has the same signature and parameter handling as the packing-size-level
        /// method above; only the procedure name and result type differ. A change to how parameters
        /// are built in one is not carried over to the other automatically.
        /// </summary>
        public virtual ObjectResult<uplan_usp_budget_salesrepresentative_wise_product_level_Result> uplan_usp_budget_salesrepresentative_wise_product_level(Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, string productIds, Nullable<int> employeeType, string employeeIds, Nullable<long> inventoryId)
        {
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The same EmployeeType rule as the packing-size method applies: an int is forwarded
            // unchecked, and null is sent as an Int32-typed NULL.
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // The procedure name here and the generic result type must name the same import. If
            // the two drift apart, the rows cannot be matched to the expected result type.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_budget_salesrepresentative_wise_product_level_Result>("uplan_usp_budget_salesrepresentative_wise_product_level", displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, employeeTypeParameter, employeeIdsParameter, inventoryIdParameter);
        }
    
        /// <summary>
        /// Runs the budget summary by sales representative. It takes a ShowFullTeam flag in place
        /// of the product and inventory filters that the level methods take.
        /// </summary>
        public virtual ObjectResult<uplan_usp_budget_salesrepresentative_wise_summary_Result> uplan_usp_budget_salesrepresentative_wise_summary(Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, Nullable<bool> showFullTeam, Nullable<int> employeeType, string employeeIds)
        {
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            // A null ShowFullTeam is sent as a Boolean-typed NULL, which is distinct from false.
            // Callers wanting a definite behaviour should pass true or false.
            var showFullTeamParameter = showFullTeam.HasValue ?
                new ObjectParameter("ShowFullTeam", showFullTeam) :
                new ObjectParameter("ShowFullTeam", typeof(bool));
    
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // Six parameters are sent. There is no product or inventory parameter, so this summary
            // cannot be filtered by either through this method.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_budget_salesrepresentative_wise_summary_Result>("uplan_usp_budget_salesrepresentative_wise_summary", displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, showFullTeamParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// This is the performance counterpart of the budget product-wise summary. Its arguments
        /// and their order are the same, with inventoryIds before productIds, but it runs a
        /// different procedure and result type.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_product_wise_summary_Result> uplan_usp_performance_product_wise_summary(Nullable<bool> showPackingSize, Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, string inventoryIds, string productIds)
        {
            var showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            // An empty inventoryIds string is sent as "", not as NULL. Only a null reference
            // yields the typed-null parameter.
            var inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The result is bound to the performance product-wise summary result type, not the
            // budget one. Rows from the two methods are not interchangeable.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_product_wise_summary_Result>("uplan_usp_performance_product_wise_summary", showPackingSizeParameter, displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, inventoryIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// This is the performance counterpart of the budget packing-size-level method, with
        /// identical arguments. Keeping the two argument lists aligned lets a caller switch between
        /// budget and performance views by changing only the method called.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_salesrepresentative_wise_packingsize_level_Result> uplan_usp_performance_salesrepresentative_wise_packingsize_level(Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, string productIds, Nullable<int> employeeType, string employeeIds, Nullable<long> inventoryId)
        {
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // As elsewhere, inventoryId = 3 sends 3 as an Int64, and null sends an Int64-typed
            // NULL.
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // Seven parameters are sent in argument order to the performance packing-size-level
            // import.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_salesrepresentative_wise_packingsize_level_Result>("uplan_usp_performance_salesrepresentative_wise_packingsize_level", displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, employeeTypeParameter, employeeIdsParameter, inventoryIdParameter);
        }
    
        /// <summary>
        /// This is the performance counterpart of the budget product-level method. Only the
        /// procedure name and result type distinguish it from the packing-size-level performance
        /// method above.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_salesrepresentative_wise_product_level_Result> uplan_usp_performance_salesrepresentative_wise_product_level(Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, string productIds, Nullable<int> employeeType, string employeeIds, Nullable<long> inventoryId)
        {
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            var productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // The last parameter is a single optional inventory id, not an id string, matching the
            // other level methods.
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            // Seven parameters are sent to the performance product-level import and returned as
            // its own result type.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_salesrepresentative_wise_product_level_Result>("uplan_usp_performance_salesrepresentative_wise_product_level", displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, productIdsParameter, employeeTypeParameter, employeeIdsParameter, inventoryIdParameter);
        }
    
        /// <summary>
        /// This is the performance counterpart of the budget sales representative summary. It takes
        /// the same six arguments, including ShowFullTeam, and no product or inventory filter.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_salesrepresentative_wise_summary_Result> uplan_usp_performance_salesrepresentative_wise_summary(Nullable<int> displayQuantityOrValue, Nullable<long> financialYearId, string monthIds, Nullable<bool> showFullTeam, Nullable<int> employeeType, string employeeIds)
        {
            var displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthIdsParameter = monthIds != null ?
                new ObjectParameter("MonthIds", monthIds) :
                new ObjectParameter("MonthIds", typeof(string));
    
            // A null ShowFullTeam becomes a Boolean-typed NULL, matching the budget summary's
            // handling.
            var showFullTeamParameter = showFullTeam.HasValue ?
                new ObjectParameter("ShowFullTeam", showFullTeam) :
                new ObjectParameter("ShowFullTeam", typeof(bool));
    
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // Six parameters are sent in argument order. The rows are typed as the performance
            // summary result, not the budget summary result.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_salesrepresentative_wise_summary_Result>("uplan_usp_performance_salesrepresentative_wise_summary", displayQuantityOrValueParameter, financialYearIdParameter, monthIdsParameter, showFullTeamParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// Runs the rolling indent submission status procedure for one financial year and a string
        /// of group-in-charge ids. If both arguments are null, two NULLs are sent and the call
        /// still runs.
        /// </summary>
        public virtual ObjectResult<uplan_usp_rolling_indent_submission_status_Result> uplan_usp_rolling_indent_submission_status(Nullable<long> financialYearId, string groupInchargeIds)
        {
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            // GroupInchargeIds is passed as one string without parsing; an empty string stays
            // empty rather than becoming NULL.
            var groupInchargeIdsParameter = groupInchargeIds != null ?
                new ObjectParameter("GroupInchargeIds", groupInchargeIds) :
                new ObjectParameter("GroupInchargeIds", typeof(string));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_rolling_indent_submission_status_Result>("uplan_usp_rolling_indent_submission_status", financialYearIdParameter, groupInchargeIdsParameter);
        }
    
        /// <summary>
        /// Runs the mobility activity summary for one employee over a date range. With employeeID =
        /// 12 the parameter carries 12 as an Int64; with null it carries an Int64-typed NULL.
        /// </summary>
        public virtual ObjectResult<sampark_usp_mobility_activity_summary_Result> sampark_usp_mobility_activity_summary(Nullable<long> employeeID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new ObjectParameter("EmployeeID", employeeID) :
                new ObjectParameter("EmployeeID", typeof(long));
    
            // The dates are sent as given, without truncating the time of day. A time component on
            // either date reaches the procedure unchanged.
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_activity_summary_Result>("sampark_usp_mobility_activity_summary", employeeIDParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Takes the same three arguments as the summary method and builds them the same way. Only
        /// the procedure name and result type differ.
        /// </summary>
        public virtual ObjectResult<sampark_usp_mobility_activity_detail_Result> sampark_usp_mobility_activity_detail(Nullable<long> employeeID, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIDParameter = employeeID.HasValue ?
                new ObjectParameter("EmployeeID", employeeID) :
                new ObjectParameter("EmployeeID", typeof(long));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // Three parameters are sent, in the order employee, start date, end date.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<sampark_usp_mobility_activity_detail_Result>("sampark_usp_mobility_activity_detail", employeeIDParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Takes no arguments, so ExecuteFunction receives only the import name and an empty
        /// parameter array. The result still has to be enumerated to read the rows.
        /// </summary>
        public virtual ObjectResult<tally_usp_last_data_import_log_Result> tally_usp_last_data_import_log()
        {
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<tally_usp_last_data_import_log_Result>("tally_usp_last_data_import_log");
        }

        /// <summary>
        /// Runs a monthly movement procedure taking a single month name string in place of the
        /// MonthIds string used by the other reports. The string is sent unchanged, with no
        /// trimming or case change here.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement_Result> uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement(Nullable<long> financialYearId, string monthName, Nullable<long> inventoryId, Nullable<int> employeeType, string employeeIds)
        {
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            // A null monthName becomes a string-typed NULL, while an empty string is sent as "".
            // The procedure receives different values in the two cases.
            var monthNameParameter = monthName != null ?
                new ObjectParameter("MonthName", monthName) :
                new ObjectParameter("MonthName", typeof(string));
    
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // Five parameters are sent, in the order financial year, month name, inventory id,
            // employee type, employee ids.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement_Result>("uplan_usp_performance_salesrepresentative_monthly_nonpesticides_movement", financialYearIdParameter, monthNameParameter, inventoryIdParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// Takes the same arguments as the non-pesticides method above, built identically. It
        /// differs only in the procedure it runs and the result type it returns.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_salesrepresentative_monthly_pesticides_movement_Result> uplan_usp_performance_salesrepresentative_monthly_pesticides_movement(Nullable<long> financialYearId, string monthName, Nullable<long> inventoryId, Nullable<int> employeeType, string employeeIds)
        {
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthNameParameter = monthName != null ?
                new ObjectParameter("MonthName", monthName) :
                new ObjectParameter("MonthName", typeof(string));
    
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // Returns the pesticides movement result type. Its rows are not interchangeable with
            // the non-pesticides rows despite the identical parameters.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_salesrepresentative_monthly_pesticides_movement_Result>("uplan_usp_performance_salesrepresentative_monthly_pesticides_movement", financialYearIdParameter, monthNameParameter, inventoryIdParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// This is the third monthly method with the same five arguments and the same null
        /// handling, running the monthly sales review procedure.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_salesrepresentative_monthly_sales_review_Result> uplan_usp_performance_salesrepresentative_monthly_sales_review(Nullable<long> financialYearId, string monthName, Nullable<long> inventoryId, Nullable<int> employeeType, string employeeIds)
        {
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var monthNameParameter = monthName != null ?
                new ObjectParameter("MonthName", monthName) :
                new ObjectParameter("MonthName", typeof(string));
    
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // Five parameters are sent to the monthly sales review import. As with every method
            // here, the ObjectResult is read once while it is enumerated.
            return ((System.Data.Entity.Infrastructure.IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_salesrepresentative_monthly_sales_review_Result>("uplan_usp_performance_salesrepresentative_monthly_sales_review", financialYearIdParameter, monthNameParameter, inventoryIdParameter, employeeTypeParameter, employeeIdsParameter);
        }
    }
}
