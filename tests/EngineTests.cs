/*
 * Checks the filter engine against the sample data with no window open. Indexer selections, date
 * and period settings, dynamic parts and forced session filters each turn into SQLFilter, and
 * Count measures the result on the sales or stock query. Several tests load XMLFilter into a fresh
 * component to show that the selection and its SQL are rebuilt. One test reads category values
 * back from the disk cache after the pool is pointed at a missing file. The last test follows how
 * nested Begin and End calls hold back SelectionChanged.
 */
using System;
using System.IO;
using System.Linq;
using ExtractionWindow;
using Filters.Data;
using Filters.Dynamique;
using Filters.Extractor;
using Filters.Extractor.Filter;
using Xunit;

namespace Tests
{
    public class EngineTests : Database
    {
        [Fact]
        public void SelectionComesBackFromXmlIntoAFreshComponent()
        {
            var component = Component();
            // A new component has no selection, so its XMLFilter is empty.
            Assert.Equal("", component.XMLFilter);
            component["Marque", "NIKE"] = true;
            component["Famille", "Running"] = true;

            var fresh = Component();
            // Loading the XML into a second component rebuilds the same checked values and the
            // same SQL.
            fresh.XMLFilter = component.XMLFilter;
            Assert.True(fresh["Marque", "NIKE"]);
            Assert.True(fresh["Famille", "Running"]);
            Assert.False(fresh["Marque", "ADIDAS"]);
            Assert.Equal(component.SQLFilter, fresh.SQLFilter);
            // An empty string clears the selection and gives an empty XMLFilter back.
            fresh.XMLFilter = "";
            Assert.False(fresh["Marque", "NIKE"]);
            Assert.Equal("", fresh.XMLFilter);
        }

        [Fact]
        public void BrandAndTreeLevelsNarrowTheSales()
        {
            var component = Component();
            // With no selection, five sales of the sample pass the joins.
            Assert.Equal(5, Count(component));
            component["Marque", "ADIDAS"] = true;
            Assert.Equal(1, Count(component));
            component["Famille", "Ville"] = true;
            // Checking Famille Ville alongside Marque ADIDAS keeps the count at one.
            Assert.Equal(1, Count(component));
            component["Marque", "ADIDAS"] = false;
            // Levels of one tree are alternatives: the Textile department or the Running family.
            component["Famille", "Ville"] = false;
            component["Rayon", "Textile"] = true;
            component["Famille", "Running"] = true;
            Assert.Equal(4, Count(component));
        }

        [Fact]
        public void QuarantinedSalesAreLeftOutUnlessAsked()
        {
            var component = Component();
            component["Rayon", "Textile"] = true;
            component["Marque", "ADIDAS"] = true;
            // Textile with ADIDAS counts nothing at first. The count goes to one only once
            // quarantined data is included with normal rows.
            Assert.Equal(0, Count(component));
            component.IncludeQuarantineDatas = Filters.Extractor.Filters.QuarantineState.QuarantineDatasAndNormal;
            Assert.Equal(1, Count(component));
        }

        [Fact]
        public void AValueHoldingAQuoteStaysAValue()
        {
            var component = Component();
            // The quote in L'ATELIER has to reach the SQL as part of the value for its one row to
            // match.
            component["Marque", "L'ATELIER"] = true;
            Assert.Equal(1, Count(component));
        }

        /// <summary>
        /// Builds a DateComplexe. Both bounds default to 1800-01-01 for modes that read fewer
        /// dates.
        /// </summary>
        static DateComplexe Date(FilterDateData Mode, string From = "1800-01-01", string To = "1800-01-01")
        {
            return new DateComplexe { Mode = Mode, DatePersoDebut = DateTime.Parse(From), DatePersoFin = DateTime.Parse(To) };
        }

