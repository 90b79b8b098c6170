using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ExtractionWindow;

namespace Tests
{
    /// <summary>
    /// Drives the windows as a user would: named controls, keys, button clicks, open windows.
    /// </summary>
    public static class Ui
    {
        public static T Find<T>(Control Root, string Name) where T : Control
        {
            // The shallowest of that name: a window's own button before one of an inner control.
            return (T)Root.Controls.Find(Name, true).OrderBy(c => Depth(c)).First();
        }

        static int Depth(Control Control)
        {
            return Control.Parent == null ? 0 : 1 + Depth(Control.Parent);
        }

        public static void Key(Control Control, Keys Key)
        {
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Control, new object[] { new KeyEventArgs(Key) });
        }

        /// <summary>
        /// Selects a shown row and toggles its check, as the space bar does.
        /// </summary>
        public static void Check(Listes.BListView List, int Row)
        {
            List.Selected = Row;
            Key(List, Keys.Space);
        }

        public static void Click(Control Root, string Button)
        {
            Find<Button>(Root, Button).PerformClick();
            Application.DoEvents();
        }

        /// <summary>
        /// The last open window of that type name.
        /// </summary>
        public static Form Open(string Type)
        {
            return Application.OpenForms.Cast<Form>().Last(f => f.GetType().Name == Type);
        }

        /// <summary>
        /// Answers the next modal windows in turn, each by its action, as they open. One timer a window: under
        /// Mono a timer whose tick opened a modal window ticks no more.
        /// </summary>
        public static void Answer(params Action<Form>[] Actions)
        {
            Answer(Actions, 0, new System.Collections.Generic.HashSet<Form>());
        }

        static void Answer(Action<Form>[] Actions, int Index, System.Collections.Generic.HashSet<Form> Seen)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form top = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !Seen.Contains(f));
                if (top == null)
                    return;
                timer.Stop();
                Seen.Add(top);
                if (Index + 1 < Actions.Length)
                    Answer(Actions, Index + 1, Seen);
                Actions[Index](top);
            };
            timer.Start();
        }

        public static FiltersWindow Show(Filters.FilterComponent Component)
        {
            FiltersWindow window = new FiltersWindow(Component);
            window.Show();
            Application.DoEvents();
            return window;
        }

        /// <summary>
        /// Chooses a category in the left list of the filters panel.
        /// </summary>
        public static void Choose(FiltersWindow Window, string Id)
        {
            Listes.BListView categories = Find<FiltersControl>(Window, "extractionControl1").bListViewCategories;
            for (int i = 0; i < categories.Items.Count; i++)
                if (((Filters.Extractor.ExtractCategory[])categories.Items[i].data[1].donnee)[0].ExtractInfos.Id == Id)
                    categories.Selected = i;
            Application.DoEvents();
        }
    }
}
