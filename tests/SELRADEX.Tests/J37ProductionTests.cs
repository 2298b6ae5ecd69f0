/*
 * xUnit tests of batch production, output QC, packing, packing QC, reproduction, repacking and
 * component return, run against the database. The nested Plant class gives each test a new factory
 * with QC-passed raw and packing lots of 100 each, and a product with one pack size and three
 * tests. Its helpers move a batch through the required order: plan, issue raw material, start,
 * end, start output QC, approve pre-packing, issue packing material, pack, then start packing QC.
 * Because every test builds its own Plant, each stock assertion starts from 100, and lists
 * filtered by the Plant's inventory hold only that test's batches. This is why the tests can call
 * Single on them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// Sharing the collection with the purchasing tests keeps these database tests from running in
    /// parallel with them.
    /// </summary>
    [Collection("Database")]
    public class J37ProductionTests
    {
        /// <summary>A factory with a QC-passed lot of 100 of a raw and of a packing material, and a product with a
        /// pack size, one pre-packing, one post-packing and one packing test.</summary>
        sealed class Plant
        {
            /// <summary>
            /// The IDs are all set by the constructor. The two lots each start with a stock of 100.
            /// </summary>
            public long Inventory, Raw, Pack, RawLot, PackLot, Product, Size;

            public Plant()
            {
                var raw = J33PurchasingTests.Masters((int)MaterialType.RAW_MATERIAL, 1);
                // The packing material reuses the raw masters' inventory, so both lots and the
                // batch live in one factory.
                var pack = J33PurchasingTests.Masters((int)MaterialType.PACKING_MATERIAL, 1, raw.Inventory);
                (Inventory, Raw, Pack) = (raw.Inventory, raw.Materials[0], pack.Materials[0]);
                // PassedLots orders, receives and QC-approves 100 of each material, making both
                // lots issuable.
                RawLot = J33PurchasingTests.PassedLots(raw.Inventory, raw.Unit, raw.Vendor, raw.Materials, 100).Single();
                PackLot = J33PurchasingTests.PassedLots(pack.Inventory, pack.Unit, pack.Vendor, pack.Materials, 100).Single();
                var key = Guid.NewGuid().ToString("N").Substring(0, 8);
                // The pack size uses the raw material's unit.
                Size = PackingSizeService.Save("1 L " + key, 10, 10, raw.Unit).ID;
                // The product has exactly one pack size, priced at MRP 100. This is why packing
                // later creates a single packing-quantity row.
                Product = ProductService.Save(ProductCategoryService.Save("Herbicide " + key).ID, "Product " + key, 2, 0, "G", "T", (int)ProductType.ICMS, "D", 0,
                    new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = Size, MRP = 100 } }).ID;
                // One test record is reused for all three configurations below.
                var test = TestService.Save("Assay " + key, false, true, true).ID;
                // There is exactly one pre-packing and one post-packing output test. Result relies
                // on that to pick a single result per QC type.
                ConfigureOutputTestService.Save(test, Product, true, "Assay", "1", "Assay %", "95", (int)ComparisonType.NUMERIC, (int)OutputQCType.PRE_PACKING);
                ConfigureOutputTestService.Save(test, Product, true, "Leak", null, "Leaks?", "No", (int)ComparisonType.BOOLEAN, (int)OutputQCType.POST_PACKING);
                // The single packing test gives each packing QC run exactly one result.
                ConfigurePackingTestService.Save(test, Product, true, "Label", null, "Labelled?", "Yes", (int)ComparisonType.BOOLEAN);
            }

            /// <summary>
            /// Stock is reloaded from the lot on each call, so it reflects every issue and return
            /// stored so far.
            /// </summary>
            public decimal Stock(long lot) => InputQCService.GetById(lot).StockQuantity.Value;

            /// <summary>
            /// This builds a one-line issue of the given quantity from one lot.
            /// </summary>
            public static List<IssueMaterial> Issue(long lot, decimal quantity) => new List<IssueMaterial> { new IssueMaterial { GoodsReceiveDetailID = lot, Quantity = quantity } };

            public britevo_batch_process Plan(decimal raw)
            {
                // A batch number is made from a new random key. Besides the given raw quantity,
                // the plan asks for 50 of the product's pack size and 5 of the packing material.
                return BatchProductionService.Save(Inventory, Product, "B" + Guid.NewGuid().ToString("N").Substring(0, 8), 50, "L", "none", 0, 0, DateTime.Today, DateTime.Today, DateTime.Today.AddDays(1),
                    new List<BatchMaterial> { new BatchMaterial { MaterialID = Raw, Quantity = raw, Unit = "kg" } },
                    new List<BatchPackingSize> { new BatchPackingSize { PackingSizeID = Size, Quantity = 50, Unit = "L" } },
                    new List<BatchMaterial> { new BatchMaterial { MaterialID = Pack, Quantity = 5, Unit = "pc" } });
            }

            /// <summary>Planned, 20 of the raw lot issued, produced and its output QC started.</summary>
            public long InOutputQC()
            {
                // The calls run in the order the flow needs: raw material is issued before the
                // start, the batch is ended before output QC starts, and the raw lot drops from
                // 100 to 80.
                var batch = Plan(20).ID;
                BatchProductionService.IssueRawMaterial(batch, DateTime.Now, Issue(RawLot, 20));
                BatchProductionService.Start(batch, DateTime.Now, true);
                // The value 48 is stored as the batch's actual quantity, as the planning test
                // checks with 58.
                BatchProductionService.End(batch, DateTime.Now, 48, 3, "ok");
                OutputQCService.QCStart(batch, DateTime.Now);
                return batch;
            }

            public britevo_output_qc_result Result(long batch, OutputQCType type) =>
                OutputQCResultService.GetAllByBatchProcessID(batch).Single(r => r.selradex_configure_output_test.OutputQCTypeId == (int)type);

            /// <summary>Pre-packing QC passed, 10 of the packing lot issued, packed and its packing QC started.</summary>
            public long InPackingQC(out long batch)
            {
                batch = InOutputQC();
                // Approving the only pre-packing result releases the batch to packing and creates
                // the packing run picked up next.
                OutputQCResultService.Approved(Result(batch, OutputQCType.PRE_PACKING).ID);
                var packing = BatchPackingService.GetAllForPackingMaterialIssue(Inventory).Single().ID;
                // 10 of the packing lot is issued, leaving it at 90.
                BatchPackingService.IssuePackingMaterial(packing, DateTime.Now, Issue(PackLot, 10));
                BatchPackingService.Start(packing, DateTime.Now, true);
                // An empty list leaves the packed quantities as they were.
                BatchPackingService.End(packing, DateTime.Now, 2, "ok", new List<PackingQuantity>());
                PackingQCService.QCStart(packing, DateTime.Now);
                return packing;
            }
        }

        [Fact]
        public void J39_batch_is_planned_edited_issued_started_ended_and_listed_at_each_stage()
        {
            var p = new Plant();
            var batch = p.Plan(30).ID;
            Assert.Contains(BatchProductionService.GetAllEditable(p.Inventory), b => b.ID == batch);
            Assert.Contains(BatchProductionService.GetAllPlanned(p.Inventory), b => b.ID == batch);
            // The edit raises production to 60 and raw material to 40. Its empty pack-size list
            // removes the planned pack size.
            BatchProductionService.SaveOrUpdate(batch, 60, "L", "edited", 0, 0, DateTime.Today, DateTime.Today,
                new List<BatchMaterial> { new BatchMaterial { MaterialID = p.Raw, Quantity = 40, Unit = "kg" } }, new List<BatchPackingSize>(), new List<BatchMaterial>());
            var edited = BatchProductionService.GetById(batch).britevo_batch_header;
            Assert.Equal((60m, 40m), (edited.ProductionQuantity.Value, edited.britevo_batch_rawmaterial.Single().Quantity.Value));
            Assert.Empty(edited.britevo_batch_packingsize);

            Assert.Contains(BatchProductionService.GetAllForRawMaterialIssue(p.Inventory), b => b.ID == batch);
            Assert.Contains(InputQCService.GetAllByMaterialID(p.Raw, p.Inventory), l => l.ID == p.RawLot);
            // Issuing 40 takes the raw lot from 100 to 60.
            BatchProductionService.IssueRawMaterial(batch, DateTime.Now, Plant.Issue(p.RawLot, 40));
            Assert.Equal(60m, p.Stock(p.RawLot));
            Assert.Contains(BatchProductionService.GetAllMaterialIssued(p.Inventory), b => b.ID == batch);

            BatchProductionService.Start(batch, DateTime.Now, true);
            Assert.Contains(BatchProductionService.GetAllInProgress(p.Inventory), b => b.ID == batch);
            // The third argument becomes the header's actual quantity, 58, which the
            // waiting-for-QC check below reads.
            BatchProductionService.End(batch, DateTime.Now, 58, 4, "ok");
            Assert.Contains(BatchProductionService.GetAllWaitingForQC(p.Inventory), b => b.ID == batch && b.britevo_batch_header.ActualQuantity == 58);
            // Deleting only marks the header inactive, which removes the batch from the
            // waiting-for-QC list.
            Assert.False(BatchProductionService.Delete(batch).britevo_batch_header.IsActive);
            Assert.DoesNotContain(BatchProductionService.GetAllWaitingForQC(p.Inventory), b => b.ID == batch);
        }

        [Fact]
        public void J39_issuing_again_first_returns_the_earlier_issue_and_the_lot_stays_issuable()
        {
            var p = new Plant();
            var batch = p.Plan(40).ID;
            BatchProductionService.IssueRawMaterial(batch, DateTime.Now, Plant.Issue(p.RawLot, 40));
            // The second issue first returns the earlier 40: 100 - 40 + 40 - 35 = 65.
            BatchProductionService.IssueRawMaterial(batch, DateTime.Now, Plant.Issue(p.RawLot, 35));
            Assert.Equal(65m, p.Stock(p.RawLot));
            Assert.Equal(65m, InputQCService.GetAllByMaterialID(p.Raw, p.Inventory).Single().AvailableQuantity);
            // Only the new issue row of 35 remains.
            Assert.Equal(35m, IssueMaterialService.GetAllRawMaterialByBatch(batch).Single().Quantity);
        }

        [Fact]
        public void J39_an_edit_or_issue_that_fails_keeps_the_lines_issue_and_stock_stored_before()
        {
            var p = new Plant();
            var batch = p.Plan(40).ID;
            // The null pack-size list makes the edit fail and return null. The planned 40 raw, one
            // pack size and one packing material stay as they were.
            Assert.Null(BatchProductionService.SaveOrUpdate(batch, 60, "L", "edited", 0, 0, DateTime.Today, DateTime.Today, new List<BatchMaterial>(), null, new List<BatchMaterial>()));
            var header = BatchProductionService.GetById(batch).britevo_batch_header;
            Assert.Equal((40m, 1, 1), (header.britevo_batch_rawmaterial.Single().Quantity.Value, header.britevo_batch_packingsize.Count, header.britevo_batch_packingmaterial.Count));

            BatchProductionService.IssueRawMaterial(batch, DateTime.Now, Plant.Issue(p.RawLot, 40));
            // Lot ID -1 makes the issue fail. The earlier issue of 40 and the stock of 60 are not
            // returned or replaced.
            Assert.Null(BatchProductionService.IssueRawMaterial(batch, DateTime.Now, Plant.Issue(-1, 35)));
            Assert.Equal(60m, p.Stock(p.RawLot));
            Assert.Equal(40m, IssueMaterialService.GetAllRawMaterialByBatch(batch).Single().Quantity);
        }

        [Fact]
        public void J37_issued_material_lists_split_raw_and_packing()
        {
            var p = new Plant();
            // InPackingQC issues 20 raw to the batch and 10 packing material to its packing run.
            var packing = p.InPackingQC(out var batch);
            Assert.Equal(p.RawLot, IssueMaterialService.GetAllRawMaterialByBatch(batch).Single().GoodsReceiveDetailID);
            Assert.Equal(p.PackLot, IssueMaterialService.GetAllPackingMaterialByBatch(packing).Single().GoodsReceiveDetailID);
            // Nothing was issued as additional raw material, so that list stays empty.
            Assert.Empty(IssueMaterialService.GetAllAdditionalRawMaterialByBatch(batch));
        }

        [Fact]
        public void J38_unused_issued_material_goes_back_to_its_lot()
        {
            var p = new Plant();
            var batch = p.Plan(20);
            BatchProductionService.IssueRawMaterial(batch.ID, DateTime.Now, Plant.Issue(p.RawLot, 20));
            // The returnable list is matched on the production ID, not the batch process ID.
            Assert.Contains(ComponentReturnService.GetAllReturnableBatches(p.Inventory), b => b.ID == batch.ProductionID);
            var line = ComponentReturnService.GetAllUnusedMaterialByBatch(batch.ProductionID.Value).Single();

            // Returning 5 of the 20 issued leaves 15 on the issue and brings the lot to 100 - 20 +
            // 5 = 85.
            Assert.Equal(15m, ComponentReturnService.SaveOrUpdate(new ComponentReturnMaterial { ID = line.ID, IssueQuantity = 20, ReturnQuantity = 5 }).Quantity);
            Assert.Equal(85m, p.Stock(p.RawLot));
            // More than is left on the issue changes nothing.
            Assert.Equal(15m, ComponentReturnService.SaveOrUpdate(new ComponentReturnMaterial { ID = line.ID, IssueQuantity = 15, ReturnQuantity = 16 }).Quantity);
            // The lot stays at 85 because the over-large return was not applied.
            Assert.Equal(85m, p.Stock(p.RawLot));
        }

        [Fact]
        public void J41_passing_pre_packing_releases_to_packing_and_all_passed_is_qc_success()
        {
            var p = new Plant();
            var batch = p.InOutputQC();
            Assert.Contains(OutputQCService.GetAllQCInProgress(p.Inventory), b => b.ID == batch);
            var pre = p.Result(batch, OutputQCType.PRE_PACKING);
            // Entering a value stores it but does not approve it.
            Assert.Equal("96", OutputQCResultService.SaveOrUpdate(pre.ID, "96", "ok", DateTime.Now, null).ResultValue);
            // Until pre-packing is approved, no batch waits for packing.
            Assert.Empty(BatchPackingService.GetAllWaitingForPacking(p.Inventory));
            Assert.Contains(OutputQCService.GetAllQCWaitingForApproval(p.Inventory), b => b.ID == batch);

            OutputQCResultService.Approved(pre.ID);
            // Approval marks pre-packing QC as done and creates one packing run for the batch.
            Assert.True(OutputQCService.GetById(batch).IsPrePackingQCDone);
            Assert.Equal(batch, BatchPackingService.GetAllWaitingForPacking(p.Inventory).Single().BatchProcessID);

            OutputQCResultService.Approved(p.Result(batch, OutputQCType.POST_PACKING).ID);
            // With both the pre- and post-packing results approved, the batch reaches QC_SUCCESS.
            Assert.Contains(OutputQCService.GetAllByProcessStatus((int)BatchStatus.QC_SUCCESS, p.Inventory), b => b.ID == batch);
        }

        [Fact]
        public void J40_rejected_batch_is_reproduced_with_extra_raw_material()
        {
            var p = new Plant();
            var batch = p.InOutputQC();
            // Rejecting pre-packing puts the batch among the failed ones and offers it for
            // reproduction.
            OutputQCResultService.Reject(p.Result(batch, OutputQCType.PRE_PACKING).ID);
            Assert.Contains(OutputQCService.GetAllQCFailedOrRejected(p.Inventory), b => b.ID == batch);
            Assert.Contains(BatchReproductionService.GetAllForReproduction(p.Inventory), b => b.ID == batch);

            // Reproduction plans 6 extra raw material for a new run of the batch.
            BatchReproductionService.SaveOrUpdate(batch, DateTime.Today, new List<BatchMaterial> { new BatchMaterial { MaterialID = p.Raw, Quantity = 6, Unit = "kg" } });
            var rerun = BatchReproductionService.GetAllForRawMaterialIssue(p.Inventory).Single();
            // The first rerun is numbered 1, and its header carries the 6 extra.
            Assert.Equal((1, 6m), (rerun.ReproductionNo.Value, rerun.britevo_batch_header.britevo_batch_additional_rawmaterial.Single().Quantity.Value));
            // The rerun takes the original's place in the reproduction list.
            Assert.Equal(rerun.ID, BatchReproductionService.GetAllForReproduction(p.Inventory).Single().ID);

            BatchReproductionService.IssueAdditionalRawMaterial(rerun.ID, DateTime.Now, Plant.Issue(p.RawLot, 6));
            // The second additional issue first returns the earlier 6: 100 - 20 - 6 + 6 - 4 = 76.
            // Only the 4 remains issued.
            BatchReproductionService.IssueAdditionalRawMaterial(rerun.ID, DateTime.Now, Plant.Issue(p.RawLot, 4));
            Assert.Equal(76m, p.Stock(p.RawLot));
            Assert.Equal(4m, IssueMaterialService.GetAllAdditionalRawMaterialByBatch(rerun.ID).Single().Quantity);
            // After its additional issue, the rerun appears among batches with material issued.
            Assert.Contains(BatchProductionService.GetAllMaterialIssued(p.Inventory), b => b.ID == rerun.ID);
        }

        [Fact]
        public void J40_a_reproduction_resave_or_issue_that_fails_keeps_what_was_stored_before()
        {
            var p = new Plant();
            var batch = p.InOutputQC();
            OutputQCResultService.Reject(p.Result(batch, OutputQCType.PRE_PACKING).ID);
            var rerun = BatchReproductionService.SaveOrUpdate(batch, DateTime.Today, new List<BatchMaterial> { new BatchMaterial { MaterialID = p.Raw, Quantity = 6, Unit = "kg" } }).ID;
            // A resave with null materials fails and returns null, keeping the planned 6.
            Assert.Null(BatchReproductionService.SaveOrUpdate(rerun, DateTime.Today, null));
            Assert.Equal(6m, BatchReproductionService.GetAllForRawMaterialIssue(p.Inventory).Single().britevo_batch_header.britevo_batch_additional_rawmaterial.Single().Quantity);

            BatchReproductionService.IssueAdditionalRawMaterial(rerun, DateTime.Now, Plant.Issue(p.RawLot, 6));
            Assert.Null(BatchReproductionService.IssueAdditionalRawMaterial(rerun, DateTime.Now, Plant.Issue(-1, 4)));
            // 100 - 20 from InOutputQC - 6 = 74, which the failed issue leaves unchanged.
            Assert.Equal(74m, p.Stock(p.RawLot));
            Assert.Equal(6m, IssueMaterialService.GetAllAdditionalRawMaterialByBatch(rerun).Single().Quantity);
        }

        [Fact]
        public void J42_packing_issues_material_starts_and_ends_with_packed_quantities()
        {
            var p = new Plant();
            var batch = p.InOutputQC();
            OutputQCResultService.Approved(p.Result(batch, OutputQCType.PRE_PACKING).ID);
            var packing = BatchPackingService.GetAllForPackingMaterialIssue(p.Inventory).Single().ID;
            BatchPackingService.IssuePackingMaterial(packing, DateTime.Now, Plant.Issue(p.PackLot, 10));
            // Reissuing returns the earlier 10 first: 100 - 10 + 10 - 8 = 92.
            BatchPackingService.IssuePackingMaterial(packing, DateTime.Now, Plant.Issue(p.PackLot, 8));
            Assert.Equal(92m, p.Stock(p.PackLot));
            Assert.Contains(BatchPackingService.GetAllMaterialIssued(p.Inventory), x => x.ID == packing);

            BatchPackingService.Start(packing, DateTime.Now, true);
            Assert.Contains(BatchPackingService.GetAllInProgress(p.Inventory), x => x.ID == packing);
            // Starting the packing creates one row for the single pack size, with 0 packed.
            var row = BatchPackingService.GetById(packing).britevo_packing_quantity.Single();
            Assert.Equal((p.Size, 0m), (row.PackingSizeID.Value, row.PackedQuantity.Value));
            // End updates packed quantities by row ID, here setting 47.
            BatchPackingService.End(packing, DateTime.Now, 2, "ok", new List<PackingQuantity> { new PackingQuantity { ID = row.ID, PackedQuantity = 47 } });
            Assert.Contains(BatchPackingService.GetAllWaitingForQC(p.Inventory), x => x.ID == packing);
            Assert.Equal(47m, BatchPackingService.GetById(packing).britevo_packing_quantity.Single().PackedQuantity);
        }

        [Fact]
        public void J44_packing_qc_passes_or_is_rejected()
        {
            var p = new Plant();
            var packing = p.InPackingQC(out _);
            Assert.Contains(PackingQCService.GetAllQCInProgress(p.Inventory), x => x.ID == packing);
            var result = PackingQCResultService.GetAllByPackingProcessID(packing).Single();
            // The entered value matches the expected "Yes" of the packing test.
            PackingQCResultService.SaveOrUpdate(result.ID, "Yes", "ok", DateTime.Now, null);
            Assert.Contains(PackingQCService.GetAllQCWaitingForApproval(p.Inventory), x => x.ID == packing);
            PackingQCResultService.Approved(result.ID);
            // Approving the only result puts the packing run at QC_SUCCESS.
            Assert.Contains(PackingQCService.GetAllByPackingStatus((int)PackingStatus.QC_SUCCESS, p.Inventory), x => x.ID == packing);

            // A result that was already approved can still be rejected. That moves the run among
            // the failed ones and offers it for repacking.
            PackingQCResultService.Reject(result.ID);
            Assert.Contains(PackingQCService.GetAllQCFailedOrRejected(p.Inventory), x => x.ID == packing);
            Assert.Contains(BatchRepackingService.GetAllForRepacking(p.Inventory), x => x.ID == packing);
        }

        [Fact]
        public void J43_repacking_plans_extra_packing_material_and_issuing_twice_deducts_once()
        {
            var p = new Plant();
            var packing = p.InPackingQC(out _);
            PackingQCResultService.Reject(PackingQCResultService.GetAllByPackingProcessID(packing).Single().ID);
            // Repacking plans 3 extra packing material against the rejected run.
            BatchRepackingService.SaveOrUpdate(packing, DateTime.Today, new List<BatchMaterial> { new BatchMaterial { MaterialID = p.Pack, Quantity = 3, Unit = "pc" } });
            var repack = BatchRepackingService.GetAllForPackingMaterialIssue(p.Inventory).Single();
            // The first repack is numbered 1, and the 3 extra is stored on the batch header.
            Assert.Equal((1, 3m), (repack.RePackingNo.Value, repack.britevo_batch_process.britevo_batch_header.britevo_batch_additional_packingmaterial.Single().Quantity.Value));
            Assert.Equal(repack.ID, BatchRepackingService.GetAllForRepacking(p.Inventory).Single().ID);

            BatchRepackingService.IssueAdditionalPackingMaterial(repack.ID, DateTime.Now, Plant.Issue(p.PackLot, 3));
            // A second issue of 3 returns the first: 100 - 10 - 3 + 3 - 3 = 87. One issue row of 3
            // remains.
            BatchRepackingService.IssueAdditionalPackingMaterial(repack.ID, DateTime.Now, Plant.Issue(p.PackLot, 3));
            Assert.Equal(87m, p.Stock(p.PackLot));
            Assert.Equal(3m, IssueMaterialService.GetAllAdditionalPackingMaterialByBatch(repack.ID).Single().Quantity);
            // After its issue, the repack run appears among packing runs with material issued.
            Assert.Contains(BatchPackingService.GetAllMaterialIssued(p.Inventory), x => x.ID == repack.ID);
        }

        [Fact]
        public void J43_a_repacking_issue_that_fails_keeps_the_earlier_issue_and_stock()
        {
            var p = new Plant();
            var packing = p.InPackingQC(out _);
            PackingQCResultService.Reject(PackingQCResultService.GetAllByPackingProcessID(packing).Single().ID);
            var repack = BatchRepackingService.SaveOrUpdate(packing, DateTime.Today, new List<BatchMaterial> { new BatchMaterial { MaterialID = p.Pack, Quantity = 3, Unit = "pc" } }).ID;
            BatchRepackingService.IssueAdditionalPackingMaterial(repack, DateTime.Now, Plant.Issue(p.PackLot, 3));
            Assert.Null(BatchRepackingService.IssueAdditionalPackingMaterial(repack, DateTime.Now, Plant.Issue(-1, 3)));
            // 100 - 10 - 3 = 87, which the failed issue does not change.
            Assert.Equal(87m, p.Stock(p.PackLot));
            Assert.Equal(3m, IssueMaterialService.GetAllAdditionalPackingMaterialByBatch(repack).Single().Quantity);
        }

        [Fact]
        public void J42_J43_runs_of_a_reproduced_batch_issue_and_repack_only_their_own_packing_material()
        {
            var p = new Plant();
            var packing = p.InPackingQC(out var batch);
            PackingQCResultService.Reject(PackingQCResultService.GetAllByPackingProcessID(packing).Single().ID);
            var extra = new List<BatchMaterial> { new BatchMaterial { MaterialID = p.Pack, Quantity = 3, Unit = "pc" } };
            // The first repack takes 3 more, leaving the packing lot at 100 - 10 - 3 = 87.
            BatchRepackingService.IssueAdditionalPackingMaterial(BatchRepackingService.SaveOrUpdate(packing, DateTime.Today, extra).ID, DateTime.Now, Plant.Issue(p.PackLot, 3));
            // Rejecting post-packing makes the batch eligible for reproduction while its first
            // packing run stays where it was.
            OutputQCResultService.Reject(p.Result(batch, OutputQCType.POST_PACKING).ID);

            // The rerun plans no extra raw material, so it is started without any raw issue.
            var rerun = BatchReproductionService.SaveOrUpdate(batch, DateTime.Today, new List<BatchMaterial>()).ID;
            BatchProductionService.Start(rerun, DateTime.Now, true);
            BatchProductionService.End(rerun, DateTime.Now, 48, 3, "ok");
            OutputQCService.QCStart(rerun, DateTime.Now);
            OutputQCResultService.Approved(p.Result(rerun, OutputQCType.PRE_PACKING).ID);
            // Single works because the first run and its repack have both been issued, leaving
            // only the rerun's new packing run.
            var second = BatchPackingService.GetAllForPackingMaterialIssue(p.Inventory).Single().ID;
            // Issuing 15 for the new run takes the lot from 87 to 72, without returning the first
            // run's issues.
            BatchPackingService.IssuePackingMaterial(second, DateTime.Now, Plant.Issue(p.PackLot, 15));
            Assert.Equal(72m, p.Stock(p.PackLot));

            BatchPackingService.Start(second, DateTime.Now, true);
            BatchPackingService.End(second, DateTime.Now, 2, "ok", new List<PackingQuantity>());
            PackingQCService.QCStart(second, DateTime.Now);
            PackingQCResultService.Reject(PackingQCResultService.GetAllByPackingProcessID(second).Single().ID);
            // The same list object is reused with quantity 2, which does not change the 3 already
            // stored for the first repack.
            extra[0].Quantity = 2;
            var repack = BatchRepackingService.SaveOrUpdate(second, DateTime.Today, extra).ID;
            // Resaving the repack with the same list must not add a second line of 2.
            BatchRepackingService.SaveOrUpdate(repack, DateTime.Today, extra);
            BatchRepackingService.IssueAdditionalPackingMaterial(repack, DateTime.Now, Plant.Issue(p.PackLot, 2));
            // Only the new repack's 2 is deducted: 72 - 2 = 70.
            Assert.Equal(70m, p.Stock(p.PackLot));
            // Both repacks share the batch header, so it lists the first repack's 3 and the
            // second's 2 once each.
            Assert.Equal(new[] { 3m, 2m }, BatchRepackingService.GetAllForPackingMaterialIssue(p.Inventory).Single().britevo_batch_process.britevo_batch_header
                .britevo_batch_additional_packingmaterial.Select(m => m.Quantity.Value));
        }
    }
}
