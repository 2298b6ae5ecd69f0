/*
 * Represents one meeting with number, date, type, location, pincode, customer, farmer details,
 * product, attendance counts, cost, position, video and employee, linked to its employee.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_meeting_header
    {
        public long ID { get; set; }
        public string MeetingNo { get; set; }
        public Nullable<System.DateTime> MeetingDate { get; set; }
        public Nullable<int> MeetingTypeID { get; set; }
        public string Location { get; set; }
        public string Pincode { get; set; }
        public Nullable<long> CustomerID { get; set; }
        public string FarmerName { get; set; }
        public string FarmerMobileNo { get; set; }
        /// <summary>
        /// ProductId is a single id, so one meeting refers to at most one product.
        /// </summary>
        public Nullable<long> ProductId { get; set; }
        public Nullable<int> NoOfFarmersPresent { get; set; }
        public Nullable<int> NoOfCustomerOrRetailerPresent { get; set; }
        public Nullable<decimal> EstimatedCost { get; set; }
        /// <summary>
        /// Latitude and Longitude are nullable decimals, so a meeting can be saved without a
        /// position.
        /// </summary>
        public Nullable<decimal> Latitude { get; set; }
        public Nullable<decimal> Longitude { get; set; }
        public Nullable<int> NoOfAttendees { get; set; }
        public string VideoPath { get; set; }
        public Nullable<long> EmployeeID { get; set; }
        /// <summary>
        /// Nullable bool, so a test such as IsActive == true treats null as inactive.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
    }
}
