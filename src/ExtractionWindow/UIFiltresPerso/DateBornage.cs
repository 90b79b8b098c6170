/*
 * Edits a Filters.Data.DateComplexe date filter through the widgets laid out in the designer part,
 * and raises DataChanged whenever one of them writes a new value into it. Changes flow two ways.
 * RefreshControls pushes the current _Date into the widgets and enables or disables them by filter
 * mode. Each widget's change handler writes its own field back into _Date. Both directions share
 * _Date and the _LastRefreshed snapshot, which keeps the widget updates made by RefreshControls
 * from re-entering it without end.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace ExtractionWindow.UIFiltresPerso
{
    public partial class DateBornage : VegaControl.VUserControl, VegaControl.IHotModifiableCtrl
    {
        public DateBornage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Se déclenche lors de la modification d'une date de la période
        /// </summary>
        [Description("Se déclenche lors de la modification d'une date de la période")]
        [Category("Data")]
        [Browsable(true)]
        public event EventHandler DataChanged;

        /// <summary>
        /// Values follow System.DayOfWeek numbering, so with the combo sorted by value, index n is
        /// day n (Lundi = 1 = Monday).
        /// </summary>
        public enum Jours
        {
            Dimanche = 0,
            Lundi = 1,
            Mardi = 2,
            Mercredi = 3,
            Jeudi = 4,
            Vendredi = 5,
            Samedi = 6
        }

        Filters.Data.DateComplexe _Date = new Filters.Data.DateComplexe();

        public Filters.Data.DateComplexe Date
        {
            get { return _Date; }
            set {
                // The reference is kept, not copied, so later widget edits write straight into the
                // caller's object.
                _Date = value;
                _LastRefreshed = null;
                RefreshControls();
                }
        }

        Filters.Data.DateComplexe _LastRefreshed;

        /// <summary>
        /// Re-syncs every widget from _Date, but returns early when _Date matches the snapshot from
        /// the last sync. Setting the widgets fires their change handlers, which write back into
        /// _Date and raise DataChanged; the snapshot stops that loop. The Date setter drops the
        /// snapshot, since the user's edits since the last sync are not in it.
        /// </summary>
        public void RefreshControls()
        {
            if (_Date.EstLeMemeQue(_LastRefreshed))
                return;
                
            // The snapshot is taken before any widget is touched, so handlers that call back into
            // RefreshControls, such as the mode combo's, see an unchanged _Date and return early.
            if (_LastRefreshed == null)
                _LastRefreshed = new Filters.Data.DateComplexe();
            _LastRefreshed.CopieDepuis(_Date);
            switch (_Date.ModeInterpretation)
            {
                case Filters.Extractor.Filter.FilterMode.Include_In_Filter:
                    vRadioButton1.Checked = true;
                    break;
                case Filters.Extractor.Filter.FilterMode.Exclude_From_Filter:
                    vRadioButton2.Checked = true;
                    break;
            }

            // The designer bounds this spinner to -10 through 0.
            vNumAnnee.ValueInt = this._Date.AnneeX;
            vCheckSDate.Checked = _Date.InclureQuandPasDeDate;
            // Works only because Jours values equal their positions under value sorting, e.g.
            // Wednesday (3) selects index 3.
            avComboBoxEnum2.SelectedIndex = (int) _Date.PremierJourDeLaSemaine;

            // Years before 1800 are treated as unset and leave the date picker as it was. The mode
            // handler uses 1 Jan 1800 as its "no start date" marker.
            if (_Date.DatePersoDebut.Year >= 1800)
                avDate1.Date = _Date.DatePersoDebut;
            if (_Date.DatePersoFin.Year >= 1800)
                avDate2.Date = _Date.DatePersoFin;

            // Reset here because only the ApplicationIntervalleFale_32 branch turns it back off.
            avDate2.Enabled = true;
            avComboBoxEnum1.SelectedItem = this._Date.Mode;
            if (_Date.Mode == Filters.Extractor.FilterDateData.ApplicationIntervalle_1 ||
                _Date.Mode == Filters.Extractor.FilterDateData.ApplicationIntervalleFale_32)
            {
                groupBox2.Enabled = true;
                vCheckSDate.Enabled = true;
                avComboBoxEnum2.Enabled = false;
                vLabel4.Enabled = false;
                vLabel5.Enabled = false;
                vNumAnnee.Enabled = false;
                // Puts the caret in the start date once the custom interval opens.
                avDate1.Focus();
                avDate1.SelectAll();
                switch (_Date.Mode)
                {
                    // This mode uses a single start date plus the year count and first-day-of-week
                    // widgets, so the end date is disabled.
                    case Filters.Extractor.FilterDateData.ApplicationIntervalleFale_32:
                        avDate2.Enabled = false;
                        vNumAnnee.Enabled = true;
                        vLabel5.Enabled = true;
                        avComboBoxEnum2.Enabled = true;
                        vLabel4.Enabled = true;
                        vCheckSDate.Enabled = true;
                        break;
                    default:
                        break;
                }
            }
            else
            {
                switch (_Date.Mode)
                {
                    case Filters.Extractor.FilterDateData.NoFilter:
                        groupBox2.Enabled = false;
                        vCheckSDate.Enabled = false;
                        avComboBoxEnum2.Enabled = false;
                        vLabel4.Enabled = false;
                        vNumAnnee.Enabled = false;
                        vLabel5.Enabled = false;
                        break;
                    default:
                        groupBox2.Enabled = false;
                        // For DepuisNAnnees_29, undated rows are forced in and the box is locked.
                        // Checking it also runs vCheckSDate_CheckedChanged, which copies true into
                        // _Date after the snapshot was taken.
                        if (_Date.Mode == Filters.Extractor.FilterDateData.DepuisNAnnees_29)
                        {
                            vCheckSDate.Enabled = false;
                            vCheckSDate.Checked = true;
                        }
                        else vCheckSDate.Enabled = true;
                        avComboBoxEnum2.Enabled = true;
                        vLabel4.Enabled = true;
                        vLabel5.Enabled = true;
                        vNumAnnee.Enabled = true;
                        
                        break;
                }
            }
        }

        private void avDate1_DataChanged(object sender, EventArgs e)
        {
            // The compare keeps RefreshControls from raising DataChanged when it re-sets a date
            // that is already equal.
            if (_Date.DatePersoDebut != avDate1.Date)
            {
                _Date.DatePersoDebut = avDate1.Date;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        private void avDate2_DataChanged(object sender, EventArgs e)
        {
            if (_Date.DatePersoFin != avDate2.Date)
            {
                _Date.DatePersoFin = avDate2.Date;
                if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            }
        }

        private void vRadioButton1_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires on unchecking as well, and this handler ignores Checked, so it
            // writes Include on either transition. vRadioButton3 and vRadioButton5 are wired here
            // too.
            _Date.ModeInterpretation = Filters.Extractor.Filter.FilterMode.Include_In_Filter;
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        }

        private void vRadioButton2_CheckedChanged(object sender, EventArgs e)
        {
            _Date.ModeInterpretation = Filters.Extractor.Filter.FilterMode.Exclude_From_Filter;
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Always reads avComboBoxEnum1, whichever of the mode combos raised the event.
        /// </summary>
        private void avComboBoxEnum1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._Date.Mode = (Filters.Extractor.FilterDateData)avComboBoxEnum1.SelectedItem;
            if (_Date.Mode == Filters.Extractor.FilterDateData.ApplicationIntervalle_1 ||
            _Date.Mode == Filters.Extractor.FilterDateData.ApplicationIntervalleFale_32)
            {
                // When the interval modes start with no start date (the 1 Jan 1800 marker), both
                // bounds are seeded with today at midnight. For example, a start of 1800-01-01
                // becomes today–today. The explicit _Date writes keep the seeding even if the
                // pickers' handlers see no change.
                if (_Date.DatePersoDebut == new DateTime(1800, 1, 1))
                {
                    avDate1.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    avDate2.Date = avDate1.Date;
                    _Date.DatePersoDebut = avDate1.Date;
                    _Date.DatePersoFin = avDate1.Date;
                }
            }
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
            // Re-enables or disables widgets for the new mode. The snapshot makes this a no-op
            // when nothing differs.
            this.RefreshControls();
        }

        private void vCheckSDate_CheckedChanged(object sender, EventArgs e)
        {
            this._Date.InclureQuandPasDeDate = vCheckSDate.Checked;
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        }

        private void avComboBoxEnum2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected item is a Jours, whose numbers line up with DayOfWeek.
            this._Date.PremierJourDeLaSemaine = (DayOfWeek)avComboBoxEnum2.SelectedItem;
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        }

        private void vNumAnnee_DataChanged(object sender, EventArgs e)
        {
            this._Date.AnneeX = vNumAnnee.ValueInt;
            if (DataChanged != null) DataChanged(this, EventArgs.Empty);
        
        }

        #region IHotModifiableCtrl Membres

        /// <summary>
        /// Lets an outside caller raise DataChanged without changing any value.
        /// </summary>
        public void OnDataChanged()
        {
            if (DataChanged != null)
                DataChanged(this, EventArgs.Empty);
        }
        #endregion

        #region IHotModifiableCtrl Membres


        public void SelectToCorrect()
        {
            // Sends focus to the mode combo, where a faulty filter is corrected.
            avComboBoxEnum1.Select();
        }

        #endregion
    }
}
