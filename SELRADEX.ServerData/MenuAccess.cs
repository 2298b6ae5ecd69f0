/*
 * Permission flags for one menu; each is a nullable bool, so null must be handled apart from
 * false.
 */
namespace SELRADEX.ServerData
{
    public class MenuAccess
    {
        public long MenuID { get; set; }
        public bool? IsAdd { get; set; }
        public bool? IsEdit { get; set; }
        public bool? IsDelete { get; set; }
        public bool? IsPrint { get; set; }
        public bool? IsView { get; set; }
    }
}
