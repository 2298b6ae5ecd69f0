/*
 * Describes one batch of a product at one packing size in one inventory, with its MRP and barcode.
 * It also owns the per-box barcode rows that point back to it.
 */
using System;
using System.Collections.Generic;

namespace SELRADEX.ServerData
{
    public class icms_product_option {
        public icms_product_option()
        {
            // The collection starts empty, so barcodes can be added to a new option without a null
            // check.
            this.icms_product_barcode = new HashSet<icms_product_barcode>();
        }
    
        public long ID { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public Nullable<long> ProductID { get; set; }
        public Nullable<long> PackingSizeID { get; set; }
        public string BatchNo { get; set; }
        /// <summary>
        /// MfgDate and ExpDate are stored as text, not DateTime, so comparing them compares
        /// characters rather than dates.
        /// </summary>
        public string MfgDate { get; set; }
        public string ExpDate { get; set; }
        public Nullable<decimal> MRP { get; set; }
        public string Barcode { get; set; }
        /// <summary>
        /// This value is stored, not counted; nothing here keeps it in step with the BoxNo values
        /// of the barcode rows.
        /// </summary>
        public Nullable<int> MaxBoxNo { get; set; }
    
        public virtual ICollection<icms_product_barcode> icms_product_barcode { get; set; }
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual selradex_packingsize_master selradex_packingsize_master { get; set; }
    }
}
