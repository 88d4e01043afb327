// Stands in for SQL Server's SqlClient (System.Data.SqlClient), handing the work to SQLite through
// Mono.Data.Sqlite. This part keeps the T-SQL types of the tables' columns and converts values
// between SQLite's storage and the CLR types SQL Server hands out (bigint as Int64, int as Int32,
// decimal as Decimal, bit as Boolean, datetime as DateTime...), the same under any culture.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    /// <summary>A T-SQL type: its name, whether it is (max), and a decimal's scale.</summary>
    internal sealed class SqlType
    {
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        const string DateFormat = "yyyy-MM-dd HH:mm:ss.FFFFFFF";

        public static readonly SqlType Int = new SqlType("int", false, -1);
        public static readonly SqlType BigInt = new SqlType("bigint", false, -1);
        public static readonly SqlType NVarChar = new SqlType("nvarchar", false, -1);
        public static readonly SqlType NVarCharMax = new SqlType("nvarchar", true, -1);
        public static readonly SqlType Decimal = new SqlType("decimal", false, -1);
        public static readonly SqlType Float = new SqlType("float", false, -1);
        public static readonly SqlType Bit = new SqlType("bit", false, -1);
        public static readonly SqlType DateTime = new SqlType("datetime", false, -1);
        public static readonly SqlType VarBinary = new SqlType("varbinary", false, -1);

        public readonly string Name;
        public readonly bool Max;
        public readonly int Scale;

        public SqlType(string name, bool max, int scale)
        {
            Name = name.ToLowerInvariant();
            Max = max;
            Scale = scale;
        }

        /// <summary>Reads a declared type such as "nvarchar(255)", "nvarchar(-1)" or "decimal(18,2)".</summary>
        public static SqlType Parse(string declared)
        {
            if (string.IsNullOrEmpty(declared))
                return null;
            int open = declared.IndexOf('(');
            string name = (open < 0 ? declared : declared.Substring(0, open)).Trim().Split(' ')[0];
            string[] args = open < 0 ? new string[0] : declared.Substring(open + 1).TrimEnd(')', ' ').Split(',');
            bool max = args.Length > 0 && (args[0].Trim() == "-1" || args[0].Trim().Equals("max", StringComparison.OrdinalIgnoreCase));
            int scale = -1;
            if (name.Equals("decimal", StringComparison.OrdinalIgnoreCase) || name.Equals("numeric", StringComparison.OrdinalIgnoreCase))
                scale = args.Length > 1 ? int.Parse(args[1].Trim(), Invariant) : 0;
            return new SqlType(name, max, scale);
        }

        /// <summary>The T-SQL type SQL Server gives a parameter of this value.</summary>
        public static SqlType Of(object value)
        {
            if (value is string || value is char) return NVarChar;
            if (value is long) return BigInt;
            if (value is int || value is short || value is byte) return Int;
            if (value is decimal) return Decimal;
            if (value is double || value is float) return Float;
            if (value is bool) return Bit;
            if (value is System.DateTime) return DateTime;
            if (value is byte[]) return VarBinary;
            return null;
        }

        public bool IsText
        {
            get { return Clr == typeof(string); }
        }

        public Type Clr
        {
            get
            {
                switch (Name)
                {
                    case "bigint": case "integer": return typeof(long);
                    case "int": return typeof(int);
                    case "smallint": return typeof(short);
                    case "tinyint": return typeof(byte);
                    case "bit": return typeof(bool);
                    case "decimal": case "numeric": case "money": case "smallmoney": return typeof(decimal);
                    case "float": return typeof(double);
                    case "real": return typeof(float);
                    case "datetime": case "datetime2": case "smalldatetime": case "date": return typeof(System.DateTime);
                    case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "sysname": return typeof(string);
                    case "varbinary": case "binary": case "image": return typeof(byte[]);
                    default: return typeof(object);
                }
            }
        }

        /// <summary>Converts a value read from SQLite to the CLR type of this T-SQL type.</summary>
        public object Read(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            Type clr = Clr;
            if (clr == typeof(decimal))
            {
                decimal number = value is double ? (decimal)(double)value : Convert.ToDecimal(value, Invariant);
                if (Scale < 0)
                    return number;
                // Rounded to the column's scale and carrying it, as decimal(18,2) gives 2.50.
                return Math.Round(number, Scale, MidpointRounding.AwayFromZero) + new decimal(0, 0, 0, false, (byte)Scale);
            }
            if (clr == typeof(object) || clr.IsInstanceOfType(value))
                return value;
            if (clr == typeof(System.DateTime))
                return value is string ? System.DateTime.Parse((string)value, Invariant) : Convert.ToDateTime(value, Invariant);
            if (clr == typeof(bool))
                return value is string ? (string)value == "1" || ((string)value).Equals("true", StringComparison.OrdinalIgnoreCase) : Convert.ToBoolean(value, Invariant);
            if (clr == typeof(byte[]))
                return value is string ? Encoding.Unicode.GetBytes((string)value) : value;
            return Convert.ChangeType(value, clr, Invariant);
        }

        /// <summary>
        /// Converts a parameter value to what SQLite stores: integers as Int64, decimals and
        /// doubles as Double, dates as ISO text, bits as 0/1, all independent of the culture.
        /// </summary>
        public static object Write(object value)
        {
            if (value == null || value is DBNull)
                return DBNull.Value;
            if (value is string || value is byte[] || value is long || value is double)
                return value;
            if (value is bool)
                return (bool)value ? 1L : 0L;
            if (value is decimal || value is float)
                return Convert.ToDouble(value, Invariant);
            if (value is System.DateTime)
                return ((System.DateTime)value).ToString(DateFormat, Invariant);
            if (value is char || value is Guid || value is TimeSpan)
                return value.ToString();
            if (value is IConvertible)
                return Convert.ToInt64(value, Invariant);
            return value.ToString();
        }
    }

    internal sealed class SqlColumn
    {
        public string Name;
        public SqlType Type;
        public bool Identity;
        public bool Nullable;
    }

    /// <summary>The tables of one database with their columns' T-SQL types.</summary>
    internal sealed class SqlSchema
    {
        /// <summary>Text columns compare case-insensitively (Turkish) and ignore trailing spaces.</summary>
        public const string Collation = "Turkish_CI_AS";

        readonly Dictionary<string, List<SqlColumn>> tables = new Dictionary<string, List<SqlColumn>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Reads every table's columns. Declared types are the T-SQL ones; an identity column is
        /// declared INTEGER PRIMARY KEY AUTOINCREMENT with its T-SQL type in a comment after it.
        /// </summary>
        public static SqlSchema Load(SqliteConnection connection)
        {
            var schema = new SqlSchema();
            var definitions = new Dictionary<string, string>();
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "SELECT name, sql FROM main.sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite[_]%'";
                using (var reader = command.ExecuteReader())
                    while (reader.Read())
                        definitions[reader.GetString(0)] = reader.GetString(1);
            }
            foreach (var table in definitions)
            {
                var columns = new List<SqlColumn>();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "PRAGMA main.table_info([" + table.Key + "])";
                    using (var reader = command.ExecuteReader())
                    {
                        while (reader.Read())
                        {
                            var column = new SqlColumn();
                            column.Name = reader.GetString(1);
                            column.Type = SqlType.Parse(reader.IsDBNull(2) ? "" : reader.GetString(2)) ?? new SqlType("", false, -1);
                            column.Nullable = Convert.ToInt64(reader.GetValue(3)) == 0;
                            if (Convert.ToInt64(reader.GetValue(5)) > 0 && column.Type.Name == "integer" && table.Value.IndexOf("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase) >= 0)
                            {
                                column.Identity = true;
                                Match declared = Regex.Match(table.Value, @"\[" + Regex.Escape(column.Name) + @"\] INTEGER PRIMARY KEY AUTOINCREMENT /\* (\S+) IDENTITY \*/", RegexOptions.IgnoreCase);
                                column.Type = declared.Success ? SqlType.Parse(declared.Groups[1].Value) : SqlType.BigInt;
                            }
                            columns.Add(column);
                        }
                    }
                }
                schema.tables[table.Key] = columns;
            }
            return schema;
        }

        public IEnumerable<string> TableNames
        {
            get { return tables.Keys; }
        }

        public bool HasTable(string table)
        {
            return table != null && tables.ContainsKey(table);
        }

        public List<SqlColumn> Columns(string table)
        {
            List<SqlColumn> columns;
            return table != null && tables.TryGetValue(table, out columns) ? columns : null;
        }

        public SqlColumn Column(string table, string column)
        {
            List<SqlColumn> columns = Columns(table);
            if (columns == null || column == null)
                return null;
            return columns.Find(c => c.Name.Equals(column, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>A column of that name in any table, for names behind aliases and derived tables.</summary>
        public SqlColumn AnyColumn(string column)
        {
            foreach (string table in tables.Keys)
            {
                SqlColumn found = Column(table, column);
                if (found != null)
                    return found;
            }
            return null;
        }
    }
}
