/*
 * Reads and writes production batches through Entity Framework. Each batch is a
 * britevo_batch_header with one britevo_batch_process row, a list of status rows and lists of raw
 * material, packing material, packing sizes and issued material. The list methods differ only in
 * which LastStatusId values they accept. The write methods move a batch forward by appending
 * status rows: Save adds PLANNED, IssueRawMaterial adds RAW_MATERIAL_ISSUED, Start can add
 * PRODUCTION_INPROGRESS and End adds WAITING_FOR_QC. Every method opens and disposes its own
 * ServerEntities context, so returned entities are detached, and every method swallows exceptions,
 * returning null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using SELRADEX.ServerData;
using SELRADEX.Utils;
namespace SELRADEX.Services
{
    /// <summary>
    /// Stateless static service with no fields; the only state shared between calls is what each
    /// method saves to the database.
    /// </summary>
    public class BatchProductionService
    {
        /// <summary>
        /// Returns the active planned batches of one inventory, newest process ID first. Unlike
        /// GetAllPlanned it leaves out REPRODUCTION batches. A row qualifies only if both the
        /// process and its header are active, so a batch soft-deleted through Delete drops out.
        /// </summary>
        public static List<britevo_batch_process> GetAllEditable(long InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The string Include paths load the product, the material and packing-size
                    // masters of each line, because ToList runs inside the using block and the
                    // context is gone by the time callers read the graph.
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.selradex_product_master").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        Where(r => r.IsActive==true && r.britevo_batch_header.IsActive == true && r.LastStatusId == (int)BatchStatus.PLANNED&&r.britevo_batch_header.InventoryID==InventoryId).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch
            {
                // Any exception gives an empty list, so a caller cannot tell a failed query from
                // an inventory with no matching batches.
                return new List<britevo_batch_process>();
            }
        }
        /// <summary>
        /// Same query as GetAllEditable but also accepts batches whose last status is REPRODUCTION.
        /// </summary>
        public static List<britevo_batch_process> GetAllPlanned(long InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.selradex_product_master").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && (r.LastStatusId == (int)BatchStatus.PLANNED||r.LastStatusId==(int)BatchStatus.REPRODUCTION) && r.britevo_batch_header.InventoryID == InventoryId).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch
            {
                return new List<britevo_batch_process>();
            }
        }
        /// <summary>
        /// Lists active batches of the inventory whose last status is RAW_MATERIAL_ISSUED or
        /// ADDITIONAL_MATERIAL_ISSUED, newest process ID first.
        /// </summary>
        public static List<britevo_batch_process> GetAllMaterialIssued(long InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.selradex_product_master").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && (r.LastStatusId == (int)BatchStatus.RAW_MATERIAL_ISSUED || r.LastStatusId == (int)BatchStatus.ADDITIONAL_MATERIAL_ISSUED) && r.britevo_batch_header.InventoryID == InventoryId).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch
            {
                return new List<britevo_batch_process>();
            }
        }
        /// <summary>
        /// Lists active batches of the inventory whose last status is PRODUCTION_INPROGRESS; this
        /// class only adds that status in Start when physical material was issued.
        /// </summary>
        public static List<britevo_batch_process> GetAllInProgress(long InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.selradex_product_master").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && r.LastStatusId == (int)BatchStatus.PRODUCTION_INPROGRESS&&r.britevo_batch_header.InventoryID == InventoryId).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch
            {
                return new List<britevo_batch_process>();
            }
        }
        /// <summary>
        /// Lists active batches of the inventory whose last status is WAITING_FOR_QC, the status
        /// that End appends.
        /// </summary>
        public static List<britevo_batch_process> GetAllWaitingForQC(long InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.selradex_product_master").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        Where(r => r.IsActive == true && r.britevo_batch_header.IsActive == true && r.LastStatusId == (int)BatchStatus.WAITING_FOR_QC&&r.britevo_batch_header.InventoryID == InventoryId).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch
            {
                return new List<britevo_batch_process>();
            }
        }
        /// <summary>
        /// Finds the newest batch of a product by header ID, ignoring inventory and status. Only
        /// the header must be active; the process IsActive flag is not checked. Returns null if
        /// none is found or the query throws.
        /// </summary>
        public static britevo_batch_process GetLastByProductId(long ProductId)
        {
            try 
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    // The product master is not included here, unlike the list queries, so callers
                    // only get the material and packing-size lines of the returned batch.
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        Where(r => r.britevo_batch_header.ProductID == ProductId && r.britevo_batch_header.IsActive == true).OrderByDescending(r => r.britevo_batch_header.ID).FirstOrDefault();
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Loads one batch by process ID with its full graph, including the additional raw material
        /// lines that the list queries leave out. No IsActive filter is applied, so a soft-deleted
        /// batch is still returned.
        /// </summary>
        public static britevo_batch_process GetById(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.selradex_product_master").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_additional_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        FirstOrDefault(u => u.ID == ID);
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Creates a new batch and returns its process entity, or null on any failure. The header,
        /// process, PLANNED status and every line are built in memory first and added in a single
        /// SaveChanges, so the database receives either the whole batch or none of it.
        /// </summary>
        public static britevo_batch_process Save(long InventoryID, long ProductID, string BatchNo, decimal ProductionQuantity, string Unit, string SpecialInstruction, long ProductionResponsiblePersonID
            , long PackingResponsiblePersonID, DateTime? PlanDate, DateTime? ExpectedStartDate, DateTime? ExpectedEndDate
            , List<BatchMaterial> RawMaterils, List<BatchPackingSize> PackingSizes, List<BatchMaterial> PackingMaterils)
        {
            try
            {
                // The header owns the inventory, product, batch number and quantities; the process
                // row added below only holds the dates and its own active flag.
                britevo_batch_header batchHeader = new britevo_batch_header { InventoryID = InventoryID, ProductID = ProductID, BatchNo = BatchNo, ProductionQuantity = ProductionQuantity, Unit = Unit, SpecialInstruction = SpecialInstruction, ProductionResponsiblePersonID = ProductionResponsiblePersonID, PackingResponsiblePersonID = PackingResponsiblePersonID, IsActive = true };
                britevo_batch_process batch = new britevo_batch_process {PlanDate=PlanDate,ExpectedStartDate=ExpectedStartDate,ExpectedEndDate=ExpectedEndDate,IsActive=true};
                batchHeader.britevo_batch_process.Add(batch);
                // The status row is added to the header, not to the process; it records the
                // PLANNED state with the server's local time.
                britevo_batch_process_status status = new britevo_batch_process_status { StatusDate = DateTime.Now, StatusId = (int)BatchStatus.PLANNED };
                batchHeader.britevo_batch_process_status.Add(status);
                // A null list makes this foreach throw before any context exists, so nothing is
                // written and the method returns null. An empty list simply gives a batch with no
                // raw material lines.
                foreach (BatchMaterial RawMateril in RawMaterils)
                {
                    britevo_batch_rawmaterial BatchRawMateril = new britevo_batch_rawmaterial
                    {MaterialID=RawMateril.MaterialID,Quantity=RawMateril.Quantity,Unit=RawMateril.Unit};
                    batchHeader.britevo_batch_rawmaterial.Add(BatchRawMateril);
                }
                foreach (BatchPackingSize PackingSize in PackingSizes)
                {
                    britevo_batch_packingsize BatchPackingSize = new britevo_batch_packingsize
                    { PackingSizeID = PackingSize.PackingSizeID, Quantity = PackingSize.Quantity, Unit = PackingSize.Unit };
                    batchHeader.britevo_batch_packingsize.Add(BatchPackingSize);
                }
                foreach (BatchMaterial PackingMateril in PackingMaterils)
                {
                    britevo_batch_packingmaterial BatchPackingMateril = new britevo_batch_packingmaterial
                    { MaterialID = PackingMateril.MaterialID, Quantity = PackingMateril.Quantity, Unit = PackingMateril.Unit };
                    batchHeader.britevo_batch_packingmaterial.Add(BatchPackingMateril);
                }
              
                // Adding only the header is enough: the process, status and line entities
                // reachable through its collections are added with it.
                using (ServerEntities entities = new ServerEntities())
                {
                    entities.britevo_batch_header.Add(batchHeader);
                    entities.SaveChanges();
                }
                // The returned process is detached once the context is disposed; its header is
                // reachable because it was built in memory here.
                return batch;
            }
            catch 
            {
                return null;
            }
        }

        /// <summary>
        /// Rewrites an existing batch in place: it updates the header quantities, instructions,
        /// responsible people and expected dates and replaces all three line lists with the given
        /// ones. BatchNo, ProductID, InventoryID, PlanDate and status rows are left unchanged.
        /// Returns null on any failure.
        /// </summary>
        public static britevo_batch_process SaveOrUpdate(long ID, decimal ProductionQuantity, string Unit, string SpecialInstruction, long ProductionResponsiblePersonID
            , long PackingResponsiblePersonID, DateTime? ExpectedStartDate, DateTime? ExpectedEndDate
            , List<BatchMaterial> RawMaterils, List<BatchPackingSize> PackingSizes, List<BatchMaterial> PackingMaterils)
        {
            try
            {
                // The transaction spans both SaveChanges calls below; leaving the using without
                // Commit, as happens when an exception is thrown, rolls both of them back.
                using (ServerEntities entities = new ServerEntities())
                using (var transaction = entities.Database.BeginTransaction())
                {
                    // An unknown ID gives null here, and the Clear below then throws, so the
                    // method returns null and nothing is stored.
                    britevo_batch_process batch = entities.britevo_batch_process.FirstOrDefault(r => r.ID == ID);
                    // Clearing the collections detaches every old line. The first SaveChanges
                    // writes that removal before new lines are added, so old and new lines are
                    // never tracked in the same collection at once; both saves are committed
                    // together at the end, so a failure keeps the old lines.
                    batch.britevo_batch_header.britevo_batch_rawmaterial.Clear();
                    batch.britevo_batch_header.britevo_batch_packingsize.Clear();
                    batch.britevo_batch_header.britevo_batch_packingmaterial.Clear();
                    entities.SaveChanges();
              
                    // IsActive is set back to true, so editing a soft-deleted batch makes it
                    // visible to the list queries again.
                    batch.britevo_batch_header.ProductionQuantity = ProductionQuantity;
                    batch.britevo_batch_header.Unit = Unit;
                    batch.britevo_batch_header.SpecialInstruction = SpecialInstruction;
                    batch.britevo_batch_header.ProductionResponsiblePersonID = ProductionResponsiblePersonID;
                    batch.britevo_batch_header.PackingResponsiblePersonID = PackingResponsiblePersonID;
                    batch.britevo_batch_header.IsActive = true;
                    batch.ExpectedStartDate = ExpectedStartDate;
                    batch.ExpectedEndDate = ExpectedEndDate;
                    // Each list is rebuilt only from the arguments; for example, passing two raw
                    // materials where the batch had three leaves exactly those two lines after the
                    // final save.
                    foreach (BatchMaterial RawMateril in RawMaterils)
                    {
                        britevo_batch_rawmaterial BatchRawMateril = new britevo_batch_rawmaterial
                        { MaterialID = RawMateril.MaterialID, Quantity = RawMateril.Quantity, Unit = RawMateril.Unit };
                        batch.britevo_batch_header.britevo_batch_rawmaterial.Add(BatchRawMateril);
                    }
                    foreach (BatchPackingSize PackingSize in PackingSizes)
                    {
                        britevo_batch_packingsize BatchPackingSize = new britevo_batch_packingsize
                        { PackingSizeID = PackingSize.PackingSizeID, Quantity = PackingSize.Quantity, Unit = PackingSize.Unit };
                        batch.britevo_batch_header.britevo_batch_packingsize.Add(BatchPackingSize);
                    }
                    foreach (BatchMaterial PackingMateril in PackingMaterils)
                    {
                        britevo_batch_packingmaterial BatchPackingMateril = new britevo_batch_packingmaterial
                        { MaterialID = PackingMateril.MaterialID, Quantity = PackingMateril.Quantity, Unit = PackingMateril.Unit };
                        batch.britevo_batch_header.britevo_batch_packingmaterial.Add(BatchPackingMateril);
                    }
                  
                    // This second save inserts the new lines and header changes; Commit then makes
                    // both saves permanent together.
                    entities.SaveChanges();
                    transaction.Commit();
                    return batch;
                }
               
            }
            catch
            {
                // A null result covers an unknown ID, a null list argument and any database error
                // alike.
                return null;
            }
        }

        /// <summary>
        /// Soft-deletes a batch by clearing IsActive on its header only; the process row keeps its
        /// own flag. Because the list queries check both flags and GetLastByProductId checks the
        /// header, the batch disappears from them, while GetById still finds it.
        /// </summary>
        public static britevo_batch_process Delete(long ID)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    britevo_batch_process batch = entities.britevo_batch_process.Include("britevo_batch_header").FirstOrDefault(u => u.ID == ID);
                    // An unknown ID leaves batch null, this line throws and the method returns
                    // null.
                    batch.britevo_batch_header.IsActive = false;
                    entities.SaveChanges();
                    return batch;
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Records the actual start date and whether material was physically issued. The
        /// PRODUCTION_INPROGRESS status is added only when IsPhysicalMaterialIssued is true; with
        /// false the dates and flag are saved but no status row is written.
        /// </summary>
        public static britevo_batch_process Start(long ID,DateTime? ActualStartDate,bool IsPhysicalMaterialIssued)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    britevo_batch_process Batch = entities.britevo_batch_process.FirstOrDefault(r => r.ID == ID);
                    Batch.ActualStartDate = ActualStartDate;
                    Batch.PhysicalMaterialIssued = IsPhysicalMaterialIssued;
                    // With IsPhysicalMaterialIssued true, a batch therefore leaves the
                    // raw-material-issued state in a single call that sets the date, the flag and
                    // the new status together.
                    if (IsPhysicalMaterialIssued)
                    {
                        britevo_batch_process_status status = new britevo_batch_process_status { StatusDate = DateTime.Now, StatusId = (int)BatchStatus.PRODUCTION_INPROGRESS };
                        Batch.britevo_batch_header.britevo_batch_process_status.Add(status);
                    }
                    entities.SaveChanges();
                    return Batch;
                }
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Closes production for a batch: it stores the end date, output quantity, labour count and
        /// observation and appends WAITING_FOR_QC. The status is appended whatever the batch's
        /// current status is, so callers choose which batches may be ended.
        /// </summary>
        public static britevo_batch_process End(long ID, DateTime? ActualEndDate, decimal? ActualOutputQuantity,int NoOfLabours,string Observation)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    britevo_batch_process Batch = entities.britevo_batch_process.FirstOrDefault(r => r.ID == ID);
                    // The output quantity is written to both the header ActualQuantity and the
                    // process ActualOutputQuantity, so the two always match after this call.
                    Batch.britevo_batch_header.ActualQuantity = ActualOutputQuantity;
                    Batch.ActualEndDate = ActualEndDate;
                    Batch.ActualOutputQuantity = ActualOutputQuantity;
                    Batch.NoOfLabours = NoOfLabours;
                    Batch.Observation = Observation;
                    // After this save the batch's status rows end with WAITING_FOR_QC, the state
                    // GetAllWaitingForQC filters on.
                    britevo_batch_process_status status = new britevo_batch_process_status { StatusDate = DateTime.Now, StatusId = (int)BatchStatus.WAITING_FOR_QC };
                    Batch.britevo_batch_header.britevo_batch_process_status.Add(status);
                    entities.SaveChanges();
                    return Batch;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Lists batches that may receive a raw material issue: active batches of the inventory
        /// with ReproductionNo 0 whose last status is PLANNED or RAW_MATERIAL_ISSUED. Including
        /// RAW_MATERIAL_ISSUED lets a batch be issued again, which IssueRawMaterial handles by
        /// returning the previous issue first.
        /// </summary>
        public static List<britevo_batch_process> GetAllForRawMaterialIssue(long InventoryId)
        {
            try
            {
                using (ServerEntities entities = new ServerEntities())
                {
                    return entities.britevo_batch_process.Include("britevo_batch_header").
                        Include("britevo_batch_header.selradex_product_master").
                        Include("britevo_batch_header.britevo_batch_rawmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingmaterial.selradex_material_master").
                        Include("britevo_batch_header.britevo_batch_packingsize.selradex_packingsize_master").
                        Where(r => r.ReproductionNo==0&&r.IsActive == true && r.britevo_batch_header.IsActive == true && (r.LastStatusId == (int)BatchStatus.RAW_MATERIAL_ISSUED || r.LastStatusId == (int)BatchStatus.PLANNED) && r.britevo_batch_header.InventoryID == InventoryId).OrderByDescending(o => o.ID).ToList();
                }
            }
            catch
            {
                return new List<britevo_batch_process>();
            }
        }

        /// <summary>
        /// This replaces the whole raw-material issue of a batch. It resets the physical-issue
        /// flag, returns every earlier issue to stock, deducts the new quantities, and then adds a
        /// MaterialIssued status. Steps are saved one by one in one transaction, so a failure
        /// partway leaves nothing stored and the method returns null.
        /// </summary>
        public static britevo_batch_process IssueRawMaterial(long ID,DateTime? MaterialIssueDate,List<IssueMaterial> RawMaterils)
        {
            // A missing batch, a missing goods-receive detail or a null quantity throws inside the
            // using, the transaction is rolled back and null is returned.
            try
            {
                using (ServerEntities entities = new ServerEntities())
                using (var transaction = entities.Database.BeginTransaction())
                {
                    britevo_batch_process Batch = entities.britevo_batch_process.FirstOrDefault(r => r.ID == ID);
                    // The physical-issue flag is reset because the issue is being replaced; Start
                    // is what sets it again.
                    Batch.PhysicalMaterialIssued = false;
                    Batch.MaterialIssueDate = MaterialIssueDate;
                    entities.SaveChanges();

                    // Only the IDs are taken from that call; each row is fetched again through
                    // entities so that its changes are tracked and saved in this transaction.
                    long[] IssueIDs = IssueMaterialService.GetAllRawMaterialByBatch(Batch.ID).Select(r => r.ID).ToArray();
                    foreach (long issueId in IssueIDs)
                    {
                        britevo_batch_issuematerial issueItem = entities.britevo_batch_issuematerial.FirstOrDefault(r => r.ID == issueId);

                        // An ID whose row is not found through this context is skipped, so nothing
                        // is returned to stock for it.
                        if (issueItem != null)
                        {
                            britevo_goods_receive_detail DetailItem = entities.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == issueItem.GoodsReceiveDetailID);
                            // Returned quantity goes back to both stock and available figures.
                            // Example: a detail with stock 100 and available 80 and an earlier
                            // issue of 30 becomes 130 and 110.
                            DetailItem.StockQuantity = DetailItem.StockQuantity.Value + issueItem.Quantity.Value;
                            DetailItem.AvailableQuantity = DetailItem.AvailableQuantity.Value + issueItem.Quantity.Value;
                            DetailItem.britevo_input_material_status.Add(new britevo_input_material_status
                            { Quantity = issueItem.Quantity, StatusDate = DateTime.Now, StatusId = (int)MaterialStatus.SYSTEM_RETURN });
                            // Removing the issue row from the header's collection detaches it from
                            // the batch. Each step is saved at once and committed at the end.
                            Batch.britevo_batch_header.britevo_batch_issuematerial.Remove(issueItem);
                            entities.SaveChanges();
                        }
                    }

                    // Each requested line is taken from the goods-receive detail it names; several
                    // lines may name the same detail and are then deducted one after another.
                    foreach (IssueMaterial RawMateril in RawMaterils)
                    {
                        britevo_goods_receive_detail DetailItem = entities.britevo_goods_receive_detail.FirstOrDefault(r => r.ID == RawMateril.GoodsReceiveDetailID);
                        // Continuing the example, issuing 50 from that detail takes it from 130
                        // and 110 to 80 and 60. Quantity is subtracted as given.
                        DetailItem.StockQuantity = DetailItem.StockQuantity.Value - RawMateril.Quantity;
                        DetailItem.AvailableQuantity = DetailItem.AvailableQuantity.Value - RawMateril.Quantity;
                        // New issue rows carry the batch's current ReproductionNo and are marked
                        // as regular, not additional, material and not yet used.
                        britevo_batch_issuematerial issueItem = new britevo_batch_issuematerial
                        {
                            GoodsReceiveDetailID = RawMateril.GoodsReceiveDetailID,IsAditionalMaterial=false, IsUsed = false, Quantity = RawMateril.Quantity,ReproductionNo=Batch.ReproductionNo
                        };
                        DetailItem.britevo_input_material_status.Add(new britevo_input_material_status
                        { Quantity = RawMateril.Quantity, StatusDate = DateTime.Now, StatusId = (int)MaterialStatus.ISSUE_COMPONENT });
                        Batch.britevo_batch_header.britevo_batch_issuematerial.Add(issueItem);
                        entities.SaveChanges();
                    }
                    
                    // RAW_MATERIAL_ISSUED is appended even when RawMaterils is empty, in which
                    // case the earlier issue has been returned and nothing new is deducted.
                    britevo_batch_process_status status = new britevo_batch_process_status { StatusDate = DateTime.Now, StatusId = (int)BatchStatus.RAW_MATERIAL_ISSUED };
                    Batch.britevo_batch_header.britevo_batch_process_status.Add(status);
                    entities.SaveChanges();
                    transaction.Commit();
                    return Batch;
                }
            }
            catch
            {
                // Because the transaction was never committed, a null result means no stock, issue
                // or status change from this call remains.
                return null;
            }
        }
    }
}
