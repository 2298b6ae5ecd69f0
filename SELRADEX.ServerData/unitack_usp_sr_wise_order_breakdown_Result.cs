/*
 * Result row holding a packing-size label, a status text and a nullable quantity.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public class unitack_usp_sr_wise_order_breakdown_Result
    {
        public string ProductPackingSize { get; set; }
        public string Status { get; set; }
        public Nullable<decimal> Quantity { get; set; }
    }
}
