/*
 * Holds one daily report row with employee, date and description.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_usp_mobility_daily_report_detail_Result
    {
        public string Employee { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string Description { get; set; }
    }
}
