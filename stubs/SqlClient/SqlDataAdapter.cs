// Stands in for SQL Server's SqlClient (System.Data.SqlClient), handing the work to SQLite through
// Mono.Data.Sqlite. SqlDataAdapter fills tables through SqlCommand; with a SqlCommandBuilder,
// Update hands the table to Mono.Data.Sqlite's SqliteDataAdapter and SqliteCommandBuilder, which
// derive the INSERT, UPDATE and DELETE commands from the adapter's SELECT, and RowUpdated is raised
// for each row sent.
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlDataAdapter
    {
        internal SqlCommandBuilder Builder;

        public SqlDataAdapter()
        {
        }

        public SqlDataAdapter(string selectCommandText, SqlConnection selectConnection)
        {
            SelectCommand = new SqlCommand(selectCommandText, selectConnection);
        }

        public SqlDataAdapter(SqlCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public SqlCommand SelectCommand { get; set; }

        public event SqlRowUpdatedEventHandler RowUpdated;

        public int Fill(DataTable dataTable)
        {
            return SelectCommand.Execute(dataTable);
        }

        public int Fill(DataSet dataSet)
        {
            return Fill(dataSet, "Table");
        }

        public int Fill(DataSet dataSet, string srcTable)
        {
            DataTable table = dataSet.Tables.Contains(srcTable) ? dataSet.Tables[srcTable] : dataSet.Tables.Add(srcTable);
            return Fill(table);
        }

        public int Update(DataTable dataTable)
        {
            if (Builder == null && dataTable.GetChanges() != null)
                throw new InvalidOperationException("Update requires a valid InsertCommand, UpdateCommand and DeleteCommand when passed a DataTable with changed rows.");
            if (Builder == null)
                return 0;
            using (SqliteCommand select = SelectCommand.SqliteSelect())
            using (var adapter = new SqliteDataAdapter(select))
            using (new SqliteCommandBuilder(adapter))
            {
                adapter.RowUpdated += (sender, e) => RowUpdated?.Invoke(this, new SqlRowUpdatedEventArgs(e.Row, null, e.StatementType, e.TableMapping));
                return adapter.Update(dataTable);
            }
        }
    }

    public sealed class SqlCommandBuilder
    {
        public SqlCommandBuilder(SqlDataAdapter adapter)
        {
            adapter.Builder = this;
        }
    }
}
