using System.Collections.Generic;
using System.Xml.Serialization;
using Filters.Dynamique;
using Filters.StructFilter;

namespace Filters.Extractor
{
    /// <summary>
    /// The raw selection of a FilterComponent, as serialised in XMLFilter.
    /// </summary>
    [XmlRoot("Filtre")]
    public class Filters
    {
        public enum QuarantineState
        {
            /// <summary>Quarantined rows are left out.</summary>
            NormalDatasOnly,
            QuarantineDatasAndNormal
        }

        [XmlElement("Categorie")]
        public List<Categorie> Categories = new List<Categorie>();

        /// <summary>
        /// The dynamic parts, each with its own selection.
        /// </summary>
        [XmlElement("Dynamique")]
        public List<DynamiqueSaves> Dynamiques = new List<DynamiqueSaves>();

        internal Categorie Trouve(string Id, bool Creer)
        {
            Categorie categorie = Categories.Find(c => c.Id == Id);
            if (categorie == null && Creer)
            {
                categorie = new Categorie { Id = Id };
                Categories.Add(categorie);
            }
            return categorie;
        }

        internal bool EstVide
        {
            get { return Dynamiques.Count == 0 && !Categories.Exists(c => c.EstActive); }
        }
    }
}
