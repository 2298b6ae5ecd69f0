/*
 * Carries one collection row: an amount and the date it was received from a customer, its currency
 * symbol, and the group incharge, senior and junior names for that customer.
 */
using System;

namespace SELRADEX.ServerData
{
    /// <summary>
    /// Result class of OS stored Procedure faar_usp_customers_collection.
    /// </summary>
    public class faar_usp_customers_collection_Result
    {
        public string GroupIncharge { get; set; }
        public string Customer { get; set; }
        public Nullable<decimal> Amount { get; set; }
        public Nullable<System.DateTime> Date { get; set; }
        public string CurrencySymbol { get; set; }
        public string Senior { get; set; }
        public string Junior { get; set; }
    }
}
