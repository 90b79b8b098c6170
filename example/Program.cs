/*
 * Sets up a sample host for the filter library, then opens either a main window or a web filter
 * window. Main seeds the SQLite database from sample.sql when the configured file is missing and
 * registers a connection pool on it. It then applies boolean plug-in settings from the app
 * settings, declares the vente and stock data sources, an optional forced filter and three dynamic
 * filters. Only after these registrations does it branch on the arguments. MainWindow binds a
 * FrontEndFilterComponent to the sales query and rewrites its text box with the component's state
 * after each filter change.
 */
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ExtractionWindow;
using Filters;
using Filters.Dynamique;
using Mono.Data.Sqlite;
using TemplateObjet.ParamsControl;

namespace Example
{
    /// <summary>
    /// Does the host program's part: database, plug-in settings, data sources, dynamic filter types, and a main
    /// window with a filter button on a sales query.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Only vente's columns are selected; the joins add article and magasin to the FROM clause.
        /// </summary>
        const string SalesQuery = "SELECT vente.* FROM vente JOIN article ON article.article = vente.article JOIN magasin ON magasin.magasin = vente.magasin";

        /// <summary>
        /// Windows Forms needs a single-threaded apartment for its dialogs and controls.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            string database = ConfigurationManager.AppSettings["Database"];
            // Seeding runs only when the file does not exist; an existing file is used as it is.
            // Opening the connection creates the file, and the whole script goes in as one command
            // text.
            if (!File.Exists(database))
            {
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + database))
                using (SqliteCommand command = connection.CreateCommand())
                {
                    connection.Open();
                    command.CommandText = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.sql"));
                    command.ExecuteNonQuery();
                }
            }
            LienSGBDM.SGBDM.ListeConnexions = new RepGestionSQL.SqlConnectionsPool(database);

            PluginFrontEndFilter plugin = new PluginFrontEndFilter();
            ParamsSet set = new ParamsSet();
            plugin.SetParamsList(set);
            ParamsValues values = new ParamsValues(set);
            // Only parameters with a non-empty setting change; the others keep the values
            // ParamsValues starts with. bool.Parse accepts "true" or "false" in any case, so
            // "True" works but "1" throws.
            foreach (Param param in set.Params)
                if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings[param.Id]))
                    values.Values[param.Id] = bool.Parse(ConfigurationManager.AppSettings[param.Id]);
            plugin.ApplyParams(values);

            // Each source is registered with an empty filter; ShowFilter lists these entries.
            FilterComponent.DataFilters["vente"] = "";
            FilterComponent.DataFilters["stock"] = "";
            // ForcedFilter holds a file path, and the file's text is what gets applied.
            string forced = ConfigurationManager.AppSettings["ForcedFilter"];
            if (!string.IsNullOrEmpty(forced))
                FrontEndFilterComponent.ApplySessionForcedDataFilters(new FrontEndFilterComponent(), File.ReadAllText(forced));

            // GroupeId "Ventes" is the string MainWindow passes to SimpleDynamic.
            FilterComponent.FiltreDynamique.List.Add(new ParamDynamique { Id = "GrosPanier", Nom = "Ventes de plus de 100", GroupeId = "Ventes", Condition = "vente.montant > 100" });
            FilterComponent.FiltreDynamique.List.Add(new ParamDynamique { Id = "Multiple", Nom = "Ventes de plusieurs pièces", GroupeId = "Ventes", Condition = "vente.quantite > 1" });
            FilterComponent.FiltreDynamique.List.Add(new ParamDynamique { Id = "Rupture", Nom = "Mouvements négatifs", GroupeId = "Stock", Condition = "stock.quantite < 0" });

            Application.EnableVisualStyles();
            // Exactly two arguments (guid, base64) select web mode; any other count opens the main
            // window and ignores them.
            if (args.Length == 2)
                return ShowWeb(args[0], args[1]);
            Application.Run(new MainWindow());
            return 0;
        }

        /// <summary>
        /// The web bridge: a browse category guid and a base64 filter; prints the result when it closes.
        /// </summary>
        static int ShowWeb(string guid, string base64)
        {
            FiltersWindowWeb web = new FiltersWindowWeb();
            AvForm.WindowsManager.Manager.MainWindow = web;
            // The context is set once the window is shown, not before Run.
            web.Shown += (s, e) => web.SetContext(new object[] { "filtre", new[] { guid, base64 } });
            Application.Run(web);
            // Run has returned, so the window is closed; its result and Tag go to standard output,
            // and the exit code is 0 either way.
            Console.WriteLine(web.DialogResult);
            Console.WriteLine(web.Tag);
            return 0;
        }

        class MainWindow : AvForm.VForm
        {
            readonly FrontEndFilterComponent _Component = new FrontEndFilterComponent();
            readonly TextBox _Result = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, ReadOnly = true, TabStop = false };

            public MainWindow()
            {
                Text = "Exemple : filtres sur les ventes";
                ClientSize = new Size(700, 420);
                // FilterContextMenu falls back to this window as the owner of its dialogs.
                AvForm.WindowsManager.Manager.MainWindow = this;
                _Component.AddBuiltinCategories();
                _Component.FilterQuery(SalesQuery);

                FiltreBouton button = new FiltreBouton { FilterComponent = _Component, ButtonType = FiltreBouton.FilterButtonType.Normal, Location = new Point(8, 8) };
                button.SelectedFilter += (s, e) => ShowFilter();
                Button dynamic = new Button { Text = "Filtres dynamiques...", Location = new Point(120, 12), AutoSize = true };
                dynamic.Click += (s, e) =>
                {
                    new ExtractionWindow.SimpleDynamic(_Component, "Ventes").ShowDialog(this);
                    // The dialog's result is not checked; the text is refreshed in every case.
                    ShowFilter();
                };
                Panel top = new Panel { Dock = DockStyle.Top, Height = 44 };
                top.Controls.AddRange(new Control[] { button, dynamic });
                // The Fill text box is added before the Top panel, so the panel docks first and
                // the text box takes the rest.
                Controls.Add(_Result);
                Controls.Add(top);
                ShowFilter();
            }

            void ShowFilter()
            {
                StringBuilder text = new StringBuilder();
                text.AppendLine("XMLFilter :").AppendLine(_Component.XMLFilter).AppendLine();
                text.AppendLine("SQLFilter :").AppendLine(_Component.SQLFilter).AppendLine();
                text.AppendLine("Monnaies : " + string.Join(", ", (object[])_Component.GetSelectedMonnaies()) + (_Component.IsMultiMonnaie() ? " (multi-monnaie)" : ""));
                text.AppendLine("Cache disque : " + Filters.Extractor.ExtractCategory.GeneralUseDiskCache).AppendLine();
                text.AppendLine("DataFilters :");
                foreach (var source in FilterComponent.DataFilters)
                    text.AppendLine(source.Key + " : " + source.Value);
                // Values may hold bare "\n". On Windows "a\r\nb\nc" becomes "a\r\r\nb\r\nc" after
                // the first Replace, and the second brings it back to "a\r\nb\r\nc".
                _Result.Text = text.ToString().Replace("\n", Environment.NewLine).Replace("\r\r", "\r");
            }
        }
    }
}
