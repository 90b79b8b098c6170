namespace ExtractionWindow.UIFiltresPerso
{
    partial class DateBornage
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur de composants

        private void InitializeComponent()
        {
            this.groupBox1 = new VegaControl.VGroupBox();
            this.vLabel3 = new VegaControl.VLabel();
            this.avComboBoxEnum1 = new VegaControl.AvComboBoxEnum();
            this.vRadioButton2 = new VegaControl.VRadioButton();
            this.vRadioButton1 = new VegaControl.VRadioButton();
            this.vLabel2 = new VegaControl.VLabel();
            this.vLabel1 = new VegaControl.VLabel();
            this.avDate2 = new AvForm.AvDate();
            this.avDate1 = new AvForm.AvDate();
            this.groupBox2 = new VegaControl.VGroupBox();
            this.avComboBoxEnum2 = new VegaControl.AvComboBoxEnum();
            this.vLabel9 = new VegaControl.VLabel();
            this.vNumAnnee = new VegaControl.VNumericUpDown();
            this.vLabel6 = new VegaControl.VLabel();
            this.avComboBoxEnum4 = new VegaControl.AvComboBoxEnum();
            this.avComboBoxEnum3 = new VegaControl.AvComboBoxEnum();
            this.vRadioButton6 = new VegaControl.VRadioButton();
            this.vRadioButton4 = new VegaControl.VRadioButton();
            this.vRadioButton5 = new VegaControl.VRadioButton();
            this.vRadioButton3 = new VegaControl.VRadioButton();
            this.vLabel5 = new VegaControl.VLabel();
            this.vCheckSDate = new VegaControl.VCheckBox();
            this.vLabel4 = new VegaControl.VLabel();
            this.vTooltip1 = new VegaControl.VTooltip();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.vLabel3);
            this.groupBox1.Controls.Add(this.avComboBoxEnum1);
            this.groupBox1.Controls.Add(this.vRadioButton2);
            this.groupBox1.Controls.Add(this.vRadioButton1);
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(283, 74);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Intervalle de dates";
            this.vTooltip1.SetToolTip(this.groupBox1, "");
            // 
            // vLabel3
            // 
            this.vLabel3.AutoSize = true;
            this.vLabel3.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel3.Location = new System.Drawing.Point(96, 23);
            this.vLabel3.Name = "vLabel3";
            this.vLabel3.Size = new System.Drawing.Size(107, 13);
            this.vLabel3.TabIndex = 3;
            this.vLabel3.Text = "Les &dates suivantes :";
            this.vTooltip1.SetToolTip(this.vLabel3, "");
            // 
            // avComboBoxEnum1
            // 
            this.avComboBoxEnum1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.avComboBoxEnum1.BackColor_ligne1 = System.Drawing.Color.FromArgb(220, 232, 255);
            this.avComboBoxEnum1.BackColor_ligne2 = System.Drawing.Color.White;
            this.avComboBoxEnum1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.avComboBoxEnum1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.avComboBoxEnum1.DropDownWidth = 240;
            this.avComboBoxEnum1.Enumeration = "Filters.Extractor.FilterDateData, Filters";
            this.avComboBoxEnum1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum1.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum1.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum1.FormattingEnabled = true;
            this.avComboBoxEnum1.Location = new System.Drawing.Point(98, 41);
            this.avComboBoxEnum1.MaximumSize = new System.Drawing.Size(250, 0);
            this.avComboBoxEnum1.Name = "avComboBoxEnum1";
            this.avComboBoxEnum1.Size = new System.Drawing.Size(179, 21);
            this.avComboBoxEnum1.TabIndex = 2;
            this.vTooltip1.SetToolTip(this.avComboBoxEnum1, "");
            this.avComboBoxEnum1.SelectedIndexChanged += new System.EventHandler(this.avComboBoxEnum1_SelectedIndexChanged);
            // 
            // vRadioButton2
            // 
            this.vRadioButton2.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vRadioButton2.Location = new System.Drawing.Point(12, 44);
            this.vRadioButton2.Name = "vRadioButton2";
            this.vRadioButton2.Size = new System.Drawing.Size(78, 21);
            this.vRadioButton2.TabIndex = 1;
            this.vRadioButton2.TabStop = true;
            this.vRadioButton2.Text = "&Exclure";
            this.vTooltip1.SetToolTip(this.vRadioButton2, "");
            this.vRadioButton2.UseVisualStyleBackColor = false;
            this.vRadioButton2.CheckedChanged += new System.EventHandler(this.vRadioButton2_CheckedChanged);
            // 
            // vRadioButton1
            // 
            this.vRadioButton1.BackColor = System.Drawing.SystemColors.Control;
            this.vRadioButton1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vRadioButton1.Location = new System.Drawing.Point(12, 19);
            this.vRadioButton1.Name = "vRadioButton1";
            this.vRadioButton1.Size = new System.Drawing.Size(78, 19);
            this.vRadioButton1.TabIndex = 0;
            this.vRadioButton1.TabStop = true;
            this.vRadioButton1.Text = "&Inclure";
            this.vTooltip1.SetToolTip(this.vRadioButton1, "");
            this.vRadioButton1.UseVisualStyleBackColor = false;
            this.vRadioButton1.CheckedChanged += new System.EventHandler(this.vRadioButton1_CheckedChanged);
            // 
            // vLabel2
            // 
            this.vLabel2.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel2.Location = new System.Drawing.Point(107, 46);
            this.vLabel2.Name = "vLabel2";
            this.vLabel2.Size = new System.Drawing.Size(34, 20);
            this.vLabel2.TabIndex = 3;
            this.vLabel2.Text = "Au : ";
            this.vLabel2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.vTooltip1.SetToolTip(this.vLabel2, "");
            // 
            // vLabel1
            // 
            this.vLabel1.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vLabel1.Location = new System.Drawing.Point(110, 19);
            this.vLabel1.Name = "vLabel1";
            this.vLabel1.Size = new System.Drawing.Size(31, 20);
            this.vLabel1.TabIndex = 2;
            this.vLabel1.Text = "Du : ";
            this.vLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.vTooltip1.SetToolTip(this.vLabel1, "");
            // 
            // avDate2
            // 
            this.avDate2.BackColor = System.Drawing.SystemColors.Control;
            this.avDate2.DateMin = null;
            this.avDate2.Location = new System.Drawing.Point(169, 46);
            this.avDate2.MinimumSize = new System.Drawing.Size(0, 22);
            this.avDate2.Name = "avDate2";
            this.avDate2.Size = new System.Drawing.Size(108, 22);
            this.avDate2.TabIndex = 5;
            this.vTooltip1.SetToolTip(this.avDate2, "");
            this.avDate2.DataChanged += new System.EventHandler(this.avDate2_DataChanged);
            // 
            // avDate1
            // 
            this.avDate1.BackColor = System.Drawing.SystemColors.Control;
            this.avDate1.DateMin = null;
            this.avDate1.Location = new System.Drawing.Point(169, 18);
            this.avDate1.MinimumSize = new System.Drawing.Size(0, 22);
            this.avDate1.Name = "avDate1";
            this.avDate1.Size = new System.Drawing.Size(108, 22);
            this.avDate1.TabIndex = 4;
            this.vTooltip1.SetToolTip(this.avDate1, "");
            this.avDate1.DataChanged += new System.EventHandler(this.avDate1_DataChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox2.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox2.Controls.Add(this.vLabel9);
            this.groupBox2.Controls.Add(this.vLabel6);
            this.groupBox2.Controls.Add(this.avDate1);
            this.groupBox2.Controls.Add(this.avComboBoxEnum4);
            this.groupBox2.Controls.Add(this.avComboBoxEnum3);
            this.groupBox2.Controls.Add(this.avDate2);
            this.groupBox2.Controls.Add(this.vRadioButton6);
            this.groupBox2.Controls.Add(this.vRadioButton4);
            this.groupBox2.Controls.Add(this.vLabel2);
            this.groupBox2.Controls.Add(this.vRadioButton5);
            this.groupBox2.Controls.Add(this.vRadioButton3);
            this.groupBox2.Controls.Add(this.vLabel1);
            this.groupBox2.Location = new System.Drawing.Point(0, 80);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 73);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Inter&valle personnalisé";
            this.vTooltip1.SetToolTip(this.groupBox2, "");
            // 
            // avComboBoxEnum2
            // 
            this.avComboBoxEnum2.BackColor_ligne1 = System.Drawing.Color.FromArgb(220, 232, 255);
            this.avComboBoxEnum2.BackColor_ligne2 = System.Drawing.SystemColors.Window;
            this.avComboBoxEnum2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.avComboBoxEnum2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.avComboBoxEnum2.DropDownWidth = 89;
            this.avComboBoxEnum2.Enumeration = "ExtractionWindow.UIFiltresPerso.DateBornage+Jours, ExtractionWindow";
            this.avComboBoxEnum2.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum2.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum2.Location = new System.Drawing.Point(169, 181);
            this.avComboBoxEnum2.Name = "avComboBoxEnum2";
            this.avComboBoxEnum2.Size = new System.Drawing.Size(108, 21);
            this.avComboBoxEnum2.SortMode = VegaControl.TypeTriEnum.Valeur;
            this.avComboBoxEnum2.TabIndex = 7;
            this.vTooltip1.SetToolTip(this.avComboBoxEnum2, "");
            this.avComboBoxEnum2.SelectedIndexChanged += new System.EventHandler(this.avComboBoxEnum2_SelectedIndexChanged);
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
            // vNumAnnee
            // 
            this.vNumAnnee.BackColor = System.Drawing.SystemColors.Window;
            this.vNumAnnee.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vNumAnnee.Location = new System.Drawing.Point(169, 208);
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
            // avComboBoxEnum4
            // 
            this.avComboBoxEnum4.BackColor_ligne1 = System.Drawing.Color.FromArgb(220, 232, 255);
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
            this.avComboBoxEnum4.SelectedIndexChanged += new System.EventHandler(this.avComboBoxEnum1_SelectedIndexChanged);
            // 
            // avComboBoxEnum3
            // 
            this.avComboBoxEnum3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.avComboBoxEnum3.BackColor_ligne1 = System.Drawing.Color.FromArgb(220, 232, 255);
            this.avComboBoxEnum3.BackColor_ligne2 = System.Drawing.Color.White;
            this.avComboBoxEnum3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.avComboBoxEnum3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.avComboBoxEnum3.DropDownWidth = 240;
            this.avComboBoxEnum3.Enumeration = "Filters.Extractor.FilterDateData, Filters";
            this.avComboBoxEnum3.ForeColor = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum3.ForeColor_ligne1 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum3.ForeColor_ligne2 = System.Drawing.SystemColors.WindowText;
            this.avComboBoxEnum3.FormattingEnabled = true;
            this.avComboBoxEnum3.Location = new System.Drawing.Point(98, -35);
            this.avComboBoxEnum3.Name = "avComboBoxEnum3";
            this.avComboBoxEnum3.Size = new System.Drawing.Size(179, 21);
            this.avComboBoxEnum3.TabIndex = 2;
            this.vTooltip1.SetToolTip(this.avComboBoxEnum3, "");
            this.avComboBoxEnum3.SelectedIndexChanged += new System.EventHandler(this.avComboBoxEnum1_SelectedIndexChanged);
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
            this.vRadioButton6.CheckedChanged += new System.EventHandler(this.vRadioButton2_CheckedChanged);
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
            this.vRadioButton4.CheckedChanged += new System.EventHandler(this.vRadioButton2_CheckedChanged);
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
            this.vRadioButton5.CheckedChanged += new System.EventHandler(this.vRadioButton1_CheckedChanged);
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
            this.vRadioButton3.CheckedChanged += new System.EventHandler(this.vRadioButton1_CheckedChanged);
            // 
            // vLabel5
            // 
            this.vLabel5.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel5.Location = new System.Drawing.Point(11, 208);
            this.vLabel5.Name = "vLabel5";
            this.vLabel5.Size = new System.Drawing.Size(129, 21);
            this.vLabel5.TabIndex = 8;
            this.vLabel5.Text = "Années précédentes";
            this.vLabel5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vTooltip1.SetToolTip(this.vLabel5, "");
            // 
            // vCheckSDate
            // 
            this.vCheckSDate.AutoSize = true;
            this.vCheckSDate.BackColor = System.Drawing.SystemColors.Control;
            this.vCheckSDate.ForeColor = System.Drawing.SystemColors.WindowText;
            this.vCheckSDate.ImageFromIconPack = null;
            this.vCheckSDate.Location = new System.Drawing.Point(12, 159);
            this.vCheckSDate.Name = "vCheckSDate";
            this.vCheckSDate.Size = new System.Drawing.Size(163, 17);
            this.vCheckSDate.TabIndex = 6;
            this.vCheckSDate.Text = "I&nclure les dates non définies";
            this.vTooltip1.SetToolTip(this.vCheckSDate, "");
            this.vCheckSDate.UseVisualStyleBackColor = false;
            this.vCheckSDate.CheckedChanged += new System.EventHandler(this.vCheckSDate_CheckedChanged);
            // 
            // vLabel4
            // 
            this.vLabel4.AutoSize = true;
            this.vLabel4.BackColor = System.Drawing.SystemColors.Control;
            this.vLabel4.Location = new System.Drawing.Point(11, 184);
            this.vLabel4.Name = "vLabel4";
            this.vLabel4.Size = new System.Drawing.Size(130, 13);
            this.vLabel4.TabIndex = 6;
            this.vLabel4.Text = "Premier jour de la semaine";
            this.vTooltip1.SetToolTip(this.vLabel4, "");
            // 
            // vTooltip1
            // 
            this.vTooltip1.AutoPopDelay = 5000;
            this.vTooltip1.ToolTipTitle = "";
            this.vTooltip1.UseAnimation = true;
            // 
            // DateBornage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.avComboBoxEnum2);
            this.Controls.Add(this.vCheckSDate);
            this.Controls.Add(this.vLabel4);
            this.Controls.Add(this.vNumAnnee);
            this.Controls.Add(this.vLabel5);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Name = "DateBornage";
            this.Size = new System.Drawing.Size(283, 237);
            this.vTooltip1.SetToolTip(this, "");
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private VegaControl.VGroupBox groupBox1;
        private AvForm.AvDate avDate2;
        private AvForm.AvDate avDate1;
        private VegaControl.VLabel vLabel2;
        private VegaControl.VLabel vLabel1;
        private VegaControl.VRadioButton vRadioButton2;
        private VegaControl.VRadioButton vRadioButton1;
        private VegaControl.AvComboBoxEnum avComboBoxEnum1;
        private VegaControl.VGroupBox groupBox2;
        private VegaControl.VLabel vLabel3;
        private VegaControl.VCheckBox vCheckSDate;
        private VegaControl.AvComboBoxEnum avComboBoxEnum2;
        private VegaControl.VLabel vLabel4;
        private VegaControl.VNumericUpDown vNumAnnee;
        private VegaControl.VLabel vLabel5;
        private VegaControl.VTooltip vTooltip1;
        private VegaControl.VLabel vLabel9;
        private VegaControl.VLabel vLabel6;
        private VegaControl.AvComboBoxEnum avComboBoxEnum4;
        private VegaControl.AvComboBoxEnum avComboBoxEnum3;
        private VegaControl.VRadioButton vRadioButton6;
        private VegaControl.VRadioButton vRadioButton4;
        private VegaControl.VRadioButton vRadioButton5;
        private VegaControl.VRadioButton vRadioButton3;
    }
}
