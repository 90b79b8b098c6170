/*
 * A checkbox list lets the user pick which values of one extraction category a filter component
 * keeps, and it writes each check change back into that component, keyed by category id and item
 * value. SetParametre must run before any check change or dialog result is handled, because those
 * paths use the shared TComSelectFiltre and the component directly. SetIdCategorie binds the
 * category id, the categories and the owning FiltersControl, which drive column formatting and the
 * tree-display menu entry. Writes to the component are grouped between BeginSelectionChanged and
 * an End call, with the shared isolationLevel raised around them, and the owner is then told to
 * refresh through ChangeAffichageSelectionFilter. An item shows its value and check in data[0]; it
 * is written to the component only when data[1].Tag holds an ExtractCategory, with data[1].donnee
 * as the key.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;

using Filters.Extractor;
using RepCommon;
using VegaControl;

namespace ExtractionWindow.UIFiltresPerso
{
    /// <summary>
    /// Derives from ListeAvecBouton and reuses its search panel, vPanelRecherche, to hold the five
    /// action buttons.
    /// </summary>
    public class SelectionFiltre : Listes.ListeAvecBouton, IBrouseSelectFilter
    {
        #region VariablesPrivées
        /// <summary>
        /// Menu entry that flips the per-user "filtre" setting for the current category id.
        /// </summary>
        VMenuItem _Arbre;
        /// <summary>
        /// Receives the checked state of each tagged item, indexed by category id and item value.
        /// </summary>
        private Filters.FilterComponent _ExtractComponent;

        public string TextColonne { set { bColumnHeaderP.Text = value; } }

        /// <summary>
        /// Hides the base Items so that assignment goes through SetItemSansPurge rather than the
        /// base setter.
        /// </summary>
        public new Listes.BListViewItemCollection Items
        {
            get
            {
                return base.Items;
            }
            set
            {
                SetItemSansPurge(value);
            }
        }

        /// <summary>
        /// Shared with the owner: isolationLevel is raised around each write this class makes to
        /// the filter component, and FiltersControl is notified after changes.
        /// </summary>
        public class TComSelectFiltre
        {
            public int isolationLevel;
            public IFiltersControl FiltersControl;
        }

        /// <summary>
        /// Implemented by the owner to refresh its display after a selection change.
        /// </summary>
        public interface IFiltersControl
        {
            void ChangeAffichageSelectionFilter();
        }

        private TComSelectFiltre _ComSelectFiltre;
        /// <summary>
        /// Only element 0 is read, to decide whether the tree-display menu entry is shown.
        /// </summary>
        private Filters.Extractor.ExtractCategory[] _Categories;

        /// <summary>
        /// For the ids "Marque" and "Fournisseur" the column uses Transform casing with the PMarque
        /// procedure. Any other id sets NoCasing but leaves procStyle as it was.
        /// </summary>
        public void SetIdCategorie(string ID, Filters.Extractor.ExtractCategory[] Categories, FiltersControl FiltersControl)
        {
            _ID = ID;
            _Categories = Categories;
            _FiltersControl = FiltersControl;
            if (ID == "Marque" || ID == "Fournisseur")
            {
                bColumnHeaderP.FormatChamp = RepCommon.ColumnCasing.Transform;
                bColumnHeaderP.procStyle = ProcedureFormatage.PMarque;
            }
            else
                bColumnHeaderP.FormatChamp = RepCommon.ColumnCasing.NoCasing;
        }

        /// <summary>
        /// Key of both the per-user "filtre" setting and the owner's CacheCategoriesItems entry;
        /// empty until SetIdCategorie is called.
        /// </summary>
        private string _ID = "";
        private FiltersControl _FiltersControl;

        #endregion VariablesPrivées

        #region Constructeur
        public SelectionFiltre()
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();

            Resize += new EventHandler(SelectionFiltre_Resize);
            ChangeVisibleVScrollbar += new EventHandler(SelectionFiltre_Resize);
            // Called once directly so the column width is right before any resize event fires.
            SelectionFiltre_Resize(this, EventArgs.Empty);

           
            _Arbre = new VMenuItem(LoadResources.LoadPack.Translate("Affichage en arbre"));
            
            _Arbre.ActiveChecked = true;
            // Flips the stored boolean for this category, with a missing value read as false. It
            // then removes this id from the owner's item cache under lock and asks the category
            // list to announce a new selection.
            _Arbre.Click += new EventHandler((sender, e) =>
            {
                Parametre.CurrentUser.ConfortParams.SetParam("filtre", _ID, !(bool)Parametre.CurrentUser.ConfortParams.GetParam("filtre", _ID, false));
                if (_FiltersControl != null)
                {
                    lock (_FiltersControl.CacheCategoriesItems)
                    {
                        if (_FiltersControl.CacheCategoriesItems.ContainsKey(_ID))
                            _FiltersControl.CacheCategoriesItems.Remove(_ID);
                    }
                    _FiltersControl.bListViewCategories.AnnounceNewSelection();
                }
            });

            MBrowse.MenuItems.AddRange(new VMenuItem[] { _Arbre });

            MBrowse.Popup += new EventHandler((sender, e) =>
            {
                // Shown only when categories are set and the first has a non-zero LevelsDepth; a
                // non-null array must therefore have at least one element.
                _Arbre.Visible = _Categories != null && _Categories[0].LevelsDepth != 0;
                // A stored true leaves the entry unchecked; a stored false or a missing value
                // checks it.
                _Arbre.Checked = !(bool)Parametre.CurrentUser.ConfortParams.GetParam("filtre", _ID, false);
            });

            // Each button is moved from the designer layout into the search panel and docked
            // right, so the designer locations no longer apply.
            vPanelRecherche.Controls.Add(vButtonDecoche);
            vPanelRecherche.Controls.Add(vButtonInv);
            vPanelRecherche.Controls.Add(vButtonBorner);
            vPanelRecherche.Controls.Add(vButtonInclure);
            vPanelRecherche.Controls.Add(vButtonExclure);
            vButtonExclure.Dock = DockStyle.Right;
            vButtonInclure.Dock = DockStyle.Right;
            vButtonBorner.Dock = DockStyle.Right;
            vButtonInv.Dock = DockStyle.Right;
            vButtonDecoche.Dock = DockStyle.Right;

            vPanelRecherche.Padding = new System.Windows.Forms.Padding(0, 0, 0, 2);
        }

        #endregion Constructeur

        /// <summary>
        /// Column width is the control width minus 5, and also minus HauteurScrollBarV when the
        /// vertical bar shows. For example, a 399-wide control with a 17-pixel bar gives 377.
        /// </summary>
        private void SelectionFiltre_Resize(object sender, EventArgs e)
        {
            int w = 0;
            if (IsVScrollVisible())
                w = Width - 5 - base.HauteurScrollBarV;
            else
                w = Width - 5;
            bColumnHeaderP.Width = w;
        }

        #region Events
        private void vButtonDecoche_Click(object sender, EventArgs e)
        {
            // Columns[0] is bColumnHeaderP, the only column added in InitializeComponent.
            UnCheckBoxAll(Columns[0]);              
        }

        private void vButtonInv_Click(object sender, EventArgs e)
        {
            InvertCheckBox(bColumnHeaderP);
        }

        /// <summary>
        /// The dialog is owned by the parent form; its result is applied only when it closes, in
        /// myWin_Closed.
        /// </summary>
        private void vButtonInclure_Click(object sender, EventArgs e)
        {
            InclureWin myWin = new InclureWin();
            myWin.Owner = FindForm();
            myWin.Closed += new EventHandler(myWin_Closed);
            myWin.ShowOwned();
        }

        private void vButtonBorner_Click(object sender, EventArgs e)
        {
            BornerWin myWin = new BornerWin();
            myWin.Owner = FindForm();
            myWin.Closed += new EventHandler(myWin_Closed);
            myWin.ShowOwned();
        }


        private void vButtonExclure_Click(object sender, EventArgs e)
        {
            ExclureWin myWin = new ExclureWin();
            myWin.Owner = FindForm();
            myWin.Closed += new EventHandler(myWin_Closed);
            myWin.ShowOwned();
        }

        /// <summary>
        /// Applies the result of whichever dialog closed. The whole handler runs with
        /// isolationLevel raised by one, and each item write raises it by one more. Empty dialog
        /// values change nothing. An exception inside an apply loop is swallowed, but
        /// EndSelectionChanged still runs. An unknown sender type is logged. The owner is notified
        /// and the list repainted in every case.
        /// </summary>
        private void myWin_Closed(object sender, EventArgs e)
        {
            try
            {
                _ComSelectFiltre.isolationLevel++;
                if (sender is BornerWin)
                {
                    BornerWin myWin = (BornerWin)sender;
                    // Both bounds are required. Items whose display text sorts before Bornage_Deb
                    // or after Bornage_Fin under culture-sensitive CompareTo are unchecked, and
                    // items inside keep their state. For example, with bounds "B" and "D", "A" and
                    // "E" are unchecked and "C" is untouched.
                    if (myWin.Bornage_Deb != "" && myWin.Bornage_Fin != "")
                    {
                        _ExtractComponent.BeginSelectionChanged();
                        try
                        {
                            foreach (Listes.BListViewItem item in Items)
                            {
                                if (item.data[0].donnee.ToString().CompareTo(myWin.Bornage_Deb) < 0 || item.data[0].donnee.ToString().CompareTo(myWin.Bornage_Fin) > 0)
                                {
                                    if (item.data[1].Tag != null)
                                    {
                                        // The check is cleared before the branch below, so the
                                        // component always receives false for this item.
                                        item.data[0].Check = CheckState.Unchecked;
                                        string IdColumn = ((ExtractCategory)item.data[1].Tag).ExtractInfos.Id;
                                        try
                                        {
                                            _ComSelectFiltre.isolationLevel++;
                                            if (item.data[0].Check == CheckState.Checked)
                                                _ExtractComponent[IdColumn, (string)item.data[1].donnee] = true;
                                            else
                                                _ExtractComponent[IdColumn, (string)item.data[1].donnee] = false;
                                            // The owner is notified once per changed item and once
                                            // more after the handler's branches.
                                            _ComSelectFiltre.FiltersControl.ChangeAffichageSelectionFilter();
                                        }
                                        finally
                                        {
                                            _ComSelectFiltre.isolationLevel--;
                                        }
                                    }
                                }
                            }                            
                            ControlCheckTree();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            _ExtractComponent.EndSelectionChanged();
                        }
                    }
                }
                else if (sender is ExclureWin)
                {
                    ExclureWin myWin = (ExclureWin)sender;
                    if (myWin.Exclure != "")
                    {
                        // on trant avec des réguliéres
                        string reg = System.Text.RegularExpressions.Regex.Escape(myWin.Exclure).Replace("\\*", "(.*)").ToLower();
                        reg = reg.Replace("\\?", "(.{1})");
                        _ExtractComponent.BeginSelectionChanged();
                        try
                        {
                            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("^" + reg + "$");
                            foreach (Listes.BListViewItem item in Items)
                            {
                                // Only matching items that carry a category tag are unchecked and
                                // written as false; others keep their state.
                                if (reg2.IsMatch(item.data[0].donnee.ToString().ToLower()) && item.data[1].Tag != null)
                                {
                                    item.data[0].Check = CheckState.Unchecked;
                                    string IdColumn = ((ExtractCategory)item.data[1].Tag).ExtractInfos.Id;
                                    try
                                    {
                                        _ComSelectFiltre.isolationLevel++;
                                        if (item.data[0].Check == CheckState.Checked)
                                            _ExtractComponent[IdColumn, (string)item.data[1].donnee] = true;
                                        else
                                            _ExtractComponent[IdColumn, (string)item.data[1].donnee] = false;
                                        _ComSelectFiltre.FiltersControl.ChangeAffichageSelectionFilter();
                                    }
                                    finally
                                    {
                                        _ComSelectFiltre.isolationLevel--;
                                    }
                                } // ok, l'exclusion c'est décocher les items :)
                            }
                            ControlCheckTree();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            _ExtractComponent.EndSelectionChanged();
                        }
                    }
                }
                else if (sender is InclureWin)
                {
                    // Le filtre d’inclusion ne s’applique que sur les items affichés pour l’heure
                    InclureWin myWin = (InclureWin)sender;
                    if (myWin.Inclure != "")
                    {
                        // on trant avec des réguliéres
                        string reg = System.Text.RegularExpressions.Regex.Escape(myWin.Inclure).Replace("\\*", "(.*)").ToLower();
                        reg = reg.Replace("\\?", "(.{1})");
                        _ExtractComponent.BeginSelectionChanged();
                        try
                        {
                            System.Text.RegularExpressions.Regex reg2 = new System.Text.RegularExpressions.Regex("^" + reg + "$");
                            foreach (Listes.BListViewItem item in Items)
                            {
                                if (reg2.IsMatch(item.data[0].donnee.ToString().ToLower()) && item.data[1].Tag != null)
                                {
                                    // Matching tagged items are checked and written as true; items
                                    // that do not match keep their state.
                                    item.data[0].Check = CheckState.Checked;
                                    string IdColumn = ((ExtractCategory)item.data[1].Tag).ExtractInfos.Id;
                                    try
                                    {
                                        _ComSelectFiltre.isolationLevel++;
                                        if (item.data[0].Check == CheckState.Checked)
                                            _ExtractComponent[IdColumn, (string)item.data[1].donnee] = true;
                                        else
                                            _ExtractComponent[IdColumn, (string)item.data[1].donnee] = false;
                                        _ComSelectFiltre.FiltersControl.ChangeAffichageSelectionFilter();
                                    }
                                    finally
                                    {
                                        _ComSelectFiltre.isolationLevel--;
                                    }
                                }
                            }
                            ControlCheckTree();
                        }
                        catch
                        {
                        }
                        finally
                        {
                            _ExtractComponent.EndSelectionChanged();
                        }
                    }
                }
                else
                    logger.ULog.AppLog.Error(new logger.UEG_Exception(logger.UEG_Errors.ObjetIncontu,"myWin_Closed", sender.GetType().ToString()));
                // Runs after every branch, including an unknown sender or an empty dialog value.
                _ComSelectFiltre.FiltersControl.ChangeAffichageSelectionFilter();
                Invalidate();
            }
            finally
            {
                _ComSelectFiltre.isolationLevel--;
            }
        }


        /// <summary>
        /// Handles check changes raised by the list, under the same lock(this) that LinearizeWizz
        /// and TreearizeWizz take. Tagged two-cell items are written one by one. Any other item,
        /// and an empty change set, trigger ControlCheckAll to rewrite every item. The batch closes
        /// with EndSelectionChangedNonOnSelection rather than EndSelectionChanged.
        /// </summary>
        private void SelectionFiltre_EvCheckBoxChange(object sender, Listes.EventArgsCheckBox e)
        {
            lock (this)
            {
                _ExtractComponent.BeginSelectionChanged();
                try
                {
                    foreach (Listes.BListViewItem item in e.Items)
                    {
                        if (item.data.Length == 2 && item.data[1].Tag != null)
                        {
                            string IdColumn = ((ExtractCategory)item.data[1].Tag).ExtractInfos.Id;
                            try
                            {
                                _ComSelectFiltre.isolationLevel++;
                                if (item.data[0].Check == CheckState.Checked)
                                    _ExtractComponent[IdColumn, (string)item.data[1].donnee] = true;
                                else
                                    _ExtractComponent[IdColumn, (string)item.data[1].donnee] = false;
                            }
                            finally
                            {
                                _ComSelectFiltre.isolationLevel--;
                            }
                        }
                        else
                            ControlCheckAll();
                    }
                }
                finally
                {
                    _ExtractComponent.EndSelectionChangedNonOnSelection();
                }
                if (e.Items.Count == 0)
                    ControlCheckAll();

                _ComSelectFiltre.FiltersControl.ChangeAffichageSelectionFilter();
            }
        }


        /// <summary>
        /// Rewrites the check state of every tagged two-cell item into the filter component. In
        /// tree mode it walks Items.ListTree instead of Items. The owner is notified once, after
        /// the batch closes.
        /// </summary>
        private void ControlCheckAll()
        {
            try
            {
                _ComSelectFiltre.isolationLevel++;
                Listes.BListViewItemCollection it = null;
                if (TreeColumn != null)
                    it = (Listes.BListViewItemCollection)Items.ListTree;
                else
                    it = Items;

                _ExtractComponent.BeginSelectionChanged();
                try
                {
                    foreach (Listes.BListViewItem item in it)
                    {
                        if (item.data.Length == 2 && item.data[1].Tag != null)
                        {
                            string IdColumn = ((ExtractCategory)item.data[1].Tag).ExtractInfos.Id;
                            if (item.data[0].Check == CheckState.Checked)
                                _ExtractComponent[IdColumn, (string)item.data[1].donnee] = true;
                            else
                                _ExtractComponent[IdColumn, (string)item.data[1].donnee] = false;
                        }
                    }
                }
                finally
                {
                    _ExtractComponent.EndSelectionChanged();
                }
                _ComSelectFiltre.FiltersControl.ChangeAffichageSelectionFilter();
            }
            finally
            {
                _ComSelectFiltre.isolationLevel--;
            }
        }

        /// <summary>
        /// Switches to flat display: no tree column, a clickable header, and header icon 0 when
        /// Sort is true or none otherwise. The search columns are reset to this single column, and
        /// Selected is reset to 0.
        /// </summary>
        public void LinearizeWizz(bool Sort)
        {

            TreeColumn = null;
            if (Sort)
                bColumnHeaderP.ImageIndex = 0;
            else
                bColumnHeaderP.ImageIndex = -1;
            HeaderCliquable = true;
            lock (this)
            {
                OInfoRecherches.Clear();
                ColonnesRecherche.Clear();
                ColonnesRecherche.Add(new Listes.ORecherche(new Listes.BListView.myReverserClass.ColonneTri(bColumnHeaderP), true));
            }
            Selected = 0;
        }

        /// <summary>
        /// Switches to tree display on the single column with no header icon. Search columns and
        /// Selected are reset as in LinearizeWizz, but HeaderCliquable is left as it is.
        /// </summary>
        public void TreearizeWizz()
        {
            bColumnHeaderP.ImageIndex = -1;
            TreeColumn = bColumnHeaderP;
            lock (this)
            {
                ColonnesRecherche.Clear();
                OInfoRecherches.Clear();
                ColonnesRecherche.Add(new Listes.ORecherche(new Listes.BListView.myReverserClass.ColonneTri(bColumnHeaderP), true));
            }
            Selected = 0;
        }

        public void InvalidateListe()
        {
            Invalidate();
        }

        /// <summary>
        /// Must run before any check change or dialog result is handled, since those paths use both
        /// values without checking them.
        /// </summary>
        public void SetParametre(TComSelectFiltre ComSelectFiltre, Filters.FilterComponent ExtractComponent)
        {
            _ComSelectFiltre = ComSelectFiltre;
            _ExtractComponent = ExtractComponent;

        }

        //Permet de resynchroniser toutes les COCHES d’un filtre à partir de l’état de l’XML
        public void ResyncFromXML(string CategoryID)
        {
            // Only a category the component returns as SQLExtractedCategory is resynced; otherwise
            // the list is only repainted.
            SQLExtractedCategory SqlCat = _ExtractComponent[CategoryID] as SQLExtractedCategory;
            if (SqlCat != null)
            {
                ExtractCategory Cat = SqlCat.Category;
                foreach (Listes.BListViewItem item in Items)
                {
                    // Items with a second cell take their check from the component, looked up by
                    // the category id and the data[1] value. Single-cell items keep their state.
                    if (item.data.Length > 1)
                        if (_ExtractComponent[Cat.ExtractInfos.Id, item.data[1].donnee as string])
                            item.data[0].Check = CheckState.Checked;
                        else
                            item.data[0].Check = CheckState.Unchecked;
                }
            }
            Invalidate();
        }
        #endregion

        /// <summary>
        /// Sizes the search text box to end one pixel left of the Decoche button, clamped to
        /// 0..300. A button at 214 gives 213; a button at 400 gives 300. The width is first set
        /// unclamped, then set again with a repaint only if clamping changed it. The panel menu is
        /// hidden on every call.
        /// </summary>
        protected override void OnRezisePanlRecherche()
        {
            // Skips layout while the control has zero width or before InitializeComponent has
            // created the buttons.
            if (Width == 0 || vButtonDecoche == null)
                return;

            int wTextBox = (vPanelRecherche.vTextBoxRecherche.Width = vButtonDecoche.Left - 1);

            if (wTextBox < 0)
                wTextBox = 0;
            wTextBox = Math.Min(wTextBox, 300);

            if (vPanelRecherche.vTextBoxRecherche.Width != wTextBox)
            {
                vPanelRecherche.vTextBoxRecherche.Width = wTextBox;
                Invalidate();
            }
            vPanelRecherche.bMenu.Visible = false;
        }

        #region Code généré par le Concepteur de composants

        private System.ComponentModel.IContainer components = null;
        private VButton vButtonInv;
        private VButton vButtonBorner;
        private VButton vButtonInclure;
        private VButton vButtonExclure;
        private Listes.BColumnHeader bColumnHeaderP;
        private VTooltip vTooltip1;
        private VButton vButtonDecoche;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: one check-box column that is also the initial tree column, the header
        /// hidden, and EvCheckBoxChange wired to SelectionFiltre_EvCheckBoxChange.
        /// </summary>
        private void InitializeComponent()
        {
            this.bColumnHeaderP = new Listes.BColumnHeader();
            this.vButtonDecoche = new VButton();
            this.vButtonInv = new VButton();
            this.vButtonBorner = new VButton();
            this.vButtonInclure = new VButton();
            this.vButtonExclure = new VButton();
            this.vTooltip1 = new VTooltip();
            this.SuspendLayout();
            // 
            // vPanelRecherche
            // 
            this.vPanelRecherche.Size = new System.Drawing.Size(395, 26);
            this.vTooltip1.SetToolTip(this.vPanelRecherche, "");
            // 
            // bColumnHeaderP
            // 
            this.bColumnHeaderP.CheckBox = true;
            this.bColumnHeaderP.ColFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeaderP.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeaderP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeaderP.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeaderP.IconPackImg = null;
            this.bColumnHeaderP.ImageIndex = 0;
            this.bColumnHeaderP.ListView = this;
            this.bColumnHeaderP.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeaderP.SFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeaderP.Width = 280;
            // 
            // vButtonDecoche
            // 
            this.vButtonDecoche.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.vButtonDecoche.IconSize = 32;
            this.vButtonDecoche.ImageFromIconPack = "Annuler";
            this.vButtonDecoche.Location = new System.Drawing.Point(214, 0);
            this.vButtonDecoche.MultiLineLabel = true;
            this.vButtonDecoche.Name = "vButtonDecoche";
            this.vButtonDecoche.Size = new System.Drawing.Size(34, 22);
            this.vButtonDecoche.TabIndex = 6;
            this.vTooltip1.SetToolTip(this.vButtonDecoche, "Décoche tous les éléments de la liste ci-dessous");
            this.vButtonDecoche.UseVisualStyleBackColor = true;
            this.vButtonDecoche.Click += new System.EventHandler(this.vButtonDecoche_Click);
            // 
            // vButtonInv
            // 
            this.vButtonInv.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.vButtonInv.IconSize = 32;
            this.vButtonInv.ImageFromIconPack = "invert";
            this.vButtonInv.Location = new System.Drawing.Point(252, 0);
            this.vButtonInv.MultiLineLabel = true;
            this.vButtonInv.Name = "vButtonInv";
            this.vButtonInv.Size = new System.Drawing.Size(34, 22);
            this.vButtonInv.TabIndex = 4;
            this.vTooltip1.SetToolTip(this.vButtonInv, "Inverse la sélection");
            this.vButtonInv.UseVisualStyleBackColor = true;
            this.vButtonInv.Click += new System.EventHandler(this.vButtonInv_Click);
            // 
            // vButtonBorner
            // 
            this.vButtonBorner.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.vButtonBorner.IconSize = 32;
            this.vButtonBorner.ImageFromIconPack = "BornerIcon";
            this.vButtonBorner.Location = new System.Drawing.Point(366, 0);
            this.vButtonBorner.MultiLineLabel = true;
            this.vButtonBorner.Name = "vButtonBorner";
            this.vButtonBorner.Size = new System.Drawing.Size(34, 22);
            this.vButtonBorner.TabIndex = 1;
            this.vTooltip1.SetToolTip(this.vButtonBorner, "Sélection par bornes");
            this.vButtonBorner.Click += new System.EventHandler(this.vButtonBorner_Click);
            // 
            // vButtonInclure
            // 
            this.vButtonInclure.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.vButtonInclure.IconSize = 32;
            this.vButtonInclure.ImageFromIconPack = "InclureIcon";
            this.vButtonInclure.Location = new System.Drawing.Point(290, 0);
            this.vButtonInclure.MultiLineLabel = true;
            this.vButtonInclure.Name = "vButtonInclure";
            this.vButtonInclure.Size = new System.Drawing.Size(34, 22);
            this.vButtonInclure.TabIndex = 2;
            this.vTooltip1.SetToolTip(this.vButtonInclure, "Sélection par filtre d’inclusion");
            this.vButtonInclure.Click += new System.EventHandler(this.vButtonInclure_Click);
            // 
            // vButtonExclure
            // 
            this.vButtonExclure.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.vButtonExclure.IconSize = 32;
            this.vButtonExclure.ImageFromIconPack = "ExclureIcon";
            this.vButtonExclure.Location = new System.Drawing.Point(328, 0);
            this.vButtonExclure.MultiLineLabel = true;
            this.vButtonExclure.Name = "vButtonExclure";
            this.vButtonExclure.Size = new System.Drawing.Size(34, 22);
            this.vButtonExclure.TabIndex = 0;
            this.vTooltip1.SetToolTip(this.vButtonExclure, "Sélection par filtre d’exclusion");
            this.vButtonExclure.Click += new System.EventHandler(this.vButtonExclure_Click);
            // 
            // vTooltip1
            // 
            this.vTooltip1.AutoPopDelay = 5000;
            this.vTooltip1.ToolTipTitle = "";
            // 
            // SelectionFiltre
            // 
            this.ActiveBoldRecherche = false;
            this.Columns.AddRange(new Listes.BColumnHeader[] { this.bColumnHeaderP });
            this.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ForceAvanceRecherche = true;
            this.HeaderVisible = false;
            this.Size = new System.Drawing.Size(399, 326);
            this.TabIndex = 3;
            this.TailleHeader = 20;
            this.Tailleligne = 18;
            this.TailleSupHeader = 20;
            this.vTooltip1.SetToolTip(this, "");
            this.TreeColumn = this.bColumnHeaderP;
            this.EvCheckBoxChange += new System.EventHandler<Listes.EventArgsCheckBox>(this.SelectionFiltre_EvCheckBoxChange);
            this.Controls.SetChildIndex(this.vPanelRecherche, 0);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
