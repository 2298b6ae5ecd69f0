/*
 * Holds one tracking row for an employee's day with start and end, neighbouring times and
 * positions, tracking status and distance.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_usp_daystartend_log_Result
    {
        public long ID { get; set; }
        public string Employee { get; set; }
        public string Date { get; set; }
        public string StartedOn { get; set; }
        public string EndedOn { get; set; }
        public string PreviousTime { get; set; }
        public string PreviousLatLong { get; set; }
        public string NextTime { get; set; }
        public string NextLatLong { get; set; }
        public string TrackingStatus { get; set; }
        /// <summary>
        /// Distance is the only numeric field here, a nullable double, while times and positions
        /// are strings.
        /// </summary>
        public Nullable<double> Distance { get; set; }
    }
}
