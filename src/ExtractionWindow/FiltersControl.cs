using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Filters.Extractor;
using ExtractionWindow.UIFiltresPerso;

namespace ExtractionWindow
{
    /// <summary>
    /// Filters panel of FiltersWindow: the categories that apply to the component's query on the left
    /// (bold when they hold a selection), the editor of the chosen one on the right (a value list, a
    /// DateBornage or a DatePeriode). Every edit goes straight to ExtractComponent.
    /// </summary>
    public class FiltersControl : UserControl, SelectionFiltre.IFiltersControl
    {
        #region Fields

        /// <summary>
        /// Value lists already built, by entry id (the id of the entry's first category). SelectionFiltre
        /// removes an entry to have it rebuilt in the other display mode.
        /// </summary>
        public readonly Dictionary<string, Listes.BListViewItemCollection> CacheCategoriesItems = new Dictionary<string, Listes.BListViewItemCollection>();

        private Filters.FilterComponent _ExtractComponent;
        private readonly SelectionFiltre.TComSelectFiltre _ComSelectFiltre = new SelectionFiltre.TComSelectFiltre();
        private ExtractCategory[] _Entree;
        private string _XmlInitial = "";
        private bool _Modifie;
        /// <summary>
        /// Raised while a date control is filled from the component, so its echo is not written back.
        /// </summary>
        private bool _Chargement;

        private System.ComponentModel.IContainer components = null;
        private SplitContainer splitContainer1;
        public Listes.BListView bListViewCategories;
        private Listes.BColumnHeader bColumnHeaderCategorie;
        private SelectionFiltre selectionFiltre1;
        private DateBornage dateBornage1;
        private DatePeriode datePeriode1;

        #endregion

        public FiltersControl()
        {
            InitializeComponent();
            _ComSelectFiltre.FiltersControl = this;
            AfficheEditeur(null);
        }

        #region Properties

        /// <summary>
        /// The component edited. Setting it lists its categories and follows its SelectionChanged; null
        /// detaches the panel.
        /// </summary>
        public Filters.FilterComponent ExtractComponent
        {
            get { return _ExtractComponent; }
            set
            {
                if (_ExtractComponent != null)
                {
                    _Modifie = _ExtractComponent.XMLFilter != _XmlInitial;
                    _ExtractComponent.SelectionChanged -= ExtractComponent_SelectionChanged;
                }
                _ExtractComponent = value;
                lock (CacheCategoriesItems)
                    CacheCategoriesItems.Clear();
                Listes.BListViewItemCollection lignes = new Listes.BListViewItemCollection();
                if (_ExtractComponent != null)
                {
                    _XmlInitial = _ExtractComponent.XMLFilter;
                    _Modifie = false;
                    _ExtractComponent.SelectionChanged += ExtractComponent_SelectionChanged;
                    foreach (ExtractCategory[] entree in _ExtractComponent.AppliedCategories)
                    {
                        Listes.BListViewItem ligne = new Listes.BListViewItem(2);
                        ligne.data[0].donnee = entree[0].ExtractInfos.Libelle;
                        ligne.data[1].donnee = entree;
                        lignes.Add(ligne);
                    }
                }
                bListViewCategories.SetItemSansPurge(lignes);
                ChangeAffichageSelectionFilter();
                // The first entry is shown; the event is raised again when it was already the selected row.
                if (bListViewCategories.Selected != 0)
                    bListViewCategories.Selected = lignes.Count > 0 ? 0 : -1;
                else
                    bListViewCategories.AnnounceNewSelection();
            }
        }

        /// <summary>
        /// Whether the filter differs from the one the component had when it was set; kept as it was
        /// when the component is detached (so a cancelled window answers false).
        /// </summary>
        public bool HaveModifiedFilters
        {
            get { return _ExtractComponent != null ? _ExtractComponent.XMLFilter != _XmlInitial : _Modifie; }
        }

        #endregion

        #region IFiltersControl

        /// <summary>
        /// Shows in bold the entries holding a selection (at any of their levels).
        /// </summary>
        public void ChangeAffichageSelectionFilter()
        {
            foreach (Listes.BListViewItem ligne in bListViewCategories.Items)
            {
                bool selection = false;
                if (_ExtractComponent != null)
                    foreach (ExtractCategory categorie in (ExtractCategory[])ligne.data[1].donnee)
                        selection |= _ExtractComponent.HasSelection(categorie.ExtractInfos.Id);
                ligne.data[0].Apparence = selection ? 2 : 0;
            }
            bListViewCategories.Invalidate();
        }

        #endregion

        #region Affichage

        private void bListViewCategories_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = bListViewCategories.Selected;
            AfficheEditeur(i >= 0 && _ExtractComponent != null ? (ExtractCategory[])bListViewCategories.Items[i].data[1].donnee : null);
        }

