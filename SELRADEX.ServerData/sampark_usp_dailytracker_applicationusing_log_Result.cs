/*
 * Holds one employee's monthly usage summary row with working, non-working and Sunday day counts
 * and date lists.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_usp_dailytracker_applicationusing_log_Result
    {
        public Nullable<long> ID { get; set; }
        public string Employee { get; set; }
        /// <summary>
        /// MonthYear is text, so MonthOrder is the field to sort months by.
        /// </summary>
        public string MonthYear { get; set; }
        public Nullable<int> TotalNoOfDays { get; set; }
        public Nullable<int> NoOfDaysWorking { get; set; }
        public Nullable<int> NoOfDaysNonWorking { get; set; }
        /// <summary>
        /// The date lists are single strings, not collections.
        /// </summary>
        public string DatesOfNonWorking { get; set; }
        public Nullable<int> NoOfSunDays { get; set; }
        public string DatesOfSunDays { get; set; }
        public string DatesOfWorking { get; set; }
        public Nullable<int> MonthOrder { get; set; }
    }
}
