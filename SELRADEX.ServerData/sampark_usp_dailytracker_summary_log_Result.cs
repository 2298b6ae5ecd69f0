/*
 * Holds one employee's day as a short display row: date, weekday, mode, meter readings, distance
 * and status.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_usp_dailytracker_summary_log_Result
    {
        public long ID { get; set; }
        public string Employee { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string DayOfWeek { get; set; }
        public string Mode { get; set; }
        /// <summary>
        /// Readings and distance are strings, so any sums need parsing first.
        /// </summary>
        public string StartKm { get; set; }
        public string EndKm { get; set; }
        public string TotalKmTravelled { get; set; }
        public string Status { get; set; }
    }
}
