/*
 * Holds one employee's day as a display row: date, weekday, times, mode, meter readings, images,
 * comments, distance and status.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_usp_dailytracker_detail_log_Result
    {
        public long ID { get; set; }
        public string Employee { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string DayOfWeek { get; set; }
        /// <summary>
        /// Times, meter readings and distance are all strings here, so any arithmetic on them needs
        /// parsing first.
        /// </summary>
        public string StartTime { get; set; }
        public string EndTime { get; set; }
        public string Mode { get; set; }
        public string StartKm { get; set; }
        public string StartImage { get; set; }
        public string StartComment { get; set; }
        public string EndKm { get; set; }
        public string EndImage { get; set; }
        public string EndComment { get; set; }
        public string TotalKmTravelled { get; set; }
        public string Status { get; set; }
    }
}
