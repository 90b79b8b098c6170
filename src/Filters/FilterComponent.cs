using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.Common;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.Serialization;
using Filters.Data;
using Filters.Dynamique;
using Filters.Extractor;
using Filters.Extractor.Filter;
using Filters.StructFilter;

namespace Filters
{
    /// <summary>
    /// The filter engine: a selection over the categories that apply to a query, seen as XML
    /// (XMLFilter, RAWFilter) and as a WHERE fragment (SQLFilter).
    /// </summary>
    public class FilterComponent : Component
    {
        #region Champs

        /// <summary>
        /// Data source name -> SQL filter; keys are registered by the host.
        /// </summary>
        public static readonly Dictionary<string, string> DataFilters = new Dictionary<string, string>();

        /// <summary>
        /// Catalogue of the dynamic filter types, filled by the host.
        /// </summary>
        public static class FiltreDynamique
        {
            public static List<ParamDynamique> List = new List<ParamDynamique>();
        }

        /// <summary>
        /// Tables that carry a quarantine flag, and that flag's column.
        /// </summary>
        private static readonly string[,] _Quarantaines = { { "vente", "quarantaine" } };

        private static readonly XmlSerializer _Serializer = new XmlSerializer(typeof(Extractor.Filters));

        /// <summary>
        /// Catalogue entries: one category, or a tree (a category followed by its levels).
        /// Shared with the components of the dynamic parts.
        /// </summary>
        private List<ExtractCategory[]> _Entrees = new List<ExtractCategory[]>();

        /// <summary>
        /// The selection; never replaced, so that a dynamic part's Filtre stays its component's selection.
        /// </summary>
        private Extractor.Filters _Raw = new Extractor.Filters();

        private readonly Dictionary<string, FilterComponent> _FilterComponents = new Dictionary<string, FilterComponent>();

        /// <summary>
        /// Owner of a dynamic part's component: gives it its query and its connection.
        /// </summary>
        private FilterComponent _Parent;

        private string _Query = "";
        private int _NiveauSelection;

        #endregion Champs

        #region Constructeurs

        public FilterComponent()
        {
        }

        public FilterComponent(IContainer Container)
        {
            if (Container != null)
                Container.Add(this);
        }

