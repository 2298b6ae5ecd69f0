/*
 * Configures one packing test for a product: its test, whether it is mandatory and active, and its
 * parameter, tolerance, question, acceptable result and comparison type. It also collects the
 * packing QC results recorded against it.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_configure_packing_test
    {
        public selradex_configure_packing_test()
        {
            // The collection starts empty, so results can be added to a new configuration without
            // a null check.
            this.britevo_packing_qc_result = new HashSet<britevo_packing_qc_result>();
        }
        public long ID { get; set; }
        public Nullable<long> TestID { get; set; }
        /// <summary>
        /// This points to a product, whereas the input configuration points to a material instead.
        /// </summary>
        public Nullable<long> ProductID { get; set; }
        public Nullable<bool> IsMandatory { get; set; }
        public string Parameter { get; set; }
        public string ToleranceLimit { get; set; }
        public string Question { get; set; }
        public string AcceptableResult { get; set; }
        public Nullable<int> ComparisonTypeId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual selradex_test_master selradex_test_master { get; set; }
        public virtual ICollection<britevo_packing_qc_result> britevo_packing_qc_result { get; set; }
    }
}
