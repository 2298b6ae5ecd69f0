/*
 * One month of a financial year, with its number, long and short names, year, week, quarter and
 * date range, linked to its year row through FinancialYearID. That key is nullable, so a month can
 * exist without a year, and the year navigation is then null.
 */
namespace SELRADEX.ServerData
{
    using System;

    public partial class selradex_financial_monthyear_master
    {
        public long ID { get; set; }
        public Nullable<long> FinancialYearID { get; set; }
        public Nullable<int> MonthNumber { get; set; }
        public string MonthName { get; set; }
        public string MonthNameShort { get; set; }
        public Nullable<int> Year { get; set; }
        public string MonthYear { get; set; }
        public string MonthShortYear { get; set; }
        public Nullable<int> Week { get; set; }
        public Nullable<int> Quarter { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public bool IsActive { get; set; }

        public virtual selradex_financial_year_master selradex_financial_year_master { get; set; }
    }
}