        [Fact]
        public void DateModesGiveTheirRange()
        {
            var component = Component();
            // The range 2026-02-11 to 2026-03-20 keeps two sales.
            component.SetDate("DateVente", Date(FilterDateData.ApplicationIntervalle_1, "2026-02-11", "2026-03-20"));
            Assert.Equal(2, Count(component));

            var undated = Date(FilterDateData.ApplicationIntervalle_1, "2026-02-11", "2026-03-20");
            // Adding undated rows raises the count to three, so the sample has one sale without a
            // date.
            undated.InclureQuandPasDeDate = true;
            component.SetDate("DateVente", undated);
            Assert.Equal(3, Count(component));

            var excluded = Date(FilterDateData.ApplicationIntervalle_1, "2026-02-11", "2026-03-20");
            // Excluding the same range keeps two: five sales, minus the two inside the range,
            // minus the undated one.
            excluded.ModeInterpretation = FilterMode.Exclude_From_Filter;
            component.SetDate("DateVente", excluded);
            Assert.Equal(2, Count(component));

            // A mode given only the start date 2026-03-20 also keeps two sales.
            component.SetDate("DateVente", Date(FilterDateData.ApplicationIntervalleFale_32, "2026-03-20"));
            Assert.Equal(2, Count(component));

            // NoFilter drops the date condition, and all five sales come back.
            component.SetDate("DateVente", Date(FilterDateData.NoFilter, "2026-03-20"));
            Assert.Equal(5, Count(component));
        }

        [Fact]
        public void SinceNYearsCountsBackFromToday()
        {
            DateTime today = DateTime.Today;
            // Replaces the sales with five rows, dated two years back plus a day, one year back
            // plus a day, today, tomorrow, and none. Each boundary can then be counted.
            Execute("DELETE FROM vente; INSERT INTO vente (date_vente, magasin, article, quantite, montant) VALUES " +
                    $"('{today.AddYears(-2).AddDays(1):yyyy-MM-dd}', 'PAR', 'A1', 1, 1), ('{today.AddYears(-1).AddDays(1):yyyy-MM-dd}', 'PAR', 'A1', 1, 1), " +
                    $"('{today:yyyy-MM-dd}', 'PAR', 'A1', 1, 1), ('{today.AddDays(1):yyyy-MM-dd}', 'PAR', 'A1', 1, 1), (NULL, 'PAR', 'A1', 1, 1)");
            var component = Component();
            var date = Date(FilterDateData.DepuisNAnnees_29);
            // AnneeX counts back as a negative number. At -1 the rows from one year back plus a
            // day and from today remain: two rows.
            date.AnneeX = -1;
            component.SetDate("DateVente", date);
            Assert.Equal(2, Count(component));
            date.AnneeX = -2;
            component.SetDate("DateVente", date);
            // At -2 the row from two years back plus a day joins them, making three. Tomorrow's
            // row is never counted.
            Assert.Equal(3, Count(component));
            date.InclureQuandPasDeDate = true;
            component.SetDate("DateVente", date);
            // The undated row makes four.
            Assert.Equal(4, Count(component));
        }

        [Fact]
        public void PeriodKeepsRowsUpToTheDayIncluded()
        {
            var component = Component(StockQuery);
            // DatePerso on 2026-03-01 keeps three of the four stock rows, the day itself included.
            var periode = new DateComplexePeriode { Mode = FilterDatePeriodeData.DatePerso, DatePerso = new DateTime(2026, 3, 1) };
            component.SetDate("Stock", periode);
            Assert.Equal(3, Count(component));
            periode.ModeInterpretation = FilterMode.Exclure;
            component.SetDate("Stock", periode);
            // Exclure keeps only the remaining row.
            Assert.Equal(1, Count(component));
            periode.Mode = FilterDatePeriodeData.Aucun;
            component.SetDate("Stock", periode);
            // Aucun applies no period, so all four rows are counted.
            Assert.Equal(4, Count(component));
        }

