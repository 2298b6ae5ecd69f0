/*
 * Holds one production run of a batch: plan, expected and actual dates, material issue, output
 * quantity, labour count, observations, QC start and flags, and its newest status. One batch
 * header can own several of these rows, told apart by ReproductionNo. Each run in turn owns output
 * QC results, packing processes and packing status rows, whose collections the constructor starts
 * empty so children can be added straight away.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class britevo_batch_process
    {
        public britevo_batch_process()
        {
            this.britevo_output_qc_result = new HashSet<britevo_output_qc_result>();
            this.britevo_packing_process = new HashSet<britevo_packing_process>();
            this.britevo_packing_process_status = new HashSet<britevo_packing_process_status>();
        }
    
        public long ID { get; set; }
        public Nullable<long> ProductionID { get; set; }
        public Nullable<int> ReproductionNo { get; set; }
        public Nullable<System.DateTime> PlanDate { get; set; }
        public Nullable<System.DateTime> ExpectedStartDate { get; set; }
        public Nullable<System.DateTime> ExpectedEndDate { get; set; }
        public Nullable<System.DateTime> MaterialIssueDate { get; set; }
        public Nullable<System.DateTime> ActualStartDate { get; set; }
        /// <summary>
        /// Nullable bool, so null is distinct from false and means the issue flag was never set.
        /// </summary>
        public Nullable<bool> PhysicalMaterialIssued { get; set; }
        public Nullable<System.DateTime> ActualEndDate { get; set; }
        public Nullable<decimal> ActualOutputQuantity { get; set; }
        public Nullable<int> NoOfLabours { get; set; }
        public string Observation { get; set; }
        public Nullable<System.DateTime> QCStartOn { get; set; }
        /// <summary>
        /// Both QC flags are nullable; a check for completion should compare with true rather than
        /// rely on a default.
        /// </summary>
        public Nullable<bool> IsPrePackingQCDone { get; set; }
        public Nullable<bool> IsPostPackingQCDone { get; set; }
        /// <summary>
        /// LastStatusDate and LastStatusId are plain columns, not derived from any status row, so
        /// code that records a new status must set both itself.
        /// </summary>
        public Nullable<System.DateTime> LastStatusDate { get; set; }
        public Nullable<int> LastStatusId { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual britevo_batch_header britevo_batch_header { get; set; }
        public virtual ICollection<britevo_output_qc_result> britevo_output_qc_result { get; set; }
        public virtual ICollection<britevo_packing_process> britevo_packing_process { get; set; }
        public virtual ICollection<britevo_packing_process_status> britevo_packing_process_status { get; set; }
    }
}
