/*
 * Saves a small sales hierarchy, a customer, a retailer and a product through the services, then
 * reads them back through the AdminReportingService listings. The district is inserted with SQL
 * and its ID read back by name before the location is saved against it. Each listing row is picked
 * out by its unique J51 name. Its name columns are then compared with the chain of managers set
 * through the employees' manager IDs.
 */
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    // J51: the administration listings, on a sales hierarchy, customer, retailer and product saved through the services.
    [Collection("Database")]
    public class J51AdminReportingTests
    {
        /// <summary>
        /// Saves an employee under one inventory, reporting to managerId (null at the top of the
        /// chain); the login name is the display name with spaces removed, and all get the same
        /// mobile number and password.
        /// </summary>
        private static selradex_employee_master Employee(string name, EmployeeType type, long inventoryId, long? managerId) =>
            EmployeeService.Save(name, "9051000000", null, false, false, false, (int)type, name.Replace(" ", ""), "pw", 1,
                new[] { inventoryId }, managerId, new List<MenuAccess>());

        [Fact]
        public void J51_listings_name_the_hierarchy_customer_retailer_and_product()
        {
            var state = StateService.Save("J51", "J51 Jharkhand");
            var inventory = InventoryService.Save("J51 Depot", (int)InventoryType.WAREHOUSE, state.ID, null, null, null, null, null, null, null, null, null, null, null);
            DatabaseFixture.Execute("INSERT INTO selradex_district_master (Name, StateID, IsActive) VALUES ('J51 Ranchi', @s, 1)", ("@s", state.ID));
            long districtId;
            // Single throws if the district name already exists, so the name must be unique in the
            // table.
            using (var db = new ServerEntities()) districtId = db.selradex_district_master.Single(d => d.Name == "J51 Ranchi").ID;
            var location = LocationService.Save(state.ID, districtId, "J51 Bundu");

            // Each employee names the one before as manager: group incharge, senior, junior, then
            // field executive.
            var gi = Employee("J51 Group Incharge", EmployeeType.GROUP_INCHARGE, inventory.ID, null);
            var senior = Employee("J51 Senior", EmployeeType.SENIOR_SALES_EXECUTIVE, inventory.ID, gi.ID);
            var junior = Employee("J51 Junior", EmployeeType.JUNIOR_SALES_EXECUTIVE, inventory.ID, senior.ID);
            Employee("J51 Field", EmployeeType.FIELD_EXECUTIVE, inventory.ID, junior.ID);
            // The customer and the retailer are both assigned to the junior, so both listings
            // resolve the same chain above him.
            var customer = CustomerService.Save("J51 Krishi Kendra", "9051000001", "Bundu", inventory.ID, location.ID, junior.ID, 50000m, false, null, null, new Dictionary<string, string>());
            RetailerService.Save("J51 Retailer", "9051000002", null, "J51 Shop", null, null, null, "Ranchi", "835204", junior.ID, customer.ID);

            // The employee listing has one row per junior, naming the group incharge and senior
            // above him and the field staff below.
            var employee = AdminReportingService.GetEmployees().Single(r => r.Junior == "J51 Junior");
            Assert.Equal(new[] { "J51 Group Incharge", "J51 Senior", "J51 Field" }, new[] { employee.GroupIncharge, employee.Senior, employee.FieldStaff });
            var listedCustomer = AdminReportingService.GetCustomers().Single(r => r.Customer == "J51 Krishi Kendra");
            Assert.Equal(new[] { "J51 Group Incharge", "J51 Senior", "J51 Junior" }, new[] { listedCustomer.GroupIncharge, listedCustomer.Senior, listedCustomer.Junior });
            var retailer = AdminReportingService.GetRetailers().Single(r => r.Retailer == "J51 Retailer");
            Assert.Equal(new[] { "J51 Group Incharge", "J51 Senior", "J51 Junior", "J51 Krishi Kendra", "835204", "9051000002" },
                new[] { retailer.GroupIncharge, retailer.Senior, retailer.Junior, retailer.Customer, retailer.PinCode, retailer.MobileNo });

            var category = ProductCategoryService.Save("J51 Herbicides");
            var unit = UnitService.Save("J51 Litre", "J51L");
            var size = PackingSizeService.Save("J51 5 L", 4, 20m, unit.ID);
            var product = ProductService.Save(category.ID, "J51 Glyphosate", 2, 0, "Group G", "SL", (int)ProductType.BULK, null, 0,
                new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = size.ID, MRP = 900m, RollingIndentAccessibility = true } });
            // DeleteOrRestore on the newly saved, active product deactivates it, so the listing
            // shows IsActive as "No".
            ProductService.DeleteOrRestore(product.ID);

            var listedProduct = AdminReportingService.GetProducts().Single(r => r.Product == "J51 Glyphosate");
            // The listing shows the BULK type as "Bulk" and booleans as "Yes" and "No".
            Assert.Equal(new[] { "J51 Herbicides", "J51 5 L", "Group G", "SL", "Bulk", "Yes", "No" },
                new[] { listedProduct.Category, listedProduct.PackingSize, listedProduct.GroupName, listedProduct.TypeName, listedProduct.ProductType, listedProduct.RollingIndentAccessibility, listedProduct.IsActive });
        }
    }
}
