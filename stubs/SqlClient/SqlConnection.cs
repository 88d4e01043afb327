// Stands in for SQL Server's SqlClient (System.Data.SqlClient), handing the work to SQLite through
// Mono.Data.Sqlite. SqlConnection "attaches" the LocalDB file named by AttachDbFilename as a SQLite
// file at that path. A missing file is created from the .sql schema of the same name beside it.
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : IDisposable
    {
        readonly string connectionString;
        internal SqliteConnection Sqlite;
        internal SqlSchema Schema;

        static SqlConnection()
        {
            SqliteFunctions.Register();
        }

        public SqlConnection(string connectionString)
        {
            this.connectionString = connectionString;
        }

        public void Open()
        {
            if (Sqlite != null)
                throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            string path = DatabasePath(connectionString);
            if (!File.Exists(path))
                Create(path);
            Sqlite = new SqliteConnection("Data Source=" + path);
            Sqlite.Open();
            // sys.columns lives in an in-memory schema named sys, filled from the real tables.
            Run("ATTACH DATABASE ':memory:' AS sys");
            Run("CREATE TABLE sys.columns (object_id nvarchar(128), name nvarchar(128) COLLATE " + SqlSchema.Collation + ", column_id int, is_nullable bit, is_identity bit)");
            LoadSchema();
        }

        /// <summary>Closes the connection; it can be opened again.</summary>
        public void Dispose()
        {
            if (Sqlite != null)
                Sqlite.Dispose();
            Sqlite = null;
        }

        /// <summary>Reads the tables and their T-SQL column types back from the database.</summary>
        internal void LoadSchema()
        {
            Schema = SqlSchema.Load(Sqlite);
            Run("DELETE FROM sys.columns");
            using (var command = Sqlite.CreateCommand())
            {
                command.CommandText = "INSERT INTO sys.columns VALUES (@o, @n, @c, @nl, @i)";
                foreach (string table in Schema.TableNames)
                {
                    int number = 0;
                    foreach (SqlColumn column in Schema.Columns(table))
                    {
                        command.Parameters.Clear();
                        command.Parameters.Add(new SqliteParameter("@o", SqliteFunctions.ObjectId(table)));
                        command.Parameters.Add(new SqliteParameter("@n", column.Name));
                        command.Parameters.Add(new SqliteParameter("@c", (long)++number));
                        command.Parameters.Add(new SqliteParameter("@nl", column.Nullable ? 1L : 0L));
                        command.Parameters.Add(new SqliteParameter("@i", column.Identity ? 1L : 0L));
                        command.ExecuteNonQuery();
                    }
                }
            }
        }

        internal void Run(string sql)
        {
            using (var command = Sqlite.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// The AttachDbFilename of the connection string, with the backslashes the program writes
        /// turned into the platform's separator.
        /// </summary>
        static string DatabasePath(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int equals = part.IndexOf('=');
                if (equals > 0 && part.Substring(0, equals).Trim().Equals("AttachDbFilename", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(equals + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
            }
            throw new ArgumentException("The connection string names no AttachDbFilename: " + connectionString);
        }

        /// <summary>Creates the database file from the T-SQL schema (X.sql beside X.mdf).</summary>
        static void Create(string path)
        {
            string script = Path.ChangeExtension(path, ".sql");
            if (!File.Exists(script))
                throw new InvalidOperationException("Cannot attach the file '" + path + "' as database: neither the file nor its schema '" + script + "' exists.");
            string sql = TSql.CreateScript(File.ReadAllText(script));
            try
            {
                using (var connection = new SqliteConnection("Data Source=" + path))
                {
                    connection.Open();
                    using (var transaction = connection.BeginTransaction())
                    using (var command = connection.CreateCommand())
                    {
                        command.CommandText = sql;
                        command.ExecuteNonQuery();
                        transaction.Commit();
                    }
                }
            }
            catch
            {
                File.Delete(path);
                throw;
            }
        }
    }
}
