namespace ExtractionWindow
{
    /// <summary>
    /// Permet de définir le mode d’extraction utilisé
    /// </summary>
    public enum ExtractMode : int
    {
        /// <summary>
        /// Full mode : sélection/désélection indépendante des lignes d’affichage et des lignes d’états
        /// </summary>
        Full = 0,
        /// <summary>
        /// Désactive le filtre
        /// </summary>
        None = 1,
        /// <summary>
        /// Active seulement une ligne parmi la liste
        /// </summary>
        OnlyOne = 2,
    }
}
