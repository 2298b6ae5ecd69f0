/*
 * A ledger type with a name, a suffix and an active flag, plus the customer ledger rows that use
 * it, held in a set the constructor creates empty.
 */
namespace SELRADEX.ServerData
{
    using System.Collections.Generic;

    public partial class selradex_ledger_type_master
    {
        public selradex_ledger_type_master()
        {
            this.selradex_customer_ledger_master = new HashSet<selradex_customer_ledger_master>();
        }
        public string Name { get; set; }
        public string Suffix { get; set; }
        public bool IsActive { get; set; }
        public virtual ICollection<selradex_customer_ledger_master> selradex_customer_ledger_master { get; set; }
    }
}
