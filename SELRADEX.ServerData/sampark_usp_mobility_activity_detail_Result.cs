/*
 * Holds one dated activity row with an order index, caption and nullable decimal value.
 */
namespace SELRADEX.ServerData
{
    using System;
    
    public partial class sampark_usp_mobility_activity_detail_Result
    {
        public Nullable<System.DateTime> Date { get; set; }
        public Nullable<int> OrderIndex { get; set; }
        public string Caption { get; set; }
        public Nullable<decimal> Value { get; set; }
    }
}
