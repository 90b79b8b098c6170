// Stand-in for the host's control library (VegaControl): thin subclasses of the Windows Forms controls.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VegaControl
{
    public interface IHotModifiableCtrl
    {
        void OnDataChanged();
        void SelectToCorrect();
    }

    public class VButton : Button
    {
        private string _ImageFromIconPack;
        public int IconSize { get; set; }
        public bool MultiLineLabel { get; set; }

        /// <summary>
        /// Name of the icon in the resource pack; setting it loads the image.
        /// </summary>
        public string ImageFromIconPack
        {
            get { return _ImageFromIconPack; }
            set
            {
                _ImageFromIconPack = value;
                Image = value == null ? null : LoadResources.LoadPack.GetImage(value);
            }
        }
    }

    public class VTextBox : TextBox
    {
        public bool ForceColor { get; set; }
    }

    public class VLabel : Label
    {
    }

    public class VGroupBox : GroupBox
    {
    }

    public class VCheckBox : CheckBox
    {
        public string ImageFromIconPack { get; set; }
    }

    public class VRadioButton : RadioButton
    {
    }

    public class VTooltip : ToolTip
    {
    }

    public class VNumericUpDown : NumericUpDown
    {
        public event EventHandler DataChanged;

        public int ValueInt
        {
            get { return (int)Value; }
            set { Value = value; }
        }

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (DataChanged != null)
                DataChanged(this, e);
        }
    }

    public class VMenuItem : MenuItem
    {
        public VMenuItem(string Text) : base(Text)
        {
        }

        /// <summary>
        /// When true, a click toggles Checked.
        /// </summary>
        public bool ActiveChecked { get; set; }

        protected override void OnClick(EventArgs e)
        {
            if (ActiveChecked)
                Checked = !Checked;
            base.OnClick(e);
        }
    }

    public class VUserControl : UserControl
    {
        public virtual void UpdateIU(TemplateObjet.UserConfort UserConfort)
        {
        }
    }

    public class VSeparator : Control
    {
        public Color ColorStart { get; set; }
        public Color ColorEnd { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height / 2, Width, Height / 2);
        }
    }

    public enum TypeTriEnum
    {
        Valeur,
        Alphabetic
    }

    /// <summary>
    /// Lists the values of the enum named by Enumeration ("Type, Assembly"); SelectedItem is the enum value,
    /// shown by its description.
    /// </summary>
    public class AvComboBoxEnum : ComboBox
    {
        private string _Enumeration;
        private TypeTriEnum _SortMode = TypeTriEnum.Valeur;

        public Color BackColor_ligne1 { get; set; }
        public Color BackColor_ligne2 { get; set; }
        public Color ForeColor_ligne1 { get; set; }
        public Color ForeColor_ligne2 { get; set; }

        public string Enumeration
        {
            get { return _Enumeration; }
            set { _Enumeration = value; FillItems(); }
        }

        public TypeTriEnum SortMode
        {
            get { return _SortMode; }
            set { _SortMode = value; FillItems(); }
        }

        private void FillItems()
        {
            Items.Clear();
            Type type = _Enumeration == null ? null : Type.GetType(_Enumeration);
            if (type == null)
                return;
            List<Enum> values = new List<Enum>();
            foreach (object value in Enum.GetValues(type))
                values.Add((Enum)value);
            if (_SortMode == TypeTriEnum.Alphabetic)
                values.Sort((a, b) => string.Compare(TemplateObjet.EnumDescription.ReturnDescription(a), TemplateObjet.EnumDescription.ReturnDescription(b), StringComparison.CurrentCulture));
            else
                values.Sort((a, b) => Convert.ToInt64(a).CompareTo(Convert.ToInt64(b)));
            Items.AddRange(values.ToArray());
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0)
                return;
            bool selected = (e.State & DrawItemState.Selected) != 0;
            Color back = selected ? SystemColors.Highlight : (e.Index % 2 == 0 ? BackColor_ligne1 : BackColor_ligne2);
            Color fore = selected ? SystemColors.HighlightText : (e.Index % 2 == 0 ? ForeColor_ligne1 : ForeColor_ligne2);
            using (Brush brush = new SolidBrush(back.IsEmpty ? BackColor : back))
                e.Graphics.FillRectangle(brush, e.Bounds);
            TextRenderer.DrawText(e.Graphics, TemplateObjet.EnumDescription.ReturnDescription((Enum)Items[e.Index]), Font, e.Bounds,
                fore.IsEmpty ? ForeColor : fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
        }
    }
}

namespace VegaControl.Templates
{
    public enum VButtonTemplateType
    {
        OK,
        Cancel,
        Validation1,
        Annuler1,
        Save,
        Modif,
        Del,
        New
    }

    /// <summary>
    /// A button whose template sets its text.
    /// </summary>
    public class VButtonTemplate : VButton
    {
        private static readonly string[] _Texts = { "&OK", "&Annuler", "&Valider", "&Annuler", "&Enregistrer", "&Modifier", "&Supprimer", "&Créer" };
        private VButtonTemplateType _ButtonTemplate;

        public VButtonTemplateType ButtonTemplate
        {
            get { return _ButtonTemplate; }
            set
            {
                _ButtonTemplate = value;
                Text = _Texts[(int)value];
            }
        }
    }

    public class VExplainations : Label
    {
        public bool ColorFix { get; set; }
    }
}
