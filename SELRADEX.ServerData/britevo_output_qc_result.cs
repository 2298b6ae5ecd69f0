/*
 * Stores one output quality test result for a production run: the configured test, the result as
 * text, remarks, date, status, recording user and approval value.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_output_qc_result
    {
        public long ID { get; set; }
        public Nullable<long> BatchProcessID { get; set; }
        public Nullable<long> ConfigOutputTestID { get; set; }
        /// <summary>
        /// ResultValue is a string, so numeric results need parsing before any numeric comparison.
        /// </summary>
        public string ResultValue { get; set; }
        public string Remarks { get; set; }
        public Nullable<System.DateTime> ResultDate { get; set; }
        public Nullable<int> StatusId { get; set; }
        public Nullable<long> UserId { get; set; }
        public Nullable<int> ApprovedId { get; set; }
    
        public virtual britevo_batch_process britevo_batch_process { get; set; }
        public virtual selradex_configure_output_test selradex_configure_output_test { get; set; }
    }
}
