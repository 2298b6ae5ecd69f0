/*
 * Exposes database stored procedures as methods on the Entity Framework context. Each method turns
 * its arguments into ObjectParameter objects and runs the named function through the underlying
 * ObjectContext. The rows come back mapped to a matching result class. Null arguments become typed
 * parameters with no value, so the procedure receives a database null instead of losing the
 * parameter. The methods share only the context and need no call order, but each returned
 * ObjectResult can be enumerated once, and only while the context is still open.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Data.Entity;
    using System.Data.Entity.Infrastructure;
    using System.Data.Entity.Core.Objects;

    public partial class ServerEntities : DbContext
    {
        /// <summary>
        /// Runs the distributor sales plan procedure for one distributor ID, or for a null ID when
        /// none is given.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_sales_plan_Result> cms_usp_distributor_sales_plan(Nullable<long> distributorID)
        {
            // An ObjectParameter built from a type alone has no value and is sent as a database
            // null. Passing null straight to the value constructor would give EF no type to infer,
            // so the typed form is used for the empty case.
            var distributorIDParameter = distributorID.HasValue ?
                new ObjectParameter("DistributorID", distributorID) :
                new ObjectParameter("DistributorID", typeof(long));

            // DbContext has no ExecuteFunction of its own, so the cast through
            // IObjectContextAdapter reaches the ObjectContext that does. The string must match the
            // function import name in the model.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_sales_plan_Result>("cms_usp_distributor_sales_plan", distributorIDParameter);
        }
    
        /// <summary>
        /// Takes the distributor IDs as one string and hands it to the procedure unchanged. Any
        /// splitting of that string happens in the database, not here.
        /// </summary>
        public virtual ObjectResult<cms_usp_distributor_supporting_Result> cms_usp_distributor_supporting(string distributorIds)
        {
            // Only a null reference becomes a database null. An empty string is passed on as an
            // empty string.
            var distributorIdsParameter = distributorIds != null ?
                new ObjectParameter("DistributorIds", distributorIds) :
                new ObjectParameter("DistributorIds", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<cms_usp_distributor_supporting_Result>("cms_usp_distributor_supporting", distributorIdsParameter);
        }
    
        /// <summary>
        /// The caller supplies the date used as "current". Nothing here reads the clock, so passing
        /// a fixed date gives repeatable results.
        /// </summary>
        public virtual ObjectResult<automation_usp_monthly_due_bills_Result> automation_usp_monthly_due_bills(Nullable<long> inventoryID, Nullable<System.DateTime> currentDate)
        {
            var inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(long));
    
            var currentDateParameter = currentDate.HasValue ?
                new ObjectParameter("CurrentDate", currentDate) :
                new ObjectParameter("CurrentDate", typeof(System.DateTime));

            // Parameters are given in the same order as the method's arguments, inventory first
            // and date second.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<automation_usp_monthly_due_bills_Result>("automation_usp_monthly_due_bills", inventoryIDParameter, currentDateParameter);
        }
    
        /// <summary>
        /// Each of the five filters may be null independently. The value-type ones are checked with
        /// HasValue and the employee ID string with a reference check.
        /// </summary>
        public virtual ObjectResult<uplan_usp_performance_ontime_collection_Result> uplan_usp_performance_ontime_collection(Nullable<long> inventoryId, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> employeeType, string employeeIds)
        {
            var inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // EmployeeType is sent as an int, while the inventory ID is a long. Each empty
            // parameter keeps the type its procedure argument expects.
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_performance_ontime_collection_Result>("uplan_usp_performance_ontime_collection", inventoryIdParameter, startDateParameter, endDateParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// Filters closed-bill averages by date range, ledger names and customer IDs. The two lists
        /// arrive as single strings, each sent as one parameter.
        /// </summary>
        public virtual ObjectResult<faar_usp_average_bills_closed_days_Result> faar_usp_average_bills_closed_days(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string ledgerNames, string customerIds)
        {
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            var ledgerNamesParameter = ledgerNames != null ?
                new ObjectParameter("LedgerNames", ledgerNames) :
                new ObjectParameter("LedgerNames", typeof(string));
    
            var customerIdsParameter = customerIds != null ?
                new ObjectParameter("CustomerIds", customerIds) :
                new ObjectParameter("CustomerIds", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_average_bills_closed_days_Result>("faar_usp_average_bills_closed_days", startDateParameter, endDateParameter, ledgerNamesParameter, customerIdsParameter);
        }
    
        /// <summary>
        /// Builds the yearly budget summary for one financial year ID and an employee ID string.
        /// Either may be null.
        /// </summary>
        public virtual ObjectResult<uplan_usp_budget_yearly_summary_Result> uplan_usp_budget_yearly_summary(Nullable<long> financialYearId, string employeeIds)
        {
            var financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_budget_yearly_summary_Result>("uplan_usp_budget_yearly_summary", financialYearIdParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// Takes no parameters, so ExecuteFunction is called with only the function name.
        /// </summary>
        public virtual ObjectResult<administration_usp_employees_Result> administration_usp_employees()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<administration_usp_employees_Result>("administration_usp_employees");
        }
    
        /// <summary>
        /// The employee ID string comes first here, ahead of the date range, unlike the other
        /// employee-filtered procedures.
        /// </summary>
        public virtual ObjectResult<uplan_usp_mobility_activity_detail_Result> uplan_usp_mobility_activity_detail(string employeeIDs, Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate)
        {
            var employeeIDsParameter = employeeIDs != null ?
                new ObjectParameter("EmployeeIDs", employeeIDs) :
                new ObjectParameter("EmployeeIDs", typeof(string));
    
            var startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            var endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_mobility_activity_detail_Result>("uplan_usp_mobility_activity_detail", employeeIDsParameter, startDateParameter, endDateParameter);
        }
    
        /// <summary>
        /// Same parameter pair as the on-time collection procedure, without the inventory and date
        /// filters.
        /// </summary>
        public virtual ObjectResult<uplan_usp_tag_location_Result> uplan_usp_tag_location(Nullable<int> employeeType, string employeeIds)
        {
            var employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            var employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));

            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_tag_location_Result>("uplan_usp_tag_location", employeeTypeParameter, employeeIdsParameter);
        }
    }
}
