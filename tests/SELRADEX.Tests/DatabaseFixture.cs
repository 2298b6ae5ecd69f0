using System;
using System.Data.SQLite;
using System.IO;
using Xunit;

namespace SELRADEX.Tests
{
    /// <summary>
    /// A fresh database made from schema.sql once for the run; the tests that use it run one at a time.
    /// </summary>
    public sealed class DatabaseFixture
    {
        public DatabaseFixture()
        {
            var file = Path.Combine(Environment.CurrentDirectory, "selradex-tests.db");
            SQLiteConnection.ClearAllPools();
            File.Delete(file);
            Execute(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
        }

        /// <summary>Runs SQL as an outside program would (the accounts import, the mobile app).</summary>
        public static void Execute(string sql, params (string Name, object Value)[] parameters)
        {
            using (var connection = new SQLiteConnection("data source=" + Path.Combine(Environment.CurrentDirectory, "selradex-tests.db")))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = sql;
                    foreach (var p in parameters) command.Parameters.AddWithValue(p.Name, p.Value ?? DBNull.Value);
                    command.ExecuteNonQuery();
                }
            }
        }
    }

    [CollectionDefinition("Database", DisableParallelization = true)]
    public sealed class DatabaseCollection : ICollectionFixture<DatabaseFixture> { }
}
