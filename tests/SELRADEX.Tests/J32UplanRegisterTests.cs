using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Linq;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// Masters saved through the services for the uPlan tests: a year of three months and a next year of
    /// one month, two inventories, a group incharge with one senior and two juniors, one product in two
    /// packing sizes. The month calendar has no service, so it is filled as the outside program does.
    /// </summary>
    internal sealed class UplanWorld
    {
        public long Year, Year2, Inventory, Inventory2, GroupIncharge, Senior, Junior1, Junior2, Product, Pack1, Pack2;
        public long[] Months;
        public long NextYearMonth;
        public string Tag;

        public UplanWorld()
        {
            Tag = Guid.NewGuid().ToString("N").Substring(0, 8);
            var state = StateService.Save("U" + Tag.Substring(0, 2), "State " + Tag);
            Inventory = InventoryService.Save("Inv " + Tag, (int)InventoryType.WAREHOUSE, state.ID, "", "", "", "", "", "", "", "", "", "", "").ID;
            Inventory2 = InventoryService.Save("Inv2 " + Tag, (int)InventoryType.WAREHOUSE, state.ID, "", "", "", "", "", "", "", "", "", "", "").ID;
            Year = FinancialYearService.Save("01/04/2030", "31/03/2031", "2030-31 " + Tag, "30-31").ID;
            Year2 = FinancialYearService.Save("01/04/2031", "31/03/2032", "2031-32 " + Tag, "31-32").ID;
            var month = "INSERT INTO selradex_financial_monthyear_master (FinancialYearID, MonthYear, StartDate, EndDate, IsActive) VALUES (@y, @m, @s, @e, 1)";
            DatabaseFixture.Execute(month, ("@y", Year), ("@m", "April-2030"), ("@s", "2030-04-01 00:00:00.000"), ("@e", "2030-04-30 23:59:59.000"));
            DatabaseFixture.Execute(month, ("@y", Year), ("@m", "May-2030"), ("@s", "2030-05-01 00:00:00.000"), ("@e", "2030-05-31 23:59:59.000"));
            DatabaseFixture.Execute(month, ("@y", Year), ("@m", "June-2030"), ("@s", "2030-06-01 00:00:00.000"), ("@e", "2030-06-30 23:59:59.000"));
            DatabaseFixture.Execute(month, ("@y", Year2), ("@m", "April-2031"), ("@s", "2031-04-01 00:00:00.000"), ("@e", "2031-04-30 23:59:59.000"));
            using (var db = new ServerEntities())
            {
                Months = db.selradex_financial_monthyear_master.Where(m => m.FinancialYearID == Year).OrderBy(m => m.StartDate).Select(m => m.ID).ToArray();
                NextYearMonth = db.selradex_financial_monthyear_master.Single(m => m.FinancialYearID == Year2).ID;
            }
            GroupIncharge = Employee("GI", EmployeeType.GROUP_INCHARGE, null);
            Senior = Employee("Senior", EmployeeType.SENIOR_SALES_EXECUTIVE, GroupIncharge);
            Junior1 = Employee("Junior1", EmployeeType.JUNIOR_SALES_EXECUTIVE, Senior);
            Junior2 = Employee("Junior2", EmployeeType.JUNIOR_SALES_EXECUTIVE, Senior);
            var unit = UnitService.Save("Litre " + Tag, "Ltr");
            Pack1 = PackingSizeService.Save("1 Ltr", 10, 10m, unit.ID).ID;
            Pack2 = PackingSizeService.Save("500 ml", 20, 10m, unit.ID).ID;
            var category = ProductCategoryService.Save("Category " + Tag);
            Product = ProductService.Save(category.ID, "Product " + Tag, 2, 0, "Core", "Pesticides", (int)ProductType.ICMS, "", Year,
                new List<PackingSizeMRP>
                {
                    new PackingSizeMRP { PackingSizeID = Pack1, MRP = 100m, RollingIndentAccessibility = true },
                    new PackingSizeMRP { PackingSizeID = Pack2, MRP = 60m, RollingIndentAccessibility = true }
                }).ID;
        }

        long Employee(string name, EmployeeType type, long? manager)
        {
            return EmployeeService.Save(name + " " + Tag, "9000000000", "", false, false, false, (int)type, name + Tag, "pw",
                (int)UserAccessType.ALL_DATA_ACCESS, new[] { Inventory }, manager, new List<MenuAccess>()).ID;
        }

        public void Budget(long month, long inventory, long junior, long pack, decimal quantity, decimal value)
        {
            DatabaseFixture.Execute("INSERT INTO uplan_budget_sheet (MonthID, InventoryID, JuniorRepresentativeID, ProductID, PackingSizeID, Quantity, Value) VALUES (@m, @i, @j, @p, @s, @q, @v)",
                ("@m", month), ("@i", inventory), ("@j", junior), ("@p", Product), ("@s", pack), ("@q", quantity), ("@v", value));
        }

        public void Sale(string date, long junior, long pack, decimal quantity, decimal value)
        {
            DatabaseFixture.Execute("INSERT INTO uplan_sales_register (VoucherDate, InventoryID, JuniorRepresentativeID, ProductID, PackingSizeID, Quantity, Value) VALUES (@d, @i, @j, @p, @s, @q, @v)",
                ("@d", date), ("@i", Inventory), ("@j", junior), ("@p", Product), ("@s", pack), ("@q", quantity), ("@v", value));
        }

        public void Indent(long sheetMonth, long indentMonth, long junior, long pack, decimal quantity, string entered)
        {
            DatabaseFixture.Execute("INSERT INTO uplan_rolling_indent (MonthID, IndentMonthID, InventoryID, JuniorRepresentativeID, ProductID, PackingSizeID, Quantity, EntryDateTime) VALUES (@m, @n, @i, @j, @p, @s, @q, @e)",
                ("@m", sheetMonth), ("@n", indentMonth), ("@i", Inventory), ("@j", junior), ("@p", Product), ("@s", pack), ("@q", quantity), ("@e", entered));
        }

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
            w.Sale("2030-04-05 00:00:00.000", w.Junior1, w.Pack1, 1, 1);
            w.Indent(w.Months[0], w.Months[0], w.Junior1, w.Pack1, 1, "2030-04-01 10:00:00.000");

            ImportService.CleanBudgetData(w.Year, w.Junior1);
            ImportService.CleanExpenseData(w.Year, w.Inventory);
            ImportService.CleanOutstandingData(w.Year);
            ImportService.CleanCollectionData(true);
            ImportService.CleanSalesData();
            ImportService.CleanRollingIndentData();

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
            Assert.Equal(0, UplanWorld.Count("SELECT COUNT(*) FROM uplan_sales_register"));
            Assert.Equal(0, UplanWorld.Count("SELECT COUNT(*) FROM uplan_rolling_indent"));
        }

        [Fact]
        public void J21_juniors_of_a_group_incharge_show_whether_budget_or_expense_data_exists()
        {
            var w = new UplanWorld();
            w.Budget(w.Months[1], w.Inventory, w.Junior1, w.Pack1, 5, 50);
            DatabaseFixture.Execute("INSERT INTO uplan_expense_register (MonthID, InventoryID, JuniorRepresentativeID) VALUES (@m, @i, @j)",
                ("@m", w.Months[0]), ("@i", w.Inventory), ("@j", w.Junior2));

            var budget = EmployeeService.GetFromBudget(w.Year, w.Inventory, w.GroupIncharge);
            var expense = EmployeeService.GetFromExpense(w.Year, w.Inventory, w.GroupIncharge);

            Assert.Equal(new[] { w.Junior1, w.Junior2 }, budget.Select(j => j.JuniorID));
            Assert.Equal(new bool?[] { true, false }, budget.Select(j => j.IsExist));
            Assert.Equal(new bool?[] { false, true }, expense.Select(j => j.IsExist));
            Assert.All(EmployeeService.GetFromBudget(w.Year2, w.Inventory, w.GroupIncharge), j => Assert.False(j.IsExist));
            Assert.Empty(EmployeeService.GetFromExpense(w.Year, w.Inventory2, w.GroupIncharge));
        }
    }
}
