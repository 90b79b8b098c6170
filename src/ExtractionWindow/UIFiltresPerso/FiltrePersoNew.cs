/*
 * Modal dialog that asks for a custom filter name and reports the user's choice through
 * DialogResult. The bool constructor picks the mode: a new filter shows only Save and Cancel,
 * while an existing one shows Create, Modify, Delete and Cancel. Create and Save return OK, Modify
 * returns Yes, a confirmed Delete returns No, and Cancel returns Cancel; the caller then reads
 * FilterName.
 */
using AvForm;
using LoadResources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VegaControl;
using VegaControl.Templates;

namespace ExtractionWindow.UIFiltresPerso
{
	internal class FiltrePersoNew : VForm
	{
		public FiltrePersoNew()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// When New is true, Save becomes the Enter-key button, because Create, the designer's
		/// AcceptButton, is hidden.
		/// </summary>
		public FiltrePersoNew(bool New)
		{
			this.InitializeComponent();
			if (New)
			{
				this.vButtonTemplateDel.Visible = false;
				this.vButtonTemplateModif.Visible = false;
				this.vButtonTemplateNew.Visible = false;
				base.AcceptButton = this.vButtonTemplateSave;
				return;
			}
			this.vButtonTemplateSave.Visible = false;
		}

		public string FilterName
		{
			get
			{
				// An empty name is replaced by a translated default and written back to the text
				// box, so reading FilterName can change what the dialog shows.
				if (this.vTextBox1.Text == "")
				{
					this.vTextBox1.Text = LoadPack.Translate("Filtre sans nom");
				}
				return this.vTextBox1.Text;
			}
			set
			{
				this.vTextBox1.Text = value;
			}
		}

		private void vButtonTemplateCancel_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Cancel;
			base.Close();
		}

