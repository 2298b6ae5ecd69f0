namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class selradex_configure_input_test
    {
        /// <summary>
        /// Collections are created up front so a new entity never has a null child set before it is
        /// saved.
        /// </summary>
        public selradex_configure_input_test()
        {
            this.britevo_input_qc_result = new HashSet<britevo_input_qc_result>();
        }
        /// <summary>
        /// Test setup for an input material: which test applies, whether it is mandatory and what
        /// result is acceptable.
        /// </summary>
        public long ID { get; set; }
        public Nullable<long> TestID { get; set; }
        public Nullable<long> MaterialID { get; set; }
        public Nullable<bool> IsMandatory { get; set; }
        public string Parameter { get; set; }
        /// <summary>
        /// Limits and acceptable results are free text; comparison against them depends on
        /// ComparisonTypeId, not on this class.
        /// </summary>
        public string ToleranceLimit { get; set; }
        public string Question { get; set; }
        public string AcceptableResult { get; set; }
        public Nullable<int> ComparisonTypeId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public virtual selradex_test_master selradex_test_master { get; set; }
        public virtual ICollection<britevo_input_qc_result> britevo_input_qc_result { get; set; }
        public virtual selradex_material_master selradex_material_master { get; set; }
    }
    
    public partial class selradex_configure_output_test
    {
        /// <summary>
        /// Child set initialised so output QC results can be added before saving.
        /// </summary>
        public selradex_configure_output_test()
        {
            this.britevo_output_qc_result = new HashSet<britevo_output_qc_result>();
        }
        public long ID { get; set; }
        public Nullable<long> TestID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<bool> IsMandatory { get; set; }
        public string Parameter { get; set; }
        public string ToleranceLimit { get; set; }
        public string Question { get; set; }
        public string AcceptableResult { get; set; }
        public Nullable<int> ComparisonTypeId { get; set; }
        /// <summary>
        /// Output setups also carry an OutputQCTypeId, which input and packing setups do not have.
        /// </summary>
        public Nullable<int> OutputQCTypeId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual selradex_test_master selradex_test_master { get; set; }
        public virtual ICollection<britevo_output_qc_result> britevo_output_qc_result { get; set; }
    }
    
    public partial class selradex_configure_packing_test
    {
        /// <summary>
        /// Child set initialised so packing QC results can be added before saving.
        /// </summary>
        public selradex_configure_packing_test()
        {
            this.britevo_packing_qc_result = new HashSet<britevo_packing_qc_result>();
        }
        public long ID { get; set; }
        public Nullable<long> TestID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<bool> IsMandatory { get; set; }
        public string Parameter { get; set; }
        public string ToleranceLimit { get; set; }
        public string Question { get; set; }
        public string AcceptableResult { get; set; }
        public Nullable<int> ComparisonTypeId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual selradex_test_master selradex_test_master { get; set; }
        public virtual ICollection<britevo_packing_qc_result> britevo_packing_qc_result { get; set; }
    }
    
    public partial class selradex_customer_ledger_master
    {
        /// <summary>
        /// Links a customer to one ledger; CustomerID is required, unlike most keys in this model.
        /// </summary>
        public long ID { get; set; }
        public long CustomerID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// TypeName is the link to the ledger type, whose Name serves as its key.
        /// </summary>
        public string TypeName { get; set; }
        public bool IsActive { get; set; }
        public virtual selradex_ledger_type_master selradex_ledger_type_master { get; set; }
        public virtual selradex_customer_master selradex_customer_master { get; set; }
    }
    
    public partial class selradex_customer_master
    {
        /// <summary>
        /// Every child collection starts empty, so navigation code can add items without null
        /// checks on new customers.
        /// </summary>
        public selradex_customer_master()
        {
            this.sampark_campaign_header = new HashSet<sampark_campaign_header>();
            this.selradex_customer_ledger_master = new HashSet<selradex_customer_ledger_master>();
            this.selradex_customer_onhold = new HashSet<selradex_customer_onhold>();
            this.selradex_retailer_master = new HashSet<selradex_retailer_master>();
            this.unitrack_sales_order_header = new HashSet<unitrack_sales_order_header>();
            this.cms_customer_creditlimit = new HashSet<cms_customer_creditlimit>();
            this.cms_distributor_master = new HashSet<cms_distributor_master>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        public string PANNo { get; set; }
        public string Address { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public Nullable<long> LocationID { get; set; }
        /// <summary>
        /// The employee navigation below is reached through this id.
        /// </summary>
        public Nullable<long> JuniorRepresentativeID { get; set; }
        /// <summary>
        /// Nullable: no limit recorded is distinct from a limit of zero.
        /// </summary>
        public Nullable<decimal> CurrentCreditLimit { get; set; }
        /// <summary>
        /// These LastOnHold fields hold the latest state; the full history is kept in
        /// selradex_customer_onhold rows.
        /// </summary>
        public Nullable<bool> CanHoldOrder { get; set; }
        public string LastOnHoldReason { get; set; }
        public Nullable<System.DateTime> LastOnHoldDate { get; set; }
        public Nullable<System.DateTime> LastOnHoldReleaseDate { get; set; }
        public string MobileNo { get; set; }
        /// <summary>
        /// Coordinates are nullable; a customer may have no location captured.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public string LocationImage { get; set; }
    
        public virtual ICollection<sampark_campaign_header> sampark_campaign_header { get; set; }
        public virtual ICollection<selradex_customer_ledger_master> selradex_customer_ledger_master { get; set; }
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
        public virtual selradex_location_master selradex_location_master { get; set; }
        public virtual ICollection<selradex_customer_onhold> selradex_customer_onhold { get; set; }
        public virtual ICollection<selradex_retailer_master> selradex_retailer_master { get; set; }
        public virtual ICollection<unitrack_sales_order_header> unitrack_sales_order_header { get; set; }
        public virtual ICollection<cms_customer_creditlimit> cms_customer_creditlimit { get; set; }
        public virtual ICollection<cms_distributor_master> cms_distributor_master { get; set; }
    }
}
