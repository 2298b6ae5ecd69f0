/*
 * Contact section of one distributor, keyed by DistributorID. It holds the representative's name
 * and type, the preferred communication mode, phone numbers, email and a last-update stamp.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_contactinfo
    {
        public long DistributorID { get; set; }
        public string RepresentativeName { get; set; }
        public string RepresentativeType { get; set; }
        public string CommunicationMode { get; set; }
        /// <summary>
        /// All phone numbers are strings, so leading zeros and any formatting are kept.
        /// </summary>
        public string OfficeNo { get; set; }
        public string ResidenceNo { get; set; }
        public string MobileNo { get; set; }
        public string WhatsAppNo { get; set; }
        public string Email { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
