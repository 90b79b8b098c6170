/*
 * Modal dialog that edits the filter of a FilterComponent through an embedded FiltersControl and
 * lets the user keep or discard the edits. The component is either supplied by the caller or
 * created as a FrontEndFilterComponent with built-in categories, and the same instance is handed
 * to the control. When the window is shown it snapshots the component's XMLFilter; on close, any
 * result other than OK writes that snapshot back, so Cancel, Escape or the close box undo every
 * change, including a reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Filters;
using Filters.Extractor;

namespace ExtractionWindow
{
    public class FiltersWindow : AvForm.VForm
    {
        #region Fields

        /// <summary>
        /// Public so callers can read the edited filter after the dialog closes, as
        /// FiltersWindowWeb does.
        /// </summary>
        public Filters.FilterComponent _ExtractComponent;
        private string _xml_olds_filter = "";

        private System.ComponentModel.IContainer components = null;
        private FiltersControl extractionControl1;
        private VegaControl.VSeparator vSeparator2;
        private VegaControl.Templates.VExplainations vExplainations1;
        private VegaControl.Templates.VButtonTemplate vClose;
        private VegaControl.Templates.VButtonTemplate vOK;
        private VegaControl.VButton vButtonReinit;

        #endregion

        public bool HaveModifiedFilters
        {
            get { return extractionControl1.HaveModifiedFilters; }
        }

        #region Constructors			

		public FiltersWindow() : this(null)
		{
		}

        public FiltersWindow(Filters.FilterComponent ExtractEngine)
            : base()
		{
			InitializeComponent();

            _ExtractComponent = ExtractEngine;
            if (this._ExtractComponent == null)
            {
                _ExtractComponent = new FrontEndFilterComponent();
                _ExtractComponent.AddBuiltinCategories();
            }

            extractionControl1.ExtractComponent =  _ExtractComponent;
        }

        #endregion

        protected override void OnClosed(EventArgs e)
        {
            if (DialogResult != DialogResult.OK)
            {
                _ExtractComponent.XMLFilter = _xml_olds_filter;
            }

            // Detaches the control from the component, which outlives the window when the caller
            // supplied it.
            this.extractionControl1.ExtractComponent = null;
            base.OnClosed(e);
        }

        private void vClose_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }
        private void vOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void vButtonReinit_Click(object sender, EventArgs e)
        {
            _ExtractComponent.ResetFilter();
        }

        private void FiltersWindow_Shown(object sender, EventArgs e)
        {
            if (this._ExtractComponent != null)
            {
                // The snapshot is taken here rather than in the constructor, so changes made to
                // the component between construction and display are part of what Cancel restores.
                this._xml_olds_filter = this._ExtractComponent.XMLFilter;
            }
        }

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
            this.vSeparator2 = new VegaControl.VSeparator();
            this.vExplainations1 = new VegaControl.Templates.VExplainations();
            this.vClose = new VegaControl.Templates.VButtonTemplate();
            this.vOK = new VegaControl.Templates.VButtonTemplate();
            this.vButtonReinit = new VegaControl.VButton();
            this.extractionControl1 = new FiltersControl();
            this.SuspendLayout();
            // 
            // vSeparator2
            // 
            this.vSeparator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vSeparator2.BackColor = System.Drawing.SystemColors.Control;
            this.vSeparator2.ColorEnd = System.Drawing.SystemColors.Control;
            this.vSeparator2.ColorStart = System.Drawing.SystemColors.Control;
            this.vSeparator2.Location = new System.Drawing.Point(15, 318);
            this.vSeparator2.Name = "vSeparator2";
            this.vSeparator2.Size = new System.Drawing.Size(577, 10);
            this.vSeparator2.TabIndex = 2;
            this.vSeparator2.TabStop = false;
            this.vToolTip.SetToolTip(this.vSeparator2, "");
            // 
            // vExplainations1
            // 
            this.vExplainations1.BackColor = System.Drawing.SystemColors.Control;
            this.vExplainations1.ColorFix = true;
            this.vExplainations1.ForeColor = System.Drawing.SystemColors.Highlight;
            this.vExplainations1.Image = null;
            this.vExplainations1.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.vExplainations1.Location = new System.Drawing.Point(12, 9);
            this.vExplainations1.Name = "vExplainations1";
            this.vExplainations1.Size = new System.Drawing.Size(301, 13);
            this.vExplainations1.TabIndex = 0;
            this.vExplainations1.Text = "Choisissez vos filtres ci-dessous :";
            this.vExplainations1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vToolTip.SetToolTip(this.vExplainations1, "");
            // 
            // vClose
            // 
            this.vClose.ButtonTemplate = VegaControl.Templates.VButtonTemplateType.Cancel;
            this.vClose.Location = new System.Drawing.Point(517, 330);
            this.vClose.Name = "vClose";
            this.vClose.TabIndex = 5;
            this.vToolTip.SetToolTip(this.vClose, "Annule la modification des données et revient aux valeurs précédentes");
            this.vClose.UseVisualStyleBackColor = true;
            this.vClose.Click += new System.EventHandler(this.vClose_Click);
            // 
            // vOK
            // 
            this.vOK.ButtonTemplate = VegaControl.Templates.VButtonTemplateType.OK;
            this.vOK.Location = new System.Drawing.Point(436, 330);
            this.vOK.Name = "vOK";
            this.vOK.TabIndex = 4;
            this.vToolTip.SetToolTip(this.vOK, "Valide les modifications et ferme la fenêtre");
            this.vOK.UseVisualStyleBackColor = true;
            this.vOK.Click += new System.EventHandler(this.vOK_Click);
            // 
            // vButtonReinit
            // 
            this.vButtonReinit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.vButtonReinit.IconSize = 32;
            this.vButtonReinit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vButtonReinit.ImageFromIconPack = "Supprimer";
            this.vButtonReinit.Location = new System.Drawing.Point(12, 331);
            this.vButtonReinit.MultiLineLabel = true;
            this.vButtonReinit.Name = "vButtonReinit";
            this.vButtonReinit.Size = new System.Drawing.Size(88, 22);
            this.vButtonReinit.TabIndex = 3;
            this.vButtonReinit.Text = "&Réinitialiser";
            this.vToolTip.SetToolTip(this.vButtonReinit, "Enlève tous les filtres actuellement positionnés.");
            this.vButtonReinit.UseVisualStyleBackColor = true;
            this.vButtonReinit.Click += new System.EventHandler(this.vButtonReinit_Click);
            // 
            // extractionControl1
            // 
            this.extractionControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extractionControl1.BackColor = System.Drawing.SystemColors.Control;
            this.extractionControl1.ExtractComponent = null;
            this.extractionControl1.Location = new System.Drawing.Point(15, 25);
            this.extractionControl1.MinimumSize = new System.Drawing.Size(444, 135);
            this.extractionControl1.Name = "extractionControl1";
            this.extractionControl1.Size = new System.Drawing.Size(577, 287);
            this.extractionControl1.TabIndex = 1;
            this.vToolTip.SetToolTip(this.extractionControl1, "");
            // 
            // FiltersWindow
            // 
            this.AcceptButton = this.vOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.vClose;
            this.ClientSize = new System.Drawing.Size(604, 361);
            this.Controls.Add(this.vButtonReinit);
            this.Controls.Add(this.vOK);
            this.Controls.Add(this.vClose);
            this.Controls.Add(this.vExplainations1);
            this.Controls.Add(this.vSeparator2);
            this.Controls.Add(this.extractionControl1);
            this.MinimumSize = new System.Drawing.Size(620, 400);
            this.Name = "FiltersWindow";
            this.Text = "Sélection des filtres avancés";
            this.vToolTip.SetToolTip(this, "");
            this.Shown += new System.EventHandler(this.FiltersWindow_Shown);
            this.ResumeLayout(false);
        }
    }
}