		private void vButtonTemplateSave_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		private void vButtonTemplateModif_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.Yes;
			base.Close();
		}

		/// <summary>
		/// Delete has no designer DialogResult, so declining the confirmation leaves the dialog
		/// open.
		/// </summary>
		private void vButtonTemplateDel_Click(object sender, EventArgs e)
		{
			if (MessageBox.Show(this, LoadPack.Translate("Souhaitez-vous réellement supprimer ce filtre ?"), LoadPack.Translate("Suppression de filtre"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
			{
				base.DialogResult = DialogResult.No;
				base.Close();
			}
		}

		private void vButtonTemplateNew_Click(object sender, EventArgs e)
		{
			base.DialogResult = DialogResult.OK;
			base.Close();
		}

		/// <summary>
		/// Selecting the whole name lets typing replace a preset FilterName at once.
		/// </summary>
		private void FiltrePersoNew_Shown(object sender, EventArgs e)
		{
			this.vTextBox1.Focus();
			this.vTextBox1.SelectAll();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.vButtonTemplateCancel = new VButtonTemplate();
			this.vButtonTemplateSave = new VButtonTemplate();
			this.vButtonTemplateModif = new VButtonTemplate();
			this.vButtonTemplateDel = new VButtonTemplate();
			this.vButtonTemplateNew = new VButtonTemplate();
			this.vGroupBox1 = new VGroupBox();
			this.vLabel1 = new VLabel();
			this.vTextBox1 = new VTextBox();
			this.vGroupBox1.SuspendLayout();
			base.SuspendLayout();
			this.vButtonTemplateCancel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.vButtonTemplateCancel.ButtonTemplate = VButtonTemplateType.Cancel;
			this.vButtonTemplateCancel.DialogResult = DialogResult.Cancel;
			this.vButtonTemplateCancel.IconSize = 32;
			this.vButtonTemplateCancel.Image = null;
			this.vButtonTemplateCancel.ImageAlign = ContentAlignment.MiddleLeft;
			this.vButtonTemplateCancel.ImageFromIconPack = "Annuler";
			this.vButtonTemplateCancel.Location = new Point(263, 68);
			this.vButtonTemplateCancel.MultiLineLabel = true;
			this.vButtonTemplateCancel.Name = "vButtonTemplateCancel";
			this.vButtonTemplateCancel.Size = new Size(75, 23);
			this.vButtonTemplateCancel.TabIndex = 5;
			this.vButtonTemplateCancel.Text = "&Annuler";
			this.vToolTip.SetToolTip(this.vButtonTemplateCancel, "Annule la modification des données et revient aux valeurs précédentes");
			this.vButtonTemplateCancel.UseVisualStyleBackColor = true;
			this.vButtonTemplateCancel.Click += this.vButtonTemplateCancel_Click;
			this.vButtonTemplateSave.Anchor = (AnchorStyles.Bottom | AnchorStyles.Right);
			this.vButtonTemplateSave.ButtonTemplate = VButtonTemplateType.Save;
			this.vButtonTemplateSave.DialogResult = DialogResult.OK;
			this.vButtonTemplateSave.IconSize = 32;
			this.vButtonTemplateSave.Image = null;
			this.vButtonTemplateSave.ImageAlign = ContentAlignment.MiddleLeft;
			this.vButtonTemplateSave.ImageFromIconPack = "Ok";
			this.vButtonTemplateSave.Location = new Point(182, 68);
			this.vButtonTemplateSave.MultiLineLabel = true;
			this.vButtonTemplateSave.Name = "vButtonTemplateSave";
			this.vButtonTemplateSave.Size = new Size(75, 23);
			this.vButtonTemplateSave.TabIndex = 4;
			this.vButtonTemplateSave.Text = "&Valider";
			this.vToolTip.SetToolTip(this.vButtonTemplateSave, "Valide les modifications et ferme la fenêtre");
			this.vButtonTemplateSave.UseVisualStyleBackColor = true;
			this.vButtonTemplateSave.Click += this.vButtonTemplateSave_Click;
			this.vButtonTemplateModif.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.vButtonTemplateModif.ButtonTemplate = VButtonTemplateType.Modif;
			this.vButtonTemplateModif.IconSize = 32;
			this.vButtonTemplateModif.Image = null;
			this.vButtonTemplateModif.ImageAlign = ContentAlignment.MiddleLeft;
			this.vButtonTemplateModif.ImageFromIconPack = "Modifier";
			this.vButtonTemplateModif.Location = new Point(93, 68);
			this.vButtonTemplateModif.MultiLineLabel = true;
			this.vButtonTemplateModif.Name = "vButtonTemplateModif";
			this.vButtonTemplateModif.Size = new Size(75, 23);
			this.vButtonTemplateModif.TabIndex = 2;
			this.vButtonTemplateModif.Text = "&Modifier";
			this.vToolTip.SetToolTip(this.vButtonTemplateModif, "Modifie l'enregistrement actuellement sélectionné");
			this.vButtonTemplateModif.UseVisualStyleBackColor = true;
			this.vButtonTemplateModif.Click += this.vButtonTemplateModif_Click;
			this.vButtonTemplateDel.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.vButtonTemplateDel.ButtonTemplate = VButtonTemplateType.Del;
			this.vButtonTemplateDel.IconSize = 32;
			this.vButtonTemplateDel.Image = null;
			this.vButtonTemplateDel.ImageAlign = ContentAlignment.MiddleLeft;
			this.vButtonTemplateDel.ImageFromIconPack = "Supprimer";
			this.vButtonTemplateDel.Location = new Point(174, 68);
			this.vButtonTemplateDel.MultiLineLabel = true;
			this.vButtonTemplateDel.Name = "vButtonTemplateDel";
			this.vButtonTemplateDel.Size = new Size(83, 23);
			this.vButtonTemplateDel.TabIndex = 3;
			this.vButtonTemplateDel.Text = "&Supprimer";
			this.vToolTip.SetToolTip(this.vButtonTemplateDel, "Supprime l'enregistrement actuellement sélectionné");
			this.vButtonTemplateDel.UseVisualStyleBackColor = true;
			this.vButtonTemplateDel.Click += this.vButtonTemplateDel_Click;
			this.vButtonTemplateNew.Anchor = (AnchorStyles.Bottom | AnchorStyles.Left);
			this.vButtonTemplateNew.ButtonTemplate = VButtonTemplateType.New;
			this.vButtonTemplateNew.IconSize = 32;
			this.vButtonTemplateNew.Image = null;
			this.vButtonTemplateNew.ImageAlign = ContentAlignment.MiddleLeft;
			this.vButtonTemplateNew.ImageFromIconPack = "Creer";
			this.vButtonTemplateNew.Location = new Point(12, 68);
			this.vButtonTemplateNew.MultiLineLabel = true;
			this.vButtonTemplateNew.Name = "vButtonTemplateNew";
			this.vButtonTemplateNew.Size = new Size(75, 23);
			this.vButtonTemplateNew.TabIndex = 1;
			this.vButtonTemplateNew.Text = "&Créer";
			this.vToolTip.SetToolTip(this.vButtonTemplateNew, "Crée un nouvel enregistrement");
			this.vButtonTemplateNew.UseVisualStyleBackColor = true;
			this.vButtonTemplateNew.Click += this.vButtonTemplateNew_Click;
			this.vGroupBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right);
			this.vGroupBox1.BackColor = SystemColors.Control;
			this.vGroupBox1.Controls.Add(this.vLabel1);
			this.vGroupBox1.Controls.Add(this.vTextBox1);
			this.vGroupBox1.Location = new Point(12, 12);
			this.vGroupBox1.Name = "vGroupBox1";
			this.vGroupBox1.Size = new Size(326, 50);
			this.vGroupBox1.TabIndex = 0;
			this.vGroupBox1.TabStop = false;
			this.vGroupBox1.Text = "Nouveau filtre";
			this.vToolTip.SetToolTip(this.vGroupBox1, "");
			this.vLabel1.BackColor = SystemColors.Control;
			this.vLabel1.ForeColor = SystemColors.WindowText;
			this.vLabel1.Location = new Point(16, 23);
			this.vLabel1.Name = "vLabel1";
			this.vLabel1.Size = new Size(82, 16);
			this.vLabel1.TabIndex = 0;
			this.vLabel1.Text = "&Nom du filtre :";
			this.vToolTip.SetToolTip(this.vLabel1, "");
			this.vTextBox1.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
			this.vTextBox1.ForceColor = false;
			this.vTextBox1.Location = new Point(104, 19);
			this.vTextBox1.Name = "vTextBox1";
			this.vTextBox1.Size = new Size(216, 20);
			this.vTextBox1.TabIndex = 1;
			this.vToolTip.SetToolTip(this.vTextBox1, "");
			base.AcceptButton = this.vButtonTemplateNew;
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.CancelButton = this.vButtonTemplateCancel;
			base.ClientSize = new Size(350, 103);
			base.Controls.Add(this.vGroupBox1);
			base.Controls.Add(this.vButtonTemplateNew);
			base.Controls.Add(this.vButtonTemplateDel);
			base.Controls.Add(this.vButtonTemplateModif);
			base.Controls.Add(this.vButtonTemplateSave);
			base.Controls.Add(this.vButtonTemplateCancel);
			base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "FiltrePersoNew";
			this.Text = "Modification du filtre";
			this.vToolTip.SetToolTip(this, "");
			base.Shown += this.FiltrePersoNew_Shown;
			this.vGroupBox1.ResumeLayout(false);
			this.vGroupBox1.PerformLayout();
			base.ResumeLayout(false);
		}

		private IContainer components;

		private VButtonTemplate vButtonTemplateCancel;

		private VButtonTemplate vButtonTemplateSave;

		private VButtonTemplate vButtonTemplateModif;

		private VButtonTemplate vButtonTemplateDel;

		private VButtonTemplate vButtonTemplateNew;

		private VGroupBox vGroupBox1;

		private VLabel vLabel1;

		private VTextBox vTextBox1;
	}
}
