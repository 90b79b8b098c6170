// Stand-in for the host's Listes list controls: ListeAvecBouton, a BListView with a search panel on top
// (a text box that narrows the shown rows, and a button opening the list's context menu).
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Listes
{
    /// <summary>The search panel of a ListeAvecBouton: the search box, and bMenu (docked right) that opens MBrowse.</summary>
    public class PanelRecherche : Panel
    {
        public TextBox vTextBoxRecherche;
        public Button bMenu;
        internal ListeAvecBouton Liste;
        private bool _EnLayout;

        public PanelRecherche()
        {
            vTextBoxRecherche = new TextBox();
            vTextBoxRecherche.Location = new Point(1, 2);
            bMenu = new Button();
            bMenu.Text = "...";
            bMenu.Width = 26;
            bMenu.Dock = DockStyle.Right;
            Controls.Add(vTextBoxRecherche);
            Controls.Add(bMenu);
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // Sizing the box from OnRezisePanlRecherche lays the panel out again: not re-entered.
            if (_EnLayout || Liste == null)
                return;
            _EnLayout = true;
            try
            {
                Liste.RezisePanlRecherche();
            }
            finally
            {
                _EnLayout = false;
            }
        }
    }

    /// <summary>
    /// A BListView under a search panel. Typing in vPanelRecherche.vTextBoxRecherche narrows the rows to those whose
    /// shown text (any column) contains the typed text, ignoring case and accents; Items is then the shown rows, the
    /// full set is kept aside and comes back when the box is cleared. In a tree, a root shows when it or a node below
    /// it matches; a child shows when it, a parent or a node below it matches; parents of matches are expanded.
    /// </summary>
    public class ListeAvecBouton : BListView
    {
        protected PanelRecherche vPanelRecherche;
        /// <summary>The list's context menu, also opened by vPanelRecherche.bMenu.</summary>
        protected ContextMenu MBrowse;
        private BListViewItemCollection _Tous = new BListViewItemCollection();

        public ListeAvecBouton()
        {
            MBrowse = new ContextMenu();
            ContextMenu = MBrowse;
            vPanelRecherche = new PanelRecherche();
            vPanelRecherche.Dock = DockStyle.Top;
            vPanelRecherche.Height = 26;
            vPanelRecherche.Liste = this;
            vPanelRecherche.bMenu.Click += (s, e) => MBrowse.Show(vPanelRecherche.bMenu, new Point(0, vPanelRecherche.bMenu.Height));
            vPanelRecherche.vTextBoxRecherche.TextChanged += (s, e) => Filtre();
            Controls.Add(vPanelRecherche);
        }

        public bool ActiveBoldRecherche { get; set; }
        public bool ForceAvanceRecherche { get; set; }

        protected override int HautListe { get { return vPanelRecherche == null ? 0 : vPanelRecherche.Bottom; } }

        internal void RezisePanlRecherche()
        {
            OnRezisePanlRecherche();
            LignesChangees();
        }

        /// <summary>Called each time the search panel is laid out; places the search box left of bMenu.</summary>
        protected virtual void OnRezisePanlRecherche()
        {
            int droite = vPanelRecherche.bMenu.Visible ? vPanelRecherche.bMenu.Left : vPanelRecherche.ClientSize.Width;
            vPanelRecherche.vTextBoxRecherche.Width = Math.Max(0, droite - 4);
        }

        /// <summary>Takes the full set of rows; the shown ones are those the search keeps.</summary>
        public override void SetItemSansPurge(BListViewItemCollection Items)
        {
            _Tous = Items ?? new BListViewItemCollection();
            Filtre();
        }

        private string Recherche { get { return vPanelRecherche == null ? "" : vPanelRecherche.vTextBoxRecherche.Text.Trim(); } }

        private void Filtre()
        {
            if (Recherche == "")
            {
                base.SetItemSansPurge(_Tous);
                return;
            }
            BListViewItemCollection vue = new BListViewItemCollection();
            foreach (BListViewItem it in _Tous)
                if (Correspond(it) | DescendantCorrespond(it, true))
                    vue.Add(it);
            base.SetItemSansPurge(vue);
        }

        protected override bool EnfantVisible(BListViewItem Enfant)
        {
            if (Recherche == "")
                return true;
            for (BListViewItem p = Enfant; p != null; p = p.Parent)
                if (Correspond(p))
                    return true;
            return DescendantCorrespond(Enfant, false);
        }

        /// <summary>Whether a node below matches (in a tree); Deplie expands the nodes on the way to the matches.</summary>
        private bool DescendantCorrespond(BListViewItem It, bool Deplie)
        {
            if (TreeColumn == null || !It.HasEnfants)
                return false;
            bool trouve = false;
            foreach (BListViewItem e in It.Enfants)
                if (Correspond(e) | DescendantCorrespond(e, Deplie))
                {
                    trouve = true;
                    if (!Deplie)
                        break;
                }
            if (trouve && Deplie)
                It.Expanded = true;
            return trouve;
        }

        private bool Correspond(BListViewItem It)
        {
            string t = Recherche;
            CompareInfo ci = CultureInfo.CurrentCulture.CompareInfo;
            for (int c = 0; c < Columns.Count && c < It.data.Length; c++)
                if (ci.IndexOf(Columns[c].Formate(It.data[c].donnee), t, CompareOptions.IgnoreCase | CompareOptions.IgnoreNonSpace) >= 0)
                    return true;
            return false;
        }
    }
}
