/*
 * Holds one employee with code, contact details, type, user key, approval flags and coordinates.
 * It navigates to the records that refer to the employee: hierarchy links, inventories, sales
 * orders, tracker, campaign and meeting records, customers, distributor detail records and credit
 * limits. The constructor fills all 22 collections with empty sets, while the user and type
 * references stay null until they are assigned or loaded. Because the class is partial, other
 * members may be declared in another part of it.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_employee_master
    {
        public selradex_employee_master()
        {
            // The employee's links from each side of selradex_employee_hierarchy are kept in
            // separate collections, so the two roles are never mixed.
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
            // There are three collections of cms_distributor_master and two of
            // cms_customer_creditlimit, each a separate relationship to the same type. Only the
            // numeric suffix tells them apart, so choose the one that matches the intended
            // relationship.
            this.cms_distributor_master = new HashSet<cms_distributor_master>();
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
        /// <summary>
        /// Nullable, so a test such as == true treats null the same as false.
        /// </summary>
        public Nullable<bool> HasSelfAccount { get; set; }
        /// <summary>
        /// Links to selradex_employee_type, whose key is int rather than long.
        /// </summary>
        public Nullable<int> EmployeeTypeID { get; set; }
        /// <summary>
        /// Nullable, so an employee row may exist without a user key.
        /// </summary>
        public Nullable<long> UserID { get; set; }
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        /// <summary>
        /// Not nullable, unlike the approval flags below, so every employee is definitely either
        /// active or inactive.
        /// </summary>
        public bool IsActive { get; set; }
        /// <summary>
        /// Both approval flags are nullable, so code reading them must decide what null means;
        /// GetValueOrDefault() yields false.
        /// </summary>
        public Nullable<bool> OrderApprovalRequire { get; set; }
        public Nullable<bool> CanApproveOrder { get; set; }

        /// <summary>
        /// The single references are virtual and are not set by the constructor, so they stay null
        /// until assigned or loaded.
        /// </summary>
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
