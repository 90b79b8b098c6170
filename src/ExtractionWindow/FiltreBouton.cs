/*
 * User control that wraps a filter button and a FilterContextMenu around a FilterComponent and
 * shows whether a filter is active. Clicking the button raises BeforeDisplayMenu, then opens the
 * menu for the assigned component; a choice in the menu is relayed as SelectedFilter. The control
 * listens to the component's SelectionChanged to repaint and recolour the button text, and when a
 * filter is set (or in design mode) OnPaint fills its background with a rounded gradient in the
 * theme's important colour. Theme colours are read at construction and again in UpdateIU.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using VegaControl;
using Filters.Extractor;
using Filters;

namespace ExtractionWindow
{
    public class FiltreBouton : VUserControl
    {
        public enum FilterButtonType
        {
            [System.ComponentModel.Description("Filtres")]
            Normal,

            [System.ComponentModel.Description("Mes filtres")]
            MyFilters,

            [System.ComponentModel.Description("Filtres comparatifs")]
            ComparativeFilters
        }

        /// <summary>
        /// Size in pixels of each rounded corner: the arcs in OnPaint are drawn in a 5×5 box and
        /// the straight edges start and stop 5 pixels from each corner.
        /// </summary>
        private const int _hauteurCoins = 5;

        #region Champs
        // Type de filtre
        private FilterButtonType _ButtonType = FilterButtonType.Normal;

        private Color _BackColor2 = Parametre.CurrentUser.Params.LocalComportement.Theme.ParamsCouleurLigne2;
        /// <summary>
        /// Used as the gradient centre in OnPaint and as the button text colour while a filter is
        /// set.
        /// </summary>
        private Color _BackColor1 = Parametre.CurrentUser.Params.LocalComportement.Theme.ParamsCouleurImportant2;

        private System.ComponentModel.IContainer components = null;
        private VButton vButtonFilter;
        private FilterContextMenu filterContextMenu1;

        #endregion Champs

        #region Propriétés

        [System.ComponentModel.Category("Data"),
         System.ComponentModel.Description("Composant de filtre associé")]
        public Filters.FilterComponent FilterComponent
        {
            get { return filterContextMenu1.ExtractComponent; }
            // Moves the SelectionChanged subscription from the old component to the new one, so
            // only the current component triggers repaints; assigning null disables the button and
            // leaves the text in the default colour.
            set
            {
                if (filterContextMenu1.ExtractComponent != null)
                {
                    filterContextMenu1.ExtractComponent.SelectionChanged -= value_SelectionChanged;
                }

                filterContextMenu1.ExtractComponent = value;
                if (value != null)
                {
                    value.SelectionChanged += value_SelectionChanged;
                }

                vButtonFilter.Enabled = (value != null);

                if (IsFiltre)
                    vButtonFilter.ForeColor = _BackColor1;
                else
                    vButtonFilter.ForeColor = SystemColors.ControlText;
            }
        }

        /// <summary>
        /// Indique si un filtre est positionné
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool IsFiltre
        {
            // True only when a component is assigned and its XMLFilter is non-empty.
            get { return filterContextMenu1.ExtractComponent != null && filterContextMenu1.ExtractComponent.XMLFilter != ""; }
        }

        /// <summary>
        /// Récupérer ou initialiser le type de filtre
        /// </summary>
        [System.ComponentModel.Category("Comportement"),
         System.ComponentModel.Description("Type de bouton filtres")]
        public FilterButtonType ButtonType
        {
            get { return _ButtonType; }
            set
            {
                _ButtonType = value;

                // The caption is produced by EnumDescription.ReturnDescription for the chosen
                // value and overwrites the current Text, including the designer's "Filtrer".
                vButtonFilter.Text = TemplateObjet.EnumDescription.ReturnDescription(_ButtonType);

                switch (_ButtonType)
                {
                    // Both menu-style types show the "Depliable" icon on the right; Normal falls
                    // to default and shows the "filtre" icon on the left, matching the designer
                    // settings.
                    case FilterButtonType.MyFilters:
                    case FilterButtonType.ComparativeFilters:
				        	vButtonFilter.ImageFromIconPack = "Depliable";
                            vButtonFilter.ImageAlign = ContentAlignment.MiddleRight;					    
					        break;
                    default:
				        	vButtonFilter.ImageFromIconPack = "filtre";
                            vButtonFilter.ImageAlign = ContentAlignment.MiddleLeft;
					        break;
                }
            }
        }
        #endregion Propriétés       

        #region Events

        /// <summary>
        /// Event called before clicking on the button
        /// Usefull when using a query from an extract component, to update the query!
        /// </summary>
        [System.ComponentModel.Description("Se déclenche avant d'afficher le menu lorsque l'utilisateur clic sur le bouton")]
		public event EventHandler BeforeDisplayMenu;

        /// <summary>
        /// Evenement se déclenchant lorsque l'utilisateur a positionner un filtre
        /// </summary>
        [System.ComponentModel.Description("Se déclenche lorsque l'utilisateur a positionné un filtre")]
        public event EventHandler SelectedFilter;

        #endregion

        void value_SelectionChanged(object sender, EventArgs e)
        {
            // SelectionChanged may be raised off the UI thread, so the repaint and the colour are
            // marshalled through the main window.
            if (AvForm.WindowsManager.Manager.MainWindow.InvokeRequired)
            {
                AvForm.WindowsManager.Manager.MainWindow.BeginInvoke((EventHandler)value_SelectionChanged, sender, e);
                return;
            }
            // Refresh repaints at once so OnPaint adds or removes the gradient for the new filter
            // state.
            Refresh();

            if (IsFiltre)
                vButtonFilter.ForeColor = _BackColor1;
            else
                vButtonFilter.ForeColor = SystemColors.ControlText;
        }

        public FiltreBouton()
        {
            InitializeComponent();
            
            // DoubleBuffered is protected on Control, so it is set through reflection with
            // non-public instance binding.
            System.Reflection.PropertyInfo aProp = typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
            aProp.SetValue(this, true, null);

            // The control paints itself in WM_PAINT with double buffering and redraws on every
            // resize, since the gradient path depends on the current size;
            // SupportsTransparentBackColor allows a transparent BackColor.
            SetStyle(
                 ControlStyles.UserPaint |
                 ControlStyles.AllPaintingInWmPaint |
                 ControlStyles.OptimizedDoubleBuffer |
                 ControlStyles.ResizeRedraw |
                 ControlStyles.SupportsTransparentBackColor, true);
        }

        public override void UpdateIU(TemplateObjet.UserConfort UserConfort)
        {
            // Re-reads the colours fixed at construction so the next paint uses the new theme; the
            // button text colour only changes on the next FilterComponent assignment or
            // SelectionChanged.
            _BackColor2 = Parametre.CurrentUser.Params.LocalComportement.Theme.ParamsCouleurLigne2;
            _BackColor1 = Parametre.CurrentUser.Params.LocalComportement.Theme.ParamsCouleurImportant2;

            this.Font = Parametre.CurrentUser.Params.LocalComportement.Theme.ParamsFontFenetre;

            base.UpdateIU(UserConfort);
        }

        /// <summary>
        /// BeforeDisplayMenu handlers run first and may replace FilterComponent; the menu is shown
        /// under the button only if a component is assigned afterwards.
        /// </summary>
        private void vButtonFilter_Click(object sender, EventArgs e)
        {
            // Reset the FilterComponent if needed
            if (BeforeDisplayMenu != null)
                BeforeDisplayMenu(this, e);

            // Show context Menu
            if (this.filterContextMenu1.ExtractComponent != null)
                this.filterContextMenu1.Show(this.vButtonFilter);
        }

        /// <summary>
        /// Rebuilds the menu against the button when a component is assigned and does nothing
        /// otherwise.
        /// </summary>
        public void RefreshMenu()
        {
            if (this.filterContextMenu1.ExtractComponent != null)
                this.filterContextMenu1.RefreshMenu(this.vButtonFilter);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // Controls shorter than 10 pixels get no gradient, only the base painting.
            if (this.ClientRectangle.Height < 10)
                return;

            // Outside design mode the gradient is drawn only while a filter is set, the same test
            // as IsFiltre.
            if (!Parametre.Params.DesignMode && (this.filterContextMenu1.ExtractComponent == null || this.filterContextMenu1.ExtractComponent.XMLFilter == ""))
                return;

            using (System.Drawing.Drawing2D.GraphicsPath border = new System.Drawing.Drawing2D.GraphicsPath())
            {
                // The path spans DisplayRectangle minus 2 pixels: with the designer size 97×33 and
                // no padding, width is 95 and height 31.
                int height = this.DisplayRectangle.Height - 2;
                int width = this.DisplayRectangle.Width - 2;

                // The outline runs left edge, top-left arc, top edge, top-right arc, right edge,
                // bottom-right arc, bottom edge and bottom-left arc, then repeats the left edge to
                // close it.
                border.AddLine(0, _hauteurCoins, 0, height - _hauteurCoins);
                border.AddArc(0, 0, _hauteurCoins, _hauteurCoins, 180, 90);

                border.AddLine(_hauteurCoins, 0, width - _hauteurCoins, 0);
                border.AddArc(width - _hauteurCoins, 0, _hauteurCoins, _hauteurCoins, 270, 90);

                border.AddLine(width, _hauteurCoins, width, height - _hauteurCoins);
                border.AddArc((width - _hauteurCoins), (height - _hauteurCoins), _hauteurCoins, _hauteurCoins, 0, 90);

                border.AddLine(_hauteurCoins, height, width - _hauteurCoins, height);
                border.AddArc(0, height - _hauteurCoins, _hauteurCoins, _hauteurCoins, 90, 90);

                border.AddLine(0, _hauteurCoins, 0, height - _hauteurCoins);

                if (this.DisplayRectangle.Width > 0 && this.DisplayRectangle.Height > 0)
                {
                    using (System.Drawing.Drawing2D.PathGradientBrush br = new System.Drawing.Drawing2D.PathGradientBrush(border))
                    {
                        // Propriétés.
                        br.CenterColor = _BackColor1;
                        // Integer division puts the centre on whole pixels: 95 / 2 = 47 and 31 / 2
                        // = 15 for the default size.
                        br.CenterPoint = new PointF(width / 2, height / 2);
                        // A single transparent surround colour fades every edge point out, and
                        // SetBlendTriangularShape(1, 1) keeps full intensity at the centre, so the
                        // glow is strongest in the middle.
                        br.SurroundColors = new Color[] { Color.Transparent };
                        br.SetBlendTriangularShape(1, 1);

                        e.Graphics.FillPath(br, border);
                    }
                }
                else
                {
                    using (System.Drawing.Brush br = new SolidBrush(_BackColor1))
                    {
                        e.Graphics.FillPath(br, border);
                    }
                }
            }
        }

        /// <summary>
        /// Relays the menu's choice as SelectedFilter with this control as sender and empty
        /// arguments.
        /// </summary>
        private void filterContextMenu1_SelectedFilter(FilterContextMenu FilterMenu)
        {
            if (SelectedFilter != null)
                SelectedFilter(this, EventArgs.Empty);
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
            this.vButtonFilter = new VButton();
            this.filterContextMenu1 = new FilterContextMenu();
            this.SuspendLayout();
            // 
            // vButtonFilter
            // 
            this.vButtonFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.vButtonFilter.IconSize = 32;
            this.vButtonFilter.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.vButtonFilter.ImageFromIconPack = "filtre";
            this.vButtonFilter.Location = new System.Drawing.Point(7, 6);
            this.vButtonFilter.MultiLineLabel = true;
            this.vButtonFilter.Name = "vButtonFilter";
            this.vButtonFilter.Size = new System.Drawing.Size(83, 21);
            this.vButtonFilter.TabIndex = 0;
            this.vButtonFilter.Text = "Filtrer";
            this.vButtonFilter.UseVisualStyleBackColor = true;
            this.vButtonFilter.Click += new System.EventHandler(this.vButtonFilter_Click);
            // 
            // filterContextMenu1
            // 
            this.filterContextMenu1.EnabledOwnFilters = true;
            this.filterContextMenu1.ExtractComponent = null;
            this.filterContextMenu1.List = null;
            this.filterContextMenu1.No_Profil = "";
            this.filterContextMenu1.SelectedFilter += new FilterContextMenu.FilterCMEventHandler(this.filterContextMenu1_SelectedFilter);
            // 
            // FiltreBouton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.vButtonFilter);
            this.Name = "FiltreBouton";
            this.Size = new System.Drawing.Size(97, 33);
            this.ResumeLayout(false);
        }

    }
}
