/*
 * Holds one packing run under a production run, numbered by RePackingNo, with plan, scheduled,
 * issue and actual dates, labour, observation, QC start and newest status. It owns packing QC
 * results and packed quantities per packing size, both started as empty sets by the constructor.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class britevo_packing_process
    {
        public britevo_packing_process()
        {
            this.britevo_packing_qc_result = new HashSet<britevo_packing_qc_result>();
            this.britevo_packing_quantity = new HashSet<britevo_packing_quantity>();
        }

        public long ID { get; set; }
        public Nullable<long> BatchProcessID { get; set; }
        /// <summary>
        /// Spelled RePackingNo here but RepackingNo on the batch issue and extra packing rows; use
        /// each as spelled.
        /// </summary>
        public Nullable<int> RePackingNo { get; set; }
        public Nullable<System.DateTime> PlanDate { get; set; }
        public Nullable<System.DateTime> ScheduledStartDate { get; set; }
        public Nullable<System.DateTime> MaterialIssueDate { get; set; }
        public Nullable<System.DateTime> ActualStartDate { get; set; }
        public Nullable<bool> PhysicalMaterialIssued { get; set; }
        public Nullable<System.DateTime> ActualEndDate { get; set; }
        public Nullable<int> NoOfLabours { get; set; }
        public string Observation { get; set; }
        public Nullable<System.DateTime> QCStartOn { get; set; }
        /// <summary>
        /// Plain columns, not derived from any status row, so code recording a new status must set
        /// both itself.
        /// </summary>
        public Nullable<System.DateTime> LastStatusDate { get; set; }
        public Nullable<int> LastStatusId { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual britevo_batch_process britevo_batch_process { get; set; }
        public virtual ICollection<britevo_packing_qc_result> britevo_packing_qc_result { get; set; }
        public virtual ICollection<britevo_packing_quantity> britevo_packing_quantity { get; set; }
    }
}
