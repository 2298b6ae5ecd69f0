namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_district_master
    {
        /// <summary>
        /// Collections initialised so a new district never exposes null navigation sets.
        /// </summary>
        public selradex_district_master()
        {
            this.selradex_location_master = new HashSet<selradex_location_master>();
            this.cms_distributor_addressinfo = new HashSet<cms_distributor_addressinfo>();
            // Two separate sets of the same type mean two distinct foreign keys from address rows
            // to districts; the 1 suffix marks the second relationship.
            this.cms_distributor_addressinfo1 = new HashSet<cms_distributor_addressinfo>();
        }

        /// <summary>
        /// District belongs to a state through StateID, which is nullable.
        /// </summary>
        public long ID { get; set; }
        public string Name { get; set; }
        public Nullable<long> StateID { get; set; }
        public bool IsActive { get; set; }

        public virtual ICollection<selradex_location_master> selradex_location_master { get; set; }
        public virtual selradex_state_master selradex_state_master { get; set; }
        public virtual ICollection<cms_distributor_addressinfo> cms_distributor_addressinfo { get; set; }
        public virtual ICollection<cms_distributor_addressinfo> cms_distributor_addressinfo1 { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_employee_hierarchy
    {
        /// <summary>
        /// Parent/child link between two employees; one employee can appear in many rows on either
        /// side.
        /// </summary>
        public long ID { get; set; }
        /// <summary>
        /// Both ends are nullable, so a row may lack a parent or a child.
        /// </summary>
        public Nullable<long> ParentID { get; set; }
        public Nullable<long> ChildID { get; set; }

        /// <summary>
        /// Navigations are named child and parent to keep the two foreign keys to the same table
        /// apart.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master_child { get; set; }
        public virtual selradex_employee_master selradex_employee_master_parent { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_employee_inventory
    {
        /// <summary>
        /// Assigns an employee to an inventory; an employee can hold several such rows.
        /// </summary>
        public long ID { get; set; }
        public Nullable<long> EmployeeID { get; set; }
        public Nullable<long> InventoryID { get; set; }

        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_employee_master
    {
        /// <summary>
        /// All navigation sets start empty so new employees can be linked without null checks.
        /// </summary>
        public selradex_employee_master()
        {
            // Hierarchy rows are split by role: rows where this employee is the child and rows
            // where it is the parent.
            this.selradex_employee_hierarchy_child = new HashSet<selradex_employee_hierarchy>();
            this.selradex_employee_hierarchy_parent = new HashSet<selradex_employee_hierarchy>();
            this.selradex_employee_inventory = new HashSet<selradex_employee_inventory>();
            this.unitrack_sales_order_header = new HashSet<unitrack_sales_order_header>();
            this.sampark_dailytracker_info = new HashSet<sampark_dailytracker_info>();
            this.sampark_campaign_header = new HashSet<sampark_campaign_header>();
            this.sampark_meeting_header = new HashSet<sampark_meeting_header>();
            this.selradex_customer_master = new HashSet<selradex_customer_master>();
            this.cms_distributor_addressinfo = new HashSet<cms_distributor_addressinfo>();
            this.cms_distributor_bankinginfo = new HashSet<cms_distributor_bankinginfo>();
            this.cms_distributor_businessinfo = new HashSet<cms_distributor_businessinfo>();
            this.cms_distributor_companyinfo = new HashSet<cms_distributor_companyinfo>();
            this.cms_distributor_contactinfo = new HashSet<cms_distributor_contactinfo>();
            this.cms_distributor_fileinfo = new HashSet<cms_distributor_fileinfo>();
            this.cms_distributor_officialinfo = new HashSet<cms_distributor_officialinfo>();
            this.cms_distributor_selradex = new HashSet<cms_distributor_selradex>();
            this.cms_distributor_master = new HashSet<cms_distributor_master>();
            // The numbered distributor and credit-limit sets each stand for a separate foreign key
            // back to employee; which column each follows is fixed in the model mapping.
            this.cms_distributor_master1 = new HashSet<cms_distributor_master>();
            this.cms_distributor_master2 = new HashSet<cms_distributor_master>();
            this.cms_customer_creditlimit = new HashSet<cms_customer_creditlimit>();
            this.cms_customer_creditlimit1 = new HashSet<cms_customer_creditlimit>();
            this.cms_distributor_elvovel = new HashSet<cms_distributor_elvovel>();
        }

        public long ID { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public string MobileNo { get; set; }
        public string Email { get; set; }
        public Nullable<bool> HasSelfAccount { get; set; }
        /// <summary>
        /// Links to selradex_employee_type, whose key is int rather than long.
        /// </summary>
        public Nullable<int> EmployeeTypeID { get; set; }
        /// <summary>
        /// Nullable, so an employee may have no user login.
        /// </summary>
        public Nullable<long> UserID { get; set; }
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public bool IsActive { get; set; }
        /// <summary>
        /// Nullable flags; null must be treated by callers as either requiring approval or not.
        /// </summary>
        public Nullable<bool> OrderApprovalRequire { get; set; }
        public Nullable<bool> CanApproveOrder { get; set; }

        public virtual selradex_user_master selradex_user_master { get; set; }
        public virtual ICollection<selradex_employee_hierarchy> selradex_employee_hierarchy_child { get; set; }
        public virtual ICollection<selradex_employee_hierarchy> selradex_employee_hierarchy_parent { get; set; }
        public virtual ICollection<selradex_employee_inventory> selradex_employee_inventory { get; set; }
        public virtual selradex_employee_type selradex_employee_type { get; set; }
        public virtual ICollection<unitrack_sales_order_header> unitrack_sales_order_header { get; set; }
        public virtual ICollection<sampark_dailytracker_info> sampark_dailytracker_info { get; set; }
        public virtual ICollection<sampark_campaign_header> sampark_campaign_header { get; set; }
        public virtual ICollection<sampark_meeting_header> sampark_meeting_header { get; set; }
        public virtual ICollection<selradex_customer_master> selradex_customer_master { get; set; }
        public virtual ICollection<cms_distributor_addressinfo> cms_distributor_addressinfo { get; set; }
        public virtual ICollection<cms_distributor_bankinginfo> cms_distributor_bankinginfo { get; set; }
        public virtual ICollection<cms_distributor_businessinfo> cms_distributor_businessinfo { get; set; }
        public virtual ICollection<cms_distributor_companyinfo> cms_distributor_companyinfo { get; set; }
        public virtual ICollection<cms_distributor_contactinfo> cms_distributor_contactinfo { get; set; }
        public virtual ICollection<cms_distributor_fileinfo> cms_distributor_fileinfo { get; set; }
        public virtual ICollection<cms_distributor_officialinfo> cms_distributor_officialinfo { get; set; }
        public virtual ICollection<cms_distributor_selradex> cms_distributor_selradex { get; set; }
        public virtual ICollection<cms_distributor_master> cms_distributor_master { get; set; }
        public virtual ICollection<cms_distributor_master> cms_distributor_master1 { get; set; }
        public virtual ICollection<cms_distributor_master> cms_distributor_master2 { get; set; }
        public virtual ICollection<cms_customer_creditlimit> cms_customer_creditlimit { get; set; }
        public virtual ICollection<cms_customer_creditlimit> cms_customer_creditlimit1 { get; set; }
        public virtual ICollection<cms_distributor_elvovel> cms_distributor_elvovel { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_employee_type
    {
        /// <summary>
        /// Collection initialised so employees can be attached to a new type before saving.
        /// </summary>
        public selradex_employee_type()
        {
            this.selradex_employee_master = new HashSet<selradex_employee_master>();
        }

        /// <summary>
        /// Integer key, unlike the long keys used by most other tables.
        /// </summary>
        public int ID { get; set; }
        public string EmpType { get; set; }
        public bool IsActive { get; set; }

        public virtual ICollection<selradex_employee_master> selradex_employee_master { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_financial_monthyear_master
    {
        /// <summary>
        /// One calendar month inside a financial year, with precomputed names and period numbers.
        /// </summary>
        public long ID { get; set; }
        public Nullable<long> FinancialYearID { get; set; }
        /// <summary>
        /// Month number and Year are stored apart from the date range, so they must be kept
        /// consistent with StartDate and EndDate when edited.
        /// </summary>
        public Nullable<int> MonthNumber { get; set; }
        public string MonthName { get; set; }
        public string MonthNameShort { get; set; }
        public Nullable<int> Year { get; set; }
        public string MonthYear { get; set; }
        public string MonthShortYear { get; set; }
        /// <summary>
        /// Week and Quarter are stored values, not computed from the dates here.
        /// </summary>
        public Nullable<int> Week { get; set; }
        public Nullable<int> Quarter { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public bool IsActive { get; set; }

        public virtual selradex_financial_year_master selradex_financial_year_master { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_financial_year_master
    {
        /// <summary>
        /// Month set initialised so months can be added to a new year before saving.
        /// </summary>
        public selradex_financial_year_master()
        {
            this.selradex_financial_monthyear_master = new HashSet<selradex_financial_monthyear_master>();
        }

        public long ID { get; set; }
        /// <summary>
        /// Display labels for the year; the date range below defines the period itself.
        /// </summary>
        public string YearRange { get; set; }
        public string YearRangeShort { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<bool> IsActive { get; set; }

        public virtual ICollection<selradex_financial_monthyear_master> selradex_financial_monthyear_master { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_inventory_master
    {
        /// <summary>
        /// Child sets initialised so a new inventory never has null collections.
        /// </summary>
        public selradex_inventory_master()
        {
            this.britevo_batch_header = new HashSet<britevo_batch_header>();
            this.britevo_purchase_order_header = new HashSet<britevo_purchase_order_header>();
            this.selradex_employee_inventory = new HashSet<selradex_employee_inventory>();
            this.selradex_vendor_inventory = new HashSet<selradex_vendor_inventory>();
            this.unitrack_sales_order_header = new HashSet<unitrack_sales_order_header>();
            // A second sales-order set means sales orders reference inventory through two separate
            // foreign keys.
            this.unitrack_sales_order_header1 = new HashSet<unitrack_sales_order_header>();
            this.selradex_configuration_master = new HashSet<selradex_configuration_master>();
            this.selradex_message_master = new HashSet<selradex_message_master>();
            this.selradex_customer_master = new HashSet<selradex_customer_master>();
        }

        public long ID { get; set; }
        public string Name { get; set; }
        public string Address { get; set; }
        public Nullable<long> StateID { get; set; }
        public Nullable<int> InventoryTypeID { get; set; }
        public string DeliveryAddress { get; set; }
        public string InvoicingAddress { get; set; }
        public string ContactPersonName { get; set; }
        public string ContactPersonMobileNo { get; set; }
        public string CSTNo { get; set; }
        public string MVATNo { get; set; }
        public string ECCNo { get; set; }
        public string Commissionerate { get; set; }
        public string Range { get; set; }
        public string RangeCode { get; set; }
        public string Division { get; set; }
        public string PaymentTerms { get; set; }
        public Nullable<bool> IsActive { get; set; }
        /// <summary>
        /// Self reference by id only; no navigation is mapped for it.
        /// </summary>
        public Nullable<long> PreviousID { get; set; }
        public string LedgerName { get; set; }

        public virtual selradex_state_master selradex_state_master { get; set; }
        public virtual ICollection<britevo_batch_header> britevo_batch_header { get; set; }
        public virtual ICollection<britevo_purchase_order_header> britevo_purchase_order_header { get; set; }
        public virtual ICollection<selradex_employee_inventory> selradex_employee_inventory { get; set; }
        public virtual ICollection<selradex_vendor_inventory> selradex_vendor_inventory { get; set; }
        public virtual ICollection<unitrack_sales_order_header> unitrack_sales_order_header { get; set; }
        public virtual ICollection<unitrack_sales_order_header> unitrack_sales_order_header1 { get; set; }
        public virtual ICollection<selradex_configuration_master> selradex_configuration_master { get; set; }
        public virtual ICollection<selradex_message_master> selradex_message_master { get; set; }
        public virtual ICollection<selradex_customer_master> selradex_customer_master { get; set; }
    }
}

namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class selradex_ledger_type_master
    {
        /// <summary>
        /// Collection initialised so ledgers can be attached to a new type.
        /// </summary>
        public selradex_ledger_type_master()
        {
            this.selradex_customer_ledger_master = new HashSet<selradex_customer_ledger_master>();
        }
        /// <summary>
        /// Customer ledger rows refer to this type through TypeName, so renaming changes that link.
        /// </summary>
        public string Name { get; set; }
        public string Suffix { get; set; }
        public bool IsActive { get; set; }
        public virtual ICollection<selradex_customer_ledger_master> selradex_customer_ledger_master { get; set; }
    }
}
