/*
 * Company row with an ID; relationship length and turnover are nullable, where
 * DistributorshipPesticidesExp keeps them as plain int and decimal.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_pesticides_exp_Result
    {
        public long ID { get; set; }
        public string CompanyName { get; set; }
        public Nullable<int> VintageOfRelationship { get; set; }
        public string KeyProductsSoldLastYear { get; set; }
        public Nullable<decimal> ApproximateTurnoverLastYear { get; set; }
    }
}