        public FilterComponent(string SqlQuery)
        {
            FilterQuery(SqlQuery);
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Connections used to read the value lists; a dynamic part's component uses its owner's.
        /// </summary>
        public virtual RepGestionSQL.ISqlConnectionsPool GetLieur()
        {
            return _Parent != null ? _Parent.GetLieur() : null;
        }

        public virtual RepClient.RepStream GetRepLink()
        {
            return null;
        }

        public Parametre.UserParams UserParams { get; set; }

        /// <summary>
        /// Filter forced on the whole session, ANDed to SQLFilter.
        /// </summary>
        public Extractor.Filters CurrentSessionForcedFilters { get; set; }

        /// <summary>
        /// Components of the dynamic parts of CurrentSessionForcedFilters, by part id.
        /// </summary>
        public Dictionary<string, FilterComponent> CurrentSessionForcedFilterComponents { get; set; }

        /// <summary>
        /// When true, the dynamic parts are part of SQLFilter.
        /// </summary>
        public bool ActifDynamique { get; set; }

        public Extractor.Filters.QuarantineState IncludeQuarantineDatas { get; set; }

        /// <summary>
        /// The selection itself (not a copy).
        /// </summary>
        public Extractor.Filters RAWFilter
        {
            get { return _Raw; }
        }

        /// <summary>
        /// Component of each dynamic part, by the part's id.
        /// </summary>
        public Dictionary<string, FilterComponent> FilterComponents
        {
            get { return _FilterComponents; }
        }

        public List<DynamiqueSaves> Dynamiques
        {
            get { return _Raw.Dynamiques; }
        }

        /// <summary>
        /// The query (or its FROM part) the filter applies to; a dynamic part's component follows its owner's.
        /// </summary>
        public string Query
        {
            get { return _Parent != null ? _Parent.Query : _Query; }
        }

        /// <summary>
        /// The catalogue entries that apply to the query (all of them when there is no query).
        /// </summary>
        public List<ExtractCategory[]> AppliedCategories
        {
            get { return _Entrees.Where(e => TableDe(e[0], Query) != null).ToList(); }
        }

        #endregion Propriétés

        #region Catégories

        /// <summary>
        /// Replaces the catalogue by the built-in one.
        /// </summary>
        public void AddBuiltinCategories()
        {
            _Entrees.Clear();
            _Entrees.Add(new[] { NouvelleCategorie("Marque", "Marques", "article", "marque", ExtractKind.Liste, 0) });
            _Entrees.Add(new[] { NouvelleCategorie("Fournisseur", "Fournisseurs", "article", "fournisseur", ExtractKind.Liste, 0) });
            _Entrees.Add(new[]
            {
                NouvelleCategorie("Rayon", "Rayons / familles", "article", "rayon", ExtractKind.Liste, 1),
                NouvelleCategorie("Famille", "Familles", "article", "famille", ExtractKind.Liste, 0)
            });
            ExtractCategory magasin = NouvelleCategorie("Magasin", "Magasins", "magasin", "magasin", ExtractKind.Liste, 0);
            magasin.ExtractInfos.Tables = new[] { "vente", "stock", "magasin" };
            _Entrees.Add(new[] { magasin });
            _Entrees.Add(new[] { NouvelleCategorie("DateVente", "Date de vente", "vente", "date_vente", ExtractKind.Date, 0) });
            _Entrees.Add(new[] { NouvelleCategorie("Stock", "Stock à date", "stock", "date_mouvement", ExtractKind.Periode, 0) });
        }

        private static ExtractCategory NouvelleCategorie(string Id, string Libelle, string Table, string Colonne, ExtractKind Kind, int LevelsDepth)
        {
            return new ExtractCategory
            {
                ExtractInfos = new ExtractInfos { Id = Id, Libelle = Libelle, Table = Table, Colonne = Colonne, Kind = Kind },
                LevelsDepth = LevelsDepth
            };
        }

        public void FilterQuery(string Query)
        {
            _Query = Query ?? "";
        }

        /// <summary>
        /// The first of the category's tables that the query names as a word; its main table when
        /// there is no query; null when the category does not apply.
        /// </summary>
        private static string TableDe(ExtractCategory Category, string Query)
        {
            if (string.IsNullOrWhiteSpace(Query))
                return Category.ExtractInfos.Table;
            return Category.ExtractInfos.Tables.FirstOrDefault(t => NommeTable(Query, t));
        }

        private static bool NommeTable(string Query, string Table)
        {
            return Regex.IsMatch(Query, @"\b" + Regex.Escape(Table) + @"\b", RegexOptions.IgnoreCase);
        }

        private ExtractCategory TrouveCategorie(string Id)
        {
            return _Entrees.SelectMany(e => e).FirstOrDefault(c => c.ExtractInfos.Id == Id);
        }

        /// <summary>
        /// The category and a copy of its date or period setting; null when unknown or not applicable.
        /// </summary>
        public SQLExtractedCategory this[string CategoryId]
        {
            get
            {
                ExtractCategory category = TrouveCategorie(CategoryId);
                if (category == null || TableDe(category, Query) == null)
                    return null;
                Categorie selection = _Raw.Trouve(CategoryId, false);
                SQLExtractedCategory result = new SQLExtractedCategory { Category = category };
                if (category.ExtractInfos.Kind == ExtractKind.Date)
                {
                    result.Date = new DateComplexe();
                    if (selection != null && selection.Date != null)
                        result.Date.CopieDepuis(selection.Date);
                }
                else if (category.ExtractInfos.Kind == ExtractKind.Periode)
                {
                    result.Periode = new DateComplexePeriode();
                    if (selection != null && selection.Periode != null)
                        result.Periode.CopieDepuis(selection.Periode);
                }
                return result;
            }
        }

        /// <summary>
        /// Whether Value is checked in the category ColumnId (ExtractInfos.Id). Setting it raises
        /// SelectionChanged when it changes and no Begin/End is open.
        /// </summary>
        public bool this[string ColumnId, string Value]
        {
            get
            {
                Categorie selection = _Raw.Trouve(ColumnId, false);
                return selection != null && Value != null && selection.Valeurs.Contains(Value);
            }
            set
            {
                if (Value == null || this[ColumnId, Value] == value)
                    return;
                Categorie selection = _Raw.Trouve(ColumnId, true);
                if (value)
                    selection.Valeurs.Add(Value);
                else
                {
                    selection.Valeurs.Remove(Value);
                    Nettoie(selection);
                }
                Changed();
            }
        }

        public void SetDate(string CategoryId, DateComplexe Date)
        {
            Categorie selection = _Raw.Trouve(CategoryId, true);
            if (Date.EstLeMemeQue(selection.Date))
                return;
            if (selection.Date == null)
                selection.Date = new DateComplexe();
            selection.Date.CopieDepuis(Date);
            Changed();
        }

        public void SetDate(string CategoryId, DateComplexePeriode Date)
        {
            Categorie selection = _Raw.Trouve(CategoryId, true);
            if (Date.EstLeMemeQue(selection.Periode))
                return;
            if (selection.Periode == null)
                selection.Periode = new DateComplexePeriode();
            selection.Periode.CopieDepuis(Date);
            Changed();
        }

        /// <summary>
        /// Values checked, or a date/period mode other than none.
        /// </summary>
        public bool HasSelection(string CategoryId)
        {
            Categorie selection = _Raw.Trouve(CategoryId, false);
            return selection != null && selection.EstActive;
        }

        private void Nettoie(Categorie Selection)
        {
            if (Selection.Valeurs.Count == 0 && Selection.Date == null && Selection.Periode == null)
                _Raw.Categories.Remove(Selection);
        }

        #endregion Catégories

        #region Valeurs

        /// <summary>
        /// The distinct value rows of an entry (one string per level), sorted. Read through
        /// GetLieur(), or from the disk cache when ExtractCategory.GeneralUseDiskCache is on.
        /// </summary>
        public List<string[]> GetValues(ExtractCategory[] Entry)
        {
            string fichier = null;
            if (ExtractCategory.GeneralUseDiskCache)
            {
                fichier = Path.Combine(ExtractCategory.DiskCacheFolder,
                    string.Join("_", Entry.Select(c => c.ExtractInfos.Id)) + ".cache");
                if (File.Exists(fichier))
                    return LitCache(fichier);
            }

            List<string[]> rows = new List<string[]>();
            RepGestionSQL.ISqlConnectionsPool lieur = GetLieur();
            if (lieur == null)
                return rows;

            string table = Entry[0].ExtractInfos.Table;
            string[] colonnes = Entry.Select(c => table + "." + c.ExtractInfos.Colonne).ToArray();
            string sql = "SELECT DISTINCT " + string.Join(", ", colonnes) + " FROM " + table
                + " WHERE " + colonnes[0] + " IS NOT NULL ORDER BY " + string.Join(", ", colonnes);
            using (DbConnection connection = lieur.GetConnection())
            using (DbCommand command = connection.CreateCommand())
            {
                command.CommandText = sql;
                using (DbDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        string[] row = new string[colonnes.Length];
                        for (int i = 0; i < row.Length; i++)
                            row[i] = reader.IsDBNull(i) ? "" : Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture);
                        rows.Add(row);
                    }
                }
            }

