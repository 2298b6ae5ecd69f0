/*
 * One supporting-file row where the int GroupIndex and ProofIndex sit next to their FileGroup and
 * ProofType names, with FileLink as text.
 */
namespace SELRADEX.ServerData
{
    public class cms_usp_distributor_supporting_Result
    {
        public long ID { get; set; }
        public string OrganizationName { get; set; }
        public int GroupIndex { get; set; }
        public string FileGroup { get; set; }
        public int ProofIndex { get; set; }
        public string ProofType { get; set; }
        public string FileLink { get; set; }
    }
}
