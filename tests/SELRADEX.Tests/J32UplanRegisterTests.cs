/*
 * Builds an isolated uPlan world: masters saved through the services, a month calendar inserted
 * directly, and helpers that write budget, sales and rolling-indent rows and count rows over a raw
 * SQLite connection. The register test puts rows into each uPlan table both inside and outside
 * what a cleaner selects, runs every ImportService cleaner, and counts what survives. The junior
 * test checks that a group incharge's juniors carry flags for whether budget or expense data
 * exists for a year and inventory. Each world takes a fresh pair of financial years and a GUID
 * tag, so worlds built by different tests share no months or names.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Globalization;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// Masters saved through the services for the uPlan tests: a year of three months (April to June)
    /// and a next year of one month, both starting in a year no other world uses; two inventories; a
    /// group incharge with one senior and two juniors; a pesticide in two packing sizes and a
    /// non-pesticide; a customer of each junior. The month calendar has no service, so it is filled as
    /// the outside program does.
    /// </summary>
    internal sealed class UplanWorld
    {
        /// <summary>
        /// Shared by all worlds in the process and raised by 2 per world: the first world gets Base
        /// 2202, with years 2202-2203 and 2203-2204, and the next world starts at 2204, so the
        /// years never overlap.
        /// </summary>
        static int nextBase = 2200;
        public int Base;
        public long Year, Year2, Inventory, Inventory2, GroupIncharge, Senior, Junior1, Junior2, Product, Product2, Pack1, Pack2, Customer1, Customer2;
        public long[] Months;
        public long NextYearMonth;
        public string Tag;

        public UplanWorld()
        {
            Base = nextBase += 2;
            // The first two tag characters form the state code; the full tag suffixes names and
            // year labels.
            Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var state = StateService.Save("U" + Tag.Substring(0, 2), "State " + Tag);
            Inventory = InventoryService.Save("Inv " + Tag, (int)InventoryType.WAREHOUSE, state.ID, "", "", "", "", "", "", "", "", "", "", "").ID;
            Inventory2 = InventoryService.Save("Inv2 " + Tag, (int)InventoryType.WAREHOUSE, state.ID, "", "", "", "", "", "", "", "", "", "", "").ID;
            // Years are given as dd/MM/yyyy text: Year runs from April of Base to March of Base+1,
            // and Year2 covers the twelve months after that.
            Year = FinancialYearService.Save("01/04/" + Base, "31/03/" + (Base + 1), Base + " " + Tag, "Y1").ID;
            Year2 = FinancialYearService.Save("01/04/" + (Base + 1), "31/03/" + (Base + 2), (Base + 1) + " " + Tag, "Y2").ID;
            var month = "INSERT INTO selradex_financial_monthyear_master (FinancialYearID, MonthName, MonthYear, StartDate, EndDate, IsActive) VALUES (@y, @n, @m, @s, @e, 1)";
            // Offsets 0, 1 and 2 are April to June of Year, and offset 12 is the following April,
            // which i < 12 sends to Year2. With Base 2202, offset 12 gives April, April-2203, and
            // a span from 2203-04-01 00:00:00 to 2203-04-30 23:59:59.
            foreach (var i in new[] { 0, 1, 2, 12 })
            {
                var start = new DateTime(Base, 4, 1).AddMonths(i);
                DatabaseFixture.Execute(month, ("@y", i < 12 ? Year : Year2), ("@n", start.ToString("MMMM", CultureInfo.InvariantCulture)), ("@m", MonthYear(i)),
                    ("@s", start.ToString("yyyy-MM-dd HH:mm:ss.fff")), ("@e", start.AddMonths(1).AddSeconds(-1).ToString("yyyy-MM-dd HH:mm:ss.fff")));
            }
            using (var db = new ServerEntities())
            {
                // Ordering by StartDate makes Months[0] April and Months[2] June; Single holds
                // because Year2 got one month.
                Months = db.selradex_financial_monthyear_master.Where(m => m.FinancialYearID == Year).OrderBy(m => m.StartDate).Select(m => m.ID).ToArray();
                NextYearMonth = db.selradex_financial_monthyear_master.Single(m => m.FinancialYearID == Year2).ID;
            }
            // Managers are saved before their reports so each report gets its manager's ID: the
            // group incharge over the senior, and the senior over both juniors.
            GroupIncharge = Employee("GI", EmployeeType.GROUP_INCHARGE, null);
            Senior = Employee("Senior", EmployeeType.SENIOR_SALES_EXECUTIVE, GroupIncharge);
            Junior1 = Employee("Junior1", EmployeeType.JUNIOR_SALES_EXECUTIVE, Senior);
            Junior2 = Employee("Junior2", EmployeeType.JUNIOR_SALES_EXECUTIVE, Senior);
            var unit = UnitService.Save("Litre " + Tag, "Ltr");
            Pack1 = PackingSizeService.Save("1 Ltr", 10, 10m, unit.ID).ID;
            Pack2 = PackingSizeService.Save("500 ml", 20, 10m, unit.ID).ID;
            var category = ProductCategoryService.Save("Category " + Tag);
            // The pesticide has both packing sizes with rolling indent access; the nutrient has
            // only the first size.
            Product = ProductService.Save(category.ID, "Product " + Tag, 2, 0, "Core", "Pesticides", (int)ProductType.ICMS, "", Year,
                new List<PackingSizeMRP>
                {
                    new PackingSizeMRP { PackingSizeID = Pack1, MRP = 100m, RollingIndentAccessibility = true },
                    new PackingSizeMRP { PackingSizeID = Pack2, MRP = 60m, RollingIndentAccessibility = true }
                }).ID;
            Product2 = ProductService.Save(category.ID, "Nutrient " + Tag, 2, 0, "Focus", "Nutrients", (int)ProductType.ICMS, "", Year,
                new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = Pack1, MRP = 80m } }).ID;
            var location = LocationService.Save(state.ID, 0, "Town " + Tag);
            Customer1 = CustomerService.Save("Customer1 " + Tag, "9000000001", "", Inventory, location.ID, Junior1, 50000m, false, "", "", new Dictionary<string, string>()).ID;
            Customer2 = CustomerService.Save("Customer2 " + Tag, "9000000002", "", Inventory, location.ID, Junior2, null, false, "", "", new Dictionary<string, string>()).ID;
        }

        /// <summary>The month so many months after April of the first year, as the calendar names it.</summary>
        public string MonthYear(int monthsFromApril) => new DateTime(Base, 4, 1).AddMonths(monthsFromApril).ToString("MMMM-yyyy", CultureInfo.InvariantCulture);

        /// <summary>A day (and hour) of the month so many months after April of the first year, as stored text.</summary>
        public string Date(int monthsFromApril, int day, int hour = 0) => new DateTime(Base, 4, day, hour, 0, 0).AddMonths(monthsFromApril).ToString("yyyy-MM-dd HH:mm:ss.fff");

        /// <summary>
        /// Every employee gets all-data access and only the first inventory.
        /// </summary>
        long Employee(string name, EmployeeType type, long? manager)
        {
            return EmployeeService.Save(name + " " + Tag, "9000000000", "", false, false, false, (int)type, name + Tag, "pw",
                (int)UserAccessType.ALL_DATA_ACCESS, new[] { Inventory }, manager, new List<MenuAccess>()).ID;
        }

        /// <summary>
        /// Budget rows are always for Product; only the month, inventory, junior and pack vary.
        /// </summary>
        public void Budget(long month, long inventory, long junior, long pack, decimal quantity, decimal value)
        {
            DatabaseFixture.Execute("INSERT INTO uplan_budget_sheet (MonthID, InventoryID, JuniorRepresentativeID, ProductID, PackingSizeID, Quantity, Value) VALUES (@m, @i, @j, @p, @s, @q, @v)",
                ("@m", month), ("@i", inventory), ("@j", junior), ("@p", Product), ("@s", pack), ("@q", quantity), ("@v", value));
        }

        /// <summary>
        /// Sales always use the first inventory; the customer follows the junior (Junior1 gets
        /// Customer1, any other junior Customer2), and product 0 means Product.
        /// </summary>
        public void Sale(string date, long junior, long pack, decimal quantity, decimal value, long product = 0)
        {
            DatabaseFixture.Execute("INSERT INTO uplan_sales_register (VoucherDate, InventoryID, JuniorRepresentativeID, CustomerID, ProductID, PackingSizeID, Quantity, Value) VALUES (@d, @i, @j, @c, @p, @s, @q, @v)",
                ("@d", date), ("@i", Inventory), ("@j", junior), ("@c", junior == Junior1 ? Customer1 : Customer2), ("@p", product == 0 ? Product : product), ("@s", pack), ("@q", quantity), ("@v", value));
        }

        /// <summary>
        /// sheetMonth fills MonthID and indentMonth fills IndentMonthID; the inventory and product
        /// are fixed to the first ones.
        /// </summary>
        public void Indent(long sheetMonth, long indentMonth, long junior, long pack, decimal quantity, string entered)
        {
            DatabaseFixture.Execute("INSERT INTO uplan_rolling_indent (MonthID, IndentMonthID, InventoryID, JuniorRepresentativeID, ProductID, PackingSizeID, Quantity, EntryDateTime) VALUES (@m, @n, @i, @j, @p, @s, @q, @e)",
                ("@m", sheetMonth), ("@n", indentMonth), ("@i", Inventory), ("@j", junior), ("@p", Product), ("@s", pack), ("@q", quantity), ("@e", entered));
        }

        /// <summary>
        /// Opens its own SQLite connection with ImportService.ConnectionString, so each count also
        /// checks that the string opens the database; the scalar is converted to long.
        /// </summary>
        public static long Count(string sql, params (string Name, object Value)[] parameters)
        {
            using (var connection = new SQLiteConnection(ImportService.ConnectionString))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (var p in parameters) command.Parameters.AddWithValue(p.Name, p.Value);
                    return Convert.ToInt64(command.ExecuteScalar());
                }
            }
        }
    }

    [Collection("Database")]
    public class J32UplanRegisterTests
    {
        [Fact]
        public void J32_each_cleaner_clears_what_its_parameters_select_and_the_connection_string_opens_the_database()
        {
            var w = new UplanWorld();
            // Each table gets rows a cleaner should remove and rows it should keep, differing in
            // year, junior, inventory or IsWB.
            w.Budget(w.Months[0], w.Inventory, w.Junior1, w.Pack1, 1, 1);
            w.Budget(w.NextYearMonth, w.Inventory, w.Junior1, w.Pack1, 1, 1);
            w.Budget(w.Months[0], w.Inventory, w.Junior2, w.Pack1, 1, 1);
            var expense = "INSERT INTO uplan_expense_register (MonthID, InventoryID, JuniorRepresentativeID) VALUES (@m, @i, @j)";
            DatabaseFixture.Execute(expense, ("@m", w.Months[0]), ("@i", w.Inventory), ("@j", w.Junior1));
            DatabaseFixture.Execute(expense, ("@m", w.Months[0]), ("@i", w.Inventory2), ("@j", w.Junior1));
            DatabaseFixture.Execute(expense, ("@m", w.NextYearMonth), ("@i", w.Inventory), ("@j", w.Junior1));
            var outstanding = "INSERT INTO uplan_outstanding_register (MonthID, InventoryID) VALUES (@m, @i)";
            DatabaseFixture.Execute(outstanding, ("@m", w.Months[1]), ("@i", w.Inventory));
            DatabaseFixture.Execute(outstanding, ("@m", w.NextYearMonth), ("@i", w.Inventory));
            var collection = "INSERT INTO uplan_collection_register (IsWB, InventoryID) VALUES (@w, @i)";
            DatabaseFixture.Execute(collection, ("@w", true), ("@i", w.Inventory));
            DatabaseFixture.Execute(collection, ("@w", false), ("@i", w.Inventory));
            w.Sale(w.Date(0, 5), w.Junior1, w.Pack1, 1, 1);
            w.Indent(w.Months[0], w.Months[0], w.Junior1, w.Pack1, 1, w.Date(0, 1));

            // Budget and expense cleaners take a year plus a junior or inventory, outstanding
            // takes a year, and collection takes the IsWB flag; sales and rolling indent take
            // nothing.
            ImportService.CleanBudgetData(w.Year, w.Junior1);
            ImportService.CleanExpenseData(w.Year, w.Inventory);
            ImportService.CleanOutstandingData(w.Year);
            ImportService.CleanCollectionData(true);
            ImportService.CleanSalesData();
            ImportService.CleanRollingIndentData();

            // Month IDs belong to this world only, so counting by month alone ignores other tests'
            // rows.
            Func<string, long, long> rows = (table, month) => UplanWorld.Count("SELECT COUNT(*) FROM " + table + " WHERE MonthID = @m", ("@m", month));
            Assert.Equal(0, UplanWorld.Count("SELECT COUNT(*) FROM uplan_budget_sheet WHERE JuniorRepresentativeID = @j AND MonthID = @m", ("@j", w.Junior1), ("@m", w.Months[0])));
            Assert.Equal(1, UplanWorld.Count("SELECT COUNT(*) FROM uplan_budget_sheet WHERE JuniorRepresentativeID = @j AND MonthID = @m", ("@j", w.Junior1), ("@m", w.NextYearMonth)));
            Assert.Equal(1, UplanWorld.Count("SELECT COUNT(*) FROM uplan_budget_sheet WHERE JuniorRepresentativeID = @j", ("@j", w.Junior2)));
            Assert.Equal(0, UplanWorld.Count("SELECT COUNT(*) FROM uplan_expense_register WHERE InventoryID = @i AND MonthID = @m", ("@i", w.Inventory), ("@m", w.Months[0])));
            Assert.Equal(1, UplanWorld.Count("SELECT COUNT(*) FROM uplan_expense_register WHERE InventoryID = @i", ("@i", w.Inventory2)));
            Assert.Equal(1, rows("uplan_expense_register", w.NextYearMonth));
            Assert.Equal(0, rows("uplan_outstanding_register", w.Months[1]));
            Assert.Equal(1, rows("uplan_outstanding_register", w.NextYearMonth));
            Assert.Equal(0, UplanWorld.Count("SELECT COUNT(*) FROM uplan_collection_register WHERE InventoryID = @i AND IsWB = 1", ("@i", w.Inventory)));
            Assert.Equal(1, UplanWorld.Count("SELECT COUNT(*) FROM uplan_collection_register WHERE InventoryID = @i AND IsWB = 0", ("@i", w.Inventory)));
            // These counts use no filter: the sales and rolling-indent cleaners leave their whole
            // tables empty, whatever other tests wrote.
            Assert.Equal(0, UplanWorld.Count("SELECT COUNT(*) FROM uplan_sales_register"));
            Assert.Equal(0, UplanWorld.Count("SELECT COUNT(*) FROM uplan_rolling_indent"));
        }

        [Fact]
        public void J21_juniors_of_a_group_incharge_show_whether_budget_or_expense_data_exists()
        {
            var w = new UplanWorld();
            // Budget exists only for Junior1 and expense only for Junior2, in different months of
            // Year, so the two flag lists come out opposite.
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 5, 50);
            DatabaseFixture.Execute("INSERT INTO uplan_expense_register (MonthID, InventoryID, JuniorRepresentativeID) VALUES (@m, @i, @j)",
                ("@m", w.Months[0]), ("@i", w.Inventory), ("@j", w.Junior2));

            var budget = EmployeeService.GetFromBudget(w.Year, w.Inventory, w.GroupIncharge);
            var expense = EmployeeService.GetFromExpense(w.Year, w.Inventory, w.GroupIncharge);

            // Both juniors under the group incharge's senior come back, in the order they were
            // saved.
            Assert.Equal(new[] { w.Junior1, w.Junior2 }, budget.Select(j => j.JuniorID));
            Assert.Equal(new bool?[] { true, false }, budget.Select(j => j.IsExist));
            Assert.Equal(new bool?[] { false, true }, expense.Select(j => j.IsExist));
            // No flag is true for Year2; Assert.All would also pass on an empty list.
            Assert.All(EmployeeService.GetFromBudget(w.Year2, w.Inventory, w.GroupIncharge), j => Assert.False(j.IsExist));
            // Neither junior was given Inventory2, and the expense list for it is empty rather
            // than listing them as false.
            Assert.Empty(EmployeeService.GetFromExpense(w.Year, w.Inventory2, w.GroupIncharge));
        }
    }
}
