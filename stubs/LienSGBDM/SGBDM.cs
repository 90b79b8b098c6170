// Stand-in for the host's database link (LienSGBDM): the connection pool and replicator that the host sets,
// database actions run for a window, and the shops' currencies.
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Threading.Tasks;
using System.Windows.Forms;
using InfosReaders;

namespace LienSGBDM
{
    public static class SGBDM
    {
        public static RepGestionSQL.ISqlConnectionsPool ListeConnexions;
        public static RepClient.RepStream Replicateur = new RepClient.RepStream();

        /// <summary>
        /// Runs Work with a connection, then Done on the UI thread (Error on failure). With Wait the work runs
        /// at once on the calling thread under a wait cursor; otherwise on a worker thread.
        /// </summary>
        public static void Action(Form Owner, Action<DbConnection> Work, Action<Task> Done, Action<Exception> Error, bool Wait)
        {
            Action run = () =>
            {
                using (DbConnection connection = ListeConnexions.GetConnection())
                    Work(connection);
            };
            Task task;
            if (Wait)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    run();
                    task = Task.FromResult(true);
                }
                catch (Exception ex)
                {
                    task = Task.FromException(ex);
                }
                Cursor.Current = Cursors.Default;
                Finish(task, Done, Error);
            }
            else
            {
                task = Task.Run(run);
                task.ContinueWith(t => Owner.BeginInvoke((MethodInvoker)(() => Finish(t, Done, Error))));
            }
        }

        private static void Finish(Task Task, Action<Task> Done, Action<Exception> Error)
        {
            if (Task.IsFaulted && Error != null)
                Error(Task.Exception.InnerException);
            else if (Task.IsFaulted)
                throw Task.Exception.InnerException;
            else if (Done != null)
                Done(Task);
        }

        /// <summary>
        /// The shops of a filter component and their currencies.
        /// </summary>
        public static class Magasins
        {
            private const string IdMagasin = "Magasin";

            /// <summary>
            /// Shop code and currency of the shops that the component selects; no selection means every shop.
            /// </summary>
            private static List<KeyValuePair<string, string>> SelectedShops(Filters.FilterComponent Component)
            {
                List<KeyValuePair<string, string>> all = new List<KeyValuePair<string, string>>();
                using (DbConnection connection = Component.GetLieur().GetConnection())
                using (DbCommand command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT magasin, monnaie FROM magasin ORDER BY magasin";
                    using (DbDataReader reader = command.ExecuteReader())
                        while (reader.Read())
                            all.Add(new KeyValuePair<string, string>(reader.GetString(0), reader.GetString(1)));
                }
                List<KeyValuePair<string, string>> selected = all.FindAll(s => Component[IdMagasin, s.Key]);
                return selected.Count == 0 ? all : selected;
            }

            public static InfosMonnaie[] GetSelectedMonnaies(Filters.FilterComponent Component)
            {
                List<string> codes = new List<string>();
                foreach (KeyValuePair<string, string> shop in SelectedShops(Component))
                    if (!codes.Contains(shop.Value))
                        codes.Add(shop.Value);
                return codes.ConvertAll(c => new InfosMonnaie(c)).ToArray();
            }

            public static bool IsMultiMonnaie(Filters.FilterComponent Component)
            {
                return GetSelectedMonnaies(Component).Length > 1;
            }

            /// <summary>
            /// Keeps selected only the shops of that currency.
            /// </summary>
            public static void RestrictToMoney(Filters.FilterComponent Component, InfosMonnaie Monnaie)
            {
                List<KeyValuePair<string, string>> shops = SelectedShops(Component);
                Component.BeginSelectionChanged();
                try
                {
                    foreach (KeyValuePair<string, string> shop in shops)
                        Component[IdMagasin, shop.Key] = shop.Value == Monnaie.Code;
                }
                finally
                {
                    Component.EndSelectionChanged();
                }
            }
        }
    }
}
