// Stand-in for the host's Listes list controls: BrowseMem<T>, a BListView bound to a List<T>.
using System.Collections.Generic;

namespace Listes
{
    /// <summary>
    /// Shows a List&lt;T&gt;: for each item ControleLigneParLigne decides whether it gets a row and
    /// AppelLigneParLigne fills that row (one cell per column plus the hidden cell at index Columns.Count).
    /// </summary>
    public class BrowseMem<T> : BListView
    {
        public delegate void DAppelLigneParLigne(List<T> Liste, T DonneeDansListe, BListViewItem Ligne);
        public delegate void DControleLigneParLigne(List<T> Liste, T DonneeDansListe, ref bool AfficherLigne);

        public event DAppelLigneParLigne AppelLigneParLigne;
        public event DControleLigneParLigne ControleLigneParLigne;

        private List<T> _Liste;

        /// <summary>The bound list; setting it fills the rows.</summary>
        public List<T> Liste
        {
            get { return _Liste; }
            set
            {
                _Liste = value;
                RefreshListe();
            }
        }

        /// <summary>Fills the rows again from the bound list (the selected index is kept).</summary>
        public void RefreshListe()
        {
            BListViewItemCollection lignes = new BListViewItemCollection();
            if (_Liste != null)
            {
                foreach (T donnee in _Liste)
                {
                    bool afficher = true;
                    if (ControleLigneParLigne != null)
                        ControleLigneParLigne(_Liste, donnee, ref afficher);
                    if (!afficher)
                        continue;
                    BListViewItem ligne = new BListViewItem(Columns.Count + 1);
                    ligne.data[Columns.Count].donnee = donnee;
                    if (AppelLigneParLigne != null)
                        AppelLigneParLigne(_Liste, donnee, ligne);
                    lignes.Add(ligne);
                }
            }
            SetItemSansPurge(lignes);
        }
    }
}
