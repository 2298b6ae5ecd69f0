// Stand-in for SQL Server: SQLite wired into EF6. The host names this
// configuration in its config file: <entityFramework codeConfigurationType="SELRADEX.Stubs.SqliteDbConfiguration, SELRADEX.Stubs" />.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Data.Entity;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Data.SQLite;
using System.Data.SQLite.EF6;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Xml;

namespace SELRADEX.Stubs
{
    // Named by the host's config file, so the data layer keeps no reference to SQLite.
    public class SqliteDbConfiguration : DbConfiguration
    {
        public SqliteDbConfiguration()
        {
            SQLiteFunction.RegisterFunction(typeof(CharIndexFunction));
            SQLiteFunction.RegisterFunction(typeof(ReverseFunction));
            SetProviderFactory("System.Data.SQLite", SQLiteFactory.Instance);
            SetProviderFactory("System.Data.SQLite.EF6", SQLiteProviderFactory.Instance);
            SetProviderServices("System.Data.SQLite", SQLiteProviderServicesShim.Instance);
            SetProviderServices("System.Data.SQLite.EF6", SQLiteProviderServicesShim.Instance);
        }
    }

    // System.Data.SQLite.EF6 1.0.115.5 was compiled against System.Data.SQLite 1.0.115.5; its
    // SQLiteProviderManifest constructor calls SQLiteConnection.ParseConnectionString(string,bool,bool),
    // which System.Data.SQLite 2.0.4 no longer has (MissingMethodException).  Everything else it uses
    // still exists, so this wrapper builds the manifest without that call and delegates the rest.
    public sealed class SQLiteProviderServicesShim : DbProviderServices
    {
        public static readonly SQLiteProviderServicesShim Instance = new SQLiteProviderServicesShim();
        private static readonly DbProviderServices Inner =
            (DbProviderServices)SQLiteProviderFactory.Instance.GetService(typeof(DbProviderServices));
        private static readonly Type ManifestType =
            typeof(SQLiteProviderFactory).Assembly.GetType("System.Data.SQLite.EF6.SQLiteProviderManifest", true);
        private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // The generated INSERT/UPDATE SQL calls last_rows_affected(), a function only SQLite.Interop (1.0.x) has;
        // plain SQLite (e_sqlite3) has changes(), which means the same thing here.
        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest manifest, DbCommandTree tree)
        {
            var prototype = Inner.CreateCommandDefinition(manifest, tree).CreateCommand();
            prototype.CommandText = prototype.CommandText.Replace("last_rows_affected()", "changes()");
            return CreateCommandDefinition(prototype);
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
            => Inner.GetProviderManifestToken(connection);

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            // = new SQLiteProviderManifest(token), minus the missing ParseConnectionString call.
            var manifest = RuntimeHelpers.GetUninitializedObject(ManifestType);
            var xml = (XmlReader)ManifestType.GetMethod("GetProviderManifest", Any).Invoke(null, null);
            typeof(DbXmlEnabledProviderManifest).GetConstructor(Any, null, new[] { typeof(XmlReader) }, null)
                .Invoke(manifest, new object[] { xml });
            ManifestType.GetMethod("SetFromOptions", Any).Invoke(manifest, new object[] { ParseToken(manifestToken) });
            return (DbProviderManifest)manifest;
        }

        // The token is a connection string ("data source=x.db;DateTimeFormat=Ticks") or a bare
        // SQLiteDateFormats name ("ISO8601"); only DateTimeFormat/DateTimeKind/DateTimeFormatString/BinaryGUID matter.
        private static SortedList<string, string> ParseToken(string token)
        {
            var opts = new SortedList<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (var part in (token ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                var i = part.IndexOf('=');
                opts[(i < 0 ? part : part.Substring(0, i)).Trim()] = i < 0 ? "" : part.Substring(i + 1).Trim();
            }
            return opts;
        }
    }
}
