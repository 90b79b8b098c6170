using System.Collections.Generic;
using System.Xml.Serialization;
using Filters.Data;
using Filters.Extractor;

namespace Filters.StructFilter
{
    /// <summary>
    /// The selection of one category in the XML filter: its checked values, or its date or period setting.
    /// </summary>
    public class Categorie
    {
        [XmlAttribute]
        public string Id;

        [XmlElement("Valeur")]
        public List<string> Valeurs = new List<string>();

        public DateComplexe Date;

        public DateComplexePeriode Periode;

        /// <summary>
        /// True when this category narrows the rows.
        /// </summary>
        internal bool EstActive
        {
            get
            {
                return Valeurs.Count > 0
                    || (Date != null && Date.Mode != FilterDateData.NoFilter)
                    || (Periode != null && Periode.Mode != FilterDatePeriodeData.Aucun);
            }
        }
    }
}
