/*
 * A financial year with long and short range labels, start and end dates and a nullable active
 * flag. The constructor creates its month rows as an empty set, the other side of each month's
 * FinancialYearID.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_financial_year_master
    {
        public selradex_financial_year_master()
        {
            this.selradex_financial_monthyear_master = new HashSet<selradex_financial_monthyear_master>();
        }

        public long ID { get; set; }
        public string YearRange { get; set; }
        public string YearRangeShort { get; set; }
        public Nullable<System.DateTime> StartDate { get; set; }
        public Nullable<System.DateTime> EndDate { get; set; }
        public Nullable<bool> IsActive { get; set; }

        public virtual ICollection<selradex_financial_monthyear_master> selradex_financial_monthyear_master { get; set; }
    }
}
