/*
 * Exercises the role, menu-right and employee services against the shared test database, with each
 * test building its own module, menus, inventory and employees through the small helpers below.
 * The tests then check saves, reads, updates, lookups and soft deletes. Every saved name and login
 * carries a random per-instance tag, so rows left by other tests or earlier runs never match an
 * assertion. Menu writes its module row straight into the database and then saves a menu under it.
 * Employee links a new employee to one inventory, an optional manager and a list of menu rights.
 * The hierarchy tests chain managers from type 1 down to type 4 and read the chain back through
 * the service queries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// xUnit runs tests that share the "Database" collection one after another rather than in
    /// parallel, since they all work on the one database.
    /// </summary>
    [Collection("Database")]
    public class J16EmployeeTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test gets its own
        /// eight-hex-character tag for names, mobiles and logins.
        /// </summary>
        private readonly string tag = Guid.NewGuid().ToString("N").Substring(0, 8);

        /// <summary>
        /// A fresh module ID per instance. If it ever matched an existing row, the INSERT OR IGNORE
        /// below would leave that row in place, and the role test's module-name check would fail.
        /// </summary>
        private readonly long moduleId = Random.Shared.NextInt64(1_000_000, long.MaxValue);

        // Modules are seeded with the system; no service saves one.
        private selradex_menu_master Menu(string name)
        {
            // OR IGNORE lets one test call Menu more than once (RoleA and RoleB) with the same
            // moduleId without a duplicate-key error; the row from the first call stays.
            DatabaseFixture.Execute("INSERT OR IGNORE INTO selradex_module_master (ID, ModuleName, IsActive) VALUES (@id, @m, 1)",
                ("@id", moduleId), ("@m", "Mod-" + tag));
            return MenuService.Save(moduleId, name + tag, 1, true, true, true, true, true);
        }

        /// <summary>
        /// Gives one view-only right per menu ID, in the order given; the other flags keep their
        /// defaults.
        /// </summary>
        private static List<MenuAccess> View(params long[] menuIds) =>
            menuIds.Select(id => new MenuAccess { MenuID = id, IsView = true }).ToList();

        /// <summary>
        /// The login is "login-" plus name plus tag and the password is "pw-" plus name, which the
        /// login test repeats. A null menu list is replaced by an empty one.
        /// </summary>
        private selradex_employee_master Employee(string name, int type, long inventoryId, long? managerId, List<MenuAccess> menus = null, bool self = false) =>
            EmployeeService.Save(name + tag, "98" + tag, name + "@x.in", self, false, false, type,
                "login-" + name + tag, "pw-" + name, 2, new[] { inventoryId }, managerId, menus ?? new List<MenuAccess>());

        private long Inventory() =>
            InventoryService.Save("Inv-" + tag, 1, 1, "addr", "cp", "99", "", "", "", "", "", "", "", "").ID;

        [Fact]
        public void J16_role_saved_with_rights_is_listed_active_updated_and_deactivated()
        {
            var a = Menu("RoleA");
            var b = Menu("RoleB");
            // The role starts with a view right on menu a only, so its rights hold exactly [a.ID].
            var role = RoleService.Save("Role-" + tag, 2, View(a.ID));
            Assert.Equal(new[] { a.ID }, role.selradex_role_menu_priviledge.Select(p => p.MenuID.Value));
            Assert.Contains(RoleService.GetAllActive(), r => r.ID == role.ID);

            RoleService.SaveOrUpdate(role.ID, "Role2-" + tag, 1, View(a.ID, b.ID));
            var read = RoleService.GetById(role.ID);
            Assert.Equal("Role2-" + tag, read.Role);
            // The rights are sorted before comparing, because the test doesn't rely on the order
            // in which the rows come back.
            Assert.Equal(new[] { a.ID, b.ID }, read.selradex_role_menu_priviledge.Select(p => p.MenuID.Value).OrderBy(i => i));
            // Reaching the module name shows that GetById loads each right's menu and that menu's
            // module.
            Assert.Equal("Mod-" + tag, read.selradex_role_menu_priviledge.First().selradex_menu_master.selradex_module_master.ModuleName);
            // A null rights list makes SaveOrUpdate return null. The next line shows the role
            // still has the two rights from the previous update, so the failed call changed
            // nothing there.
            Assert.Null(RoleService.SaveOrUpdate(role.ID, "Role3-" + tag, 1, null));
            Assert.Equal(2, RoleService.GetById(role.ID).selradex_role_menu_priviledge.Count);

            // Delete only deactivates: the role leaves GetAllActive but GetAll still returns it
            // with IsActive false.
            RoleService.Delete(role.ID);
            Assert.DoesNotContain(RoleService.GetAllActive(), r => r.ID == role.ID);
            Assert.Contains(RoleService.GetAll(), r => r.ID == role.ID && r.IsActive == false);
        }

        [Fact]
        public void J17_user_right_on_a_menu_by_name()
        {
            var menu = Menu("Priv");
            var employee = Employee("Priv", 3, Inventory(), null, View(menu.ID));
            // The right is looked up by user ID and the menu's tagged name; an unknown menu name
            // gives null.
            var right = PriviledgeService.GetUnique(employee.UserID.Value, menu.Name);
            Assert.True(right.IsView);
            Assert.Null(PriviledgeService.GetUnique(employee.UserID.Value, "no-such-menu" + tag));
        }

        [Fact]
        public void J18_employee_saved_read_updated_and_deactivated()
        {
            var menu = Menu("Emp");
            var inventory = Inventory();
            var boss = Employee("Boss", 2, inventory, null);
            var employee = Employee("Emp", 3, inventory, boss.ID, View(menu.ID));
            Assert.Equal(boss.ID, employee.selradex_employee_hierarchy_child.Single().ParentID);
            Assert.Equal(inventory, employee.selradex_employee_inventory.Single().selradex_inventory_master.ID);
            Assert.Equal("login-Emp" + tag, employee.selradex_user_master.LoginID);
            // The lower-cased name turned to upper case still clashes, so the name check ignores
            // case; passing the employee's own ID below excludes it from the check.
            Assert.False(EmployeeService.IsUnique(null, ("emp" + tag).ToUpper()));
            Assert.True(EmployeeService.IsUnique(employee.ID, "Emp" + tag));
            // The employee is found by module name and menu name through its view right.
            Assert.Contains(EmployeeService.GetAllByMenuActive("Mod-" + tag, menu.Name), e => e.ID == employee.ID);

            // A null rights list makes the update return null. The reads that follow show that the
            // manager link, the one inventory and the one right are all kept.
            Assert.Null(EmployeeService.SaveOrUpdate(employee.ID, "Emp2" + tag, "97", "e@x.in", false, true, false, 3,
                "login-Emp" + tag, "pw2", 2, new[] { inventory }, boss.ID, null));
            var kept = EmployeeService.GetById(employee.ID);
            Assert.Equal(boss.ID, kept.selradex_employee_hierarchy_child.Single().ParentID);
            Assert.Single(kept.selradex_employee_inventory);
            Assert.Single(kept.selradex_user_master.selradex_user_menu_priviledge);

            // A null manager and an empty rights list are accepted; together they remove the
            // hierarchy row and every right.
            var updated = EmployeeService.SaveOrUpdate(employee.ID, "Emp2" + tag, "97", "e@x.in", false, true, false, 3,
                "login-Emp" + tag, "pw2", 2, new[] { inventory }, null, new List<MenuAccess>());
            Assert.NotNull(updated);
            var read = EmployeeService.GetById(employee.ID);
            Assert.Equal("Emp2" + tag, read.Name);
            Assert.Empty(read.selradex_employee_hierarchy_child);
            Assert.Empty(read.selradex_user_master.selradex_user_menu_priviledge);
            Assert.Contains(EmployeeService.GetAll(), e => e.ID == employee.ID);
            Assert.Contains(EmployeeService.GetAllActive(), e => e.ID == employee.ID);

            // The device ID is written straight into the user row so that ResetDeviceId has a
            // value to clear; for an unknown employee ID (-1) it returns false.
            DatabaseFixture.Execute("UPDATE selradex_user_master SET DeviceId = 'phone-1' WHERE ID = @u", ("@u", read.UserID));
            Assert.True(EmployeeService.ResetDeviceId(employee.ID));
            Assert.Null(EmployeeService.GetById(employee.ID).selradex_user_master.DeviceId);
            Assert.False(EmployeeService.ResetDeviceId(-1));

            // Delete drops the employee from GetAllActive and also marks its user row inactive.
            EmployeeService.Delete(employee.ID);
            Assert.DoesNotContain(EmployeeService.GetAllActive(), e => e.ID == employee.ID);
            Assert.False(EmployeeService.GetById(employee.ID).selradex_user_master.IsActive);
        }

        [Fact]
        public void J19_login_with_right_password_gives_rights_and_inventories_wrong_gives_null()
        {
            var menu = Menu("Login");
            var inventory = Inventory();
            var employee = Employee("Login", 3, inventory, null, View(menu.ID));
            // GetByCredential returns the user row with its menu rights and its employee's
            // inventories loaded; a wrong password gives null.
            var user = EmployeeService.GetByCredential("login-Login" + tag, "pw-Login");
            Assert.Equal(employee.UserID, user.ID);
            Assert.Equal(menu.Name, user.selradex_user_menu_priviledge.Single().selradex_menu_master.Name);
            Assert.Equal(inventory, user.selradex_employee_master.Single().selradex_employee_inventory.Single().selradex_inventory_master.ID);
            Assert.Null(EmployeeService.GetByCredential("login-Login" + tag, "wrong"));
        }

        [Fact]
        public void J20_sales_hierarchy_through_the_views()
        {
            var inventory = Inventory();
            var gi = Employee("GI", 1, inventory, null);
            var senior = Employee("Senior", 2, inventory, gi.ID);
            var junior = Employee("Junior", 3, inventory, senior.ID);
            var field = Employee("Field", 4, inventory, junior.ID);
            // Chain: GI (type 1) manages Senior (2), who manages Junior (3), who manages Field
            // (4); the customer is assigned to Junior.
            var customer = CustomerService.Save("Cust-" + tag, "90", "addr", inventory, 1, junior.ID, 0, false, "", "", new Dictionary<string, string>());

            Assert.Contains(EmployeeService.GetAllActiveGroupIncharges(), e => e.ID == gi.ID && e.MobileNo == gi.MobileNo);
            Assert.Equal(new[] { gi.ID }, EmployeeService.GetAllActiveGroupInchargeByInventory(inventory).Select(e => e.ID));
            Assert.Equal(new[] { senior.ID }, EmployeeService.GetAllActiveSeniorExecutives(gi.ID).Select(e => e.ID));
            Assert.Equal(new[] { junior.ID }, EmployeeService.GetAllActiveJuniorExecutives(gi.ID, senior.ID).Select(e => e.ID));
            Assert.Equal(new[] { field.ID }, EmployeeService.GetAllActiveFieldStaffExecutives(gi.ID, senior.ID, junior.ID).Select(e => e.ID));
            Assert.Contains(EmployeeService.GetAllActiveByEmployeeTypeId(2), e => e.ID == senior.ID);
            Assert.Equal(new[] { field.ID }, EmployeeService.GetAllActiveByEmployeeId(4, 2, 1, gi.ID).Select(e => e.ID));
            Assert.Equal(new[] { junior.ID }, EmployeeService.GetAllActiveByEmployeeAndInventory(inventory, 3, 2, 2, senior.ID).Select(e => e.ID));
            // Walking up from the customer's employee gives Junior (3), then Senior (2), then GI
            // (1), in that order.
            Assert.Equal(new[] { (junior.ID, 3), (senior.ID, 2), (gi.ID, 1) },
                EmployeeService.GetAllActiveByCustomer(customer.ID).Select(e => (e.ID, e.Type)));
            var row = EmployeeService.GetEmployeeHierarchyByJunior(junior.ID);
            Assert.Equal((gi.ID, senior.ID), (row.GroupInchargeID, row.SeniorID));

            // With Junior deactivated, Field is no longer found under GI even with no senior or
            // junior filter. Field staff are reached only through an active junior.
            EmployeeService.Delete(junior.ID);
            Assert.Empty(EmployeeService.GetAllActiveJuniorExecutives(gi.ID, senior.ID));
            Assert.Empty(EmployeeService.GetAllActiveFieldStaffExecutives(gi.ID, null, null));
        }

        [Fact]
        public void J20_an_employee_with_a_self_account_serves_his_own_customers()
        {
            var inventory = Inventory();
            var gi = Employee("SelfGI", 1, inventory, null);
            // Senior has a self account and owns the customer directly, with no junior between
            // them.
            var senior = Employee("SelfSenior", 2, inventory, gi.ID, self: true);
            var customer = CustomerService.Save("SelfCust-" + tag, "90", "addr", inventory, 1, senior.ID, 0, false, "", "", new Dictionary<string, string>());

            // The self-account senior appears twice in the chain, once in the type-3 place and
            // once as type 2, followed by GI. The seniors list still shows him only once.
            Assert.Equal(new[] { (senior.ID, 3), (senior.ID, 2), (gi.ID, 1) },
                EmployeeService.GetAllActiveByCustomer(customer.ID).Select(e => (e.ID, e.Type)));
            Assert.Equal(new[] { customer.ID }, CustomerService.GetAllActiveByEmployees(2, new[] { senior.ID }).Select(c => c.ID));
            Assert.Equal(new[] { senior.ID }, EmployeeService.GetAllActiveSeniorExecutives(gi.ID).Select(e => e.ID));
        }
    }
}
