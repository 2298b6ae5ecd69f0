/*
 * Checks the master data services against the shared test database, one test at a time. Each test
 * saves rows through a service, reads them back through that service's queries and asserts what a
 * caller sees: duplicate checks, edits, deactivation, and edits refused for a missing list. Names
 * and codes carry the test's number, such as J03 or J11, so rows from different tests stay apart
 * in a database made once per run and not cleared between tests. Rows no service writes, namely
 * districts, configuration and modules, go in as raw SQL through DatabaseFixture.Execute.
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
    // J1 to J15: master data, each saved through its service and read back as the caller gets it.
    [Collection("Database")]
    public class J01MasterDataTests
    {
        [Fact]
        public void J01_state_saved_updated_deactivated_and_a_duplicate_refused()
        {
            // IsUnique takes the ID of the row being edited (null for a new row), then a code and
            // a name. A clash on either one fails, and both compare without case, so 'j1' matches
            // 'J1' and 'j01 tripura' matches the saved name.
            var state = StateService.Save("J1", "J01 Tripura");
            Assert.False(StateService.IsUnique(null, "j1", "Other"));
            Assert.False(StateService.IsUnique(null, "ZZ", "j01 tripura"));
            // Given the state's own ID, the row does not clash with itself, so an edit that keeps
            // its code and name passes.
            Assert.True(StateService.IsUnique(state.ID, "J1", "J01 Tripura"));

            Assert.Equal("J01 Meghalaya", StateService.SaveOrUpdate(state.ID, "J1", "J01 Meghalaya").Name);
            Assert.Contains(StateService.GetAllActive(), s => s.ID == state.ID && s.Code == "J1");
            // Delete only deactivates: the state leaves GetAllActive, yet GetById still returns it
            // with IsActive false.
            StateService.Delete(state.ID);
            Assert.DoesNotContain(StateService.GetAllActive(), s => s.ID == state.ID);
            Assert.False(StateService.GetById(state.ID).IsActive);
        }

        [Fact]
        public void J02_unit_saved_updated_deactivated()
        {
            var unit = UnitService.Save("J02 Kilolitre", "J02KL");
            // For units the short name is checked without case: 'j02kl' clashes with 'J02KL' even
            // though the name differs.
            Assert.False(UnitService.IsUnique(null, "Other", "j02kl"));
            Assert.Equal("J02 Kilolitres", UnitService.SaveOrUpdate(unit.ID, "J02 Kilolitres", "J02KL").Name);
            Assert.Contains(UnitService.GetAllActive(), u => u.ID == unit.ID && u.ShortName == "J02KL");
            UnitService.Delete(unit.ID);
            Assert.DoesNotContain(UnitService.GetAllActive(), u => u.ID == unit.ID);
            Assert.Contains(UnitService.GetAll(), u => u.ID == unit.ID);
        }

        [Fact]
        public void J03_location_saved_with_district_and_state_and_listed_by_district_and_inventory()
        {
            var state = StateService.Save("J3", "J03 Odisha");
            // Districts are kept by no service; the database's own master rows.
            DatabaseFixture.Execute("INSERT INTO selradex_district_master (Name, StateID, IsActive) VALUES ('J03 Cuttack', @s, 1)", ("@s", state.ID));
            // The raw insert gives back no ID, so the district is looked up by its name through a
            // short-lived ServerEntities context.
            long districtId;
            using (var db = new ServerEntities()) districtId = db.selradex_district_master.Single(d => d.Name == "J03 Cuttack").ID;
            // Only the first of the eleven text fields after the state ID is filled; the rest go
            // as null.
            var inventory = InventoryService.Save("J03 Depot", (int)InventoryType.WAREHOUSE, state.ID, "Cuttack", null, null, null, null, null, null, null, null, null, null);

            var location = LocationService.Save(state.ID, districtId, "J03 Salipur");
            // Save returns the location with its district and state navigations already filled, so
            // their names can be read at once.
            Assert.Equal("J03 Cuttack", location.selradex_district_master.Name);
            Assert.Equal("J03 Odisha", location.selradex_state_master.Name);
            Assert.Equal(new[] { location.ID }, LocationService.GetActiveByDistrict(districtId).Select(l => l.ID));
            // The inventory and the location share only the state, which this test made, so the
            // inventory's listing holds exactly this one location.
            Assert.Equal(new[] { location.ID }, LocationService.GetAllActiveByInventory(inventory.ID).Select(l => l.ID));

            Assert.Equal("J03 Banki", LocationService.SaveOrUpdate(location.ID, state.ID, districtId, "J03 Banki").Name);
            LocationService.Delete(location.ID);
            Assert.Empty(LocationService.GetActiveByDistrict(districtId));
        }

        [Fact]
        public void J04_inventory_saved_updated_and_deactivated()
        {
            var state = StateService.Save("J4", "J04 Bihar");
            // All eleven text fields are filled here; ContactPersonName and PaymentTerms are the
            // two read back to follow the edit.
            var inventory = InventoryService.Save("J04 Factory", (int)InventoryType.FACTORY, state.ID, "Patna", "Ravi", "9000000004", "CST4", "MV4", "ECC4", "Comm", "R1", "RC1", "Div", "30 days");
            Assert.Equal("Ravi", inventory.ContactPersonName);
            // With no ID to exclude, the saved name itself counts as taken, compared without case.
            Assert.False(InventoryService.IsUnique(null, "j04 factory"));

            var updated = InventoryService.SaveOrUpdate(inventory.ID, "J04 Factory", (int)InventoryType.FACTORY, state.ID, "Gaya", "Mohan", "9000000005", "CST4", "MV4", "ECC4", "Comm", "R1", "RC1", "Div", "45 days");
            // GetById re-reads the row, so the new contact name shows the edit was stored and not
            // only returned.
            Assert.Equal("Mohan", InventoryService.GetById(inventory.ID).ContactPersonName);
            Assert.Equal("45 days", updated.PaymentTerms);
            InventoryService.Delete(inventory.ID);
            Assert.DoesNotContain(InventoryService.GetAllActive(), i => i.ID == inventory.ID);
        }

        [Fact]
        public void J05_financial_years_found_by_date_and_previous()
        {
            // These years lie far from J08's 2080 to 2082, so GetByDate finds only the year meant.
            var first = FinancialYearService.Save("01/04/2096", "31/03/2097", "2096-2097", "96-97");
            var second = FinancialYearService.Save("01/04/2097", "31/03/2098", "2097-2098", "97-98");
            // The end date text becomes the last second of that day: 31/03/2098 is stored as
            // 23:59:59 on 31 March 2098.
            Assert.Equal(new DateTime(2098, 3, 31, 23, 59, 59), second.EndDate);

            // Noon on the last day falls in the second year only because its end is 23:59:59 and
            // not midnight.
            Assert.Equal(second.ID, FinancialYearService.GetByDate(new DateTime(2098, 3, 31, 12, 0, 0)).ID);
            // Midnight on 1 April 2096 equals the first year's start, so the start counts as
            // inside the year.
            Assert.Equal(first.ID, FinancialYearService.GetByDate(new DateTime(2096, 4, 1)).ID);
            // GetPrevious takes a year's ID and returns the year before it, here the first.
            Assert.Equal(first.ID, FinancialYearService.GetPrevious(second.ID).ID);
            FinancialYearService.Delete(first.ID);
            Assert.DoesNotContain(FinancialYearService.GetAllActive(), y => y.ID == first.ID);
        }

        [Fact]
        public void J06_J07_material_saved_with_category_and_unit_and_listed_by_type()
        {
            var raw = MaterialCategoryService.Save((int)MaterialType.RAW_MATERIAL, "J06 Solvents");
            // A category belongs to one material type: it shows under RAW_MATERIAL and not under
            // PACKING_MATERIAL.
            Assert.Contains(MaterialCategoryService.GetAllActiveByMaterialType((int)MaterialType.RAW_MATERIAL), c => c.ID == raw.ID);
            Assert.DoesNotContain(MaterialCategoryService.GetAllActiveByMaterialType((int)MaterialType.PACKING_MATERIAL), c => c.ID == raw.ID);
            Assert.False(MaterialCategoryService.IsUnique(null, "J06 SOLVENTS"));

            var unit = UnitService.Save("J07 Litre", "J07L");
            // The two amounts follow the unit ID; the edit below shows the first is ReOrderLevel,
            // raised from 100 to 150.
            var material = MaterialService.Save("J07 Xylene", raw.ID, unit.ID, 100m, 20m);
            Assert.Equal("J06 Solvents", material.selradex_material_category_master.Name);
            Assert.Equal("J07L", material.selradex_unit_master.ShortName);
            Assert.Contains(MaterialService.GetByMaterialType((int)MaterialType.RAW_MATERIAL), m => m.ID == material.ID);
            // GetAllActiveByCategoryIds takes several category IDs; the new category holds only
            // this material, so one ID comes back.
            Assert.Equal(new[] { material.ID }, MaterialService.GetAllActiveByCategoryIds(new[] { raw.ID }).Select(m => m.ID));

            Assert.Equal(150m, MaterialService.SaveOrUpdate(material.ID, "J07 Xylene", raw.ID, unit.ID, 150m, 20m).ReOrderLevel);
            MaterialService.Delete(material.ID);
            Assert.Empty(MaterialService.GetAllActiveByCategoryIds(new[] { raw.ID }));
        }

        [Fact]
        public void J08_J09_J10_product_saved_with_pack_sizes_and_its_group_history()
        {
            var category = ProductCategoryService.Save("J08 Fungicides");
            var unit = UnitService.Save("J09 Millilitre", "J09ML");
            var size250 = PackingSizeService.Save("J09 250 ml", 40, 10m, unit.ID);
            var size500 = PackingSizeService.Save("J09 500 ml", 20, 10m, unit.ID);
            Assert.Equal("J09ML", size250.selradex_unit_master.ShortName);
            var year1 = FinancialYearService.Save("01/04/2080", "31/03/2081", "2080-2081", "80-81");
            var year2 = FinancialYearService.Save("01/04/2081", "31/03/2082", "2081-2082", "81-82");

            // The product starts in Group A from year1 with one pack size at MRP 120.
            var product = ProductService.Save(category.ID, "J10 Mancozeb", 2, 0, "Group A", "WP", (int)ProductType.ICMS, "75% WP", year1.ID,
                new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = size250.ID, MRP = 120m, RollingIndentAccessibility = true } });
            // The returned product has its pack size links filled, each with its MRP and its pack
            // size master.
            Assert.Equal(120m, product.selradex_product_packingsize.Single().MRP);
            Assert.Equal("J09 250 ml", product.selradex_product_packingsize.Single().selradex_packingsize_master.PackingSize);
            Assert.Contains(ProductCategoryService.GetAllNormalActive(), c => c.ID == category.ID);
            Assert.Equal(new[] { product.ID }, ProductService.GetAllNormalActiveByCategory(category.ID).Select(p => p.ID));
            Assert.False(ProductService.IsUnique(null, "j10 mancozeb"));

            // The edit moves the product to Group B from year2 and passes a new pack size list,
            // which replaces the old one, leaving only the 500 ml size.
            ProductService.SaveOrUpdate(product.ID, category.ID, "J10 Mancozeb", 2, 0, "Group B", "WP", (int)ProductType.ICMS, "75% WP", year2.ID,
                new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = size500.ID, MRP = 220m } });
            Assert.Equal(new[] { size500.ID }, PackingSizeService.GetAllActiveByProductID(product.ID).Select(s => s.ID));
            Assert.Equal("Group B", ProductService.GetById(product.ID).GroupName);
            using (var db = new ServerEntities())
            {
                // Each group change adds a log row. The Group A row is closed with EffectiveTo set
                // to year1's ID, and the Group B row starts at year2's ID with EffectiveTo still
                // null.
                var log = db.selradex_product_master_log.Where(l => l.ProductID == product.ID).OrderBy(l => l.ID).ToList();
                Assert.Equal(new[] { "Group A", "Group B" }, log.Select(l => l.GroupName));
                Assert.Equal(new long?[] { year1.ID, null }, log.Select(l => l.EffectiveTo));
                Assert.Equal(year2.ID, log[1].EffectiveFrom);
            }

            // A failed edit (no pack size list) keeps the pack sizes and the history as they were.
            Assert.Null(ProductService.SaveOrUpdate(product.ID, category.ID, "J10 Mancozeb", 2, 0, "Group C", "WP", (int)ProductType.ICMS, "75% WP", year2.ID, null));
            // The refused edit returned null and changed nothing: there is still one pack size,
            // and still one open log row after the closed one.
            Assert.Equal(new[] { size500.ID }, PackingSizeService.GetAllActiveByProductID(product.ID).Select(s => s.ID));
            using (var db = new ServerEntities())
                Assert.Equal(new long?[] { year1.ID, null }, db.selradex_product_master_log.Where(l => l.ProductID == product.ID).OrderBy(l => l.ID).Select(l => l.EffectiveTo).ToList());

            // DeleteOrRestore flips IsActive on each call and returns the product: off here, then
            // on again below.
            Assert.False(ProductService.DeleteOrRestore(product.ID).IsActive);
            Assert.Empty(ProductService.GetAllActiveByCategoryIds(new[] { category.ID }));
            Assert.True(ProductService.DeleteOrRestore(product.ID).IsActive);
        }

        [Fact]
        public void J11_vendor_saved_with_inventories_and_relinked()
        {
            var state = StateService.Save("J11", "J11 Assam");
            var a = InventoryService.Save("J11 Store A", (int)InventoryType.WAREHOUSE, state.ID, null, null, null, null, null, null, null, null, null, null, null);
            var b = InventoryService.Save("J11 Store B", (int)InventoryType.WAREHOUSE, state.ID, null, null, null, null, null, null, null, null, null, null, null);

            // Save takes the stores as an array of inventory IDs and makes one vendor_inventory
            // link per ID.
            var vendor = VendorService.Save("J11 Supplier", "Das", "9000000011", "Guwahati", new[] { a.ID, b.ID });
            // The IDs are sorted before comparing, since nothing here fixes the order of the link
            // collection.
            Assert.Equal(new[] { a.ID, b.ID }, vendor.selradex_vendor_inventory.Select(v => v.InventoryID.Value).OrderBy(i => i));
            Assert.Contains(VendorService.GetAllActiveByInventories(new[] { b.ID }), v => v.ID == vendor.ID);

            // Editing with only store A removes the link to B, so the vendor no longer shows among
            // B's vendors.
            VendorService.SaveOrUpdate(vendor.ID, "J11 Supplier", "Das", "9000000011", "Guwahati", new[] { a.ID });
            Assert.Equal(new[] { a.ID }, VendorService.GetById(vendor.ID).selradex_vendor_inventory.Select(v => v.InventoryID.Value));
            Assert.DoesNotContain(VendorService.GetAllActiveByInventories(new[] { b.ID }), v => v.ID == vendor.ID);
            // A failed edit (no store list) keeps the supplier's links.
            Assert.Null(VendorService.SaveOrUpdate(vendor.ID, "J11 Supplier", "Das", "9000000011", "Guwahati", null));
            // After the refused edit with a null list, the only link is still the one to store A.
            Assert.Equal(new[] { a.ID }, VendorService.GetById(vendor.ID).selradex_vendor_inventory.Select(v => v.InventoryID.Value));
            VendorService.Delete(vendor.ID);
            Assert.DoesNotContain(VendorService.GetAllActive(), v => v.ID == vendor.ID);
        }

        [Fact]
        public void J12_J13_tests_and_their_input_output_and_packing_plans()
        {
            // The third flag decides the packing listing: false leaves the test out of it, and the
            // edit that sets it true brings the test in.
            var test = TestService.Save("J12 Moisture", true, true, false);
            Assert.Contains(TestService.GetAllActiveInputTest(), t => t.ID == test.ID);
            Assert.DoesNotContain(TestService.GetAllActivePackingTest(), t => t.ID == test.ID);
            TestService.SaveOrUpdate(test.ID, "J12 Moisture", true, true, true);
            Assert.Contains(TestService.GetAllActivePackingTest(), t => t.ID == test.ID);

            var unit = UnitService.Save("J13 Kilogram", "J13KG");
            var category = MaterialCategoryService.Save((int)MaterialType.RAW_MATERIAL, "J13 Carriers");
            var material = MaterialService.Save("J13 Talc", category.ID, unit.ID, 0m, 0m);
            // Saved with an empty pack size list and 0 as the year ID. The product's ID is used
            // below, so an empty list is taken, unlike the null list that made J08's edit return
            // null.
            var product = ProductService.Save(ProductCategoryService.Save("J13 Dusts").ID, "J13 Sulphur Dust", 1, 0, "G", "DP", (int)ProductType.ICMS, null, 0, new List<PackingSizeMRP>());

            // Input test rows link a test to a material, while output and packing rows link it to
            // a product; each comes back with those links filled.
            var input = ConfigureInputTestService.Save(test.ID, material.ID, true, "Moisture", "<= 2%", null, "Pass", (int)ComparisonType.NUMERIC);
            Assert.Equal("J12 Moisture", input.selradex_test_master.Name);
            Assert.Equal("J13 Carriers", input.selradex_material_master.selradex_material_category_master.Name);
            // Output tests take one more argument, the OutputQCType, stored as an int and read
            // back as OutputQCTypeId.
            var output = ConfigureOutputTestService.Save(test.ID, product.ID, false, "Moisture", "<= 1%", null, "Pass", (int)ComparisonType.NUMERIC, (int)OutputQCType.POST_PACKING);
            Assert.Equal((int)OutputQCType.POST_PACKING, ConfigureOutputTestService.GetById(output.ID).OutputQCTypeId);
            var packing = ConfigurePackingTestService.Save(test.ID, product.ID, true, null, null, "Sealed?", "Yes", (int)ComparisonType.BOOLEAN);
            Assert.Contains(ConfigurePackingTestService.GetAll(), c => c.ID == packing.ID && c.Question == "Sealed?");

            // The edit returns the row with its new ToleranceLimit.
            Assert.Equal("<= 3%", ConfigureInputTestService.SaveOrUpdate(input.ID, test.ID, material.ID, true, "Moisture", "<= 3%", null, "Pass", (int)ComparisonType.NUMERIC).ToleranceLimit);
            Assert.False(ConfigureInputTestService.Delete(input.ID).IsActive);
            TestService.Delete(test.ID);
            Assert.DoesNotContain(TestService.GetAllActiveInputTest(), t => t.ID == test.ID);
        }

        [Fact]
        public void J14_configuration_value_read_by_key()
        {
            // Configuration rows are kept in the database by its administrators; no service writes them.
            DatabaseFixture.Execute("INSERT INTO selradex_configuration_master (KEY, VALUE, IsActive) VALUES ('J14_SMS_SENDER', 'SELRDX', 1)");
            // A stored key returns its value, and a missing key gives an empty string rather than
            // null.
            Assert.Equal("SELRDX", ConfigurationService.GetValueByKey("J14_SMS_SENDER"));
            Assert.Equal(string.Empty, ConfigurationService.GetValueByKey("J14_NO_SUCH_KEY"));
            Assert.Contains(ConfigurationService.GetAllActive(), c => c.KEY == "J14_SMS_SENDER");
        }

        [Fact]
        public void J15_menu_saved_under_a_module_and_listed_by_module()
        {
            // Modules are kept in the database by its administrators; no service writes them.
            DatabaseFixture.Execute("INSERT INTO selradex_module_master (ModuleName, IsActive) VALUES ('J15 Module', 1)");
            long moduleId;
            // The module's ID is read back by name, since the raw insert returns none.
            using (var db = new ServerEntities()) moduleId = db.selradex_module_master.Single(m => m.ModuleName == "J15 Module").ID;

            var menu = MenuService.Save(moduleId, "J15 Stock Report", 1, false, false, false, true, true);
            // GetAllActiveByModule looks up by module name, not by ID. Single holds because this
            // module is new and has one menu.
            var listed = MenuService.GetAllActiveByModule("J15 Module").Single();
            Assert.Equal(menu.ID, listed.ID);
            Assert.True(listed.PrintOption);
            Assert.Contains(MenuService.GetAllActive(), m => m.ID == menu.ID);
        }
    }
}
