/*
 * Data-import exception row naming a company by Name, YearRange and TallyCompanyID. Position is a
 * required int, and Particular and a nullable EntryDateTime describe the entry.
 */
using System;

namespace SELRADEX.ServerData
{
    public class automation_usp_dataimport_daily_exception_Result
    {
        public string Name { get; set; }
        public string YearRange { get; set; }
        public string TallyCompanyID { get; set; }
        public int Position { get; set; }
        public string Particular { get; set; }
        public DateTime? EntryDateTime { get; set; }
    }
}
