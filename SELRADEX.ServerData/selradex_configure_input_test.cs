/*
 * Configures one test for a material: its test, whether it is mandatory and active, and its
 * parameter, tolerance, question, acceptable result and comparison type. It also collects the QC
 * results recorded against it.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;

    public partial class selradex_configure_input_test
    {
        public selradex_configure_input_test()
        {
            // The collection starts empty, so results can be added to a new configuration without
            // a null check.
            this.britevo_input_qc_result = new HashSet<britevo_input_qc_result>();
        }
        public long ID { get; set; }
        public Nullable<long> TestID { get; set; }
        /// <summary>
        /// This points to a material, whereas the output and packing configurations point to a
        /// product instead.
        /// </summary>
        public Nullable<long> MaterialID { get; set; }
        public Nullable<bool> IsMandatory { get; set; }
        public string Parameter { get; set; }
        public string ToleranceLimit { get; set; }
        public string Question { get; set; }
        public string AcceptableResult { get; set; }
        public Nullable<int> ComparisonTypeId { get; set; }
        public Nullable<bool> IsActive { get; set; }
        public virtual selradex_test_master selradex_test_master { get; set; }
        public virtual ICollection<britevo_input_qc_result> britevo_input_qc_result { get; set; }
        public virtual selradex_material_master selradex_material_master { get; set; }
    }
}
