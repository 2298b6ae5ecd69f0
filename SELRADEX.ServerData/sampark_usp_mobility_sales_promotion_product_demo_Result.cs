/*
 * Plain settable properties that carry one product demonstration record alongside its stage
 * fields, with no logic of their own.
 */
namespace SELRADEX.ServerData
{
    public class sampark_usp_mobility_sales_promotion_product_demo_Result
    {
        public long ID { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// Start and end dates are strings, so putting them in order means parsing first, and
        /// nothing here ties EndDate to StartDate.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }
        public string FarmerName { get; set; }
        public string MobileNo { get; set; }
        public string Customer { get; set; }
        public string Products { get; set; }
        public string Status { get; set; }
        public string StageDate { get; set; }
        /// <summary>
        /// StageNo is text, while the stage ID below is a long.
        /// </summary>
        public string StageNo { get; set; }
        public string Observation { get; set; }
        public string Remarks { get; set; }
        public string Video { get; set; }
        public int NoOfImages { get; set; }
        public string Attendees { get; set; }
        public long ProductDemonstrationStageID { get; set; }
    }
}
