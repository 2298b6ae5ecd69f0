/*
 * Minimal ID-and-name pair for a sales representative, with no behaviour.
 */
namespace SELRADEX.ServerData
{
    public class CustomSalesRepresentative
    {
        public long ID { get; set; }
        public string Name { get; set; }
    }
}
