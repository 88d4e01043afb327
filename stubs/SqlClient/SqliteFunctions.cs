// Stands in for SQL Server's SqlClient (System.Data.SqlClient), handing the work to SQLite through
// Mono.Data.Sqlite. These are the SQL Server functions and comparisons SQLite lacks, registered
// through Mono.Data.Sqlite's SqliteFunction: the Turkish_CI_AS collation of text columns, LIKE,
// LEN, DATALENGTH and object_id.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>
    /// The collation, LIKE, LEN and DATALENGTH below upper-case text with
    /// CultureInfo.GetCultureInfo("tr-TR"), so i/İ and ı/I fold as Turkish pairs in each of them.
    /// </summary>
    internal static class SqliteFunctions
    {
        internal static readonly CultureInfo Turkish = CultureInfo.GetCultureInfo("tr-TR");

        public static void Register()
        {
            SqliteFunction.RegisterFunction(typeof(SqliteTurkishCollation));
            SqliteFunction.RegisterFunction(typeof(SqliteLikeFunction));
            SqliteFunction.RegisterFunction(typeof(SqliteLenFunction));
            SqliteFunction.RegisterFunction(typeof(SqliteDataLengthFunction));
            SqliteFunction.RegisterFunction(typeof(SqliteObjectIdFunction));
        }

        internal static string Text(object value)
        {
            return value as string ?? Convert.ToString(value, CultureInfo.InvariantCulture);
        }

        /// <summary>What object_id('dbo.[Table]') answers, and sys.columns.object_id holds.</summary>
        internal static string ObjectId(string name)
        {
            string[] parts = name.Split('.');
            return parts[parts.Length - 1].Trim('[', ']').ToUpperInvariant();
        }
    }

    /// <summary>Case-insensitive in Turkish (i/İ, ı/I), trailing spaces ignored, as SQL Server compares.</summary>
    [SqliteFunction(Name = SqlSchema.Collation, FuncType = FunctionType.Collation)]
    internal sealed class SqliteTurkishCollation : SqliteFunction
    {
        public override int Compare(string param1, string param2)
        {
            CultureInfo turkish = SqliteFunctions.Turkish;
            string x = param1.TrimEnd(' '), y = param2.TrimEnd(' ');
            // Equal texts, the common case when grouping, are found without the culture's compare.
            int i = 0;
            while (x.Length == y.Length && i < x.Length && (x[i] == y[i] || char.ToUpper(x[i], turkish) == char.ToUpper(y[i], turkish)))
                i++;
            if (x.Length == y.Length && i == x.Length)
                return 0;
            return turkish.CompareInfo.Compare(x.ToUpper(turkish), y.ToUpper(turkish), CompareOptions.None);
        }
    }

    /// <summary>
    /// T-SQL LIKE: % and _ wildcards and [...] sets, case-insensitive in Turkish. Trailing spaces
    /// count, as for nvarchar in SQL Server.
    /// </summary>
    [SqliteFunction(Name = "like", Arguments = 2, FuncType = FunctionType.Scalar)]
    internal sealed class SqliteLikeFunction : SqliteFunction
    {
        static readonly Dictionary<string, Regex> patterns = new Dictionary<string, Regex>();

        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull || args[1] == null || args[1] is DBNull)
                return null;
            string pattern = SqliteFunctions.Text(args[0]).ToUpper(SqliteFunctions.Turkish);
            Regex regex;
            lock (patterns)
            {
                if (!patterns.TryGetValue(pattern, out regex))
                {
                    if (patterns.Count > 1000)
                        patterns.Clear();
                    regex = new Regex(Expression(pattern), RegexOptions.Singleline | RegexOptions.CultureInvariant);
                    patterns[pattern] = regex;
                }
            }
            return regex.IsMatch(SqliteFunctions.Text(args[1]).ToUpper(SqliteFunctions.Turkish)) ? 1L : 0L;
        }

        static string Expression(string pattern)
        {
            var expression = new StringBuilder("^");
            for (int i = 0; i < pattern.Length; i++)
            {
                char c = pattern[i];
                int close = c == '[' ? pattern.IndexOf(']', i + 2) : -1;
                if (c == '%')
                    expression.Append(".*");
                else if (c == '_')
                    expression.Append('.');
                else if (close > 0)
                {
                    string set = pattern.Substring(i + 1, close - i - 1);
                    bool not = set.StartsWith("^");
                    expression.Append(not ? "[^" : "[").Append(set.Substring(not ? 1 : 0).Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
                    i = close;
                }
                else
                    expression.Append(Regex.Escape(c.ToString()));
            }
            return expression.Append("\\z").ToString();
        }
    }

    /// <summary>LEN: characters without the trailing spaces.</summary>
    [SqliteFunction(Name = "len", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class SqliteLenFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return null;
            return (long)SqliteFunctions.Text(args[0]).TrimEnd(' ').Length;
        }
    }

    /// <summary>DATALENGTH: bytes, two per character of nvarchar text, trailing spaces included.</summary>
    [SqliteFunction(Name = "datalength", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class SqliteDataLengthFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            if (args[0] == null || args[0] is DBNull)
                return null;
            if (args[0] is byte[])
                return (long)((byte[])args[0]).Length;
            if (args[0] is string)
                return 2L * ((string)args[0]).Length;
            // Any other value counts 8 bytes here, whatever its type; SQL Server gives the type's
            // own size, such as 4 for int and 1 for bit.
            return 8L;
        }
    }

    [SqliteFunction(Name = "object_id", Arguments = 1, FuncType = FunctionType.Scalar)]
    internal sealed class SqliteObjectIdFunction : SqliteFunction
    {
        public override object Invoke(object[] args)
        {
            // This answers the upper-cased last part of the name as text, whether or not such a
            // table exists; SQL Server gives the object's int id, or NULL when there is no such
            // object.
            return args[0] is string ? SqliteFunctions.ObjectId((string)args[0]) : null;
        }
    }
}
