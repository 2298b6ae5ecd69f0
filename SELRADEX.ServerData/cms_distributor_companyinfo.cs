/*
 * Company profile section of one distributor, keyed by DistributorID. It holds the year of
 * establishment, years dealing in pesticides or micronutrients, other agricultural and
 * non-agricultural business, area of operation, preferred transporter and a free suggestion.
 * YearOfEstablishment is a string, while PesticidesOrMicronutrientsDealingYears is a nullable int.
 */
using System;

namespace SELRADEX.ServerData
{
    public class cms_distributor_companyinfo
    {
        public long DistributorID { get; set; }
        public string YearOfEstablishment { get; set; }
        public Nullable<int> PesticidesOrMicronutrientsDealingYears { get; set; }
        public string IsExistingDistributorOfPesticide { get; set; }
        public string IsExistingDistributorOfMicronutrient { get; set; }
        public string HasOtherAgricultureBusiness { get; set; }
        /// <summary>
        /// The IsDealingIn flags are non-nullable bools, so a new instance reads false until set.
        /// Each flag pairs with the DistributorOf string that follows it.
        /// </summary>
        public bool IsDealingInFartilizer { get; set; }
        public string FartilizerDistributorOf { get; set; }
        public bool IsDealingInSeeds { get; set; }
        public string SeedsDistributorOf { get; set; }
        public bool IsDealingInOthers { get; set; }
        public string OthersDistributorOf { get; set; }
        /// <summary>
        /// HasNonAgricultureBusiness is a string answer; NonAgricultureBusinessOverview holds its
        /// details.
        /// </summary>
        public string HasNonAgricultureBusiness { get; set; }
        public string NonAgricultureBusinessOverview { get; set; }
        public string AreaOfOperation { get; set; }
        public string PreferredTransporterOrCourier { get; set; }
        public string Suggestion { get; set; }
        public Nullable<long> LastUpdatedBy { get; set; }
        public Nullable<System.DateTime> LastUpdatedOn { get; set; }
    
        public virtual selradex_employee_master selradex_employee_master { get; set; }
        public virtual cms_distributor_master cms_distributor_master { get; set; }
    }
}
