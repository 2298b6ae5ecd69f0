/*
 * Represents one production batch: product, inventory, batch number, planned and actual quantities
 * with a text unit, responsible people, special instructions and the last reproduction and
 * repacking numbers. Every batch material, packing size, issue, process and status row points back
 * to it and is reached through the collections below. The constructor fills each collection with
 * an empty HashSet, so callers can add child rows at once without a null check.
 */
namespace SELRADEX.ServerData
{
    using System;
    using System.Collections.Generic;
    
    public partial class britevo_batch_header
    {
        public britevo_batch_header()
        {
            this.britevo_batch_additional_packingmaterial = new HashSet<britevo_batch_additional_packingmaterial>();
            this.britevo_batch_additional_rawmaterial = new HashSet<britevo_batch_additional_rawmaterial>();
            this.britevo_batch_issuematerial = new HashSet<britevo_batch_issuematerial>();
            this.britevo_batch_packingmaterial = new HashSet<britevo_batch_packingmaterial>();
            this.britevo_batch_packingsize = new HashSet<britevo_batch_packingsize>();
            this.britevo_batch_process = new HashSet<britevo_batch_process>();
            this.britevo_batch_process_status = new HashSet<britevo_batch_process_status>();
            this.britevo_batch_rawmaterial = new HashSet<britevo_batch_rawmaterial>();
        }
    
        public long ID { get; set; }
        public Nullable<long> InventoryID { get; set; }
        public Nullable<long> ProductID { get; set; }
        /// <summary>
        /// Both counters are nullable, and in C# null plus one stays null, so a batch with no runs
        /// yet must be handled before these are incremented.
        /// </summary>
        public Nullable<int> LastReProductionNo { get; set; }
        public Nullable<int> LastRePackingNo { get; set; }
        public string BatchNo { get; set; }
        public Nullable<decimal> ProductionQuantity { get; set; }
        public string Unit { get; set; }
        public Nullable<decimal> ActualQuantity { get; set; }
        public Nullable<long> ProductionResponsiblePersonID { get; set; }
        public Nullable<long> PackingResponsiblePersonID { get; set; }
        public string SpecialInstruction { get; set; }
        /// <summary>
        /// IsActive is a nullable bool, so a test such as IsActive == true treats null as inactive.
        /// </summary>
        public Nullable<bool> IsActive { get; set; }
    
        /// <summary>
        /// These collections are virtual and settable; setting one to null drops the empty-set
        /// start the constructor gives.
        /// </summary>
        public virtual ICollection<britevo_batch_additional_packingmaterial> britevo_batch_additional_packingmaterial { get; set; }
        public virtual ICollection<britevo_batch_additional_rawmaterial> britevo_batch_additional_rawmaterial { get; set; }
        public virtual selradex_inventory_master selradex_inventory_master { get; set; }
        public virtual selradex_product_master selradex_product_master { get; set; }
        public virtual ICollection<britevo_batch_issuematerial> britevo_batch_issuematerial { get; set; }
        public virtual ICollection<britevo_batch_packingmaterial> britevo_batch_packingmaterial { get; set; }
        public virtual ICollection<britevo_batch_packingsize> britevo_batch_packingsize { get; set; }
        public virtual ICollection<britevo_batch_process> britevo_batch_process { get; set; }
        public virtual ICollection<britevo_batch_process_status> britevo_batch_process_status { get; set; }
        public virtual ICollection<britevo_batch_rawmaterial> britevo_batch_rawmaterial { get; set; }
    }
}
