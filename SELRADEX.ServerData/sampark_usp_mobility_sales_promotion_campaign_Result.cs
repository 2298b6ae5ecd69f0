/*
 * Holds one campaign display row with date, type, vehicle, products, location, cost, video,
 * comments, image count and attendees.
 */
namespace SELRADEX.ServerData
{
    public partial class sampark_usp_mobility_sales_promotion_campaign_Result
    {
        public long ID { get; set; }
        public string CampaignDate { get; set; }
        public string CampaignType { get; set; }
        public string TypeOfVehicle { get; set; }
        public string Products { get; set; }
        public string Location { get; set; }
        /// <summary>
        /// EstimatedCost is text here, unlike the decimal on the campaign header.
        /// </summary>
        public string EstimatedCost { get; set; }
        public string Video { get; set; }
        public string Comments { get; set; }
        /// <summary>
        /// NoOfImages is a non-nullable int, so a missing value cannot be represented.
        /// </summary>
        public int NoOfImages { get; set; }
        public string Attendees { get; set; }
    }
}