            if (fichier != null)
                EcritCache(fichier, rows);
            return rows;
        }

        private static List<string[]> LitCache(string Fichier)
        {
            List<string[]> rows = new List<string[]>();
            using (BinaryReader reader = new BinaryReader(File.OpenRead(Fichier)))
            {
                int count = reader.ReadInt32();
                int levels = reader.ReadInt32();
                for (int r = 0; r < count; r++)
                {
                    string[] row = new string[levels];
                    for (int i = 0; i < levels; i++)
                        row[i] = reader.ReadString();
                    rows.Add(row);
                }
            }
            return rows;
        }

        private static void EcritCache(string Fichier, List<string[]> Rows)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Fichier));
            using (BinaryWriter writer = new BinaryWriter(File.Create(Fichier)))
            {
                writer.Write(Rows.Count);
                writer.Write(Rows.Count > 0 ? Rows[0].Length : 0);
                foreach (string[] row in Rows)
                    foreach (string cell in row)
                        writer.Write(cell);
            }
        }

        #endregion Valeurs

        #region Sélection

        public event EventHandler SelectionChanged;

        public void BeginSelectionChanged()
        {
            _NiveauSelection++;
        }

        /// <summary>
        /// Raises SelectionChanged when the outermost Begin ends.
        /// </summary>
        public void EndSelectionChanged()
        {
            if (_NiveauSelection > 0)
                _NiveauSelection--;
            Changed();
        }

        /// <summary>
        /// Ends a Begin without raising SelectionChanged.
        /// </summary>
        public void EndSelectionChangedNonOnSelection()
        {
            if (_NiveauSelection > 0)
                _NiveauSelection--;
        }

        /// <summary>
        /// Raises SelectionChanged unless inside Begin/End.
        /// </summary>
        private void Changed()
        {
            if (_NiveauSelection == 0 && SelectionChanged != null)
                SelectionChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// The selection as XML; "" when nothing is selected. Setting it replaces the selection ("" clears it).
        /// </summary>
        public string XMLFilter
        {
            get
            {
                if (_Raw.EstVide)
                    return "";
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                ns.Add("", "");
                using (StringWriter texte = new StringWriter(CultureInfo.InvariantCulture))
                {
                    using (XmlWriter writer = XmlWriter.Create(texte, new XmlWriterSettings { OmitXmlDeclaration = true }))
                        _Serializer.Serialize(writer, _Raw, ns);
                    return texte.ToString();
                }
            }
            set
            {
                Extractor.Filters lu = new Extractor.Filters();
                if (!string.IsNullOrEmpty(value))
                {
                    using (StringReader texte = new StringReader(value))
                        lu = (Extractor.Filters)_Serializer.Deserialize(texte);
                }
                Remplace(lu);
                Changed();
            }
        }

        public void ResetFilter()
        {
            Remplace(new Extractor.Filters());
            Changed();
        }

        /// <summary>
        /// Takes the content of Source, keeping the _Raw object and its lists (the part list may be
        /// bound to a window), and rebuilds the parts' components.
        /// </summary>
        private void Remplace(Extractor.Filters Source)
        {
            foreach (FilterComponent component in _FilterComponents.Values)
                component.SelectionChanged -= Partie_SelectionChanged;
            _FilterComponents.Clear();
            _Raw.Categories.Clear();
            _Raw.Categories.AddRange(Source.Categories);
            _Raw.Dynamiques.Clear();
            _Raw.Dynamiques.AddRange(Source.Dynamiques);
            foreach (DynamiqueSaves part in _Raw.Dynamiques)
                AjouteComposant(part);
        }

        #endregion Sélection

        #region Dynamique

        /// <summary>
        /// Turns the dynamic filter on or off; the group IdFiltre is the one the window offers.
        /// </summary>
        public void SetModeDynamique(string IdFiltre, bool Actif)
        {
            ActifDynamique = Actif;
        }

        /// <summary>
        /// Adds a part of type Type, with its own component in FilterComponents.
        /// </summary>
        public DynamiqueSaves AddDynamique(ParamDynamique Type, FilterMode Mode)
        {
            DynamiqueSaves part = new DynamiqueSaves
            {
                Id = Guid.NewGuid().ToString("N"),
                Name = Type.Nom,
                TypeId = Type.Id,
                FilterMode = Mode
            };
            _Raw.Dynamiques.Add(part);
            AjouteComposant(part);
            Changed();
            return part;
        }

        public void RemoveDynamique(DynamiqueSaves Part)
        {
            if (!_Raw.Dynamiques.Remove(Part))
                return;
            FilterComponent component;
            if (_FilterComponents.TryGetValue(Part.Id, out component))
            {
                component.SelectionChanged -= Partie_SelectionChanged;
                _FilterComponents.Remove(Part.Id);
            }
            Changed();
        }

        private void AjouteComposant(DynamiqueSaves Part)
        {
            if (Part.Filtre == null)
                Part.Filtre = new Extractor.Filters();
            FilterComponent component = new FilterComponent
            {
                _Parent = this,
                _Entrees = _Entrees,
                _Raw = Part.Filtre,
                IncludeQuarantineDatas = Extractor.Filters.QuarantineState.QuarantineDatasAndNormal
            };
            component.SelectionChanged += Partie_SelectionChanged;
            _FilterComponents[Part.Id] = component;
        }

        private void Partie_SelectionChanged(object sender, EventArgs e)
        {
            Changed();
        }

        #endregion Dynamique

        #region SQL

        /// <summary>
        /// WHERE fragment for the query: the selection, the quarantine, the dynamic parts (when
        /// ActifDynamique) and the session's forced filters, ANDed; "" when nothing applies.
        /// </summary>
        public string SQLFilter
        {
            get
            {
                string query = Query;
                List<string> pieces = new List<string>();
                pieces.AddRange(SqlSelection(_Raw, query));
                if (ActifDynamique)
                    pieces.AddRange(SqlDynamiques(_Raw, _FilterComponents, query));
                if (IncludeQuarantineDatas == Extractor.Filters.QuarantineState.NormalDatasOnly)
                {
                    for (int i = 0; i < _Quarantaines.GetLength(0); i++)
                        if (NommeTable(query, _Quarantaines[i, 0]))
                            pieces.Add(_Quarantaines[i, 0] + "." + _Quarantaines[i, 1] + " = 0");
                }
                if (CurrentSessionForcedFilters != null)
                {
                    pieces.AddRange(SqlSelection(CurrentSessionForcedFilters, query));
                    pieces.AddRange(SqlDynamiques(CurrentSessionForcedFilters, CurrentSessionForcedFilterComponents, query));
                }
                return string.Join(" AND ", pieces);
            }
        }

        /// <summary>
        /// The only way a value enters SQLFilter: quoted, single quotes doubled.
        /// </summary>
        private static string Quote(string Value)
        {
            return "'" + Value.Replace("'", "''") + "'";
        }

        private static string Quote(DateTime Date)
        {
            return Quote(Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// One piece per entry of the catalogue that applies to the query and has a selection.
        /// </summary>
        private List<string> SqlSelection(Extractor.Filters Raw, string Query)
        {
            List<string> pieces = new List<string>();
            foreach (ExtractCategory[] entree in _Entrees)
            {
                List<string> niveaux = new List<string>();
                foreach (ExtractCategory category in entree)
                {
                    Categorie selection = Raw.Trouve(category.ExtractInfos.Id, false);
                    string table = TableDe(category, Query);
                    if (selection == null || table == null)
                        continue;
                    string colonne = table + "." + category.ExtractInfos.Colonne;
                    string sql = null;
                    switch (category.ExtractInfos.Kind)
                    {
                        case ExtractKind.Liste:
                            if (selection.Valeurs.Count > 0)
                                sql = colonne + " IN (" + string.Join(", ", selection.Valeurs.Select(Quote)) + ")";
                            break;
                        case ExtractKind.Date:
                            sql = SqlDate(colonne, selection.Date);
                            break;
                        case ExtractKind.Periode:
                            sql = SqlPeriode(colonne, selection.Periode);
                            break;
                    }
                    if (sql != null)
                        niveaux.Add(sql);
                }
                if (niveaux.Count == 1)
                    pieces.Add(niveaux[0]);
                else if (niveaux.Count > 1)
                    pieces.Add("(" + string.Join(" OR ", niveaux) + ")");
            }
            return pieces;
        }

        private static string SqlDate(string Colonne, DateComplexe Date)
        {
            if (Date == null)
                return null;
            string sql;
            DateTime today = DateTime.Today;
            switch (Date.Mode)
            {
                case FilterDateData.ApplicationIntervalle_1:
                    sql = Colonne + " >= " + Quote(Date.DatePersoDebut) + " AND " + Colonne + " <= " + Quote(Date.DatePersoFin);
                    break;
                case FilterDateData.DepuisNAnnees_29:
                    sql = Colonne + " >= " + Quote(today.AddYears(Date.AnneeX)) + " AND " + Colonne + " <= " + Quote(today);
                    break;
                case FilterDateData.ApplicationIntervalleFale_32:
                    sql = Colonne + " >= " + Quote(Date.DatePersoDebut);
                    break;
                default:
                    return null;
            }
            if (Date.ModeInterpretation == FilterMode.Exclude_From_Filter)
                sql = "NOT (" + sql + ")";
            // Undated rows are kept in both modes (NOT alone would drop them).
            if (Date.InclureQuandPasDeDate)
                sql = "(" + sql + " OR " + Colonne + " IS NULL)";
            return sql;
        }

        private static string SqlPeriode(string Colonne, DateComplexePeriode Periode)
        {
            if (Periode == null || Periode.Mode != FilterDatePeriodeData.DatePerso)
                return null;
            string sql = Colonne + " <= " + Quote(Periode.DatePerso);
            if (Periode.ModeInterpretation == FilterMode.Exclure)
                sql = "NOT (" + sql + ")";
            return sql;
        }

        /// <summary>
        /// (plus parts ORed) AND NOT each minus part; a part is its type's condition AND its component's selection.
        /// </summary>
        private List<string> SqlDynamiques(Extractor.Filters Raw, Dictionary<string, FilterComponent> Components, string Query)
        {
            List<string> plus = new List<string>();
            List<string> pieces = new List<string>();
            foreach (DynamiqueSaves part in Raw.Dynamiques)
            {
                ParamDynamique type = FiltreDynamique.List.Find(p => p.Id == part.TypeId);
                if (type == null)
                    throw new InvalidOperationException(LoadResources.LoadPack.StringFormat("Type de filtre dynamique inconnu «{0}»", part.TypeId));
                FilterComponent component;
                Extractor.Filters selection = Components != null && Components.TryGetValue(part.Id, out component)
                    ? component.RAWFilter : part.Filtre;
                List<string> morceaux = new List<string> { "(" + type.Condition + ")" };
                if (selection != null)
                    morceaux.AddRange(SqlSelection(selection, Query));
                string sql = morceaux.Count == 1 ? morceaux[0] : "(" + string.Join(" AND ", morceaux) + ")";
                if (part.FilterMode == FilterMode.Plus)
                    plus.Add(sql);
                else
                    pieces.Add("NOT " + sql);
            }
            if (plus.Count == 1)
                pieces.Insert(0, plus[0]);
            else if (plus.Count > 1)
                pieces.Insert(0, "(" + string.Join(" OR ", plus) + ")");
            return pieces;
        }

        #endregion SQL
    }
}
