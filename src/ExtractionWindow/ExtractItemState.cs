using System;

namespace ExtractionWindow
{
    /// <summary>
    /// Flags: a value may be both selected and not existing.
    /// </summary>
    [Flags]
    public enum ExtractItemState
    {
        Selected = 0x01, // L'item est sélectionné par le filtre
        NotExists = 0x02, // l’iteml n’existe pas (x d’internet)
    }
}
