/*
 * Drives the filters window through its named controls, as a user would, and checks that each
 * action reaches the component behind it. The actions covered are the OK, close and reinit
 * buttons, the value list's invert, uncheck, search, include, exclude and bound tools, tree parent
 * checks, and the date and period controls. A plain form is set as main window before each test,
 * and each test closes its window at the end. The component's indexer and Count on the sample
 * database measure every result.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ExtractionWindow;
using ExtractionWindow.UIFiltresPerso;
using Filters.Extractor;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class FiltersWindowTests : Database
    {
        public FiltersWindowTests()
        {
            AvForm.WindowsManager.Manager.MainWindow = new Form();
        }

        /// <summary>
        /// The value list inside the window, found by its control name.
        /// </summary>
        static SelectionFiltre List(FiltersWindow Window)
        {
            return Find<SelectionFiltre>(Window, "selectionFiltre1");
        }

        static string[] Checked(Listes.BListView List)
        {
            // Column 0 holds the check state and column 1 the value text. Rows are read through
            // ListTree.
            return List.Items.ListTree.Where(i => i.data[0].Check == CheckState.Checked).Select(i => (string)i.data[1].donnee).ToArray();
        }

        [Fact]
        public void OkKeepsCancelRestoresReinitClears()
        {
            var component = Component();
            var window = Show(component);
            Choose(window, "Marque");
            // Row 0 is ADIDAS, the first brand. The check reaches the component at once, before
            // OK.
            Check(List(window), 0);
            Assert.True(component["Marque", "ADIDAS"]);
            Assert.True(window.HaveModifiedFilters);
            // Closing cancels the change and puts the component back as it was when the window
            // opened, which is empty here.
            Click(window, "vClose");
            Assert.Equal(DialogResult.Cancel, window.DialogResult);
            Assert.Equal("", component.XMLFilter);
            Assert.False(window.HaveModifiedFilters);

            window = Show(component);
            Choose(window, "Marque");
            Check(List(window), 0);
            // This time OK keeps the check.
            Click(window, "vOK");
            Assert.True(component["Marque", "ADIDAS"]);
            Assert.True(window.HaveModifiedFilters);

            window = Show(component);
            Choose(window, "Marque");
            Assert.Equal(new[] { "ADIDAS" }, Checked(List(window)));
            // Reinit clears the component and the list's checks at the same time.
            Click(window, "vButtonReinit");
            Assert.Equal("", component.XMLFilter);
            Assert.Empty(Checked(List(window)));
            window.Close();
        }

        [Fact]
        public void ToolsOfTheValueListChangeTheSelection()
        {
            var component = Component();
            var window = Show(component);
            Choose(window, "Marque");
            var list = List(window);
            // Inverting an empty selection checks all five brands, read back in list order.
            Click(list, "vButtonInv");
            Assert.Equal(new[] { "ADIDAS", "K+WAY", "L'ATELIER", "LE COQ SPORTIF", "NIKE" }, Checked(list));
            // Unchecking all also empties the component's XML.
            Click(list, "vButtonDecoche");
            Assert.Empty(Checked(list));
            Assert.Equal("", component.XMLFilter);

            var search = list.Controls.OfType<Listes.PanelRecherche>().Single().vTextBoxRecherche;
            // The search nik leaves only NIKE shown, so the invert that follows reaches that row
            // alone.
            search.Text = "nik";
            Assert.Equal(1, list.Items.Count);
            Click(list, "vButtonInv");
            search.Text = "";
            Assert.Equal(5, list.Items.Count);
            Assert.Equal(new[] { "NIKE" }, Checked(list));
            // The sample holds two NIKE sales.
            Assert.Equal(2, Count(component));
            window.Close();
        }

        /// <summary>
        /// Clicks the tool, fills vTextBox1, vTextBox2 and so on with Texts in order, then confirms
        /// the dialog.
        /// </summary>
        static void Mask(SelectionFiltre List, string Button, string Window, params string[] Texts)
        {
            Click(List, Button);
            Form dialog = Open(Window);
            for (int i = 0; i < Texts.Length; i++)
                Find<TextBox>(dialog, "vTextBox" + (i + 1)).Text = Texts[i];
            Click(dialog, "vButtonOK");
        }

        [Fact]
        public void MasksAndBoundsFollowTheirRules()
        {
            var component = Component();
            var window = Show(component);
            Choose(window, "Marque");
            var list = List(window);
            // The ? sign matches one character, and case is ignored, so n?ke checks NIKE.
            Mask(list, "vButtonInclure", "InclureWin", "n?ke");
            Assert.Equal(new[] { "NIKE" }, Checked(list));
            // The + sign is matched as itself, so K+WAY checks that brand.
            Mask(list, "vButtonInclure", "InclureWin", "K+WAY");
            Assert.Equal(new[] { "K+WAY", "NIKE" }, Checked(list));
            // A dot is matched as itself too, so L.ATELIER matches nothing: the real value has a
            // quote there.
            Mask(list, "vButtonInclure", "InclureWin", "L.ATELIER");
            Assert.Equal(new[] { "K+WAY", "NIKE" }, Checked(list));
            // The * sign matches any run of characters, so l* adds both L brands. An include adds
            // to the checks already made.
            Mask(list, "vButtonInclure", "InclureWin", "l*");
            Assert.Equal(new[] { "K+WAY", "L'ATELIER", "LE COQ SPORTIF", "NIKE" }, Checked(list));
            // Exclude unchecks matches. The space in LE * must match, so only LE COQ SPORTIF is
            // dropped.
            Mask(list, "vButtonExclure", "ExclureWin", "LE *");
            Assert.Equal(new[] { "K+WAY", "L'ATELIER", "NIKE" }, Checked(list));
            Assert.True(component["Marque", "L'ATELIER"]);
            Assert.False(component["Marque", "LE COQ SPORTIF"]);

            // A row without a category is no value of the filter: the bounds leave it alone.
            var free = new Listes.BListViewItem(2);
            free.data[0].donnee = free.data[1].donnee = "ZZ";
            free.data[0].Check = CheckState.Checked;
            list.Items.Add(free);
            // Bounds B to L'B keep K+WAY and L'ATELIER, which sort between them, and uncheck NIKE,
            // which sorts after. The free ZZ row keeps its check.
            Mask(list, "vButtonBorner", "BornerWin", "B", "L'B");
            Assert.Equal(new[] { "K+WAY", "L'ATELIER", "ZZ" }, Checked(list));
            Assert.False(component["Marque", "NIKE"]);
            Assert.True(component["Marque", "L'ATELIER"]);
            window.Close();
        }

        [Fact]
        public void TreeParentCheckReachesTheComponent()
        {
            var component = Component();
            var window = Show(component);
            Choose(window, "Rayon");
            var list = List(window);
            // Row 0 is Chaussures. Checking the parent selects it together with its Running
            // family: three sales.
            Check(list, 0);
            Assert.True(component["Rayon", "Chaussures"]);
            Assert.True(component["Famille", "Running"]);
            Assert.Equal(3, Count(component));

            list.Selected = 0;
            // Right opens row 0, and row 1 is then checked in the list.
            Key(list, Keys.Right);
            Check(list, 1);
            // After that toggle the parent shows as indeterminate. Neither Chaussures nor Running
            // stays selected in the component, and one sale remains.
            Assert.Equal(CheckState.Indeterminate, list.Items[0].data[0].Check);
            Assert.False(component["Rayon", "Chaussures"]);
            Assert.False(component["Famille", "Running"]);
            Assert.Equal(1, Count(component));
            window.Close();
        }

        [Fact]
        public void DateAndPeriodAreSetThroughTheirControls()
        {
            var component = Component();
            var window = Show(component);
            Choose(window, "DateVente");
            var bornage = Find<DateBornage>(window, "dateBornage1");
            // The mode and both dates set in the controls go straight to the component, which
            // gives the same two sales as in the engine test.
            Find<VegaControl.AvComboBoxEnum>(bornage, "avComboBoxEnum1").SelectedItem = FilterDateData.ApplicationIntervalle_1;
            Find<AvForm.AvDate>(bornage, "avDate1").Date = new DateTime(2026, 2, 11);
            Find<AvForm.AvDate>(bornage, "avDate2").Date = new DateTime(2026, 3, 20);
            Assert.Equal(2, Count(component));
            // A setting given again after the user's edit is shown again.
            var date = component["DateVente"].Date;
            Choose(window, "Marque");
            Choose(window, "DateVente");
            Find<AvForm.AvDate>(bornage, "avDate2").Date = new DateTime(2026, 4, 30);
            // Setting the kept value again brings 2026-03-20 back into the control, replacing the
            // edit to 2026-04-30.
            component.SetDate("DateVente", date);
            Assert.Equal(new DateTime(2026, 3, 20), Find<AvForm.AvDate>(bornage, "avDate2").Date);
            window.Close();

            component = Component(StockQuery);
            // A first weekday set before the window opens has to show in the period's combo box.
            component.SetDate("Stock", new Filters.Data.DateComplexePeriode { PremierJourDeLaSemaine = DayOfWeek.Monday });
            window = Show(component);
            Choose(window, "Stock");
            var periode = Find<DatePeriode>(window, "datePeriode1");
            Assert.Equal("Lundi", Find<VegaControl.AvComboBoxEnum>(periode, "avComboBoxEnum2").SelectedItem.ToString());
            Find<VegaControl.AvComboBoxEnum>(periode, "avComboBoxEnum1").SelectedItem = FilterDatePeriodeData.DatePerso;
            Find<AvForm.AvDate>(periode, "avDate1").Date = new DateTime(2026, 3, 1);
            Assert.Equal(3, Count(component));
            // The mode and date changes keep the first weekday as Monday.
            Assert.Equal(DayOfWeek.Monday, component["Stock"].Periode.PremierJourDeLaSemaine);
            var periode0 = component["Stock"].Periode;
            periode0.ModeInterpretation = Filters.Extractor.Filter.FilterMode.Exclure;
            component.SetDate("Stock", periode0);
            // Exclure set on the component shows as vRadioButton4 checked.
            Assert.True(Find<RadioButton>(periode, "vRadioButton4").Checked);
            Find<AvForm.AvDate>(periode, "avDate1").Date = new DateTime(2026, 3, 5);
            // As with the date, giving the setting again replaces the edited 2026-03-05 with
            // 2026-03-01.
            component.SetDate("Stock", periode0);
            Assert.Equal(new DateTime(2026, 3, 1), Find<AvForm.AvDate>(periode, "avDate1").Date);
            Assert.Equal(Filters.Extractor.Filter.FilterMode.Exclure, component["Stock"].Periode.ModeInterpretation);
            window.Close();
        }
    }
}
