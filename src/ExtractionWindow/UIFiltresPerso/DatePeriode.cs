/*
 * A user control that edits one DateComplexePeriode object. The Date setter stores it and calls
 * RefreshControls, which pushes its values into the radio buttons, combo boxes, year spinner and
 * date picker, then enables only the inputs that suit the chosen mode. Each control's change
 * handler writes its value back into that same object and raises DataChanged. RefreshControls
 * keeps a private copy of what it last displayed, so repeated or nested refreshes with unchanged
 * data return at once.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Filters.Data;
using Filters.Extractor;
using VegaControl;

namespace ExtractionWindow.UIFiltresPerso
{
    /// <summary>
    /// Contrôle utilisé pour le calcul de dates bornées, pour le filtre générique
    /// </summary>
    public partial class DatePeriode : VUserControl, IHotModifiableCtrl
    {
        /// <summary>
        /// The live object edited in place by every handler; the getter hands out this instance,
        /// not a copy.
        /// </summary>
        private DateComplexePeriode _Date = new DateComplexePeriode();
        public DateComplexePeriode Date
        {
            get
            {
                return _Date;
            }
            set
            {
				_Date = value;
                // Dropping the snapshot before refreshing keeps the comparison from matching the
                // previous object's state.
                _LastRefreshed = null;
                RefreshControls();
            }
        }

        /// <summary>
        /// Copy of _Date as last written to the controls; created on first refresh, then
        /// overwritten through CopieDepuis.
        /// </summary>
        Filters.Data.DateComplexePeriode _LastRefreshed;
        public void RefreshControls()
		{
			if (_Date.EstLeMemeQue(_LastRefreshed))
            {
				// Déjà fait
				return;
			}

			if (_LastRefreshed == null)
            {
				_LastRefreshed = new DateComplexePeriode();
			}
			// The snapshot is taken before any control is set, because setting the mode combo runs
			// its handler, which calls RefreshControls again; that nested call then sees matching
			// data and returns.
			_LastRefreshed.CopieDepuis(_Date);

            // Checking a radio button runs its CheckedChanged handler, which writes the same mode
            // back and raises DataChanged.
            switch (_Date.ModeInterpretation)
            {
                case Filters.Extractor.Filter.FilterMode.Inclure:
                    vRadioButton3.Checked = true;
                    break;
                case Filters.Extractor.Filter.FilterMode.Exclure:
                    vRadioButton4.Checked = true;
                    break;
            }

			vNumAnnee.ValueInt = _Date.AnneeX;
            avComboBoxEnum2.SelectedIndex = (int)_Date.PremierJourDeLaSemaine;
            // A date before 1800 is not shown in the picker; 1800-01-01 is treated elsewhere in
            // this class as a date never chosen.
            if (_Date.DatePerso.Year >= 1800)
                avDate1.Date = _Date.DatePerso;

            avComboBoxEnum1.SelectedItem = _Date.Mode;

            // DatePerso enables only the date picker and focuses it, Aucun disables every input,
            // and any other mode enables the week-start and year inputs instead.
            if (this._Date.Mode == FilterDatePeriodeData.DatePerso)
            {
                avDate1.Enabled = true;
                avComboBoxEnum2.Enabled = false;
                vLabel4.Enabled = false;
                vLabel1.Enabled = false;
                vNumAnnee.Enabled = false;
                avDate1.Focus();
                avDate1.SelectAll();
            }
            else if( this._Date.Mode == FilterDatePeriodeData.Aucun )
            {
                avDate1.Enabled = false;
                avComboBoxEnum2.Enabled = false;
                vLabel4.Enabled = false;
                vNumAnnee.Enabled = false;
                vLabel1.Enabled = false;
            }
            else
            {
                avDate1.Enabled = false;
                avComboBoxEnum2.Enabled = true;
                vLabel4.Enabled = true;
                vLabel1.Enabled = true;
                vNumAnnee.Enabled = true;
            }
        }

        [Category("Data")]
        [Browsable(true)]
        [Description("Se déclenche lors de la modification d'une date de la période")]
        public event EventHandler DataChanged;

        public DatePeriode()
        {
            InitializeComponent();
        }

        private void avDate1_DataChanged(object sender, EventArgs e)
        {
            if (this._Date.DatePerso != this.avDate1.Date)
            {
                this._Date.DatePerso = this.avDate1.Date;
                if (DataChanged != null)
                {
                    DataChanged(this, EventArgs.Empty);
                }
            }

        }

        private void Inclure_CheckedChanged(object sender, EventArgs e)
        {
            this._Date.ModeInterpretation = Filters.Extractor.Filter.FilterMode.Inclure;
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        private void Exclure_CheckedChanged(object sender, EventArgs e)
        {
            this._Date.ModeInterpretation = Filters.Extractor.Filter.FilterMode.Exclure;
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        public enum Jours
        {
            Dimanche,
            Lundi,
            Mardi,
            Mercredi,
            Jeudi,
            Vendredi,
            Samedi
        };

        private void avComboBoxEnum2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected enum value is converted through its integer, so the list must number
            // Sunday as 0: value 1 becomes DayOfWeek.Monday.
            this._Date.PremierJourDeLaSemaine = (DayOfWeek)(int)avComboBoxEnum2.SelectedItem;
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        private void vNumAnnee_DataChanged(object sender, EventArgs e)
        {
            this._Date.AnneeX = vNumAnnee.ValueInt;
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Lets outside code raise DataChanged without any value changing.
        /// </summary>
        public void OnDataChanged()
        {
            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }
        }

		public void SelectToCorrect()
		{
            avComboBoxEnum1.Select();
		}

		private void avComboBoxEnum1_SelectedIndexChanged(object sender, EventArgs e)
        {
            this._Date.Mode = (FilterDatePeriodeData)avComboBoxEnum1.SelectedItem;

            if (this._Date.Mode == FilterDatePeriodeData.DatePerso)
            {
                // A date still at 1800-01-01 counts as unset, so choosing DatePerso fills in
                // today's date with no time part.
                if (_Date.DatePerso == new DateTime(1800,1,1))
                {
                    avDate1.Date = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    _Date.DatePerso = avDate1.Date;
                }
            }

            if (DataChanged != null)
            {
                DataChanged(this, EventArgs.Empty);
            }

			// Refreshing here reapplies the enabled states for the newly selected mode.
			RefreshControls();
        }
    }
}
