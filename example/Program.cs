/*
 * Makes the SQLite database from schema.sql when the file is missing, saves a sample state, unit,
 * category, pack size, financial year and product once, then prints the active masters and the
 * admin product listing. The saves run in this order because each passes on IDs: the pack size
 * takes the unit's ID, and the product takes the category's, the year's and the pack size's.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.IO;
using SELRADEX.ServerData;
using SELRADEX.Services;
using SELRADEX.Utils;

namespace SELRADEX.Example
{
    // Saves a few master records through the services and prints what the services give back.
    public static class Program
    {
        public static void Main()
        {
            // selradex.db is the file App.config names; a missing one is made from schema.sql.
            if (!File.Exists("selradex.db"))
            {
                // Opening the connection creates the empty file, and the whole schema runs as one
                // command text. schema.sql is read from beside the program, while the database
                // lands in the current directory.
                using (var connection = new SQLiteConnection("data source=selradex.db"))
                {
                    connection.Open();
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql"));
                        command.ExecuteNonQuery();
                    }
                }
                Console.WriteLine("made selradex.db from schema.sql");
            }

            // Saved once: the product's name check keeps a second run from saving them again.
            if (ProductService.IsUnique(null, "Chlorpyrifos 20 EC"))
            {
                StateService.Save("WB", "West Bengal");
                var unit = UnitService.Save("Litre", "L");
                var category = ProductCategoryService.Save("Insecticides");
                var size = PackingSizeService.Save("1 L", 12, 12m, unit.ID);
                // Dates go as dd/MM/yyyy text, here 1 April 2024 to 31 March 2025.
                var year = FinancialYearService.Save("01/04/2024", "31/03/2025", "2024-2025", "24-25");
                ProductService.Save(category.ID, "Chlorpyrifos 20 EC", 2, 0, "Organophosphates", "EC", (int)ProductType.ICMS, "Chlorpyrifos 20% EC", year.ID,
                    new List<PackingSizeMRP> { new PackingSizeMRP { PackingSizeID = size.ID, MRP = 450m, RollingIndentAccessibility = true } });
            }

            foreach (var s in StateService.GetAllActive()) Console.WriteLine("state     " + s.Code + " " + s.Name);
            foreach (var u in UnitService.GetAllActive()) Console.WriteLine("unit      " + u.ShortName + " " + u.Name);
            foreach (var c in ProductCategoryService.GetAllActive()) Console.WriteLine("category  " + c.Name);
            // Each product prints one line per pack size, reached through its pack size links and
            // their pack size master, together with its category's name.
            foreach (var p in ProductService.GetAllActive())
                foreach (var ps in p.selradex_product_packingsize)
                    Console.WriteLine("product   " + p.selradex_product_category_master.Name + " / " + p.Name + ", " + ps.selradex_packingsize_master.PackingSize + " at MRP " + ps.MRP);
            foreach (var r in AdminReportingService.GetProducts())
                Console.WriteLine("listing   " + r.Category + " | " + r.Product + " | " + r.PackingSize + " | " + r.GroupName + " | " + r.ProductType + " | active " + r.IsActive);
        }
    }
}
