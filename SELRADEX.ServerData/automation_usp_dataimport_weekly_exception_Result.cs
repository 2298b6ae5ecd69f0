/*
 * Same columns as the daily data-import exception row, kept as a separate type: company Name,
 * YearRange, TallyCompanyID, required int Position, Particular and nullable EntryDateTime.
 */
using System;

namespace SELRADEX.ServerData
{
    public class automation_usp_dataimport_weekly_exception_Result
    {
        public string Name { get; set; }
        public string YearRange { get; set; }
        public string TallyCompanyID { get; set; }
        public int Position { get; set; }
        public string Particular { get; set; }
        public DateTime? EntryDateTime { get; set; }
    }
}
