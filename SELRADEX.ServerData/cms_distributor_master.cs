/*
 * Describes one distributor and ties it to a customer, to employees and to many detail records.
 * Details that occur once per distributor, such as address, banking, business, contact, credit
 * limit, file and official info, hang off single references. Repeated details, such as crops,
 * markets, micronutrient and pesticide experience and sales plans, sit in collections. The
 * constructor fills each collection with an empty set so callers can add child rows straight away.
 */
using System;
using System.Collections.Generic;

namespace SELRADEX.ServerData
{
    public class cms_distributor_master
    {
        /// <summary>
        /// Starts all six collections as empty HashSets, so a new instance never has a null
        /// collection. The single references stay null until assigned. A HashSet keeps one copy
        /// when the same instance is added twice.
        /// </summary>
        public cms_distributor_master()
        {
            this.cms_distributor_crops_cultivated = new HashSet<cms_distributor_crops_cultivated>();
            this.cms_distributor_crops_sold = new HashSet<cms_distributor_crops_sold>();
            this.cms_distributor_market_exp = new HashSet<cms_distributor_market_exp>();
            this.cms_distributor_micronutrients_exp = new HashSet<cms_distributor_micronutrients_exp>();
            this.cms_distributor_pesticides_exp = new HashSet<cms_distributor_pesticides_exp>();
            this.cms_distributor_sales_plan = new HashSet<cms_distributor_sales_plan>();
        }
        public long ID { get; set; }
        /// <summary>
        /// Nullable, so a distributor record can exist without a customer ID.
        /// </summary>
        public Nullable<long> CustomerID { get; set; }
        public string SerialNo { get; set; }
        public string DistributorType { get; set; }
        public string OrganizationName { get; set; }
        public string NatureOfEntity { get; set; }
        public string OtherNatureOfEntity { get; set; }
        public string PANNo { get; set; }
        public string AuthorizedPersonPhoto { get; set; }
        public string AuthorizedPersonName { get; set; }
        public string AuthorizedPersonGender { get; set; }
        public Nullable<System.DateTime> AuthorizedPersonDateOfBirth { get; set; }
        public string AuthorizedPersonRelationship { get; set; }
        public Nullable<long> JuniorRepresentativeID { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
        public Nullable<long> VerifiedBy { get; set; }
        public Nullable<System.DateTime> VerifiedOn { get; set; }
        public string RejectionReason { get; set; }
        /// <summary>
        /// CompanyId and StatusId are plain ints, so a new instance holds 0 in both until they are
        /// set.
        /// </summary>
        public int CompanyId { get; set; }
        public int StatusId { get; set; }
        /// <summary>
        /// Defaults to false on a new instance.
        /// </summary>
        public Boolean IsReinstatement { get; set; }
    
        public virtual cms_distributor_addressinfo cms_distributor_addressinfo { get; set; }
        public virtual cms_distributor_bankinginfo cms_distributor_bankinginfo { get; set; }
        public virtual cms_distributor_businessinfo cms_distributor_businessinfo { get; set; }
        public virtual cms_distributor_companyinfo cms_distributor_companyinfo { get; set; }
        public virtual cms_distributor_contactinfo cms_distributor_contactinfo { get; set; }
        public virtual cms_distributor_creditlimitinfo cms_distributor_creditlimitinfo { get; set; }
        public virtual ICollection<cms_distributor_crops_cultivated> cms_distributor_crops_cultivated { get; set; }
        public virtual ICollection<cms_distributor_crops_sold> cms_distributor_crops_sold { get; set; }
        public virtual cms_distributor_fileinfo cms_distributor_fileinfo { get; set; }
        public virtual ICollection<cms_distributor_market_exp> cms_distributor_market_exp { get; set; }
        public virtual selradex_customer_master selradex_customer_master { get; set; }
        /// <summary>
        /// Three references share the employee type. Only the property names tell apart the junior,
        /// the updater and the verifier roles.
        /// </summary>
        public virtual selradex_employee_master selradex_employee_master_junior { get; set; }
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_employee_master selradex_employee_master_verifier { get; set; }
        public virtual ICollection<cms_distributor_micronutrients_exp> cms_distributor_micronutrients_exp { get; set; }
        public virtual cms_distributor_officialinfo cms_distributor_officialinfo { get; set; }
        public virtual ICollection<cms_distributor_pesticides_exp> cms_distributor_pesticides_exp { get; set; }
        public virtual ICollection<cms_distributor_sales_plan> cms_distributor_sales_plan { get; set; }
        public virtual cms_distributor_selradex cms_distributor_selradex { get; set; }
        public virtual cms_distributor_elvovel cms_distributor_elvovel { get; set; }
    }
}
