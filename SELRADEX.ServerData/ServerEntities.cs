/*
 * Gives the rest of the program one Entity Framework 6 context over a single database, reached
 * through the connection string named ServerEntities in the application configuration. Tables and
 * views are exposed as DbSet properties that LINQ queries and change tracking run against. Report
 * and maintenance stored procedures are called through virtual wrapper methods that go to the
 * underlying ObjectContext. Each wrapper turns its nullable arguments into ObjectParameter
 * objects, sending a database null for any argument left empty, and then runs the procedure by
 * name. All members share one instance, its connection and its unlimited command timeout, and like
 * any DbContext an instance is meant for one unit of work on one thread and should be disposed
 * after use.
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
        /// Passing "name=ServerEntities" makes EF look the connection string up only by that name
        /// in the configuration file, so a missing entry raises an error instead of falling back to
        /// a database chosen by convention. The constructor then sets the command timeout to zero
        /// on the wrapped ObjectContext, which for SqlClient means commands wait with no limit.
        /// That setting covers every query, SaveChanges and stored procedure call made through this
        /// instance: long reports are not cut off, but a stalled call never times out either.
        /// </summary>
        public ServerEntities()
            : base("name=ServerEntities")
        {
            ((IObjectContextAdapter)this).ObjectContext.CommandTimeout = 0;
        }

        /// <summary>
        /// EF calls this only when it would build the model from Code First conventions, which
        /// happens when the named connection string carries no model mapping metadata. Throwing
        /// here stops a wrong model from being inferred from the DbSet property types.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Reaching this line means the configured connection string supplies no model
            // metadata; a context built from a proper entry never runs this method.
            throw new UnintentionalCodeFirstException();
        }

        /// <summary>
        /// Each DbSet stands for one entity set of the model, and DbContext assigns all of these
        /// properties when the instance is created, so none is null in use. Queries written against
        /// them are translated to SQL and run only when enumerated, not when composed.
        /// </summary>
        public DbSet<selradex_configure_input_test> selradex_configure_input_test { get; set; }
        public DbSet<selradex_configure_output_test> selradex_configure_output_test { get; set; }
        public DbSet<selradex_configure_packing_test> selradex_configure_packing_test { get; set; }
        public DbSet<selradex_district_master> selradex_district_master { get; set; }
        public DbSet<selradex_employee_master> selradex_employee_master { get; set; }
        public DbSet<selradex_financial_year_master> selradex_financial_year_master { get; set; }
        public DbSet<selradex_inventory_master> selradex_inventory_master { get; set; }
        public DbSet<selradex_location_master> selradex_location_master { get; set; }
        public DbSet<selradex_product_category_master> selradex_product_category_master { get; set; }
        public DbSet<selradex_product_master> selradex_product_master { get; set; }
        public DbSet<selradex_product_packingsize> selradex_product_packingsize { get; set; }
        public DbSet<selradex_role_master> selradex_role_master { get; set; }
        public DbSet<selradex_role_menu_priviledge> selradex_role_menu_priviledge { get; set; }
        public DbSet<selradex_state_master> selradex_state_master { get; set; }
        public DbSet<selradex_test_master> selradex_test_master { get; set; }
        public DbSet<selradex_unit_master> selradex_unit_master { get; set; }
        public DbSet<selradex_user_master> selradex_user_master { get; set; }
        public DbSet<icms_product_barcode> icms_product_barcode { get; set; }
        public DbSet<icms_product_option> icms_product_option { get; set; }
        public DbSet<britevo_batch_additional_packingmaterial> britevo_batch_additional_packingmaterial { get; set; }
        public DbSet<britevo_batch_additional_rawmaterial> britevo_batch_additional_rawmaterial { get; set; }
        public DbSet<britevo_batch_header> britevo_batch_header { get; set; }
        public DbSet<britevo_batch_issuematerial> britevo_batch_issuematerial { get; set; }
        public DbSet<britevo_batch_packingmaterial> britevo_batch_packingmaterial { get; set; }
        public DbSet<britevo_batch_packingsize> britevo_batch_packingsize { get; set; }
        public DbSet<britevo_batch_process> britevo_batch_process { get; set; }
        public DbSet<britevo_batch_process_status> britevo_batch_process_status { get; set; }
        public DbSet<britevo_batch_rawmaterial> britevo_batch_rawmaterial { get; set; }
        public DbSet<britevo_goods_receive_detail> britevo_goods_receive_detail { get; set; }
        public DbSet<britevo_goods_receive_header> britevo_goods_receive_header { get; set; }
        public DbSet<britevo_input_material_status> britevo_input_material_status { get; set; }
        public DbSet<britevo_input_qc_result> britevo_input_qc_result { get; set; }
        public DbSet<britevo_output_qc_result> britevo_output_qc_result { get; set; }
        public DbSet<britevo_packing_process> britevo_packing_process { get; set; }
        public DbSet<britevo_packing_process_status> britevo_packing_process_status { get; set; }
        public DbSet<britevo_packing_qc_result> britevo_packing_qc_result { get; set; }
        public DbSet<britevo_packing_quantity> britevo_packing_quantity { get; set; }
        public DbSet<britevo_purchase_order_detail> britevo_purchase_order_detail { get; set; }
        public DbSet<britevo_purchase_order_header> britevo_purchase_order_header { get; set; }
        /// <summary>
        /// The order in which these properties are declared has no effect on mapping or on the
        /// order in which SaveChanges writes rows; EF orders inserts and deletes from the
        /// relationships in the model.
        /// </summary>
        public DbSet<selradex_vendor_master> selradex_vendor_master { get; set; }
        public DbSet<selradex_employee_hierarchy> selradex_employee_hierarchy { get; set; }
        public DbSet<selradex_employee_inventory> selradex_employee_inventory { get; set; }
        public DbSet<selradex_financial_monthyear_master> selradex_financial_monthyear_master { get; set; }
        public DbSet<selradex_material_category_master> selradex_material_category_master { get; set; }
        public DbSet<selradex_material_master> selradex_material_master { get; set; }
        public DbSet<selradex_menu_master> selradex_menu_master { get; set; }
        public DbSet<selradex_packingsize_master> selradex_packingsize_master { get; set; }
        public DbSet<uplan_track_master> uplan_track_master { get; set; }
        public DbSet<selradex_module_master> selradex_module_master { get; set; }
        public DbSet<selradex_user_menu_priviledge> selradex_user_menu_priviledge { get; set; }
        public DbSet<selradex_customer_ledger_master> selradex_customer_ledger_master { get; set; }
        public DbSet<selradex_ledger_type_master> selradex_ledger_type_master { get; set; }
        public DbSet<selradex_employee_type> selradex_employee_type { get; set; }
        public DbSet<selradex_vendor_inventory> selradex_vendor_inventory { get; set; }
        public DbSet<selradex_customer_onhold> selradex_customer_onhold { get; set; }
        public DbSet<unitrack_sales_order_detail> unitrack_sales_order_detail { get; set; }
        public DbSet<unitrack_sales_order_header> unitrack_sales_order_header { get; set; }
        public DbSet<unitrack_sales_order_part_detail> unitrack_sales_order_part_detail { get; set; }
        public DbSet<unitrack_sales_order_part_header> unitrack_sales_order_part_header { get; set; }
        public DbSet<unitrack_sales_order_part_status> unitrack_sales_order_part_status { get; set; }
        public DbSet<unitrack_sales_order_status> unitrack_sales_order_status { get; set; }
        public DbSet<selradex_uvw_junior_sales_executive> selradex_uvw_junior_sales_executive { get; set; }
        public DbSet<selradex_configuration_master> selradex_configuration_master { get; set; }
        public DbSet<unitrack_uvw_booking_order_detail> unitrack_uvw_booking_order_detail { get; set; }
        public DbSet<selradex_message_master> selradex_message_master { get; set; }
        public DbSet<selradex_retailer_master> selradex_retailer_master { get; set; }
        public DbSet<selradex_uvw_fieldstaff_executive> selradex_uvw_fieldstaff_executive { get; set; }
        public DbSet<sampark_dailytracker_info> sampark_dailytracker_info { get; set; }
        public DbSet<sampark_campaign_header> sampark_campaign_header { get; set; }
        public DbSet<sampark_meeting_header> sampark_meeting_header { get; set; }
        /// <summary>
        /// Find on any of these sets first looks at entities this instance already tracks and
        /// queries the database only on a miss. A row read twice through one instance can therefore
        /// show stale values if the database changed in between.
        /// </summary>
        public DbSet<selradex_customer_master> selradex_customer_master { get; set; }
        public DbSet<cms_customer_creditlimit> cms_customer_creditlimit { get; set; }
        public DbSet<cms_distributor_addressinfo> cms_distributor_addressinfo { get; set; }
        public DbSet<cms_distributor_bankinginfo> cms_distributor_bankinginfo { get; set; }
        public DbSet<cms_distributor_businessinfo> cms_distributor_businessinfo { get; set; }
        public DbSet<cms_distributor_companyinfo> cms_distributor_companyinfo { get; set; }
        public DbSet<cms_distributor_contactinfo> cms_distributor_contactinfo { get; set; }
        public DbSet<cms_distributor_creditlimitinfo> cms_distributor_creditlimitinfo { get; set; }
        public DbSet<cms_distributor_crops_cultivated> cms_distributor_crops_cultivated { get; set; }
        public DbSet<cms_distributor_crops_sold> cms_distributor_crops_sold { get; set; }
        public DbSet<cms_distributor_fileinfo> cms_distributor_fileinfo { get; set; }
        public DbSet<cms_distributor_market_exp> cms_distributor_market_exp { get; set; }
        public DbSet<cms_distributor_micronutrients_exp> cms_distributor_micronutrients_exp { get; set; }
        public DbSet<cms_distributor_officialinfo> cms_distributor_officialinfo { get; set; }
        public DbSet<cms_distributor_pesticides_exp> cms_distributor_pesticides_exp { get; set; }
        public DbSet<cms_distributor_sales_plan> cms_distributor_sales_plan { get; set; }
        public DbSet<cms_distributor_selradex> cms_distributor_selradex { get; set; }
        public DbSet<cms_distributor_master> cms_distributor_master { get; set; }
        public DbSet<cms_uvw_customer_creditlimit> cms_uvw_customer_creditlimit { get; set; }
        public DbSet<selradex_product_master_log> selradex_product_master_log { get; set; }
        public DbSet<cms_distributor_elvovel> cms_distributor_elvovel { get; set; }
    
        /// <summary>
        /// Runs faar_usp_fgstock_movement with six arguments, each sent as a database null when the
        /// caller passes null. The rows come back as faar_usp_fgstock_movement_Result objects in an
        /// ObjectResult that is read from the open command as it is enumerated and can be
        /// enumerated only once. Callers that need the rows twice should copy them with ToList
        /// first.
        /// </summary>
        public virtual ObjectResult<faar_usp_fgstock_movement_Result> faar_usp_fgstock_movement(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> displayQuantityOrValue, Nullable<bool> showPackingSize, string inventoryIds, string productIds)
        {
            // A DateTime? with a value becomes a parameter holding that value. Without one, the
            // parameter is built from the type alone, so its Value stays null and the procedure
            // receives a database null. The type argument is still needed, because there is no
            // value from which EF could infer the parameter type.
            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            // EndDate follows the same rule as StartDate. Nothing here compares the two dates, so
            // any range rule is left to the procedure.
            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            // DisplayQuantityOrValue is passed through as the raw integer, and its meaning is set
            // by the procedure. A null caller value arrives as a database null, not as zero.
            ObjectParameter displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            // Passing null sends a database null, while passing false sends an explicit false, so
            // the procedure can tell these two cases apart.
            ObjectParameter showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            // Each id list travels as one string. Only null becomes a database null: an empty
            // string is sent as an empty string, so the procedure sees empty and null as separate
            // cases.
            ObjectParameter inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            // ProductIds follows the same null rule as InventoryIds. The text is handed over
            // unchanged, with no parsing or checking of the ids on this side.
            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The quoted procedure name and parameter names must match the function import in the
            // model, and parameters are matched by name rather than by position. Renaming a C#
            // argument is therefore harmless, but changing a quoted string breaks the call.
            // ExecuteFunction runs the procedure at once on this context's connection, under the
            // unlimited timeout set in the constructor.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_movement_Result>("faar_usp_fgstock_movement", startDateParameter, endDateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, inventoryIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// Uses the same six arguments and the same null handling as the stock movement wrapper,
        /// but runs faar_usp_fgstock_outward and materializes faar_usp_fgstock_outward_Result rows.
        /// The two wrappers differ only in procedure name and result type.
        /// </summary>
        public virtual ObjectResult<faar_usp_fgstock_outward_Result> faar_usp_fgstock_outward(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> displayQuantityOrValue, Nullable<bool> showPackingSize, string inventoryIds, string productIds)
        {
            // A date missing on the caller side reaches the procedure as a database null, exactly
            // as in the movement wrapper.
            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            ObjectParameter displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            ObjectParameter showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            // As in the movement wrapper, an empty inventory id string is sent as text and is not
            // treated like null.
            ObjectParameter inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The returned ObjectResult is single-pass and streams from the command, so it must be
            // read or disposed before this context runs another command on a connection that
            // allows only one open reader.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_outward_Result>("faar_usp_fgstock_outward", startDateParameter, endDateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, inventoryIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// Runs uplan_usp_get_junior_sales_representative_by_expense with three long ids, each sent
        /// as a database null when null. For example, a caller passing only financialYearId sends
        /// InventoryId and GroupInchargeId as nulls, and the procedure alone decides what those
        /// nulls mean.
        /// </summary>
        public virtual ObjectResult<uplan_usp_get_junior_sales_representative_by_expense_Result> uplan_usp_get_junior_sales_representative_by_expense(Nullable<long> financialYearId, Nullable<long> inventoryId, Nullable<long> groupInchargeId)
        {
            // A zero id is a real value and is sent as 0, not as null, so callers who mean no
            // value must pass null.
            ObjectParameter financialYearIdParameter = financialYearId.HasValue ?
                new ObjectParameter("FinancialYearId", financialYearId) :
                new ObjectParameter("FinancialYearId", typeof(long));
    
            ObjectParameter inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            ObjectParameter groupInchargeIdParameter = groupInchargeId.HasValue ?
                new ObjectParameter("GroupInchargeId", groupInchargeId) :
                new ObjectParameter("GroupInchargeId", typeof(long));
    
            // Rows come back typed as uplan_usp_get_junior_sales_representative_by_expense_Result.
            // Since that is not an entity set of this context, the rows are not added to change
            // tracking.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_get_junior_sales_representative_by_expense_Result>("uplan_usp_get_junior_sales_representative_by_expense", financialYearIdParameter, inventoryIdParameter, groupInchargeIdParameter);
        }
    
        /// <summary>
        /// Runs the by-budget counterpart of the by-expense lookup with the same three ids. Its
        /// first parameter is named FinancialyearId with that exact casing, and the string must
        /// stay as written because it is matched against the function import's parameter name.
        /// </summary>
        public virtual ObjectResult<uplan_usp_get_junior_sales_representative_by_budget_Result> uplan_usp_get_junior_sales_representative_by_budget(Nullable<long> financialyearId, Nullable<long> inventoryId, Nullable<long> groupInchargeId)
        {
            // A null financial year reaches the procedure as a database null, and zero is sent as
            // 0.
            ObjectParameter financialyearIdParameter = financialyearId.HasValue ?
                new ObjectParameter("FinancialyearId", financialyearId) :
                new ObjectParameter("FinancialyearId", typeof(long));
    
            ObjectParameter inventoryIdParameter = inventoryId.HasValue ?
                new ObjectParameter("InventoryId", inventoryId) :
                new ObjectParameter("InventoryId", typeof(long));
    
            ObjectParameter groupInchargeIdParameter = groupInchargeId.HasValue ?
                new ObjectParameter("GroupInchargeId", groupInchargeId) :
                new ObjectParameter("GroupInchargeId", typeof(long));
    
            // Like the by-expense wrapper, this returns a single-pass ObjectResult of untracked
            // result rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<uplan_usp_get_junior_sales_representative_by_budget_Result>("uplan_usp_get_junior_sales_representative_by_budget", financialyearIdParameter, inventoryIdParameter, groupInchargeIdParameter);
        }
    
        /// <summary>
        /// Runs uplan_usp_rolling_indent_cleaner with no arguments. The non-generic ExecuteFunction
        /// returns the affected-row count that the provider reports, not rows. A procedure that
        /// turns off row counting reports -1, so the value does not reliably show how much the
        /// procedure changed.
        /// </summary>
        public virtual int uplan_usp_rolling_indent_cleaner()
        {
            // The procedure runs immediately on this context's connection and bypasses change
            // tracking. Entities already loaded in this instance keep their old values until they
            // are reloaded or a new context is used.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uplan_usp_rolling_indent_cleaner");
        }
    
        /// <summary>
        /// Has the same shape as the rolling indent wrapper: no arguments, a reported row count
        /// back, and tracked entities left unrefreshed.
        /// </summary>
        public virtual int uplan_usp_sales_register_cleaner()
        {
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uplan_usp_sales_register_cleaner");
        }
    
        /// <summary>
        /// Takes a financial year id and a junior representative id. Either may be null, in which
        /// case it arrives as a database null, and the return value is the reported affected-row
        /// count.
        /// </summary>
        public virtual int uplan_usp_budget_sheet_cleaner(Nullable<long> financialYearID, Nullable<long> juniorRepresentativeID)
        {
            ObjectParameter financialYearIDParameter = financialYearID.HasValue ?
                new ObjectParameter("FinancialYearID", financialYearID) :
                new ObjectParameter("FinancialYearID", typeof(long));
    
            // As elsewhere, only a missing value becomes a database null; an id of 0 is sent as 0.
            ObjectParameter juniorRepresentativeIDParameter = juniorRepresentativeID.HasValue ?
                new ObjectParameter("JuniorRepresentativeID", juniorRepresentativeID) :
                new ObjectParameter("JuniorRepresentativeID", typeof(long));
    
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uplan_usp_budget_sheet_cleaner", financialYearIDParameter, juniorRepresentativeIDParameter);
        }
    
        /// <summary>
        /// IsWB has three states on the way to the procedure: true, false, or a database null when
        /// the caller passes null.
        /// </summary>
        public virtual int uplan_usp_collection_register_cleaner(Nullable<bool> isWB)
        {
            ObjectParameter isWBParameter = isWB.HasValue ?
                new ObjectParameter("IsWB", isWB) :
                new ObjectParameter("IsWB", typeof(bool));
    
            // The returned int is the provider's affected-row count for the procedure, not a
            // status code defined here.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uplan_usp_collection_register_cleaner", isWBParameter);
        }
    
        /// <summary>
        /// Takes a financial year id and an inventory id, each of which becomes a database null
        /// when null.
        /// </summary>
        public virtual int uplan_usp_expense_register_cleaner(Nullable<long> financialYearID, Nullable<long> inventoryID)
        {
            ObjectParameter financialYearIDParameter = financialYearID.HasValue ?
                new ObjectParameter("FinancialYearID", financialYearID) :
                new ObjectParameter("FinancialYearID", typeof(long));
    
            ObjectParameter inventoryIDParameter = inventoryID.HasValue ?
                new ObjectParameter("InventoryID", inventoryID) :
                new ObjectParameter("InventoryID", typeof(long));
    
            // Rows already tracked by this instance are not refreshed after the procedure runs.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uplan_usp_expense_register_cleaner", financialYearIDParameter, inventoryIDParameter);
        }
    
        /// <summary>
        /// Takes one financial year id, sent as a database null when the caller passes null.
        /// </summary>
        public virtual int uplan_usp_outstanding_register_cleaner(Nullable<long> financialYearID)
        {
            ObjectParameter financialYearIDParameter = financialYearID.HasValue ?
                new ObjectParameter("FinancialYearID", financialYearID) :
                new ObjectParameter("FinancialYearID", typeof(long));
    
            // Like the other non-generic calls, this runs at once and returns the reported
            // affected-row count.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction("uplan_usp_outstanding_register_cleaner", financialYearIDParameter);
        }
    
        /// <summary>
        /// Runs faar_usp_sale_product_movement with seven arguments: the two dates,
        /// DisplayQuantityOrValue, ShowPackingSize, ProductIds, EmployeeType and EmployeeIds.
        /// Unlike the stock reports, it filters by employee instead of by inventory.
        /// </summary>
        public virtual ObjectResult<faar_usp_sale_product_movement_Result> faar_usp_sale_product_movement(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<int> displayQuantityOrValue, Nullable<bool> showPackingSize, string productIds, Nullable<int> employeeType, string employeeIds)
        {
            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            ObjectParameter displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            ObjectParameter showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // EmployeeType is a raw integer whose values are set by the procedure, and null goes
            // over as a database null.
            ObjectParameter employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            // Like the other id strings, EmployeeIds is checked only for null, so an empty string
            // is sent as text.
            ObjectParameter employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // The quoted names are matched by name against the function import, so their order in
            // this call carries no meaning of its own.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_sale_product_movement_Result>("faar_usp_sale_product_movement", startDateParameter, endDateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, productIdsParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// Sends neither a display mode nor a packing-size flag, only the two dates, ProductIds,
        /// EmployeeType and EmployeeIds, all under the same null rule.
        /// </summary>
        public virtual ObjectResult<faar_usp_sale_register_across_location_Result> faar_usp_sale_register_across_location(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, string productIds, Nullable<int> employeeType, string employeeIds)
        {
            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            ObjectParameter employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            ObjectParameter employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // The result is a single-pass ObjectResult of
            // faar_usp_sale_register_across_location_Result rows.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_sale_register_across_location_Result>("faar_usp_sale_register_across_location", startDateParameter, endDateParameter, productIdsParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// Takes the packing-size flag but no DisplayQuantityOrValue, so its argument list differs
        /// from the sale product movement wrapper even though the shared names get the same null
        /// handling.
        /// </summary>
        public virtual ObjectResult<faar_usp_sale_historic_data_Result> faar_usp_sale_historic_data(Nullable<System.DateTime> startDate, Nullable<System.DateTime> endDate, Nullable<bool> showPackingSize, string productIds, Nullable<int> employeeType, string employeeIds)
        {
            ObjectParameter startDateParameter = startDate.HasValue ?
                new ObjectParameter("StartDate", startDate) :
                new ObjectParameter("StartDate", typeof(System.DateTime));
    
            ObjectParameter endDateParameter = endDate.HasValue ?
                new ObjectParameter("EndDate", endDate) :
                new ObjectParameter("EndDate", typeof(System.DateTime));
    
            ObjectParameter showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            ObjectParameter employeeTypeParameter = employeeType.HasValue ?
                new ObjectParameter("EmployeeType", employeeType) :
                new ObjectParameter("EmployeeType", typeof(int));
    
            ObjectParameter employeeIdsParameter = employeeIds != null ?
                new ObjectParameter("EmployeeIds", employeeIds) :
                new ObjectParameter("EmployeeIds", typeof(string));
    
            // The result is single-pass and streams from the open command until it is fully read
            // or disposed.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_sale_historic_data_Result>("faar_usp_sale_historic_data", startDateParameter, endDateParameter, showPackingSizeParameter, productIdsParameter, employeeTypeParameter, employeeIdsParameter);
        }
    
        /// <summary>
        /// Works from a single Date instead of a start and end range, together with the display
        /// mode, packing-size flag and two id strings. A null date reaches the procedure as a
        /// database null.
        /// </summary>
        public virtual ObjectResult<faar_usp_fgstock_ageing_by_shelf_life_Result> faar_usp_fgstock_ageing_by_shelf_life(Nullable<System.DateTime> date, Nullable<int> displayQuantityOrValue, Nullable<bool> showPackingSize, string inventoryIds, string productIds)
        {
            ObjectParameter dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            ObjectParameter displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            ObjectParameter showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            ObjectParameter inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The rows come back as faar_usp_fgstock_ageing_by_shelf_life_Result objects in a
            // single-pass ObjectResult.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_ageing_by_shelf_life_Result>("faar_usp_fgstock_ageing_by_shelf_life", dateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, inventoryIdsParameter, productIdsParameter);
        }
    
        /// <summary>
        /// Takes the same five arguments as the shelf-life ageing wrapper and differs only in
        /// procedure name and result type, so a caller can switch between the two without changing
        /// its arguments.
        /// </summary>
        public virtual ObjectResult<faar_usp_fgstock_ageing_by_holding_time_Result> faar_usp_fgstock_ageing_by_holding_time(Nullable<System.DateTime> date, Nullable<int> displayQuantityOrValue, Nullable<bool> showPackingSize, string inventoryIds, string productIds)
        {
            ObjectParameter dateParameter = date.HasValue ?
                new ObjectParameter("Date", date) :
                new ObjectParameter("Date", typeof(System.DateTime));
    
            ObjectParameter displayQuantityOrValueParameter = displayQuantityOrValue.HasValue ?
                new ObjectParameter("DisplayQuantityOrValue", displayQuantityOrValue) :
                new ObjectParameter("DisplayQuantityOrValue", typeof(int));
    
            ObjectParameter showPackingSizeParameter = showPackingSize.HasValue ?
                new ObjectParameter("ShowPackingSize", showPackingSize) :
                new ObjectParameter("ShowPackingSize", typeof(bool));
    
            ObjectParameter inventoryIdsParameter = inventoryIds != null ?
                new ObjectParameter("InventoryIds", inventoryIds) :
                new ObjectParameter("InventoryIds", typeof(string));
    
            ObjectParameter productIdsParameter = productIds != null ?
                new ObjectParameter("ProductIds", productIds) :
                new ObjectParameter("ProductIds", typeof(string));
    
            // The returned ObjectResult holds the command's reader until it is fully enumerated or
            // disposed, so a result that is left partly read keeps the connection busy.
            return ((IObjectContextAdapter)this).ObjectContext.ExecuteFunction<faar_usp_fgstock_ageing_by_holding_time_Result>("faar_usp_fgstock_ageing_by_holding_time", dateParameter, displayQuantityOrValueParameter, showPackingSizeParameter, inventoryIdsParameter, productIdsParameter);
        }
    }
}
