/*
 * Stores one packing quality test result for a packing run: the configured test, the result as
 * text, remarks, date, status, recording user and approval value.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_packing_qc_result
    {
        public long ID { get; set; }
        public Nullable<long> PackingProcessID { get; set; }
        public Nullable<long> ConfigPackingTestID { get; set; }
        /// <summary>
        /// ResultValue is a string, so numeric results need parsing before any numeric comparison.
        /// </summary>
        public string ResultValue { get; set; }
        public string Remarks { get; set; }
        public Nullable<System.DateTime> ResultDate { get; set; }
        public Nullable<int> StatusId { get; set; }
        public Nullable<long> UserId { get; set; }
        public Nullable<int> ApprovedId { get; set; }
    
        public virtual britevo_packing_process britevo_packing_process { get; set; }
        public virtual selradex_configure_packing_test selradex_configure_packing_test { get; set; }
    }
}
