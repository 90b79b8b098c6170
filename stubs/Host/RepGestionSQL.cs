// Stand-in for the host's SQL connection pool (RepGestionSQL): the real database server can't be had, so SQLite
// (Mono.Data.Sqlite) does the work on the database file the host's setting names.
using System.Data.Common;
using Mono.Data.Sqlite;

namespace RepGestionSQL
{
    public interface ISqlConnectionsPool
    {
        /// <summary>
        /// An open connection, for the caller to dispose.
        /// </summary>
        DbConnection GetConnection();
    }

    public class SqlConnectionsPool : ISqlConnectionsPool
    {
        public readonly string DatabaseFile;

        public SqlConnectionsPool(string DatabaseFile)
        {
            this.DatabaseFile = DatabaseFile;
        }

        public DbConnection GetConnection()
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + DatabaseFile);
            connection.Open();
            return connection;
        }
    }
}
