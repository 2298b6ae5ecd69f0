/*
 * Carries one employee's day of field activity; each activity column is a string rather than a
 * number, so totals need parsing first.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_mobility_activity_detail_Result
    {
        public Nullable<long> EmployeeID { get; set; }
        public string Employee { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string DistributorsVisited { get; set; }
        public string RetailersVisited { get; set; }
        public string MeetingsDone { get; set; }
        public string DemonstrationDone { get; set; }
        public string FarmersContacted { get; set; }
    }
}
