/*
 * Gives each test its own SQLite file, built from sample.sql, and points the host's connection
 * pool at that file. Component builds a filter component the way the host does. Count then runs
 * the component's query, wrapped in COUNT(*) with its SQLFilter as the WHERE clause, through that
 * same pool. The session filters, data filters, dynamic list and disk-cache flag are static, so
 * Dispose resets them after each test. For the same reason, the assembly attribute runs tests one
 * at a time.
 */
using System;
using System.Data.Common;
using System.IO;
using ExtractionWindow;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// A fresh copy of the sample database for each test, set as the host's connection pool.
    /// </summary>
    public abstract class Database : IDisposable
    {
        /// <summary>
        /// Inner joins keep only sales whose article and magasin exist in their tables.
        /// </summary>
        public const string SalesQuery = "SELECT vente.* FROM vente JOIN article ON article.article = vente.article JOIN magasin ON magasin.magasin = vente.magasin";
        public const string StockQuery = "SELECT stock.* FROM stock JOIN article ON article.article = stock.article";
        /// <summary>
        /// xUnit builds one instance per test, so each test gets a new file name under the temp
        /// folder.
        /// </summary>
        protected readonly string File = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".db");

        protected Database()
        {
            // The whole script runs as one command, filling the file before the pool is pointed at
            // it. sample.sql must sit next to the test assembly.
            Execute(System.IO.File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.sql")));
            LienSGBDM.SGBDM.ListeConnexions = new RepGestionSQL.SqlConnectionsPool(File);
        }

        protected void Execute(string Sql)
        {
            using (SqliteConnection connection = new SqliteConnection("Data Source=" + File))
            using (SqliteCommand command = connection.CreateCommand())
            {
                connection.Open();
                command.CommandText = Sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// A component on the query, as the host makes it.
        /// </summary>
        protected static FrontEndFilterComponent Component(string Query = SalesQuery)
        {
            FrontEndFilterComponent component = new FrontEndFilterComponent();
            component.AddBuiltinCategories();
            component.FilterQuery(Query);
            return component;
        }

        /// <summary>
        /// Rows of the component's query that its SQLFilter keeps.
        /// </summary>
        protected long Count(Filters.FilterComponent Component)
        {
            string filter = Component.SQLFilter;
            using (DbConnection connection = LienSGBDM.SGBDM.ListeConnexions.GetConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                // An empty filter adds no WHERE. For a filter X the text becomes SELECT COUNT(*)
                // FROM (query WHERE X).
                command.CommandText = "SELECT COUNT(*) FROM (" + Component.Query + (filter == "" ? "" : " WHERE " + filter) + ")";
                return Convert.ToInt64(command.ExecuteScalar());
            }
        }

        public virtual void Dispose()
        {
            // Without these resets, one test's static session filters, data filters and dynamic
            // types would reach the next test.
            FrontEndFilterComponent.CurrentSessionFF = new Filters.Extractor.Filters();
            FrontEndFilterComponent.CurrentSessionForcedFilterComponentsFF = new System.Collections.Generic.Dictionary<string, Filters.FilterComponent>();
            Filters.FilterComponent.DataFilters.Clear();
            Filters.FilterComponent.FiltreDynamique.List.Clear();
            Filters.Extractor.ExtractCategory.GeneralUseDiskCache = false;
        }
    }
}
