/*
 * Checks the filter button's menu of saved filters on a shown main form. A selection is saved
 * under a name or with none, deleted, applied from the menu, then renamed, copied and deleted
 * through the template dialog. Each dialog is modal, so its answer is queued with Answer before
 * the menu item that opens it is clicked. The menu is rebuilt and read through a private field
 * every time. SelectedFilter is counted to see which steps raise it.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExtractionWindow;
using Xunit;
using static Tests.Ui;

namespace Tests
{
    public class FiltreBoutonTests : Database
    {
        readonly FiltreBouton _Button = new FiltreBouton();

        public FiltreBoutonTests()
        {
            var main = new Form();
            main.Controls.Add(_Button);
            main.Show();
            AvForm.WindowsManager.Manager.MainWindow = main;
            Parametre.CurrentUser.ConfortParams = new Parametre.ConfortParams();
        }

        /// <summary>
        /// The button's menu, rebuilt.
        /// </summary>
        MenuItem[] Items()
        {
            _Button.RefreshMenu();
            // The context menu is reached through its private field, read by reflection.
            var menu = (ContextMenu)typeof(FiltreBouton).GetField("filterContextMenu1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(_Button);
            return menu.MenuItems.Cast<MenuItem>().ToArray();
        }

        string[] Menu()
        {
            return Items().Select(m => m.Text).ToArray();
        }

        void Menu(string Item)
        {
            Items().Single(m => m.Text == Item).PerformClick();
        }

        static System.Action<Form> Name(string Text, string Button)
        {
            return f =>
            {
                Find<TextBox>(f, "vTextBox1").Text = Text;
                Find<Button>(f, Button).PerformClick();
            };
        }

        [Fact]
        public void OwnFiltersAreSavedAppliedRenamedCopiedAndDeleted()
        {
            var component = Component();
            _Button.FilterComponent = component;
            int selected = 0;
            _Button.SelectedFilter += (s, e) => selected++;
            Assert.False(_Button.IsFiltre);
            component["Marque", "NIKE"] = true;
            Assert.True(_Button.IsFiltre);
            // The answer is queued before the click because the modal dialog opened by the click
            // blocks until it is closed.
            Answer(Name("Nike", "vButtonTemplateSave"));
            Menu("Enregistrer le filtre...");
            // An empty name is saved as Filtre sans nom.
            Answer(Name("", "vButtonTemplateSave"));
            Menu("Enregistrer le filtre...");
            Assert.Contains("Filtre sans nom", Menu());
            Menu("Supprimer le filtre");
            // After the deletion the button shows no filter. By now SelectedFilter has fired once.
            Assert.False(_Button.IsFiltre);
            Assert.Equal(1, selected);

            // Choosing a saved filter from the menu applies it and fires SelectedFilter again.
            Menu("Nike");
            Assert.Equal(2, selected);
            Assert.True(_Button.IsFiltre);
            Assert.True(component["Marque", "NIKE"]);

            component["Marque", "ADIDAS"] = true;
            // Modif under the name Sport stores NIKE and ADIDAS. Nike is then gone from the menu.
            Answer(Name("Sport", "vButtonTemplateModif"));
            Menu("Modifier le filtre...");
            // New saves a copy named Copie.
            Answer(Name("Copie", "vButtonTemplateNew"));
            Menu("Modifier le filtre...");
            // Delete asks for confirmation. The second action answers Yes in the message box that
            // follows, and the menu check shows Copie removed.
            Answer(f => Find<Button>(f, "vButtonTemplateDel").PerformClick(), f => f.Controls.OfType<Button>().Single(b => b.Text.Replace("&", "") == "Yes").PerformClick());
            Menu("Modifier le filtre...");
            string[] items = Menu();
            Assert.Contains("Sport", items);
            Assert.DoesNotContain("Nike", items);
            Assert.DoesNotContain("Copie", items);

            component.ResetFilter();
            Menu("Sport");
            // Applying Sport after a reset brings back both brands it was saved with.
            Assert.True(component["Marque", "NIKE"]);
            Assert.True(component["Marque", "ADIDAS"]);
        }
    }
}