        /// <summary>
        /// Shows the editor of an entry, filled from the component (null: none).
        /// </summary>
        private void AfficheEditeur(ExtractCategory[] Entree)
        {
            _Entree = Entree;
            ExtractKind kind = Entree == null ? ExtractKind.Liste : Entree[0].ExtractInfos.Kind;
            if (Entree != null)
            {
                string id = Entree[0].ExtractInfos.Id;
                if (kind == ExtractKind.Liste)
                    AfficheListe(Entree, id);
                else
                    ChargeDate(id);
            }
            selectionFiltre1.Visible = Entree != null && kind == ExtractKind.Liste;
            dateBornage1.Visible = Entree != null && kind == ExtractKind.Date;
            datePeriode1.Visible = Entree != null && kind == ExtractKind.Periode;
        }

        private void AfficheListe(ExtractCategory[] Entree, string Id)
        {
            IBrouseSelectFilter liste = selectionFiltre1;
            liste.SetIdCategorie(Id, Entree, this);
            liste.SetParametre(_ComSelectFiltre, _ExtractComponent);
            liste.TextColonne = Entree[0].ExtractInfos.Libelle;
            // The saved "filtre" setting true means flat; an entry without levels is always flat.
            bool plat = Entree[0].LevelsDepth == 0 || (bool)Parametre.CurrentUser.ConfortParams.GetParam("filtre", Id, false);
            if (plat)
                liste.LinearizeWizz(true);
            else
                liste.TreearizeWizz();
            Listes.BListViewItemCollection items;
            lock (CacheCategoriesItems)
            {
                if (!CacheCategoriesItems.TryGetValue(Id, out items))
                {
                    items = ConstruitItems(Entree, plat);
                    CacheCategoriesItems[Id] = items;
                }
            }
            liste.Items = items;
        }

        /// <summary>
        /// Rows of an entry's values: data[0] the shown text and its check, data[1] the value and, in
        /// Tag, the category of its level. A tree has the first level's values as parents; flat, every
        /// value of every level is a row.
        /// </summary>
        private Listes.BListViewItemCollection ConstruitItems(ExtractCategory[] Entree, bool Plat)
        {
            Listes.BListViewItemCollection racines = new Listes.BListViewItemCollection();
            Dictionary<string, Listes.BListViewItem> noeuds = new Dictionary<string, Listes.BListViewItem>();
            foreach (string[] valeurs in _ExtractComponent.GetValues(Entree))
            {
                Listes.BListViewItem parent = null;
                string chemin = "";
                for (int niveau = 0; niveau < valeurs.Length && niveau < Entree.Length; niveau++)
                {
                    // A deeper level without value leaves its parent as a leaf.
                    if (niveau > 0 && valeurs[niveau] == "")
                        break;
                    chemin = Plat ? niveau + "\n" + valeurs[niveau] : chemin + "\n" + valeurs[niveau];
                    Listes.BListViewItem noeud;
                    if (!noeuds.TryGetValue(chemin, out noeud))
                    {
                        noeud = new Listes.BListViewItem(2);
                        noeud.data[0].donnee = valeurs[niveau];
                        noeud.data[1].donnee = valeurs[niveau];
                        noeud.data[1].Tag = Entree[niveau];
                        noeuds.Add(chemin, noeud);
                        if (parent == null || Plat)
                            racines.Add(noeud);
                        else
                            parent.Enfants.Add(noeud);
                    }
                    parent = noeud;
                }
            }
            SynchroniseCoches(racines);
            return racines;
        }

