/*
 * Window that hosts a single FiltreDynamique control with its own OK and Cancel buttons. The
 * two-argument constructor switches the given FilterComponent into dynamic mode for one filter id
 * and loads that filter's list into the control. It then gives the control a TComSelectFiltre
 * whose FiltersControl points back at this form. Both buttons only set DialogResult and close, so
 * callers read the outcome from ShowDialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Filters;
using Filters.StructFilter;
using Filters.UIFiltresPerso;

namespace ExtractionWindow
{
    /// <summary>
    /// Fenêtre contenant juste un filtre dynamique : pour remplacer la "vraie" fenêtre fournie par
    /// le framework Windows qui contient un affichage et des boutons liées inutiles dans le contexte de IxlaRa
    /// </summary>
    public class SimpleDynamic: AvForm.VForm, ExtractionWindow.UIFiltresPerso.SelectionFiltre.IFiltersControl
    {
        Filters.FilterComponent _Filter;

        private System.ComponentModel.IContainer components;
        private VegaControl.Templates.VButtonTemplate vOK;
        private VegaControl.Templates.VButtonTemplate vClose;
        private Filters.UIFiltresPerso.FiltreDynamique filtreDynamique1;

        /// <summary>
        /// Initialisation de la fenêtre
        /// </summary>
        public SimpleDynamic()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because filtreDynamique1 only exists once that
            // method has built it.
            filtreDynamique1.HidePanelBouton();
        }

        /// <summary>
        /// Création de la fenêtre pour filtre dynamique
        /// </summary>
        public SimpleDynamic(FilterComponent Filter, string IdFiltre): this()
        {
            _Filter = Filter;
            // Dynamic mode is set for IdFiltre before the control loads that same id's data on the
            // next line.
            Filter.SetModeDynamique(IdFiltre, true);
            filtreDynamique1.AffecteDonnee(IdFiltre, FilterComponent.FiltreDynamique.List);
            // The manager's FiltersControl is this form, so its display callbacks arrive at
            // ChangeAffichageSelectionFilter below.
            ExtractionWindow.UIFiltresPerso.SelectionFiltre.TComSelectFiltre tComManager = new ExtractionWindow.UIFiltresPerso.SelectionFiltre.TComSelectFiltre();
            tComManager.FiltersControl = this;
            filtreDynamique1.SetParametre(tComManager, Filter);
        }

        

        #region IFiltersControl Members

        /// <summary>
        /// Left empty, so selection-display notifications from the manager change nothing in this
        /// window.
        /// </summary>
        public void ChangeAffichageSelectionFilter()
        {
        }

        #endregion

        private void vClose_Click(object sender, EventArgs e)
        {
            // Set explicitly because InitializeComponent gives these template buttons no
            // DialogResult of their own.
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }

        private void vOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }


        #region Code généré par le concepteur
        /// <summary>
        /// Nettoyage des ressources utilisées
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        void InitializeComponent()
        {
            this.vOK = new VegaControl.Templates.VButtonTemplate();
            this.vClose = new VegaControl.Templates.VButtonTemplate();
            this.filtreDynamique1 = new Filters.UIFiltresPerso.FiltreDynamique();
            this.SuspendLayout();
            // 
            // vOK
            // 
            this.vOK.ButtonTemplate = VegaControl.Templates.VButtonTemplateType.Validation1;

            this.vOK.Location = new System.Drawing.Point(759, 414);
            this.vOK.Name = "vOK";
            this.vOK.TabIndex = 6;
            this.vToolTip.SetToolTip(this.vOK, "Valide les modifications et ferme la fenêtre");
            this.vOK.UseVisualStyleBackColor = true;
            this.vOK.Click += new System.EventHandler(this.vOK_Click);
            this.vClose.ButtonTemplate = VegaControl.Templates.VButtonTemplateType.Annuler1;
            this.vClose.Location = new System.Drawing.Point(840, 414);
            this.vClose.Name = "vClose";
            this.vClose.TabIndex = 7;
            this.vToolTip.SetToolTip(this.vClose, "Annule la modification des données et revient aux valeurs précédentes");
            this.vClose.UseVisualStyleBackColor = true;
            this.vClose.Click += new System.EventHandler(this.vClose_Click);
            // 
            // filtreDynamique1
            // 
            this.filtreDynamique1.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.filtreDynamique1.AutoScroll = true;
            this.filtreDynamique1.BackColor = System.Drawing.SystemColors.Control;
            this.filtreDynamique1.Location = new System.Drawing.Point(12, 12);
            this.filtreDynamique1.Name = "filtreDynamique1";
            this.filtreDynamique1.Size = new System.Drawing.Size(902, 396);
            this.filtreDynamique1.TabIndex = 8;
            this.vToolTip.SetToolTip(this.filtreDynamique1, "");
            // 
            // SimpleDynamic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(926, 449);
            this.Controls.Add(this.filtreDynamique1);
            this.Controls.Add(this.vOK);
            this.Controls.Add(this.vClose);
            this.Name = "SimpleDynamic";
            this.Text = "Filtres dynamiques";
            this.vToolTip.SetToolTip(this, "");
            this.ResumeLayout(false);
        }
        #endregion

    }
}
