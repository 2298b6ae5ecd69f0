/*
 * Holds one data import log row, with its upload dates kept as strings rather than DateTime
 * values.
 */
namespace SELRADEX.ServerData
{
    public partial class tally_usp_last_data_import_log_Result
    {
        public long ID { get; set; }
        public string Name { get; set; }
        public string XmlUploadDate { get; set; }
        public string TallyUploadDate { get; set; }
    }
}
