/*
 * Carries one campaign entry with who ran it, when, where, and for which distributor and products;
 * dates and estimated cost are strings.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_campaign_report_Result
    {
        public long ID { get; set; }
        public string EmployeeName { get; set; }
        public string CampaignType { get; set; }
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string TypeOfVehicle { get; set; }
        public string Distributor { get; set; }
        public string Products { get; set; }
        /// <summary>
        /// The only numeric field besides ID, and it is nullable.
        /// </summary>
        public Nullable<decimal> DistanceCovered { get; set; }
        public string Location { get; set; }
        public string EstimatedCost { get; set; }
        public string Attendees { get; set; }
    }
}
