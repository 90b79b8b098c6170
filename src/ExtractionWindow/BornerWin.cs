/*
 * Shows a fixed dialog where the user types a start bound and an end bound as free text, and
 * nothing here parses or compares them. The OK button starts disabled, and the two TextChanged
 * handlers enable it as soon as either box holds text, so one bound may be left empty. Clicking OK
 * copies both boxes into Bornage_Deb and Bornage_Fin before closing. Cancel closes and leaves them
 * at their initial empty values, so callers should read them only after an OK result.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using AvForm;
using VegaControl;

namespace ExtractionWindow
{
	/// <summary>
	/// Description résumée de BornerWin.
	/// </summary>
	internal class BornerWin : AvForm.VForm
	{
		private VegaControl.VLabel vLabel1;
		private VegaControl.VButton vButtonOK;
		private VegaControl.VButton vButtonCancel;
		private VegaControl.VGroupBox vGroupBox2;
		private VegaControl.VTextBox vTextBox1;
		private VegaControl.VLabel vLabel2;
		private VegaControl.VTextBox vTextBox2;
		private VegaControl.VLabel vLabel3;
		/// <summary>
		/// Variable nécessaire au concepteur.
		/// </summary>
		private System.ComponentModel.Container components = null;

        /// <summary>
        /// These keep their initial empty value unless OK is clicked, and an empty value here means
        /// that bound was left blank.
        /// </summary>
        public string Bornage_Deb = "";
		public string Bornage_Fin = "";

		public BornerWin()
		{
			//
			// Requis pour la prise en charge du Concepteur Windows Form
			//
			InitializeComponent();
		}

		/// <summary>
		/// Nettoyage des ressources utilisées.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
            this.vLabel1 = new VegaControl.VLabel();
            this.vButtonOK = new VegaControl.VButton();
            this.vButtonCancel = new VegaControl.VButton();
            this.vGroupBox2 = new VegaControl.VGroupBox();
            this.vLabel3 = new VegaControl.VLabel();
            this.vTextBox2 = new VegaControl.VTextBox();
            this.vLabel2 = new VegaControl.VLabel();
            this.vTextBox1 = new VegaControl.VTextBox();
            this.vGroupBox2.SuspendLayout();
            this.SuspendLayout();
            this.vLabel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.vLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel1.Location = new System.Drawing.Point(8, 8);
            this.vLabel1.Name = "vLabel1";
            this.vLabel1.Size = new System.Drawing.Size(382, 28);
            this.vLabel1.TabIndex = 0;
            this.vLabel1.Text = "Entrez une valeur de début et de fin, le bornage excluera de la sélection toutes" +
                " les valeurs n\'étant pas comprises dans cette borne.";
            this.vToolTip.SetToolTip(this.vLabel1, "");
            this.vButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.vButtonOK.Enabled = false;
            this.vButtonOK.IconSize = 32;
            this.vButtonOK.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vButtonOK.ImageFromIconPack = "Ok";
            this.vButtonOK.Location = new System.Drawing.Point(224, 144);
            this.vButtonOK.MultiLineLabel = true;
            this.vButtonOK.Name = "vButtonOK";
            this.vButtonOK.Size = new System.Drawing.Size(80, 23);
            this.vButtonOK.TabIndex = 2;
            this.vButtonOK.Text = "&Valider";
            this.vToolTip.SetToolTip(this.vButtonOK, "");
            this.vButtonOK.Click += new System.EventHandler(this.vButtonOK_Click);
            this.vButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.vButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.vButtonCancel.IconSize = 32;
            this.vButtonCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vButtonCancel.ImageFromIconPack = "Annuler";
            this.vButtonCancel.Location = new System.Drawing.Point(312, 144);
            this.vButtonCancel.MultiLineLabel = true;
            this.vButtonCancel.Name = "vButtonCancel";
            this.vButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.vButtonCancel.TabIndex = 3;
            this.vButtonCancel.Text = "&Annuler";
            this.vToolTip.SetToolTip(this.vButtonCancel, "");
            this.vButtonCancel.Click += new System.EventHandler(this.vButtonCancel_Click);
            this.vGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right)));
            this.vGroupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.vGroupBox2.Controls.Add(this.vLabel3);
            this.vGroupBox2.Controls.Add(this.vTextBox2);
            this.vGroupBox2.Controls.Add(this.vLabel2);
            this.vGroupBox2.Controls.Add(this.vTextBox1);
            this.vGroupBox2.Location = new System.Drawing.Point(8, 48);
            this.vGroupBox2.Name = "vGroupBox2";
            this.vGroupBox2.Size = new System.Drawing.Size(376, 88);
            this.vGroupBox2.TabIndex = 1;
            this.vGroupBox2.TabStop = false;
            this.vGroupBox2.Text = "Masque choisi";
            this.vToolTip.SetToolTip(this.vGroupBox2, "");
            this.vLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel3.Location = new System.Drawing.Point(16, 56);
            this.vLabel3.Name = "vLabel3";
            this.vLabel3.Size = new System.Drawing.Size(88, 16);
            this.vLabel3.TabIndex = 2;
            this.vLabel3.Text = "Borne de &fin : ";
            this.vToolTip.SetToolTip(this.vLabel3, "");
            this.vTextBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.vTextBox2.ForceColor = false;
            this.vTextBox2.Location = new System.Drawing.Point(112, 56);
            this.vTextBox2.Name = "vTextBox2";
            this.vTextBox2.Size = new System.Drawing.Size(256, 20);
            this.vTextBox2.TabIndex = 3;
            this.vToolTip.SetToolTip(this.vTextBox2, "");
            this.vTextBox2.TextChanged += new System.EventHandler(this.vTextBox2_TextChanged);
            this.vLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel2.Location = new System.Drawing.Point(16, 24);
            this.vLabel2.Name = "vLabel2";
            this.vLabel2.Size = new System.Drawing.Size(88, 16);
            this.vLabel2.TabIndex = 0;
            this.vLabel2.Text = "Borne de &début : ";
            this.vToolTip.SetToolTip(this.vLabel2, "");
            this.vTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
                | System.Windows.Forms.AnchorStyles.Right));
            this.vTextBox1.ForceColor = false;
            this.vTextBox1.Location = new System.Drawing.Point(112, 24);
            this.vTextBox1.Name = "vTextBox1";
            this.vTextBox1.Size = new System.Drawing.Size(256, 20);
            this.vTextBox1.TabIndex = 1;
            this.vToolTip.SetToolTip(this.vTextBox1, "");
            this.vTextBox1.TextChanged += new System.EventHandler(this.vTextBox1_TextChanged);
            //             
            //             BornerWin
            //             
            this.AcceptButton = this.vButtonOK;
            this.CancelButton = this.vButtonCancel;
            this.ClientSize = new System.Drawing.Size(394, 176);
            this.Controls.Add(this.vGroupBox2);
            this.Controls.Add(this.vButtonCancel);
            this.Controls.Add(this.vButtonOK);
            this.Controls.Add(this.vLabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "BornerWin";
            this.Text = "Filtre : Bornage";
            this.vToolTip.SetToolTip(this, "");
            this.vGroupBox2.ResumeLayout(false);
            this.vGroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

		private void vButtonCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void vButtonOK_Click(object sender, System.EventArgs e)
		{
            // The button's DialogResult is OK, so a modal caller gets OK once this Close runs and
            // can then read both fields.
            Bornage_Deb = vTextBox1.Text;
			Bornage_Fin = vTextBox2.Text;

            this.Close();
		}

		/// <summary>
		/// OK stays disabled until a bound is typed in either box.
		/// </summary>
		private void vTextBox1_TextChanged(object sender, System.EventArgs e)
		{
			if( vTextBox1.Text.Length>0 || vTextBox2.Text.Length>0 )
				vButtonOK.Enabled = true;
			else
				vButtonOK.Enabled = false;
		}

		private void vTextBox2_TextChanged(object sender, System.EventArgs e)
		{
			// This uses the same test as the first box's handler, so clearing either box re-checks
			// both and disables OK only when both are empty.
			if( vTextBox1.Text.Length>0 || vTextBox2.Text.Length>0 )
				vButtonOK.Enabled = true;
			else
				vButtonOK.Enabled = false;
		}
	}
}
