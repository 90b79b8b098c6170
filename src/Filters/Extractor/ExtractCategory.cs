using System.ComponentModel;
using System.IO;
using Filters.Data;

namespace Filters.Extractor
{
    public enum ExtractKind
    {
        /// <summary>A list of values to check.</summary>
        Liste,
        /// <summary>A date range, edited by DateBornage.</summary>
        Date,
        /// <summary>A day up to which rows are kept, edited by DatePeriode.</summary>
        Periode
    }

    public enum FilterDateData
    {
        [Description("Aucun filtre")]
        NoFilter = 0,
        [Description("Entre deux dates")]
        ApplicationIntervalle_1 = 1,
        [Description("Depuis N années")]
        DepuisNAnnees_29 = 29,
        [Description("À partir d'une date")]
        ApplicationIntervalleFale_32 = 32
    }

    public enum FilterDatePeriodeData
    {
        [Description("Aucun filtre")]
        Aucun = 0,
        [Description("Jusqu'à une date")]
        DatePerso = 1
    }

    /// <summary>
    /// What a category filters: its id (also the key of its selection), label, table and column.
    /// </summary>
    public class ExtractInfos
    {
        public string Id { get; set; }
        public string Libelle { get; set; }
        public string Table { get; set; }
        public string Colonne { get; set; }
        public ExtractKind Kind { get; set; }

        private string[] _Tables;

        /// <summary>
        /// Tables the category applies to, in order of preference; by default only Table.
        /// </summary>
        public string[] Tables
        {
            get { return _Tables ?? new string[] { Table }; }
            set { _Tables = value; }
        }
    }

    public class ExtractCategory
    {
        public ExtractInfos ExtractInfos { get; set; }

        /// <summary>
        /// Number of levels under this category in its tree; 0 = flat.
        /// </summary>
        public int LevelsDepth { get; set; }

        /// <summary>
        /// When true, value lists are kept in files under DiskCacheFolder and read back from there.
        /// </summary>
        public static bool GeneralUseDiskCache;

        public static string DiskCacheFolder = Path.Combine(Path.GetTempPath(), "FiltersCache");
    }

    /// <summary>
    /// A category that applies to the component's query, with a copy of its date or period setting
    /// (null for a value list).
    /// </summary>
    public class SQLExtractedCategory
    {
        public ExtractCategory Category { get; set; }
        public DateComplexe Date { get; set; }
        public DateComplexePeriode Periode { get; set; }
    }
}
