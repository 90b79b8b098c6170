/*
 * Covers pieces the host uses, on the sample database. The SimpleDynamic window adds, renames and
 * closes dynamic parts. Plugin options switch the disk cache, and the selected shops decide the
 * currencies. The web bridge opens a filters window from a GUID and a base64 XML and hands the
 * result back in its Tag. Each test sets a plain main window, and Dispose clears the category
 * browse dictionary before the shared reset.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ExtractionWindow;
using Filters.Dynamique;
using Filters.Extractor;
using Filters.UIFiltresPerso.FiltreDynamiques;
using TemplateObjet.ParamsControl;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class HostJobsTests : Database
    {
        public HostJobsTests()
        {
            AvForm.WindowsManager.Manager.MainWindow = new Form();
        }

        public override void Dispose()
        {
            // Cleared before the base reset so that no value set during a test is seen by the next
            // one.
            ApiPolaris.CommonApi.Query.DicCategorieBrowse = null;
            base.Dispose();
        }

        [Fact]
        public void SimpleDynamicAddsRenamesAndCloses()
        {
            // Three types: two of group Ventes and one of group Stock.
            FilterComponent_List(new ParamDynamique { Id = "GrosPanier", Nom = "Plus de 100", GroupeId = "Ventes", Condition = "vente.montant > 100" },
                                 new ParamDynamique { Id = "Multiple", Nom = "Plusieurs pièces", GroupeId = "Ventes", Condition = "vente.quantite > 1" },
                                 new ParamDynamique { Id = "Rupture", Nom = "Mouvements négatifs", GroupeId = "Stock", Condition = "stock.quantite < 0" });
            var component = Component();
            var window = new SimpleDynamic(component, "Ventes");
            window.Show();
            var types = Find<BrowseDynamique>(window, "browseDynamique1");
            // Only the two types of the window's group are listed.
            Assert.Equal(new[] { "Plus de 100", "Plusieurs pièces" }, types.Items.Select(i => (string)i.data[0].donnee));

            Check(types, 0);
            Click(window, "vButtonPlus");
            Check(types, 1);
            // The first type is added as Plus and the second as Moins. Sales over 100 without more
            // than one piece leave two.
            Click(window, "vButtonMoins");
            Assert.Equal(2, Count(component));

            var parts = Find<BrowseTypeFiltre>(window, "browseTypeFiltre1");
            parts.Selected = 0;
            // F2 opens an inline edit box on the selected part's name, and Enter commits the text.
            Key(parts, Keys.F2);
            var edit = parts.Controls.OfType<Listes.BEditSaisie>().Single();
            edit.Text = "Gros paniers";
            Key(edit, Keys.Enter);
            var fresh = Component();
            fresh.XMLFilter = component.XMLFilter;
            // The new name is carried through the XML into a fresh component.
            Assert.Equal("Gros paniers", fresh.Dynamiques[0].Name);

            Click(window, "vOK");
            Assert.Equal(DialogResult.OK, window.DialogResult);
            window = new SimpleDynamic(component, "Ventes");
            window.Show();
            Click(window, "vClose");
            Assert.Equal(DialogResult.Cancel, window.DialogResult);
        }

        static void FilterComponent_List(params ParamDynamique[] Types)
        {
            Filters.FilterComponent.FiltreDynamique.List.AddRange(Types);
        }

        [Theory]
        [InlineData(false, false, false)]
        [InlineData(true, false, true)]
        [InlineData(false, true, true)]
        [InlineData(true, true, true)]
        public void PluginOptionsTurnTheDiskCache(bool Client, bool Server, bool Cached)
        {
            var plugin = new PluginFrontEndFilter();
            var set = new ParamsSet();
            plugin.SetParamsList(set);
            var values = new ParamsValues(set);
            // The cache turns on when either option is true, and stays off only when both are
            // false.
            values.Values["FilterDiskCache"] = Client;
            values.Values["FilterDiskCacheGeneralPolicy"] = Server;
            plugin.ApplyParams(values);
            Assert.Equal(Cached, ExtractCategory.GeneralUseDiskCache);

            ExtractCategory.DiskCacheFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
            var component = Component();
            component.GetValues(component.AppliedCategories[0]);
            // With the cache on, reading one category's values writes at least one file into the
            // new folder.
            Assert.Equal(Cached, Directory.Exists(ExtractCategory.DiskCacheFolder) && Directory.GetFiles(ExtractCategory.DiskCacheFolder).Length > 0);
        }

        [Fact]
        public void CurrenciesFollowTheSelectedShops()
        {
            var component = Component();
            // With no shop chosen, both currencies of the sample shops are selected.
            Assert.True(component.IsMultiMonnaie());
            Assert.Equal(new[] { "CHF", "EUR" }, component.GetSelectedMonnaies().Select(m => m.Code));
            // PAR alone uses a single currency.
            component["Magasin", "PAR"] = true;
            Assert.False(component.IsMultiMonnaie());
            component["Magasin", "GEN"] = true;
            // Restricting to CHF unchecks PAR and keeps GEN.
            component.RestrictToMoney(new InfosReaders.InfosMonnaie("CHF"));
            Assert.False(component["Magasin", "PAR"]);
            Assert.True(component["Magasin", "GEN"]);
            Assert.Equal(new[] { "CHF" }, component.GetSelectedMonnaies().Select(m => m.Code));
        }

        /// <summary>
        /// A GUID the bridge opens the given XML for. The lower-case form used later is accepted
        /// too.
        /// </summary>
        const string SalesGuid = "6F1C2A9E-3B4D-4E5F-8A7B-1C2D3E4F5A6B";

        static FiltersWindowWeb Web(string Guid, string Xml)
        {
            var web = new FiltersWindowWeb();
            // The context is the word filtre followed by a GUID and the XML in UTF-8 base64.
            // DoEvents lets the window it opens appear.
            web.SetContext(new object[] { "filtre", new[] { Guid, Convert.ToBase64String(Encoding.UTF8.GetBytes(Xml)) } });
            Application.DoEvents();
            return web;
        }

        [Fact]
        public void WebBridgeGivesTheEditedFilterBackOnOk()
        {
            var nike = Component();
            nike["Marque", "NIKE"] = true;
            var web = Web(SalesGuid, nike.XMLFilter);
            var window = (FiltersWindow)Open("FiltersWindow");
            Assert.True(window._ExtractComponent["Marque", "NIKE"]);
            window._ExtractComponent["Marque", "ADIDAS"] = true;
            // OK sets the bridge's result to OK and puts the edited XML in Tag, base64 encoded.
            Click(window, "vOK");
            Assert.Equal(DialogResult.OK, web.DialogResult);
            var back = Component();
            back.XMLFilter = Encoding.UTF8.GetString(Convert.FromBase64String((string)web.Tag));
            Assert.True(back["Marque", "NIKE"]);
            Assert.True(back["Marque", "ADIDAS"]);

            web = Web(SalesGuid.ToLower(), nike.XMLFilter);
            window = (FiltersWindow)Open("FiltersWindow");
            window._ExtractComponent["Marque", "ADIDAS"] = true;
            // Closing cancels, and Tag still holds the XML that was sent in.
            Click(window, "vClose");
            Assert.Equal(DialogResult.Cancel, web.DialogResult);
            Assert.Equal(nike.XMLFilter, Encoding.UTF8.GetString(Convert.FromBase64String((string)web.Tag)));
        }

        [Fact]
        public void WebBridgeOpensADefaultComponentForAnUnknownGuid()
        {
            var nike = Component();
            nike["Marque", "NIKE"] = true;
            Web(Guid.NewGuid().ToString(), nike.XMLFilter);
            var window = (FiltersWindow)Open("FiltersWindow");
            // An unknown GUID opens a component with no selection, whatever XML was sent.
            Assert.Equal("", window._ExtractComponent.XMLFilter);
            window.Close();
        }
    }
}
