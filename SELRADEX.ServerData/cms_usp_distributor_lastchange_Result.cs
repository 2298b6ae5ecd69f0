/*
 * One recorded field change: field and column names, old and new values as text, who changed it
 * and when; the distributor ID and the time can be null.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class cms_usp_distributor_lastchange_Result
    {
        public long ID { get; set; }
        public Nullable<long> DistributorID { get; set; }
        public string Field { get; set; }
        public string ColumnName { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string ChangedBy { get; set; }
        public Nullable<System.DateTime> ChangeTime { get; set; }
    }
}
