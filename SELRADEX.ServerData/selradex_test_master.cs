/*
 * A test definition with flags that say whether it applies to input, output or packing. It also
 * holds the configuration rows that attach it to materials on input and to products on output and
 * packing.
 */
namespace SELRADEX.ServerData
{
    using System; 
    using System.Collections.Generic;
    
    public class selradex_test_master
    {
        public selradex_test_master()
        {
            this.selradex_configure_input_test = new HashSet<selradex_configure_input_test>();
            this.selradex_configure_output_test = new HashSet<selradex_configure_output_test>();
            this.selradex_configure_packing_test = new HashSet<selradex_configure_packing_test>();
        }
    
        public long ID { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// The flags are separate and nullable, so one test can be marked for several stages at
        /// once. Nothing here ties a flag to whether matching configuration rows exist.
        /// </summary>
        public Nullable<bool> AppliedOnInput { get; set; }
        public Nullable<bool> AppliedOnOutput { get; set; }
        public Nullable<bool> AppliedOnPacking { get; set; }
        public Nullable<bool> IsActive { get; set; }
    
        public virtual ICollection<selradex_configure_input_test> selradex_configure_input_test { get; set; }
        public virtual ICollection<selradex_configure_output_test> selradex_configure_output_test { get; set; }
        public virtual ICollection<selradex_configure_packing_test> selradex_configure_packing_test { get; set; }
    }
}
