/*
 * Same shape as the non-pesticide movement row; target and actual are non-nullable decimals, while
 * the representative, inventory and group index may be null.
 */
using System;

namespace SELRADEX.ServerData
{
    public partial class uplan_usp_performance_salesrepresentative_monthly_pesticides_movement_Result
    {
        public Nullable<long> RepresentativeID { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public string Product { get; set; }
        public Nullable<int> GroupIndex { get; set; }
        public string GroupName { get; set; }
        public string Unit { get; set; }
        public decimal TargetQuantity { get; set; }
        public decimal ActualQuantity { get; set; }
    }
}
