// Stands in for SQL Server's SqlClient (System.Data.SqlClient), handing the work to SQLite through
// Mono.Data.Sqlite. SqlBulkCopy inserts a DataTable's rows into the destination table in one
// transaction, mapping source columns to destination columns by name.
using System.Collections.Generic;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlBulkCopy : IDisposable
    {
        readonly SqlConnection connection;
        readonly SqlBulkCopyColumnMappingCollection columnMappings = new SqlBulkCopyColumnMappingCollection();

        public SqlBulkCopy(SqlConnection connection)
        {
            this.connection = connection;
        }

        public string DestinationTableName { get; set; }

        public SqlBulkCopyColumnMappingCollection ColumnMappings
        {
            get { return columnMappings; }
        }

        /// <summary>Holds nothing of its own: the connection stays open, as in SqlBulkCopy.</summary>
        public void Dispose()
        {
        }

        public void WriteToServer(DataTable table)
        {
            // "dbo.TopluSonuc" and "[dbo].[TopluSonuc]" both name TopluSonuc.
            string name = DestinationTableName.Split('.').Last().Trim('[', ']');
            List<SqlColumn> destination = connection.Schema.Columns(name);
            if (destination == null)
                throw new InvalidOperationException("Cannot access destination table '" + DestinationTableName + "'.");
            // As in SqlBulkCopy, an identity column takes new values, not the mapped ones.
            var mappings = columnMappings.List.Where(m => !destination.Any(c => c.Identity && c.Name.Equals(m.Value, StringComparison.OrdinalIgnoreCase))).ToList();
            foreach (var mapping in mappings)
                if (!table.Columns.Contains(mapping.Key) || !destination.Any(c => c.Name.Equals(mapping.Value, StringComparison.OrdinalIgnoreCase)))
                    throw new InvalidOperationException("The given ColumnMapping does not match up with any column in the source or destination.");
            using (SqliteTransaction transaction = connection.Sqlite.BeginTransaction())
            using (SqliteCommand command = connection.Sqlite.CreateCommand())
            {
                command.CommandText = "INSERT INTO [" + name + "] (" + string.Join(", ", mappings.Select(m => "[" + m.Value + "]"))
                    + ") VALUES (" + string.Join(", ", mappings.Select((m, i) => "@p" + i)) + ")";
                for (int i = 0; i < mappings.Count; i++)
                    command.Parameters.Add(new SqliteParameter("@p" + i));
                foreach (DataRow row in table.Rows)
                {
                    if (row.RowState == DataRowState.Deleted)
                        continue;
                    for (int i = 0; i < mappings.Count; i++)
                        command.Parameters[i].Value = SqlType.Write(row[mappings[i].Key]);
                    command.ExecuteNonQuery();
                }
                transaction.Commit();
            }
        }
    }

    public sealed class SqlBulkCopyColumnMappingCollection
    {
        internal readonly List<KeyValuePair<string, string>> List = new List<KeyValuePair<string, string>>();

        public void Add(string sourceColumn, string destinationColumn)
        {
            List.Add(new KeyValuePair<string, string>(sourceColumn, destinationColumn));
        }
    }
}
