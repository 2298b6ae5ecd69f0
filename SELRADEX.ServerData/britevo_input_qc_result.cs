/*
 * Stores one input quality test result for a received lot line: the configured test, the result as
 * text, remarks, date, status, recording user and approval value.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class britevo_input_qc_result
    {
        public long ID { get; set; }
        public Nullable<long> GoodsReceiveDetailID { get; set; }
        public Nullable<long> ConfigInputTestID { get; set; }
        /// <summary>
        /// ResultValue is a string, so numeric results need parsing before any numeric comparison.
        /// </summary>
        public string ResultValue { get; set; }
        public string Remarks { get; set; }
        public Nullable<System.DateTime> ResultDate { get; set; }
        public Nullable<int> StatusId { get; set; }
        public Nullable<long> UserId { get; set; }
        /// <summary>
        /// ApprovedId is an int while UserId is a long, so the two are not interchangeable.
        /// </summary>
        public Nullable<int> ApprovedId { get; set; }
    
        public virtual britevo_goods_receive_detail britevo_goods_receive_detail { get; set; }
        public virtual selradex_configure_input_test selradex_configure_input_test { get; set; }
    }
}
