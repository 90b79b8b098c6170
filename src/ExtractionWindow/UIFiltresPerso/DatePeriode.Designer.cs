namespace ExtractionWindow.UIFiltresPerso
{
    partial class DatePeriode
    {
        /// <summary> 
        /// Variable nécessaire au concepteur.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Nettoyage des ressources utilisées.
        /// </summary>
        /// <param name="disposing">true si les ressources managées doivent être supprimées ; sinon, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        /// <summary> 
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas 
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
            this.avDate1 = new AvForm.AvDate();
            this.groupBox2 = new VegaControl.VGroupBox();
            this.avComboBoxEnum1 = new VegaControl.AvComboBoxEnum();
            this.avComboBoxEnum2 = new VegaControl.AvComboBoxEnum();
            this.vLabel3 = new VegaControl.VLabel();
            this.vLabel9 = new VegaControl.VLabel();
            this.vLabel4 = new VegaControl.VLabel();
            this.vLabel6 = new VegaControl.VLabel();
            this.vNumAnnee = new VegaControl.VNumericUpDown();
            this.avComboBoxEnum4 = new VegaControl.AvComboBoxEnum();
            this.avComboBoxEnum3 = new VegaControl.AvComboBoxEnum();
            this.vRadioButton6 = new VegaControl.VRadioButton();
            this.vRadioButton4 = new VegaControl.VRadioButton();
            this.vRadioButton5 = new VegaControl.VRadioButton();
            this.vRadioButton3 = new VegaControl.VRadioButton();
            this.vTooltip1 = new VegaControl.VTooltip();
            this.vLabel1 = new VegaControl.VLabel();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // avDate1
            // 
            this.avDate1.BackColor = System.Drawing.SystemColors.Control;
            this.avDate1.DateMin = null;
            this.avDate1.Location = new System.Drawing.Point(144, 48);
            this.avDate1.MinimumSize = new System.Drawing.Size(0, 22);
            this.avDate1.Name = "avDate1";
            this.avDate1.Size = new System.Drawing.Size(108, 22);
            this.avDate1.TabIndex = 4;
            this.vTooltip1.SetToolTip(this.avDate1, "");
            this.avDate1.DataChanged += new System.EventHandler(this.avDate1_DataChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.avComboBoxEnum1);
            this.groupBox2.Controls.Add(this.vLabel3);
            this.groupBox2.Controls.Add(this.vLabel9);
            this.groupBox2.Controls.Add(this.vLabel6);
            this.groupBox2.Controls.Add(this.avDate1);
            this.groupBox2.Controls.Add(this.avComboBoxEnum4);
            this.groupBox2.Controls.Add(this.avComboBoxEnum3);
            this.groupBox2.Controls.Add(this.vRadioButton6);
            this.groupBox2.Controls.Add(this.vRadioButton4);
            this.groupBox2.Controls.Add(this.vRadioButton5);
            this.groupBox2.Controls.Add(this.vRadioButton3);
            this.groupBox2.Location = new System.Drawing.Point(0, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(261, 79);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "&Valorisation au matin de la date suivante :";
            this.vTooltip1.SetToolTip(this.groupBox2, "");
            // 
            // avComboBoxEnum1
            // 
            this.avComboBoxEnum1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.avComboBoxEnum1.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.avComboBoxEnum1.BackColor_ligne2 = System.Drawing.Color.White;
            this.avComboBoxEnum1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.avComboBoxEnum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.avComboBoxEnum1.DropDownWidth = 449;
            this.avComboBoxEnum1.Enumeration = "Filters.Extractor.FilterDatePeriodeData, Filters";
            this.avComboBoxEnum1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum1.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum1.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum1.FormattingEnabled = true;
            this.avComboBoxEnum1.Location = new System.Drawing.Point(9, 19);
            this.avComboBoxEnum1.MaximumSize = new System.Drawing.Size(250, 0);
            this.avComboBoxEnum1.Name = "avComboBoxEnum1";
            this.avComboBoxEnum1.Size = new System.Drawing.Size(243, 21);
            this.avComboBoxEnum1.TabIndex = 10;
            this.vTooltip1.SetToolTip(this.avComboBoxEnum1, "");
            this.avComboBoxEnum1.SelectedIndexChanged += new System.EventHandler(this.avComboBoxEnum1_SelectedIndexChanged);
            // 
            // avComboBoxEnum2
            // 
            this.avComboBoxEnum2.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.avComboBoxEnum2.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.avComboBoxEnum2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.avComboBoxEnum2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.avComboBoxEnum2.DropDownWidth = 89;
            this.avComboBoxEnum2.Enumeration = "ExtractionWindow.UIFiltresPerso.DateBornage+Jours, ExtractionWindow";
            this.avComboBoxEnum2.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum2.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum2.Location = new System.Drawing.Point(144, 97);
            this.avComboBoxEnum2.Name = "avComboBoxEnum2";
            this.avComboBoxEnum2.Size = new System.Drawing.Size(108, 21);
            this.avComboBoxEnum2.SortMode = VegaControl.TypeTriEnum.Valeur;
            this.avComboBoxEnum2.TabIndex = 7;
            this.vTooltip1.SetToolTip(this.avComboBoxEnum2, "");
            this.avComboBoxEnum2.SelectedIndexChanged += new System.EventHandler(this.avComboBoxEnum2_SelectedIndexChanged);
            // 
            // vLabel3
            // 
            this.vLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel3.Location = new System.Drawing.Point(8, 48);
            this.vLabel3.Name = "vLabel3";
            this.vLabel3.Size = new System.Drawing.Size(130, 21);
            this.vLabel3.TabIndex = 11;
            this.vLabel3.Text = "à la date de ";
            this.vLabel3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vTooltip1.SetToolTip(this.vLabel3, "");
            // 
            // vLabel9
            // 
            this.vLabel9.AutoSize = true;
            this.vLabel9.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel9.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel9.Location = new System.Drawing.Point(98, -53);
            this.vLabel9.Name = "vLabel9";
            this.vLabel9.Size = new System.Drawing.Size(107, 13);
            this.vLabel9.TabIndex = 3;
            this.vLabel9.Text = "Les &dates suivantes :";
            this.vTooltip1.SetToolTip(this.vLabel9, "");
            // 
            // vLabel4
            // 
            this.vLabel4.AutoSize = true;
            this.vLabel4.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel4.Location = new System.Drawing.Point(8, 100);
            this.vLabel4.Name = "vLabel4";
            this.vLabel4.Size = new System.Drawing.Size(130, 13);
            this.vLabel4.TabIndex = 6;
            this.vLabel4.Text = "Premier jour de la semaine";
            this.vTooltip1.SetToolTip(this.vLabel4, "");
            // 
            // vLabel6
            // 
            this.vLabel6.AutoSize = true;
            this.vLabel6.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel6.Location = new System.Drawing.Point(96, -53);
            this.vLabel6.Name = "vLabel6";
            this.vLabel6.Size = new System.Drawing.Size(107, 13);
            this.vLabel6.TabIndex = 3;
            this.vLabel6.Text = "Les &dates suivantes :";
            this.vTooltip1.SetToolTip(this.vLabel6, "");
            // 
            // vNumAnnee
            // 
            this.vNumAnnee.BackColor = System.Drawing.SystemColors.Window;
            this.vNumAnnee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vNumAnnee.Location = new System.Drawing.Point(144, 125);
            this.vNumAnnee.Maximum = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.vNumAnnee.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            -2147483648});
            this.vNumAnnee.Name = "vNumAnnee";
            this.vNumAnnee.Size = new System.Drawing.Size(108, 21);
            this.vNumAnnee.TabIndex = 9;
            this.vTooltip1.SetToolTip(this.vNumAnnee, "");
            this.vNumAnnee.DataChanged += new System.EventHandler(this.vNumAnnee_DataChanged);
            // 
            // avComboBoxEnum4
            // 
            this.avComboBoxEnum4.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.avComboBoxEnum4.BackColor_ligne2 = System.Drawing.Color.White;
            this.avComboBoxEnum4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.avComboBoxEnum4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.avComboBoxEnum4.DropDownWidth = 240;
            this.avComboBoxEnum4.Enumeration = "Filters.Extractor.FilterDateData, Filters";
            this.avComboBoxEnum4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum4.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum4.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum4.FormattingEnabled = true;
            this.avComboBoxEnum4.Location = new System.Drawing.Point(100, -35);
            this.avComboBoxEnum4.Name = "avComboBoxEnum4";
            this.avComboBoxEnum4.Size = new System.Drawing.Size(157, 21);
            this.avComboBoxEnum4.TabIndex = 2;
            this.vTooltip1.SetToolTip(this.avComboBoxEnum4, "");
            // 
            // avComboBoxEnum3
            // 
            this.avComboBoxEnum3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.avComboBoxEnum3.BackColor_ligne1 = System.Drawing.Color.FromArgb(((int)(((byte)(220)))), ((int)(((byte)(232)))), ((int)(((byte)(255)))));
            this.avComboBoxEnum3.BackColor_ligne2 = System.Drawing.Color.White;
            this.avComboBoxEnum3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.avComboBoxEnum3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.avComboBoxEnum3.DropDownWidth = 449;
            this.avComboBoxEnum3.Enumeration = "Filters.Extractor.FilterDatePeriodeData, Filters";
            this.avComboBoxEnum3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum3.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum3.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum3.FormattingEnabled = true;
            this.avComboBoxEnum3.Location = new System.Drawing.Point(98, -35);
            this.avComboBoxEnum3.Name = "avComboBoxEnum3";
            this.avComboBoxEnum3.Size = new System.Drawing.Size(157, 21);
            this.avComboBoxEnum3.TabIndex = 2;
            this.vTooltip1.SetToolTip(this.avComboBoxEnum3, "");
            // 
            // vRadioButton6
            // 
            this.vRadioButton6.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vRadioButton6.Location = new System.Drawing.Point(14, -28);
            this.vRadioButton6.Name = "vRadioButton6";
            this.vRadioButton6.Size = new System.Drawing.Size(60, 17);
            this.vRadioButton6.TabIndex = 1;
            this.vRadioButton6.TabStop = true;
            this.vRadioButton6.Text = "&Exclure";
            this.vTooltip1.SetToolTip(this.vRadioButton6, "");
            this.vRadioButton6.UseVisualStyleBackColor = false;
            this.vRadioButton6.CheckedChanged += new System.EventHandler(this.Exclure_CheckedChanged);
            // 
            // vRadioButton4
            // 
            this.vRadioButton4.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vRadioButton4.Location = new System.Drawing.Point(12, -28);
            this.vRadioButton4.Name = "vRadioButton4";
            this.vRadioButton4.Size = new System.Drawing.Size(60, 17);
            this.vRadioButton4.TabIndex = 1;
            this.vRadioButton4.TabStop = true;
            this.vRadioButton4.Text = "&Exclure";
            this.vTooltip1.SetToolTip(this.vRadioButton4, "");
            this.vRadioButton4.UseVisualStyleBackColor = false;
            this.vRadioButton4.CheckedChanged += new System.EventHandler(this.Exclure_CheckedChanged);
            // 
            // vRadioButton5
            // 
            this.vRadioButton5.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vRadioButton5.Location = new System.Drawing.Point(14, -55);
            this.vRadioButton5.Name = "vRadioButton5";
            this.vRadioButton5.Size = new System.Drawing.Size(57, 17);
            this.vRadioButton5.TabIndex = 0;
            this.vRadioButton5.TabStop = true;
            this.vRadioButton5.Text = "&Inclure";
            this.vTooltip1.SetToolTip(this.vRadioButton5, "");
            this.vRadioButton5.UseVisualStyleBackColor = false;
            this.vRadioButton5.CheckedChanged += new System.EventHandler(this.Inclure_CheckedChanged);
            // 
            // vRadioButton3
            // 
            this.vRadioButton3.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vRadioButton3.Location = new System.Drawing.Point(12, -55);
            this.vRadioButton3.Name = "vRadioButton3";
            this.vRadioButton3.Size = new System.Drawing.Size(57, 17);
            this.vRadioButton3.TabIndex = 0;
            this.vRadioButton3.TabStop = true;
            this.vRadioButton3.Text = "&Inclure";
            this.vTooltip1.SetToolTip(this.vRadioButton3, "");
            this.vRadioButton3.UseVisualStyleBackColor = false;
            this.vRadioButton3.CheckedChanged += new System.EventHandler(this.Inclure_CheckedChanged);
            // 
            // vTooltip1
            // 
            this.vTooltip1.AutoPopDelay = 5000;
            this.vTooltip1.ToolTipTitle = "";
            this.vTooltip1.UseAnimation = true;
            // 
            // vLabel1
            // 
            this.vLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel1.Location = new System.Drawing.Point(8, 125);
            this.vLabel1.Name = "vLabel1";
            this.vLabel1.Size = new System.Drawing.Size(129, 21);
            this.vLabel1.TabIndex = 8;
            this.vLabel1.Text = "Années précédentes";
            this.vLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vTooltip1.SetToolTip(this.vLabel1, "");
            // 
            // DatePeriode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.avComboBoxEnum2);
            this.Controls.Add(this.vLabel1);
            this.Controls.Add(this.vLabel4);
            this.Controls.Add(this.vNumAnnee);
            this.Name = "DatePeriode";
            this.Size = new System.Drawing.Size(261, 155);
            this.vTooltip1.SetToolTip(this, "");
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AvForm.AvDate avDate1;
        private VegaControl.VGroupBox groupBox2;
        private VegaControl.AvComboBoxEnum avComboBoxEnum2;
        private VegaControl.VLabel vLabel4;
        private VegaControl.VNumericUpDown vNumAnnee;
        private VegaControl.VTooltip vTooltip1;
        private VegaControl.VLabel vLabel9;
        private VegaControl.VLabel vLabel6;
        private VegaControl.AvComboBoxEnum avComboBoxEnum4;
        private VegaControl.AvComboBoxEnum avComboBoxEnum3;
        private VegaControl.VRadioButton vRadioButton6;
        private VegaControl.VRadioButton vRadioButton4;
        private VegaControl.VRadioButton vRadioButton5;
        private VegaControl.VRadioButton vRadioButton3;
        private VegaControl.VLabel vLabel3;
        private VegaControl.AvComboBoxEnum avComboBoxEnum1;
        private VegaControl.VLabel vLabel1;
    }
}
