/*
 * Modal dialog that asks for one inclusion mask. Editing the text box turns the OK button on or
 * off. OK copies the text into the public Inclure field and closes the dialog, so the caller reads
 * Inclure after the dialog returns.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
namespace ExtractionWindow
{
	internal class InclureWin : AvForm.VForm
	{
        private VegaControl.VLabel vLabel1;
        private VegaControl.VButton vButtonOK;
        private VegaControl.VButton vButtonCancel;
        private VegaControl.VGroupBox vGroupBox1;
        private VegaControl.VLabel vLabel2;
        private VegaControl.VLabel vLabel3;
        private VegaControl.VGroupBox vGroupBox2;
        private VegaControl.VTextBox vTextBox1;
        /// <summary>
        /// Stays empty when the dialog is cancelled, because only the OK handler assigns it.
        /// </summary>
        public string Inclure = "";
        private System.ComponentModel.Container components = null;

		public InclureWin()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
                if (components != null)
                {
                    components.Dispose();
                }
			}
			base.Dispose( disposing );
		}

		#region Code généré par le Concepteur Windows Form
		private void InitializeComponent()
        {
            this.vLabel1 = new VegaControl.VLabel();
            this.vButtonOK = new VegaControl.VButton();
            this.vButtonCancel = new VegaControl.VButton();
            this.vGroupBox1 = new VegaControl.VGroupBox();
            this.vLabel3 = new VegaControl.VLabel();
            this.vLabel2 = new VegaControl.VLabel();
            this.vGroupBox2 = new VegaControl.VGroupBox();
            this.vTextBox1 = new VegaControl.VTextBox();
            this.vGroupBox1.SuspendLayout();
            this.vGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // vLabel1
            // 
            this.vLabel1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.vLabel1.BackColor = SystemColors.Control;
            this.vLabel1.ForeColor = SystemColors.WindowText;
            this.vLabel1.Location = new System.Drawing.Point(8, 8);
            this.vLabel1.Name = "vLabel1";
            this.vLabel1.Size = new System.Drawing.Size(382, 28);
            this.vLabel1.TabIndex = 0;
            this.vLabel1.Text = "Entrez un masque d\'inclusion formaté avec les commandes ci-dessous et l\'inclusion" +
    " sélectionnera toutes les valeurs concordant avec ce masque.";
            this.vToolTip.SetToolTip(this.vLabel1, "");
            // 
            // vButtonOK
            // 
            this.vButtonOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.vButtonOK.DialogResult = DialogResult.OK;
            this.vButtonOK.Enabled = false;
            this.vButtonOK.IconSize = 32;
            this.vButtonOK.ImageAlign = ContentAlignment.MiddleLeft;
            this.vButtonOK.ImageFromIconPack = "Ok";
            this.vButtonOK.Location = new System.Drawing.Point(224, 200);
            this.vButtonOK.MultiLineLabel = true;
            this.vButtonOK.Name = "vButtonOK";
            this.vButtonOK.Size = new System.Drawing.Size(80, 23);
            this.vButtonOK.TabIndex = 3;
            this.vButtonOK.Text = "&Valider";
            this.vToolTip.SetToolTip(this.vButtonOK, "");
            this.vButtonOK.Click += new System.EventHandler(this.vButtonOK_Click);
            // 
            // vButtonCancel
            // 
            this.vButtonCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.vButtonCancel.DialogResult = DialogResult.Cancel;
            this.vButtonCancel.IconSize = 32;
            this.vButtonCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.vButtonCancel.ImageFromIconPack = "Annuler";
            this.vButtonCancel.Location = new System.Drawing.Point(312, 200);
            this.vButtonCancel.MultiLineLabel = true;
            this.vButtonCancel.Name = "vButtonCancel";
            this.vButtonCancel.Size = new System.Drawing.Size(75, 23);
            this.vButtonCancel.TabIndex = 4;
            this.vButtonCancel.Text = "&Annuler";
            this.vToolTip.SetToolTip(this.vButtonCancel, "");
            this.vButtonCancel.Click += new System.EventHandler(this.vButtonCancel_Click);
            // 
            // vGroupBox1
            // 
            this.vGroupBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.vGroupBox1.BackColor = SystemColors.Control;
            this.vGroupBox1.Controls.Add(this.vLabel3);
            this.vGroupBox1.Controls.Add(this.vLabel2);
            this.vGroupBox1.Location = new System.Drawing.Point(8, 48);
            this.vGroupBox1.Name = "vGroupBox1";
            this.vGroupBox1.Size = new System.Drawing.Size(376, 80);
            this.vGroupBox1.TabIndex = 1;
            this.vGroupBox1.TabStop = false;
            this.vGroupBox1.Text = "Légende";
            this.vToolTip.SetToolTip(this.vGroupBox1, "");
            // 
            // vLabel3
            // 
            this.vLabel3.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.vLabel3.BackColor = SystemColors.Control;
            this.vLabel3.ForeColor = SystemColors.WindowText;
            this.vLabel3.Location = new System.Drawing.Point(16, 48);
            this.vLabel3.Name = "vLabel3";
            this.vLabel3.Size = new System.Drawing.Size(352, 28);
            this.vLabel3.TabIndex = 1;
            this.vLabel3.Text = "<*> : n\'importe quelle suite de caractères (lettres ou chiffres) est acceptée à l" +
    "a place de ce symbole";
            this.vToolTip.SetToolTip(this.vLabel3, "");
            // 
            // vLabel2
            // 
            this.vLabel2.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.vLabel2.BackColor = SystemColors.Control;
            this.vLabel2.ForeColor = SystemColors.WindowText;
            this.vLabel2.Location = new System.Drawing.Point(16, 16);
            this.vLabel2.Name = "vLabel2";
            this.vLabel2.Size = new System.Drawing.Size(352, 32);
            this.vLabel2.TabIndex = 0;
            this.vLabel2.Text = "<?> : n\'importe quel caractère (lettre ou chiffre) est accepté à la place de ce s" +
    "ymbole";
            this.vToolTip.SetToolTip(this.vLabel2, "");
            // 
            // vGroupBox2
            // 
            this.vGroupBox2.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.vGroupBox2.BackColor = SystemColors.Control;
            this.vGroupBox2.Controls.Add(this.vTextBox1);
            this.vGroupBox2.Location = new System.Drawing.Point(8, 136);
            this.vGroupBox2.Name = "vGroupBox2";
            this.vGroupBox2.Size = new System.Drawing.Size(376, 56);
            this.vGroupBox2.TabIndex = 2;
            this.vGroupBox2.TabStop = false;
            this.vGroupBox2.Text = "&Masque choisi";
            this.vToolTip.SetToolTip(this.vGroupBox2, "");
            // 
            // vTextBox1
            // 
            this.vTextBox1.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) 
            | AnchorStyles.Right)));
            this.vTextBox1.ForceColor = false;
            this.vTextBox1.Location = new System.Drawing.Point(8, 24);
            this.vTextBox1.Name = "vTextBox1";
            this.vTextBox1.Size = new System.Drawing.Size(360, 20);
            this.vTextBox1.TabIndex = 0;
            this.vToolTip.SetToolTip(this.vTextBox1, "");
            this.vTextBox1.TextChanged += new System.EventHandler(this.vTextBox1_TextChanged);

            // 
            // InclureWin
            // 
            this.AcceptButton = this.vButtonOK;
            this.CancelButton = this.vButtonCancel;
            this.ClientSize = new System.Drawing.Size(394, 232);
            this.Controls.Add(this.vGroupBox2);
            this.Controls.Add(this.vGroupBox1);
            this.Controls.Add(this.vButtonCancel);
            this.Controls.Add(this.vButtonOK);
            this.Controls.Add(this.vLabel1);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.Name = "InclureWin";
            this.Text = "Filtre : Inclusion";
            this.vToolTip.SetToolTip(this, "");
            this.vGroupBox1.ResumeLayout(false);
            this.vGroupBox2.ResumeLayout(false);
            this.vGroupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
		#endregion

		private void vButtonCancel_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void vButtonOK_Click(object sender, System.EventArgs e)
		{
			// OK is enabled only while the box holds text, so the mask copied here is normally
			// non-empty.
			Inclure = vTextBox1.Text;
			Close();
		}

		private void vTextBox1_TextChanged( object sender, System.EventArgs e )
		{
			// Matches the initial Enabled = false on OK, so an empty mask cannot be confirmed.
			if( vTextBox1.Text.Length > 0 )
				vButtonOK.Enabled = true;
			else
				vButtonOK.Enabled = false;
		}
	}
}
