/*
 * One dated status entry for a batch header; several per batch build its status history through
 * the header's collection.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_batch_process_status
    {
        public long ID { get; set; }
        public Nullable<long> ProductionID { get; set; }
        public Nullable<System.DateTime> StatusDate { get; set; }
        public Nullable<int> StatusId { get; set; }
    
        public virtual britevo_batch_header britevo_batch_header { get; set; }
    }
}
