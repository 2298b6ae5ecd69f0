/*
 * One dated packing status entry that hangs off a production run through BatchProcessID, not off a
 * single packing process row.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_packing_process_status
    {
        public long ID { get; set; }
        public Nullable<long> BatchProcessID { get; set; }
        public Nullable<System.DateTime> StatusDate { get; set; }
        public Nullable<int> StatusId { get; set; }
    
        public virtual britevo_batch_process britevo_batch_process { get; set; }
    }
}
