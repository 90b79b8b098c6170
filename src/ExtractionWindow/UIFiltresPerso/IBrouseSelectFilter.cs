/*
 * Defines what a filter selection list must provide. It has a write-only column title, its item
 * collection, and category binding. It also covers repainting, switching between flat and tree
 * display, and attaching shared selection state.
 */
using Listes;
using Filters.Extractor;


namespace ExtractionWindow.UIFiltresPerso
{
    public interface IBrouseSelectFilter
    {
        string TextColonne { set; }
        BListViewItemCollection Items { get; set; }
        void SetIdCategorie(string ID, ExtractCategory[] Categories, FiltersControl FiltersControl);
        void InvalidateListe();
        void LinearizeWizz(bool Sort);
        void TreearizeWizz();
        void SetParametre(SelectionFiltre.TComSelectFiltre ComSelectFiltre, Filters.FilterComponent ExtractComponent);
    }
}
