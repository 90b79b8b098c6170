using System.Xml.Serialization;
using Filters.Extractor.Filter;

namespace Filters.Dynamique
{
    /// <summary>
    /// A type of dynamic filter registered by the host in FilterComponent.FiltreDynamique.List.
    /// </summary>
    public class ParamDynamique
    {
        public string Id { get; set; }
        public string Nom { get; set; }
        public string GroupeId { get; set; }

        /// <summary>
        /// SQL condition selecting the rows of this type, written against the tables of the query.
        /// </summary>
        public string Condition { get; set; }
    }

    /// <summary>
    /// A dynamic part in use: a type taken as Plus (added) or Moins (taken out), narrowed by the
    /// selection of its own component (FilterComponent.FilterComponents[Id]).
    /// </summary>
    public class DynamiqueSaves
    {
        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        /// <summary>
        /// Id of its ParamDynamique.
        /// </summary>
        [XmlAttribute]
        public string TypeId { get; set; }

        [XmlAttribute]
        public FilterMode FilterMode { get; set; }

        /// <summary>
        /// The selection of the part's component (the same object), kept here so that it travels in the XML.
        /// </summary>
        public Extractor.Filters Filtre { get; set; } = new Extractor.Filters();
    }
}
