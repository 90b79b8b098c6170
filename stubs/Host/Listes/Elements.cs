// Stand-in for the host's Listes list controls: the pieces a BListView is made of (columns, styles, rows,
// cells, sort orders, event arguments). Written from the callers; only the members they use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Listes
{
    /// <summary>
    /// A column of a BListView. Font/ForeColor draw the header, ColFont/ColForeColor the cells, SFont the cells of
    /// the selected row. MargeColumn is the cell padding (X left, Y top, Width right, Height bottom).
    /// </summary>
    public class BColumnHeader
    {
        private string _Text = "";
        private int _Width = 100;

        public string Text { get { return _Text; } set { _Text = value ?? ""; Redessine(); } }
        public int Width { get { return _Width; } set { _Width = Math.Max(0, value); Redessine(); } }
        public Font Font { get; set; }
        public Color ForeColor { get; set; } = SystemColors.ControlText;
        public Font ColFont { get; set; }
        public Color ColForeColor { get; set; } = SystemColors.WindowText;
        public Font SFont { get; set; }
        public Rectangle MargeColumn { get; set; }
        /// <summary>Drawn in the header before the text when set.</summary>
        public Image IconPackImg { get; set; }
        /// <summary>-1: no sort marker; otherwise the header shows the sort direction when the list sorts by this column.</summary>
        public int ImageIndex { get; set; } = -1;
        /// <summary>Each cell shows a check box holding its cell's Check.</summary>
        public bool CheckBox { get; set; }
        /// <summary>Cells can be edited in place (double-click or F2).</summary>
        public bool ColonneEdit { get; set; }
        /// <summary>Transform: the shown text goes through procStyle.</summary>
        public RepCommon.ColumnCasing FormatChamp { get; set; }
        public Func<string, string> procStyle { get; set; }
        /// <summary>The list the column belongs to (also set when the column is added to Columns).</summary>
        public BListView ListView { get; set; }

        /// <summary>Text shown for a value: its string, cased when FormatChamp is Transform.</summary>
        public string Formate(object Donnee)
        {
            string s = Donnee == null ? "" : Donnee.ToString();
            if (FormatChamp == RepCommon.ColumnCasing.Transform && procStyle != null)
                s = procStyle(s);
            return s;
        }

        private void Redessine()
        {
            if (ListView != null)
                ListView.LignesChangees();
        }
    }

    public class BColumnHeaderCollection : IEnumerable<BColumnHeader>
    {
        private readonly List<BColumnHeader> _Liste = new List<BColumnHeader>();
        private readonly BListView _Owner;

        internal BColumnHeaderCollection(BListView Owner)
        {
            _Owner = Owner;
        }

        public int Count { get { return _Liste.Count; } }
        public BColumnHeader this[int Index] { get { return _Liste[Index]; } }
        public int IndexOf(BColumnHeader Colonne) { return _Liste.IndexOf(Colonne); }

        public void AddRange(BColumnHeader[] Colonnes)
        {
            foreach (BColumnHeader c in Colonnes)
            {
                c.ListView = _Owner;
                _Liste.Add(c);
            }
            _Owner.LignesChangees();
        }

        public IEnumerator<BColumnHeader> GetEnumerator() { return _Liste.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _Liste.GetEnumerator(); }
    }

    /// <summary>
    /// A cell look, picked by a cell's Apparence (see BListView: Apparence n >= 2 is StyleCase[n - 2]).
    /// ImageIndex (>= 0) draws that icon of the list's SmallImageList, at most IconSize pixels high.
    /// CadreColor frames the cell when its row is selected.
    /// </summary>
    public class BStyle
    {
        public Color BackColor { get; set; } = SystemColors.Window;
        public Color ForeColor { get; set; } = SystemColors.WindowText;
        public Font Font { get; set; }
        public Color SelectBackColor { get; set; } = SystemColors.Highlight;
        public Color SelectForeColor { get; set; } = SystemColors.HighlightText;
        public Font SelectFont { get; set; }
        public Color CadreColor { get; set; } = Color.Empty;
        public Image IconPackImg { get; set; }
        public int IconSize { get; set; } = 16;
        public int ImageIndex { get; set; } = -1;
    }

    /// <summary>A cell: its value (donnee), its check state, a free Tag and its look (Apparence).</summary>
    public class BCellule
    {
        public object donnee;
        public CheckState Check = CheckState.Unchecked;
        public object Tag;
        public int Apparence;
    }

    /// <summary>
    /// A row: data[] holds one cell per column, plus the hidden cell at index Columns.Count that carries the row's
    /// object. In a tree list (BListView.TreeColumn set) Enfants are its child rows, Expanded shows them.
    /// </summary>
    public class BListViewItem
    {
        public BCellule[] data;
        private BListViewItemCollection _Enfants;

        public BListViewItem(int NbCellules)
        {
            data = new BCellule[NbCellules];
            for (int i = 0; i < NbCellules; i++)
                data[i] = new BCellule();
        }

        public BListViewItem Parent { get; internal set; }
        public bool Expanded { get; set; }

        public BListViewItemCollection Enfants
        {
            get
            {
                if (_Enfants == null)
                    _Enfants = new BListViewItemCollection(this);
                return _Enfants;
            }
        }

        public bool HasEnfants { get { return _Enfants != null && _Enfants.Count > 0; } }

        internal int Niveau
        {
            get
            {
                int n = 0;
                for (BListViewItem p = Parent; p != null; p = p.Parent)
                    n++;
                return n;
            }
        }
    }

    /// <summary>
    /// Rows of a list, or children of a row (adding to a row's Enfants sets the child's Parent).
    /// </summary>
    public class BListViewItemCollection : IEnumerable<BListViewItem>
    {
        private readonly List<BListViewItem> _Liste = new List<BListViewItem>();
        private readonly BListViewItem _ParentItem;
        internal BListView Owner;

        public BListViewItemCollection()
        {
        }

        internal BListViewItemCollection(BListViewItem ParentItem)
        {
            _ParentItem = ParentItem;
        }

        public int Count { get { return _Liste.Count; } }
        public BListViewItem this[int Index] { get { return _Liste[Index]; } }
        public int IndexOf(BListViewItem Item) { return _Liste.IndexOf(Item); }

        public void Add(BListViewItem Item)
        {
            if (_ParentItem != null)
                Item.Parent = _ParentItem;
            _Liste.Add(Item);
            Change();
        }

        public void Clear()
        {
            _Liste.Clear();
            Change();
        }

        /// <summary>Every node below this collection, depth first (parents before their children).</summary>
        public BListViewItemCollection ListTree
        {
            get
            {
                BListViewItemCollection res = new BListViewItemCollection();
                Aplatit(this, res._Liste);
                return res;
            }
        }

        private static void Aplatit(BListViewItemCollection Source, List<BListViewItem> Dest)
        {
            foreach (BListViewItem it in Source._Liste)
            {
                Dest.Add(it);
                if (it.HasEnfants)
                    Aplatit(it.Enfants, Dest);
            }
        }

        internal void Trie(IComparer<BListViewItem> Comparateur)
        {
            List<BListViewItem> trie = new List<BListViewItem>(System.Linq.Enumerable.OrderBy(_Liste, x => x, Comparateur));
            _Liste.Clear();
            _Liste.AddRange(trie);
            foreach (BListViewItem it in _Liste)
                if (it.HasEnfants)
                    it.Enfants.Trie(Comparateur);
        }

        private void Change()
        {
            if (Owner != null)
                Owner.LignesChangees();
        }

        public IEnumerator<BListViewItem> GetEnumerator() { return _Liste.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return _Liste.GetEnumerator(); }
    }

    /// <summary>One sort key: a column and its direction.</summary>
    public class ORecherche
    {
        public BListView.myReverserClass.ColonneTri Colonne;
        public bool Ascendant;

        public ORecherche(BListView.myReverserClass.ColonneTri Colonne, bool Ascendant)
        {
            this.Colonne = Colonne;
            this.Ascendant = Ascendant;
        }
    }

    /// <summary>Raised with the rows whose check changed.</summary>
    public class EventArgsCheckBox : EventArgs
    {
        public List<BListViewItem> Items { get; private set; }

        public EventArgsCheckBox(List<BListViewItem> Items)
        {
            this.Items = Items;
        }
    }

    /// <summary>Raised when an in-place edit is validated: Ligne is the row index, ControlSaisie.Donnee the new text.</summary>
    public class EventArgsEdit : EventArgs
    {
        public int Ligne { get; private set; }
        public BEditSaisie ControlSaisie { get; private set; }

        public EventArgsEdit(int Ligne, BEditSaisie ControlSaisie)
        {
            this.Ligne = Ligne;
            this.ControlSaisie = ControlSaisie;
        }
    }

    /// <summary>The text box of an in-place edit; Donnee is the text typed.</summary>
    public class BEditSaisie : TextBox
    {
        public object Donnee { get { return Text; } }

        protected override bool IsInputKey(Keys keyData)
        {
            // Enter and Escape end the edit here rather than pressing the form's accept/cancel buttons.
            if (keyData == Keys.Enter || keyData == Keys.Escape)
                return true;
            return base.IsInputKey(keyData);
        }
    }
}
