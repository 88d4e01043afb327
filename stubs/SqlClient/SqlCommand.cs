// Stands in for SQL Server's SqlClient (System.Data.SqlClient), handing the work to SQLite through
// Mono.Data.Sqlite. SqlCommand runs a T-SQL batch statement by statement: Begin tran ... Commit
// tran becomes a SQLite transaction that is rolled back when a statement fails, and the rows of a
// SELECT are read into a DataTable with the CLR types SQL Server would give its columns.
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand
    {
        internal string CommandText;
        internal SqlConnection Connection;
        readonly SqlParameterCollection parameters = new SqlParameterCollection();

        public SqlCommand()
        {
        }

        public SqlCommand(string cmdText, SqlConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
        }

        public SqlParameterCollection Parameters
        {
            get { return parameters; }
        }

        /// <summary>Kept for the callers; SQLite statements do not time out.</summary>
        public int CommandTimeout { get; set; } = 30;

        public int ExecuteNonQuery()
        {
            return Execute(null);
        }

        /// <summary>The first value of the first row that the batch reads, else null.</summary>
        public object ExecuteScalar()
        {
            var table = new DataTable();
            return Execute(table) > 0 ? table.Rows[0][0] : null;
        }

        /// <summary>
        /// Runs every statement of the batch. The first SELECT's rows go into table when one is
        /// given. Returns the rows affected, or the rows read into table.
        /// </summary>
        internal int Execute(DataTable table)
        {
            if (Connection == null || Connection.Sqlite == null)
                throw new InvalidOperationException("The command needs an open and available Connection.");
            // SqlClient does not send a parameter whose value is a C# null, and the server then
            // refuses the batch.
            foreach (SqlParameter parameter in parameters.List)
                if (parameter.Value == null)
                    throw new InvalidOperationException("The parameterized query '" + CommandText + "' expects the parameter '" + parameter.Name + "', which was not supplied.");
            int count = 0;
            bool filled = false, inTransaction = false;
            try
            {
                foreach (List<TSqlToken> tokens in TSql.Split(TSql.Lex(CommandText ?? "")))
                {
                    var statement = new TSqlStatement(tokens, Connection.Schema, parameters);
                    string transaction = statement.TransactionCommand;
                    if (transaction != null)
                    {
                        Connection.Run(transaction);
                        inTransaction = transaction == "BEGIN";
                        continue;
                    }
                    List<TSqlSelectItem> items = statement.SelectItems();
                    using (SqliteCommand command = Sqlite(statement.Translate(), tokens))
                    {
                        if (table != null && items != null && !filled)
                        {
                            count = Fill(command, items, table);
                            filled = true;
                        }
                        else
                        {
                            int changed = command.ExecuteNonQuery();
                            count += filled ? 0 : Math.Max(changed, 0);
                        }
                    }
                    if (statement.ChangesSchema)
                        Connection.LoadSchema();
                }
            }
            catch
            {
                // SQL Server gives up the whole transaction; SQLite may already have done so.
                if (inTransaction)
                {
                    try
                    {
                        Connection.Run("ROLLBACK");
                    }
                    catch (SqliteException)
                    {
                    }
                }
                throw;
            }
            return count;
        }

        /// <summary>The batch's first statement translated, with the parameters, for SqlDataAdapter.Update.</summary>
        internal SqliteCommand SqliteSelect()
        {
            List<TSqlToken> tokens = TSql.Split(TSql.Lex(CommandText ?? ""))[0];
            return Sqlite(new TSqlStatement(tokens, Connection.Schema, parameters).Translate(), tokens);
        }

        /// <summary>A SQLite command for one statement, with the parameters it names.</summary>
        SqliteCommand Sqlite(string sql, List<TSqlToken> tokens)
        {
            SqliteCommand command = Connection.Sqlite.CreateCommand();
            command.CommandText = sql;
            var names = new HashSet<string>(tokens.Where(x => x.Kind == 'p').Select(x => x.Text.TrimStart('@')), StringComparer.OrdinalIgnoreCase);
            foreach (SqlParameter parameter in parameters.List)
                if (names.Contains(parameter.Name.TrimStart('@')))
                    command.Parameters.Add(new SqliteParameter(parameter.Name, SqlType.Write(parameter.Value)));
            return command;
        }

        /// <summary>
        /// Reads the rows into table. A column's type is the T-SQL type of its SELECT item (a
        /// table column or an expression), else SQLite's declared type, else the type of its
        /// values.
        /// </summary>
        int Fill(SqliteCommand command, List<TSqlSelectItem> items, DataTable table)
        {
            using (SqliteDataReader reader = command.ExecuteReader())
            {
                int n = reader.FieldCount;
                var types = new SqlType[n];
                var names = new string[n];
                for (int i = 0; i < n; i++)
                {
                    TSqlSelectItem item = ItemAt(items, i, n);
                    names[i] = item != null && item.Unnamed ? "" : reader.GetName(i);
                    types[i] = item != null && item.Type != null ? item.Type : SqlType.Parse(reader.GetDataTypeName(i));
                }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var values = new object[n];
                    reader.GetValues(values);
                    rows.Add(values);
                }
                for (int i = 0; i < n; i++)
                {
                    if (types[i] != null)
                        continue;
                    var stored = rows.Select(r => r[i]).Where(v => !(v is DBNull)).ToList();
                    if (stored.Any(v => v is double))
                        types[i] = SqlType.Float;
                    else if (stored.Count > 0 && stored.All(v => v.GetType() == stored[0].GetType()))
                        types[i] = SqlType.Of(stored[0]);
                    types[i] = types[i] ?? new SqlType("sql_variant", false, -1);
                }
                DataColumn[] columns = Columns(table, names, types);
                table.BeginLoadData();
                foreach (object[] values in rows)
                {
                    DataRow row = table.NewRow();
                    for (int i = 0; i < n; i++)
                        row[columns[i]] = types[i].Read(values[i]);
                    table.Rows.Add(row);
                    row.AcceptChanges();
                }
                table.EndLoadData();
                return rows.Count;
            }
        }

        /// <summary>The SELECT item of result column i, when the list can be matched to the result.</summary>
        static TSqlSelectItem ItemAt(List<TSqlSelectItem> items, int i, int n)
        {
            int star = items.FindIndex(x => x.Star);
            if (star < 0)
                return items.Count == n ? items[i] : null;
            if (i < star)
                return items[i];
            int fromEnd = items.Count - (n - i);
            return fromEnd > star && items.Count(x => x.Star) == 1 ? items[fromEnd] : null;
        }

        /// <summary>
        /// The table's column for each result column, added when missing. As in DataAdapter.Fill,
        /// an unnamed column becomes Column1, Column2... and a repeated name gets a number.
        /// </summary>
        static DataColumn[] Columns(DataTable table, string[] names, SqlType[] types)
        {
            var columns = new DataColumn[names.Length];
            var taken = new List<string>();
            for (int i = 0; i < names.Length; i++)
            {
                string name = names[i];
                for (int number = 1; name == "" || taken.Contains(name, StringComparer.OrdinalIgnoreCase); number++)
                    name = (names[i] == "" ? "Column" : names[i]) + number;
                taken.Add(name);
                columns[i] = table.Columns.Contains(name) ? table.Columns[name] : table.Columns.Add(name, types[i].Clr);
            }
            return columns;
        }
    }

    public sealed class SqlParameter
    {
        internal readonly string Name;
        internal readonly object Value;

        public SqlParameter(string parameterName, object value)
        {
            Name = parameterName;
            Value = value;
        }
    }

    public sealed class SqlParameterCollection
    {
        internal readonly List<SqlParameter> List = new List<SqlParameter>();

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public SqlParameter Add(SqlParameter value)
        {
            List.Add(value);
            return value;
        }

        public void AddRange(SqlParameter[] values)
        {
            List.AddRange(values);
        }

        internal object ValueOf(string name)
        {
            SqlParameter found = List.Find(p => p.Name.TrimStart('@').Equals(name.TrimStart('@'), StringComparison.OrdinalIgnoreCase));
            return found == null ? null : found.Value;
        }
    }
}
