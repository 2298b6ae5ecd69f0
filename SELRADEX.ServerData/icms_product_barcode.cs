/*
 * Holds one barcode row for a box number under a product option, with nullable last inventory and
 * last status keys.
 */
using System;

namespace SELRADEX.ServerData
{
    public class icms_product_barcode {
        public long ID { get; set; }
        public Nullable<long> ProductOptionID { get; set; }
        public Nullable<int> BoxNo { get; set; }
        public string Barcode { get; set; }
        public Nullable<long> LastInventoryID { get; set; }
        public Nullable<int> LastStatusID { get; set; }
    
        /// <summary>
        /// Declared virtual, so a subclass such as a lazy-loading proxy can override it.
        /// </summary>
        public virtual icms_product_option icms_product_option { get; set; }
    }
}
