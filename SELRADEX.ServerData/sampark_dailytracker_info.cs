/*
 * Records one employee's tracked day: vehicle type, start and end times, meter readings, images,
 * comments, status and place.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_dailytracker_info
    {
        public long ID { get; set; }
        public Nullable<long> EmployeeID { get; set; }
        public Nullable<int> VehicleType { get; set; }
        public Nullable<System.DateTime> StartDateTime { get; set; }
        public Nullable<decimal> StartKm { get; set; }
        public string StartImage { get; set; }
        public string StartComment { get; set; }
        public Nullable<System.DateTime> EndDateTime { get; set; }
        /// <summary>
        /// Distance for the day comes from EndKm minus StartKm, such as 1250.5 minus 1200 giving
        /// 50.5; lifted decimal arithmetic gives null while EndKm is unset.
        /// </summary>
        public Nullable<decimal> EndKm { get; set; }
        public string EndImage { get; set; }
        public string EndComment { get; set; }
        public Nullable<int> Status { get; set; }
        public string Place { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
    }
}
