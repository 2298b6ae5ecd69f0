/*
 * Represents one campaign with number, type, dates, vehicle, location, village, pincode, customer,
 * products, position, distance, cost, video, comments and employee, linked to its employee and
 * customer.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_campaign_header
    {
        public long ID { get; set; }
        public string CampaignNo { get; set; }
        public Nullable<int> CampaignTypeID { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public string TypeOfVehicle { get; set; }
        public string Location { get; set; }
        public string VillageName { get; set; }
        public string Pincode { get; set; }
        public Nullable<long> CustomerID { get; set; }
        /// <summary>
        /// Products is a single string, not a link to product rows.
        /// </summary>
        public string Products { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable decimals, so a campaign can be saved without a
        /// position.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public Nullable<decimal> DistanceCovered { get; set; }
        public Nullable<decimal> EstimatedCost { get; set; }
        public string VideoPath { get; set; }
        public string Comments { get; set; }
        public Nullable<long> EmployeeID { get; set; }
        /// <summary>
        /// Nullable bool, so a test such as IsActive == true treats null as inactive.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual selradex_customer_master selradex_customer_master { get; set; }
    }
}
