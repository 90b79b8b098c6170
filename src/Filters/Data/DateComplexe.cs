using System;
using Filters.Extractor;
using Filters.Extractor.Filter;

namespace Filters.Data
{
    /// <summary>
    /// Date range of a date category (DateBornage). Unset dates are 1800-01-01.
    /// </summary>
    public class DateComplexe
    {
        public FilterDateData Mode { get; set; } = FilterDateData.NoFilter;

        /// <summary>
        /// Include_In_Filter keeps the rows in the range, Exclude_From_Filter the others.
        /// </summary>
        public FilterMode ModeInterpretation { get; set; } = FilterMode.Include_In_Filter;

        /// <summary>
        /// For DepuisNAnnees_29: years to go back from today, 0 or negative.
        /// </summary>
        public int AnneeX { get; set; } = -1;

        /// <summary>
        /// Rows without a date are kept too.
        /// </summary>
        public bool InclureQuandPasDeDate { get; set; }

        public DayOfWeek PremierJourDeLaSemaine { get; set; } = DayOfWeek.Monday;
        public DateTime DatePersoDebut { get; set; } = new DateTime(1800, 1, 1);
        public DateTime DatePersoFin { get; set; } = new DateTime(1800, 1, 1);

        public bool EstLeMemeQue(DateComplexe Autre)
        {
            return Autre != null
                && Mode == Autre.Mode
                && ModeInterpretation == Autre.ModeInterpretation
                && AnneeX == Autre.AnneeX
                && InclureQuandPasDeDate == Autre.InclureQuandPasDeDate
                && PremierJourDeLaSemaine == Autre.PremierJourDeLaSemaine
                && DatePersoDebut == Autre.DatePersoDebut
                && DatePersoFin == Autre.DatePersoFin;
        }

        public void CopieDepuis(DateComplexe Source)
        {
            Mode = Source.Mode;
            ModeInterpretation = Source.ModeInterpretation;
            AnneeX = Source.AnneeX;
            InclureQuandPasDeDate = Source.InclureQuandPasDeDate;
            PremierJourDeLaSemaine = Source.PremierJourDeLaSemaine;
            DatePersoDebut = Source.DatePersoDebut;
            DatePersoFin = Source.DatePersoFin;
        }
    }

    /// <summary>
    /// Day of a period category (DatePeriode): rows dated up to DatePerso included. Unset date is 1800-01-01.
    /// </summary>
    public class DateComplexePeriode
    {
        public FilterDatePeriodeData Mode { get; set; } = FilterDatePeriodeData.Aucun;

        /// <summary>
        /// Inclure keeps the rows up to the day, Exclure the others.
        /// </summary>
        public FilterMode ModeInterpretation { get; set; } = FilterMode.Inclure;

        public int AnneeX { get; set; } = -1;
        public DayOfWeek PremierJourDeLaSemaine { get; set; } = DayOfWeek.Monday;
        public DateTime DatePerso { get; set; } = new DateTime(1800, 1, 1);

        public bool EstLeMemeQue(DateComplexePeriode Autre)
        {
            return Autre != null
                && Mode == Autre.Mode
                && ModeInterpretation == Autre.ModeInterpretation
                && AnneeX == Autre.AnneeX
                && PremierJourDeLaSemaine == Autre.PremierJourDeLaSemaine
                && DatePerso == Autre.DatePerso;
        }

        public void CopieDepuis(DateComplexePeriode Source)
        {
            Mode = Source.Mode;
            ModeInterpretation = Source.ModeInterpretation;
            AnneeX = Source.AnneeX;
            PremierJourDeLaSemaine = Source.PremierJourDeLaSemaine;
            DatePerso = Source.DatePerso;
        }
    }
}
