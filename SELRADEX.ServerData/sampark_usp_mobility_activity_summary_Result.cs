/*
 * Holds one summary row with order index, caption and text value.
 */
namespace SELRADEX.ServerData
{
    public partial class sampark_usp_mobility_activity_summary_Result
    {
        public int OrderIndex { get; set; }
        public string Caption { get; set; }
        public string Value { get; set; }
    }
}
