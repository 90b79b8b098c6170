/*
 * Lets the user build the dynamic parts of a filter component. Types checked in the left list
 * become Plus or Moins parts, the right list shows and renames the parts, and Supprimer and
 * Affiner act on its selected row. AffecteDonnee and SetParametre must be called before the
 * buttons are used. Every change goes through Modifie, which brackets it so the component raises
 * SelectionChanged once, then redraws the filter display and the parts list. OK and Cancel only
 * set the host form's DialogResult and close it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Filters.Dynamique;
using Filters.Extractor.Filter;
using Filters.UIFiltresPerso.FiltreDynamiques;

namespace Filters.UIFiltresPerso
{
    /// <summary>
    /// Edits the dynamic parts of a FilterComponent: the calculation types of one group on the left,
    /// the parts in use on the right. Every change is written to the component through the
    /// TComSelectFiltre given to SetParametre.
    /// </summary>
    public class FiltreDynamique : UserControl
    {
        #region VariablesPrivées

        /// <summary>
        /// Null until SetParametre; while null, Modifie returns without doing anything.
        /// </summary>
        private FilterComponent _Component;
        private ExtractionWindow.UIFiltresPerso.SelectionFiltre.TComSelectFiltre _ComSelectFiltre;

        private System.ComponentModel.IContainer components = null;
        private BrowseDynamique browseDynamique1;
        private BrowseTypeFiltre browseTypeFiltre1;
        private VegaControl.VButton vButtonPlus;
        private VegaControl.VButton vButtonMoins;
        private VegaControl.VButton vButtonSupprime;
        private VegaControl.VButton vButtonAffiner;
        private Panel panelBouton;
        private VegaControl.Templates.VButtonTemplate vOK;
        private VegaControl.Templates.VButtonTemplate vClose;
        private VegaControl.VTooltip vTooltip1;

        #endregion VariablesPrivées

        public FiltreDynamique()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Hides the OK/Cancel panel when the parent window has its own buttons.
        /// </summary>
        public void HidePanelBouton()
        {
            panelBouton.Visible = false;
        }

        /// <summary>
        /// Lists the calculation types of the group IdFiltre only.
        /// </summary>
        public void AffecteDonnee(string IdFiltre, List<ParamDynamique> Liste)
        {
            browseDynamique1.IdFiltre = IdFiltre;
            browseDynamique1.Liste = Liste;
        }

        /// <summary>
        /// Binds the parts in use of Component; both must be set before any button is used.
        /// </summary>
        public void SetParametre(ExtractionWindow.UIFiltresPerso.SelectionFiltre.TComSelectFiltre ComSelectFiltre, FilterComponent Component)
        {
            _ComSelectFiltre = ComSelectFiltre;
            _Component = Component;
            // Dynamiques is the component's own list, not a copy, and Remplace keeps that list
            // object, so after RefreshListe the browser shows every part added or removed.
            browseTypeFiltre1.Liste = _Component.Dynamiques;
        }

        /// <summary>
        /// Runs Modification on the component between Begin/EndSelectionChanged with the isolation
        /// level raised, then refreshes the display of the parts.
        /// </summary>
        private void Modifie(Action Modification)
        {
            if (_Component == null)
                return;
            // Begin/End nest on a counter, and SelectionChanged is held while it is above zero.
            // End raises the event once, so adding three types gives one event. With an empty
            // action it still raises the event, which is how a rename or an Affiner tells
            // listeners.
            _Component.BeginSelectionChanged();
            try
            {
                _ComSelectFiltre.isolationLevel++;
                try
                {
                    Modification();
                }
                finally
                {
                    _ComSelectFiltre.isolationLevel--;
                }
            }
            finally
            {
                // In a finally so the counter always drops back, even when Modification throws;
                // otherwise the component would never raise SelectionChanged again.
                _Component.EndSelectionChanged();
            }
            // Runs only after End, so it reads the finished selection; it is skipped when
            // Modification threw.
            _ComSelectFiltre.FiltersControl.ChangeAffichageSelectionFilter();
            browseTypeFiltre1.RefreshListe();
        }

        /// <summary>
        /// Adds every checked type as a part of the given mode, then unchecks the types.
        /// </summary>
        private void AjouteCoches(FilterMode Mode)
        {
            // The checked types are gathered first, so with none checked nothing changes and no
            // event is raised.
            List<ParamDynamique> Types = new List<ParamDynamique>();
            foreach (Listes.BListViewItem item in browseDynamique1.Items)
            {
                // The checkbox is in column 0, and the ParamDynamique is read from the data slot
                // just past the displayed columns.
                if (item.data[0].Check == CheckState.Checked)
                    Types.Add((ParamDynamique)item.data[browseDynamique1.Columns.Count].donnee);
            }
            if (Types.Count == 0)
                return;
            Modifie(() =>
            {
                foreach (ParamDynamique Type in Types)
                    _Component.AddDynamique(Type, Mode);
            });
            // Unchecking after the change keeps a second click from adding the same types again.
            browseDynamique1.UnCheckBoxAll(browseDynamique1.Columns[0]);
        }

        /// <summary>
        /// The part on the selected row, null when no row is selected.
        /// </summary>
        private DynamiqueSaves PartieSelectionnee()
        {
            int Ligne = browseTypeFiltre1.Selected;
            // Selected can be -1 when no row is selected, or past the end after the list is
            // refreshed; both give null.
            if (Ligne < 0 || Ligne >= browseTypeFiltre1.Items.Count)
                return null;
            // as yields null if that slot holds anything other than a DynamiqueSaves.
            return browseTypeFiltre1.Items[Ligne].data[browseTypeFiltre1.Columns.Count].donnee as DynamiqueSaves;
        }

        private void vButtonPlus_Click(object sender, EventArgs e)
        {
            AjouteCoches(FilterMode.Plus);
        }

        private void vButtonMoins_Click(object sender, EventArgs e)
        {
            AjouteCoches(FilterMode.Moins);
        }

        private void vButtonSupprime_Click(object sender, EventArgs e)
        {
            DynamiqueSaves Partie = PartieSelectionnee();
            if (Partie != null)
                Modifie(() => _Component.RemoveDynamique(Partie));
        }

        /// <summary>
        /// Opens the advanced filter window on the part's own component; the window puts the
        /// previous selection back itself when it is not closed with OK.
        /// </summary>
        private void vButtonAffiner_Click(object sender, EventArgs e)
        {
            DynamiqueSaves Partie = PartieSelectionnee();
            if (Partie == null)
                return;
            // The window edits the part's own component, whose SelectionChanged is already
            // forwarded to _Component. The using block disposes the window once the dialog
            // returns.
            using (ExtractionWindow.FiltersWindow Fenetre = new ExtractionWindow.FiltersWindow(_Component.FilterComponents[Partie.Id]))
            {
                // After OK, an empty change raises one SelectionChanged and redraws the lists. Any
                // other result leaves the display as it was.
                if (Fenetre.ShowDialog(FindForm()) == DialogResult.OK)
                    Modifie(() => { });
            }
        }

        /// <summary>
        /// BrowseTypeFiltre has already written the new Name into the part (its handler is attached
        /// first); the component is told so that its XMLFilter follows.
        /// </summary>
        private void browseTypeFiltre1_ValideChampSaisie(object sender, Listes.EventArgsEdit e)
        {
            Modifie(() => { });
        }

        private void vOK_Click(object sender, EventArgs e)
        {
            FermeParent(DialogResult.OK);
        }

        private void vClose_Click(object sender, EventArgs e)
        {
            FermeParent(DialogResult.Cancel);
        }

        private void FermeParent(DialogResult Resultat)
        {
            // FindForm returns null while the control is on no form, and then both buttons do
            // nothing.
            Form Parent = FindForm();
            if (Parent != null)
            {
                // Set before Close so that a ShowDialog caller reads OK or Cancel.
                Parent.DialogResult = Resultat;
                Parent.Close();
            }
        }

        #region Code généré par le Concepteur de composants

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.browseDynamique1 = new BrowseDynamique();
            this.browseTypeFiltre1 = new BrowseTypeFiltre();
            this.vButtonPlus = new VegaControl.VButton();
            this.vButtonMoins = new VegaControl.VButton();
            this.vButtonSupprime = new VegaControl.VButton();
            this.vButtonAffiner = new VegaControl.VButton();
            this.panelBouton = new Panel();
            this.vOK = new VegaControl.Templates.VButtonTemplate();
            this.vClose = new VegaControl.Templates.VButtonTemplate();
            this.vTooltip1 = new VegaControl.VTooltip();
            this.panelBouton.SuspendLayout();
            this.SuspendLayout();
            // 
            // browseDynamique1
            // 
            this.browseDynamique1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            this.browseDynamique1.Location = new System.Drawing.Point(3, 3);
            this.browseDynamique1.Name = "browseDynamique1";
            this.browseDynamique1.Size = new System.Drawing.Size(300, 347);
            this.browseDynamique1.TabIndex = 0;
            // 
            // vButtonPlus
            // 
            this.vButtonPlus.ImageFromIconPack = "IPlus";
            this.vButtonPlus.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vButtonPlus.Location = new System.Drawing.Point(309, 120);
            this.vButtonPlus.Name = "vButtonPlus";
            this.vButtonPlus.Size = new System.Drawing.Size(120, 40);
            this.vButtonPlus.TabIndex = 1;
            this.vButtonPlus.Text = "Ajouter en &plus";
            this.vTooltip1.SetToolTip(this.vButtonPlus, "Ajoute les types cochés aux filtres en cours");
            this.vButtonPlus.Click += new System.EventHandler(this.vButtonPlus_Click);
            // 
            // vButtonMoins
            // 
            this.vButtonMoins.ImageFromIconPack = "IMoins";
            this.vButtonMoins.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vButtonMoins.Location = new System.Drawing.Point(309, 166);
            this.vButtonMoins.Name = "vButtonMoins";
            this.vButtonMoins.Size = new System.Drawing.Size(120, 40);
            this.vButtonMoins.TabIndex = 2;
            this.vButtonMoins.Text = "Ajouter en &moins";
            this.vTooltip1.SetToolTip(this.vButtonMoins, "Retire des filtres en cours les données des types cochés");
            this.vButtonMoins.Click += new System.EventHandler(this.vButtonMoins_Click);
            // 
            // browseTypeFiltre1
            // 
            this.browseTypeFiltre1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.browseTypeFiltre1.Location = new System.Drawing.Point(435, 3);
            this.browseTypeFiltre1.Name = "browseTypeFiltre1";
            this.browseTypeFiltre1.Size = new System.Drawing.Size(464, 312);
            this.browseTypeFiltre1.TabIndex = 3;
            this.browseTypeFiltre1.ValideChampSaisie += new System.EventHandler<Listes.EventArgsEdit>(this.browseTypeFiltre1_ValideChampSaisie);
            // 
            // vButtonSupprime
            // 
            this.vButtonSupprime.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.vButtonSupprime.Location = new System.Drawing.Point(435, 321);
            this.vButtonSupprime.Name = "vButtonSupprime";
            this.vButtonSupprime.Size = new System.Drawing.Size(110, 29);
            this.vButtonSupprime.TabIndex = 4;
            this.vButtonSupprime.Text = "&Supprimer";
            this.vTooltip1.SetToolTip(this.vButtonSupprime, "Retire le filtre sélectionné");
            this.vButtonSupprime.Click += new System.EventHandler(this.vButtonSupprime_Click);
            // 
            // vButtonAffiner
            // 
            this.vButtonAffiner.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.vButtonAffiner.Location = new System.Drawing.Point(551, 321);
            this.vButtonAffiner.Name = "vButtonAffiner";
            this.vButtonAffiner.Size = new System.Drawing.Size(110, 29);
            this.vButtonAffiner.TabIndex = 5;
            this.vButtonAffiner.Text = "A&ffiner...";
            this.vTooltip1.SetToolTip(this.vButtonAffiner, "Restreint le filtre sélectionné avec les filtres avancés");
            this.vButtonAffiner.Click += new System.EventHandler(this.vButtonAffiner_Click);
            // 
            // panelBouton
            // 
            this.panelBouton.Controls.Add(this.vOK);
            this.panelBouton.Controls.Add(this.vClose);
            this.panelBouton.Dock = DockStyle.Bottom;
            this.panelBouton.Location = new System.Drawing.Point(0, 356);
            this.panelBouton.Name = "panelBouton";
            this.panelBouton.Size = new System.Drawing.Size(902, 40);
            this.panelBouton.TabIndex = 6;
            // 
            // vOK
            // 
            this.vOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.vOK.ButtonTemplate = VegaControl.Templates.VButtonTemplateType.Validation1;
            this.vOK.Location = new System.Drawing.Point(743, 6);
            this.vOK.Name = "vOK";
            this.vOK.Size = new System.Drawing.Size(75, 29);
            this.vOK.TabIndex = 0;
            this.vTooltip1.SetToolTip(this.vOK, "Valide les modifications et ferme la fenêtre");
            this.vOK.Click += new System.EventHandler(this.vOK_Click);
            // 
            // vClose
            // 
            this.vClose.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.vClose.ButtonTemplate = VegaControl.Templates.VButtonTemplateType.Annuler1;
            this.vClose.Location = new System.Drawing.Point(824, 6);
            this.vClose.Name = "vClose";
            this.vClose.Size = new System.Drawing.Size(75, 29);
            this.vClose.TabIndex = 1;
            this.vTooltip1.SetToolTip(this.vClose, "Annule la modification des données et revient aux valeurs précédentes");
            this.vClose.Click += new System.EventHandler(this.vClose_Click);
            // 
            // FiltreDynamique
            // 
            this.Controls.Add(this.browseDynamique1);
            this.Controls.Add(this.vButtonPlus);
            this.Controls.Add(this.vButtonMoins);
            this.Controls.Add(this.browseTypeFiltre1);
            this.Controls.Add(this.vButtonSupprime);
            this.Controls.Add(this.vButtonAffiner);
            this.Controls.Add(this.panelBouton);
            this.Name = "FiltreDynamique";
            this.Size = new System.Drawing.Size(902, 396);
            this.panelBouton.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
