namespace SELRADEX.ServerData
{
    /// <summary>
    /// Stored report row. Like the other administration rows, it carries no keys or navigation;
    /// every column is read as a string.
    /// </summary>
    public class administration_usp_customers_Result
    {
        public string GroupIncharge { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
        public string Customer { get; set; }
    }
}
