/*
 * Links one named ledger of a given type to a customer. CustomerID and IsActive are not nullable,
 * so every row has a customer key and a definite active flag.
 */
namespace SELRADEX.ServerData
{

    public partial class selradex_customer_ledger_master
    {
        public long ID { get; set; }
        public long CustomerID { get; set; }
        public string Name { get; set; }
        public string TypeName { get; set; }
        public bool IsActive { get; set; }
        public virtual selradex_ledger_type_master selradex_ledger_type_master { get; set; }
        public virtual selradex_customer_master selradex_customer_master { get; set; }
    }
}
