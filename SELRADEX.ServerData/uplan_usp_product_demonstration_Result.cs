/*
 * Carries one visit of a product demonstration, with the visit number and stage, date, observation
 * and status, plus the farmer, place, crop, product and distributor it belongs to.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_product_demonstration_Result
    {
        public string VisitedBy { get; set; }
        public long ID { get; set; }
        public Nullable<long> ColIndex { get; set; }
        public Nullable<int> VisitNo { get; set; }
        public string Stage { get; set; }
        public Nullable<System.DateTime> VisitDate { get; set; }
        public string Observation { get; set; }
        public string Remarks { get; set; }
        public string Status { get; set; }
        public string ConductBy { get; set; }
        public string FarmerName { get; set; }
        public string MobileNo { get; set; }
        public string Location { get; set; }
        public string Pincode { get; set; }
        public string Crop { get; set; }
        public string Product { get; set; }
        public string Distributor { get; set; }
        public string Attendees { get; set; }
        /// <summary>
        /// A string, while VisitDate is a nullable DateTime, so comparing the two needs parsing
        /// first.
        /// </summary>
        public string EndDate { get; set; }
    }
}