        [Fact]
        public void DynamicPartsAddAndTakeOut()
        {
            // Adds two dynamic types of group Ventes to the static list, which Dispose clears.
            var bigBasket = new ParamDynamique { Id = "GrosPanier", Nom = "Plus de 100", GroupeId = "Ventes", Condition = "vente.montant > 100" };
            var several = new ParamDynamique { Id = "Multiple", Nom = "Plusieurs pièces", GroupeId = "Ventes", Condition = "vente.quantite > 1" };
            Filters.FilterComponent.FiltreDynamique.List.AddRange(new[] { bigBasket, several });
            var component = Component();
            // Dynamic mode for group Ventes is turned on before any part is added.
            component.SetModeDynamique("Ventes", true);
            // With only this Plus part, three sales remain.
            var plus = component.AddDynamique(bigBasket, FilterMode.Plus);
            Assert.Equal(3, Count(component));
            // The Moins part takes out sales with more than one piece, leaving two.
            component.AddDynamique(several, FilterMode.Moins);
            Assert.Equal(2, Count(component));
            // Each part has its own sub-component, reached by the part's Id. Narrowing the Plus
            // part to ADIDAS leaves no sale.
            component.FilterComponents[plus.Id]["Marque", "ADIDAS"] = true;
            Assert.Equal(0, Count(component));

            var fresh = Component();
            fresh.SetModeDynamique("Ventes", true);
            fresh.XMLFilter = component.XMLFilter;
            // With the same mode set, the XML rebuilds the same SQL, dynamic parts included.
            Assert.Equal(component.SQLFilter, fresh.SQLFilter);
        }

        [Fact]
        public void ForcedSessionFilterIsAndedToEveryNewComponent()
        {
            var session = Component();
            session["Magasin", "PAR"] = true;
            // Both table entries start empty, so the PAR condition found afterwards comes from the
            // call below.
            Filters.FilterComponent.DataFilters["vente"] = "";
            Filters.FilterComponent.DataFilters["stock"] = "";
            FrontEndFilterComponent.ApplySessionForcedDataFilters(new FrontEndFilterComponent(), session.XMLFilter);
            Assert.Contains("'PAR'", Filters.FilterComponent.DataFilters["vente"]);
            Assert.Contains("'PAR'", Filters.FilterComponent.DataFilters["stock"]);

            var component = Component();
            // A component made afterwards counts only PAR's two sales, with no selection of its
            // own.
            Assert.Equal(2, Count(component));
            component["Marque", "NIKE"] = true;
            // Its own selection is added to the forced one: NIKE at PAR leaves one sale.
            Assert.Equal(1, Count(component));
        }

        [Fact]
        public void DiskCacheIsReadBackWithTheDatabaseGone()
        {
            // Turns the cache on in a new, empty folder, so any cache file read was written by
            // this test.
            ExtractCategory.GeneralUseDiskCache = true;
            ExtractCategory.DiskCacheFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var component = Component();
            var entry = component.AppliedCategories.First(e => e[0].ExtractInfos.Id == "Marque");
            var values = component.GetValues(entry).Select(v => v[0]).ToList();
            Assert.Contains("L'ATELIER", values);

            // The pool now points at a file that doesn't exist. The equal list that follows shows
            // the values come from the disk cache.
            LienSGBDM.SGBDM.ListeConnexions = new RepGestionSQL.SqlConnectionsPool(File + ".gone");
            var again = Component();
            Assert.Equal(values, again.GetValues(again.AppliedCategories.First(e => e[0].ExtractInfos.Id == "Marque")).Select(v => v[0]).ToList());
        }

        [Fact]
        public void SelectionChangedFollowsTheEndCalls()
        {
            var component = Component();
            int raised = 0;
            component.SelectionChanged += (s, e) => raised++;
            // The two Begin calls nest, so the event waits for the second End.
            component.BeginSelectionChanged();
            component.BeginSelectionChanged();
            component["Marque", "NIKE"] = true;
            component.EndSelectionChanged();
            Assert.Equal(0, raised);
            component.EndSelectionChanged();
            Assert.Equal(1, raised);
            component.BeginSelectionChanged();
            component["Marque", "ADIDAS"] = true;
            // This End closes the batch without raising the event, so the count stays at one.
            component.EndSelectionChangedNonOnSelection();
            Assert.Equal(1, raised);
            component.XMLFilter = "";
            // Outside any batch, setting XMLFilter raises the event once, and so does ResetFilter.
            Assert.Equal(2, raised);
            component.ResetFilter();
            Assert.Equal(3, raised);
        }
    }
}
