/*
 * A junior's ID and name with an IsExist flag, and no other logic.
 */
namespace SELRADEX.ServerData
{
    public class JuniorExecutive
    {
        public long JuniorID { get; set; }
        public string Junior { get; set; }
        public bool IsExist { get; set; }
    }
}