        /// <summary>
        /// Sets every row of a built list (children and rows hidden by the search included) from the
        /// component, each after the category of its level.
        /// </summary>
        private void SynchroniseCoches(Listes.BListViewItemCollection Items)
        {
            foreach (Listes.BListViewItem item in Items.ListTree)
            {
                ExtractCategory categorie = item.data[1].Tag as ExtractCategory;
                if (categorie != null)
                    item.data[0].Check = _ExtractComponent[categorie.ExtractInfos.Id, item.data[1].donnee as string] ? CheckState.Checked : CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Fills the date or period control of the entry shown from (a copy of) the component's setting.
        /// </summary>
        private void ChargeDate(string Id)
        {
            SQLExtractedCategory categorie = _ExtractComponent[Id];
            _Chargement = true;
            try
            {
                if (_Entree[0].ExtractInfos.Kind == ExtractKind.Date)
                    dateBornage1.Date = categorie.Date;
                else
                    datePeriode1.Date = categorie.Periode;
            }
            finally
            {
                _Chargement = false;
            }
        }

        #endregion

        #region Evènements

        /// <summary>
        /// A change made elsewhere (XML set, reset) re-syncs the lists and the date shown; a change
        /// coming from the list itself (isolationLevel) only refreshes the marks.
        /// </summary>
        private void ExtractComponent_SelectionChanged(object sender, EventArgs e)
        {
            if (_ComSelectFiltre.isolationLevel == 0)
            {
                lock (CacheCategoriesItems)
                {
                    foreach (Listes.BListViewItemCollection items in CacheCategoriesItems.Values)
                        SynchroniseCoches(items);
                }
                if (_Entree != null)
                {
                    string id = _Entree[0].ExtractInfos.Id;
                    if (_Entree[0].ExtractInfos.Kind != ExtractKind.Liste)
                        ChargeDate(id);
                    else if (_Entree.Length == 1)
                        selectionFiltre1.ResyncFromXML(id);
                    else
                    {
                        // ResyncFromXML reads every row in the first level's category: a tree's
                        // rows are set above, each after its own level; the parents follow their
                        // children as when the list was set.
                        if (selectionFiltre1.TreeColumn != null)
                            selectionFiltre1.ControlCheckTree();
                        selectionFiltre1.InvalidateListe();
                    }
                }
            }
            ChangeAffichageSelectionFilter();
        }

        /// <summary>
        /// DataChanged of the date and period controls: the setting shown is copied into the component.
        /// </summary>
        private void Date_DataChanged(object sender, EventArgs e)
        {
            if (_Chargement || _ExtractComponent == null || _Entree == null)
                return;
            _ComSelectFiltre.isolationLevel++;
            try
            {
                if (sender == dateBornage1)
                    _ExtractComponent.SetDate(_Entree[0].ExtractInfos.Id, dateBornage1.Date);
                else
                    _ExtractComponent.SetDate(_Entree[0].ExtractInfos.Id, datePeriode1.Date);
            }
            finally
            {
                _ComSelectFiltre.isolationLevel--;
            }
            ChangeAffichageSelectionFilter();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (_ExtractComponent != null)
                    _ExtractComponent.SelectionChanged -= ExtractComponent_SelectionChanged;
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        private void InitializeComponent()
        {
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bListViewCategories = new Listes.BListView();
            this.bColumnHeaderCategorie = new Listes.BColumnHeader();
            this.selectionFiltre1 = new ExtractionWindow.UIFiltresPerso.SelectionFiltre();
            this.dateBornage1 = new ExtractionWindow.UIFiltresPerso.DateBornage();
            this.datePeriode1 = new ExtractionWindow.UIFiltresPerso.DatePeriode();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.bListViewCategories);
            this.splitContainer1.Panel2.Controls.Add(this.selectionFiltre1);
            this.splitContainer1.Panel2.Controls.Add(this.dateBornage1);
            this.splitContainer1.Panel2.Controls.Add(this.datePeriode1);
            this.splitContainer1.Size = new System.Drawing.Size(577, 287);
            this.splitContainer1.SplitterDistance = 170;
            this.splitContainer1.TabIndex = 0;
            // 
            // bColumnHeaderCategorie
            // 
            this.bColumnHeaderCategorie.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeaderCategorie.Text = "Catégories";
            this.bColumnHeaderCategorie.Width = 166;
            // 
            // bListViewCategories
            // 
            this.bListViewCategories.Columns.AddRange(new Listes.BColumnHeader[] { this.bColumnHeaderCategorie });
            this.bListViewCategories.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bListViewCategories.Location = new System.Drawing.Point(0, 0);
            this.bListViewCategories.Name = "bListViewCategories";
            this.bListViewCategories.Size = new System.Drawing.Size(170, 287);
            this.bListViewCategories.StyleCase.AddRange(new Listes.BStyle[] {
            new Listes.BStyle { Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold), SelectFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold) }});
            this.bListViewCategories.TabIndex = 0;
            this.bListViewCategories.TailleHeader = 20;
            this.bListViewCategories.Tailleligne = 18;
            this.bListViewCategories.SelectedIndexChanged += new System.EventHandler(this.bListViewCategories_SelectedIndexChanged);
            this.bListViewCategories.Resize += new System.EventHandler((sender, e) => this.bColumnHeaderCategorie.Width = this.bListViewCategories.Width - 4);
            // 
            // selectionFiltre1
            // 
            this.selectionFiltre1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.selectionFiltre1.Name = "selectionFiltre1";
            this.selectionFiltre1.TabIndex = 0;
            // 
            // dateBornage1
            // 
            this.dateBornage1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dateBornage1.Name = "dateBornage1";
            this.dateBornage1.TabIndex = 1;
            this.dateBornage1.DataChanged += new System.EventHandler(this.Date_DataChanged);
            // 
            // datePeriode1
            // 
            this.datePeriode1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.datePeriode1.Name = "datePeriode1";
            this.datePeriode1.TabIndex = 2;
            this.datePeriode1.DataChanged += new System.EventHandler(this.Date_DataChanged);
            // 
            // FiltersControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.splitContainer1);
            this.Name = "FiltersControl";
            this.Size = new System.Drawing.Size(577, 287);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
