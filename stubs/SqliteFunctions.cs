// Stand-in for SQL Server: the two SQL Server functions that EF6's SQLite SQL generator emits.
using System;
using System.Data.SQLite;
using System.Globalization;

namespace SELRADEX.Stubs
{
    // CHARINDEX(needle, haystack[, start]) is emitted by the EF6 SQL generator for
    // string.StartsWith/EndsWith/Contains/IndexOf.  SQLite.Interop (1.0.x) had it built in;
    // plain SQLite (e_sqlite3) has not, so System.Data.SQLite registers this managed version.
    [SQLiteFunction(Name = "CHARINDEX", Arguments = -1, FuncType = FunctionType.Scalar)]
    public sealed class CharIndexFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args.Length < 2 || args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull)
                return DBNull.Value;
            var needle = Convert.ToString(args[0], CultureInfo.InvariantCulture);
            var haystack = Convert.ToString(args[1], CultureInfo.InvariantCulture);
            var start = args.Length > 2 && !(args[2] is DBNull) ? Math.Max(1, Convert.ToInt32(args[2], CultureInfo.InvariantCulture)) : 1;
            if (start > haystack.Length + 1) return 0L;
            return (long)(haystack.IndexOf(needle, start - 1, StringComparison.Ordinal) + 1);
        }
    }
}

namespace SELRADEX.Stubs
{
    // REVERSE(text) is emitted for string.EndsWith; also SQLite.Interop-only.
    [SQLiteFunction(Name = "REVERSE", Arguments = 1, FuncType = FunctionType.Scalar)]
    public sealed class ReverseFunction : SQLiteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull) return DBNull.Value;
            var a = Convert.ToString(args[0], CultureInfo.InvariantCulture).ToCharArray();
            Array.Reverse(a);
            return new string(a);
        }
    }
}
