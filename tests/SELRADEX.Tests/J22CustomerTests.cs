/*
 * Exercises the customer, retailer, order-hold and credit-limit services against the shared test
 * database. Each test instance first builds a state, a district, a town location, an inventory and
 * a GI, Senior and Junior employee chain. Customers are then saved under Junior at that location
 * and inventory. The tests check lookups by inventory, location, state, employee, name and PAN,
 * case-insensitive uniqueness, updates that replace or keep ledgers, and toggling customers on and
 * off. They also check that putting a customer on hold undoes its booked order parts, and that an
 * approved credit request sets the customer's limit while a rejected one leaves it alone.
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
    [Collection("Database")]
    public class J22CustomerTests
    {
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);
        /// <summary>
        /// All are set once in the constructor and shared by the helpers and tests of that
        /// instance.
        /// </summary>
        private readonly long inventory, location, state, gi, junior, userId;

        /// <summary>
        /// The order matters: inventory must be saved before Employee is called, because the helper
        /// places each employee in that inventory. Each employee also needs its manager's ID from
        /// the line before.
        /// </summary>
        public J22CustomerTests()
        {
            state = StateService.Save("S" + tag, "State-" + tag).ID;
            // No service saves a district, so one is inserted with a random ID. A plain INSERT,
            // unlike OR IGNORE, would fail the constructor if the ID already existed.
            var district = Random.Shared.NextInt64(1_000_000, long.MaxValue);
            // Districts are seeded with the system; no service saves one.
            DatabaseFixture.Execute("INSERT INTO selradex_district_master (ID, Name, StateID, IsActive) VALUES (@id, @n, @s, 1)",
                ("@id", district), ("@n", "District-" + tag), ("@s", state));
            location = LocationService.Save(state, district, "Town-" + tag).ID;
            inventory = InventoryService.Save("Inv-" + tag, 1, state, "addr", "cp", "99", "", "", "", "", "", "", "", "").ID;
            gi = Employee("GI", 1, null).ID;
            var senior = Employee("Senior", 2, gi).ID;
            var j = Employee("Junior", 3, senior);
            junior = j.ID;
            userId = j.UserID.Value;
        }

        /// <summary>
        /// Every employee here shares mobile "98", an empty email and password "pw"; the login is
        /// the tagged name.
        /// </summary>
        private selradex_employee_master Employee(string name, int type, long? managerId) =>
            EmployeeService.Save(name + tag, "98", "", false, false, false, type, name + tag, "pw", 2,
                new[] { inventory }, managerId, new List<MenuAccess>());

        /// <summary>
        /// Saves under Junior with the given PAN, which may be null, and a credit limit of 1000 by
        /// default. The single ledger entry becomes a ledger named, for example, "Alpha sales".
        /// </summary>
        private selradex_customer_master Customer(string name, string pan, decimal limit = 1000m) =>
            CustomerService.Save(name + tag, pan, "90", "addr", inventory, location, junior, limit, false, "", "",
                new Dictionary<string, string> { { "Sales", name + " sales" } });

        [Fact]
        public void J22_customers_saved_looked_up_updated_and_toggled()
        {
            var pan = "PAN" + tag.ToUpper();
            var withPan = Customer("Alpha", pan);
            // This overload takes no PAN and a null limit, and its customer keeps a null PANNo.
            var noPan = CustomerService.Save("Beta" + tag, "91", "addr", inventory, location, junior, null, false, "", "", new Dictionary<string, string>());
            Assert.Equal("Alpha sales", withPan.selradex_customer_ledger_master.Single().Name);
            // The state name is reached through location, district and state, so the save returns
            // the customer with those relations loaded.
            Assert.Equal("State-" + tag, withPan.selradex_location_master.selradex_district_master.selradex_state_master.Name);
            Assert.Null(noPan.PANNo);

            var both = new[] { withPan.ID, noPan.ID };
            // The first three queries are compared without sorting, so they are expected to return
            // both customers in the order they were saved. The employee-based queries are sorted
            // first.
            Assert.Equal(both, CustomerService.GetAllActiveByInventory(inventory).Select(c => c.ID));
            Assert.Equal(both, CustomerService.GetAllActiveByLocation(location).Select(c => c.ID));
            Assert.Equal(both, CustomerService.GetAllActiveByState(state).Select(c => c.ID));
            // Querying by the group incharge finds customers assigned two levels below him,
            // through Senior to Junior.
            Assert.Equal(both, CustomerService.GetAllActiveByEmployees(1, new[] { gi }).Select(c => c.ID).OrderBy(i => i));
            Assert.Equal(both, CustomerService.GetAllActiveByEmployeesAndInventory(inventory, 3, new[] { junior }).Select(c => c.ID).OrderBy(i => i));
            // Upper-casing the name and lower-casing the PAN still find the customer, so both
            // lookups ignore case.
            Assert.Equal(withPan.ID, CustomerService.GetByName(("alpha" + tag).ToUpper()).ID);
            Assert.Equal(withPan.ID, CustomerService.GetByPAN(pan.ToLower()).ID);
            Assert.Equal(withPan.ID, CustomerService.GetByPANAndName(pan, "Alpha" + tag).ID);
            Assert.Contains(CustomerService.GetAll(), c => c.ID == noPan.ID);

            Assert.False(CustomerService.IsUniqueByName(null, "ALPHA" + tag));
            Assert.True(CustomerService.IsUniqueByName(withPan.ID, "Alpha" + tag));
            // Beta, which has no PAN, checked against Alpha's PAN in lower case is not unique.
            // Alpha checked against its own ID is unique.
            Assert.False(CustomerService.IsUniqueByPAN(noPan.ID, pan.ToLower()));
            Assert.True(CustomerService.IsUniqueByPAN(withPan.ID, pan));
            // Only the pair counts: Alpha's PAN with Beta's name is unique, and with Alpha's name
            // it is not.
            Assert.True(CustomerService.IsUniqueByPANAndName(null, pan, "Beta" + tag));
            Assert.False(CustomerService.IsUniqueByPANAndName(null, pan, "Alpha" + tag));

            // Two ledger entries replace the single Sales ledger, so the count read back is 2.
            CustomerService.SaveOrUpdate(withPan.ID, "Gamma" + tag, pan + "Z", "92", "addr2", inventory, location, junior, false, "", "",
                new Dictionary<string, string> { { "Sales", "g sales" }, { "Receipt", "g receipt" } }, userId);
            CustomerService.SaveOrUpdate(noPan.ID, "Delta" + tag, "93", "addr3", inventory, location, junior, false, "", "", new Dictionary<string, string>(), userId);
            var updated = CustomerService.GetById(withPan.ID);
            Assert.Equal(("Gamma" + tag, pan + "Z", 2), (updated.Name, updated.PANNo, updated.selradex_customer_ledger_master.Count));
            // The update overload without a PAN leaves PANNo null.
            Assert.Equal(("Delta" + tag, (string)null), (CustomerService.GetById(noPan.ID).Name, CustomerService.GetById(noPan.ID).PANNo));

            // The mobile app tags the shop's position.
            DatabaseFixture.Execute("UPDATE selradex_customer_master SET Latitude = 22.5, Longitude = 88.3 WHERE ID = @id", ("@id", withPan.ID));
            // ResetLocation clears the coordinates written by the direct SQL.
            CustomerService.ResetLocation(withPan.ID);
            Assert.Null(CustomerService.GetById(withPan.ID).Latitude);

            // DeleteOrRestore toggles: the first call deactivates the customer and every ledger,
            // and the second call makes the customer active again.
            CustomerService.DeleteOrRestore(withPan.ID);
            var off = CustomerService.GetById(withPan.ID);
            Assert.False(off.IsActive);
            Assert.All(off.selradex_customer_ledger_master, l => Assert.False(l.IsActive));
            Assert.DoesNotContain(CustomerService.GetAllActive(), c => c.ID == withPan.ID);
            CustomerService.DeleteOrRestore(withPan.ID);
            Assert.True(CustomerService.GetById(withPan.ID).IsActive);
        }

        [Fact]
        public void J22_putting_a_customer_on_hold_undoes_its_booked_part_orders_and_release_is_recorded()
        {
            var customer = Customer("Hold", null);
            var order = OrderService.Save(0, customer.ID, null, inventory, DateTime.Now, "", "", junior, OrderStatus.APPROVED, userId,
                new List<ReceiveOrderDetail> { new ReceiveOrderDetail { ProductID = 1, PackingSizeID = 1, QuantityCase = 10 } });
            // Booking all 10 cases leaves 0 remaining on the order line.
            var part = OrderService.ConfirmBooking(order.ID, DateTime.Today, userId,
                new List<PendingOrderDetail> { new PendingOrderDetail { ProductID = 1, PackingSizeID = 1, CurrentBookedQuantity = 10 } });
            Assert.Equal(0, OrderService.GetById(order.ID).unitrack_sales_order_detail.Single().RemainingQuantity);

            // Holding the customer with category "Others" and text "late payment" stores "Others:
            // late payment". It also deletes the booked part, sets the order to ON_HOLD and puts
            // the remaining quantity back to 10.
            CustomerService.SaveOrUpdate(customer.ID, customer.Name, "90", "addr", inventory, location, junior, true, "Others", "late payment",
                new Dictionary<string, string>(), userId);
            var held = CustomerService.GetById(customer.ID);
            Assert.Equal("Others: late payment", held.LastOnHoldReason);
            Assert.Null(OrderService.GetPartById(part.ID));
            var reset = OrderService.GetById(order.ID);
            Assert.Equal((int)OrderStatus.ON_HOLD, reset.LastStatusID);
            Assert.Equal(10, reset.unitrack_sales_order_detail.Single().RemainingQuantity);

            // The release sets LastOnHoldReleaseDate and adds a history row with an empty reason,
            // not the joined form ": ".
            CustomerService.SaveOrUpdate(customer.ID, customer.Name, "90", "addr", inventory, location, junior, false, "", "",
                new Dictionary<string, string>(), userId);
            Assert.NotNull(CustomerService.GetById(customer.ID).LastOnHoldReleaseDate);
            // The hold history is read straight from the context in ID order: the hold row (true,
            // joined reason), then the release row (false, empty).
            using (var db = new ServerEntities())
                Assert.Equal(new[] { (true, "Others: late payment"), (false, "") },
                    db.selradex_customer_onhold.Where(h => h.CustomerID == customer.ID).OrderBy(h => h.ID).ToList()
                        .Select(h => (h.CanHoldOrder.Value, h.OnHoldReason)));
        }

        [Fact]
        public void J22_an_update_that_fails_keeps_the_customer_ledgers()
        {
            var withPan = Customer("Kept", "PANK" + tag.ToUpper());
            var noPan = Customer("Kept2", null);
            // A null ledger dictionary makes either update overload return null, and each customer
            // keeps its original ledger.
            Assert.Null(CustomerService.SaveOrUpdate(withPan.ID, withPan.Name, withPan.PANNo, "90", "addr", inventory, location, junior, false, "", "", null, userId));
            Assert.Null(CustomerService.SaveOrUpdate(noPan.ID, noPan.Name, "90", "addr", inventory, location, junior, false, "", "", null, userId));
            Assert.Equal("Kept sales", CustomerService.GetById(withPan.ID).selradex_customer_ledger_master.Single().Name);
            Assert.Equal("Kept2 sales", CustomerService.GetById(noPan.ID).selradex_customer_ledger_master.Single().Name);
        }

        [Fact]
        public void J24_retailers_saved_looked_up_updated_reset_and_deleted()
        {
            var customer = Customer("Retail", null);
            var mobile = "7" + tag;
            var retailer = RetailerService.Save("Shopkeeper" + tag, mobile, mobile, "Shop", "Main road", "Market", "Block", "District", "700001", junior, customer.ID);
            // The retailer is found by its customer, and through that customer by inventory and
            // location.
            Assert.Equal(new[] { retailer.ID }, RetailerService.GetAllActiveByCustomer(customer.ID).Select(r => r.ID));
            Assert.Equal(new[] { retailer.ID }, RetailerService.GetAllActiveByInventory(inventory).Select(r => r.ID));
            Assert.Equal(new[] { retailer.ID }, RetailerService.GetAllActiveByLocation(location).Select(r => r.ID));
            Assert.Contains(RetailerService.GetAllActive(), r => r.ID == retailer.ID && r.selradex_customer_master.ID == customer.ID);
            Assert.False(RetailerService.IsUnique(null, mobile));
            Assert.True(RetailerService.IsUnique(retailer.ID, mobile));

            RetailerService.SaveOrUpdate(retailer.ID, "Renamed" + tag, mobile, mobile, "Shop2", "Main road", "Market", "Block", "District", "700002", junior, customer.ID);
            Assert.Equal(("Renamed" + tag, "700002"), (RetailerService.GetById(retailer.ID).Name, RetailerService.GetById(retailer.ID).Pincode));

            DatabaseFixture.Execute("UPDATE selradex_retailer_master SET Latitude = 22.5, Longitude = 88.3 WHERE ID = @id", ("@id", retailer.ID));
            RetailerService.ResetLocation(retailer.ID);
            Assert.Null(RetailerService.GetById(retailer.ID).Longitude);

            RetailerService.Delete(retailer.ID);
            Assert.Empty(RetailerService.GetAllActiveByCustomer(customer.ID));
            Assert.Contains(RetailerService.GetAll(), r => r.ID == retailer.ID && r.IsActive == false);
            // The mobile still counts as taken after Delete, so inactive retailers stay in the
            // uniqueness check.
            Assert.False(RetailerService.IsUnique(null, mobile));
        }

        [Fact]
        public void J25_credit_limit_request_pending_approved_then_rejected()
        {
            var customer = Customer("Credit", null, 1000m);
            var verifier = Employee("Verifier", 2, gi).ID;
            // The proposed limit is 2000 against a current limit of 1000; the pending row reports
            // the requester by employee name.
            var request = CreditLimitService.SaveForApproval(customer.ID, "Increase", 50000m, 1000m, 2000m, "more sales", junior, verifier);
            var pending = CreditLimitService.GetAllPendingByVerifier(verifier).Single();
            Assert.Equal((request.ID, customer.ID, 2000m, "Junior" + tag), (pending.ID.Value, pending.CustomerID, pending.ProposedLimit.Value, pending.RequestedBy));

            // The customer's limit becomes the approved 1800, not the proposed 2000, and the
            // request leaves the verifier's pending list.
            CreditLimitService.SaveAsApproved(request.ID, 1800m, "fine", verifier);
            Assert.Equal(1800m, CustomerService.GetById(customer.ID).CurrentCreditLimit);
            Assert.Empty(CreditLimitService.GetAllPendingByVerifier(verifier));
            var approved = CreditLimitService.GetById(request.ID);
            Assert.Equal(((int)CreditLimitStatus.APPROVED, "Verifier" + tag), (approved.StatusId.Value, approved.selradex_employee_master_verifier.Name));

            var second = CreditLimitService.SaveForApproval(customer.ID, "Increase", 90000m, 2000m, 4000m, "again", junior, verifier);
            // Rejecting the second request records REJECT and leaves the limit at 1800.
            CreditLimitService.SaveAsRejected(second.ID, "no", verifier);
            Assert.Equal((int)CreditLimitStatus.REJECT, CreditLimitService.GetById(second.ID).StatusId);
            Assert.Equal(1800m, CustomerService.GetById(customer.ID).CurrentCreditLimit);
            Assert.Contains(CreditLimitService.GetAll(), r => r.CustomerID == customer.ID && r.ID == second.ID);
        }
    }
}
