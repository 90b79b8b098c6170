using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using LoadResources;
using VegaControl;
using ExtractionWindow.UIFiltresPerso;

namespace ExtractionWindow
{
    /// <summary>
    /// Menu of the filter button: advanced filters, removal of the filter and, with
    /// EnabledOwnFilters, the user's own named filters for List/No_Profil. Own filters are kept in
    /// Parametre.CurrentUser.ConfortParams (section "FiltresPerso", key List|No_Profil) as an XML
    /// document: &lt;FiltresPerso&gt;&lt;Filtre Nom="..."&gt;XMLFilter&lt;/Filtre&gt;...&lt;/FiltresPerso&gt;.
    /// </summary>
    public class FilterContextMenu : ContextMenu
    {
        private const string _Section = "FiltresPerso";

        public delegate void FilterCMEventHandler(FilterContextMenu FilterMenu);

        /// <summary>
        /// Raised when the component's filter was set by the menu (advanced filters validated,
        /// filter removed, own filter applied).
        /// </summary>
        public event FilterCMEventHandler SelectedFilter;

        #region Champs

        private Filters.FilterComponent _ExtractComponent;
        private bool _EnabledOwnFilters = true;
        private string _List;
        private string _No_Profil = "";

        // Name of the own filter applied last, "" when none.
        private string _FiltreApplique = "";

        // Control the menu was last shown under; its form owns the dialogs.
        private Control _Control;

        #endregion Champs

        #region Propriétés

        public Filters.FilterComponent ExtractComponent
        {
            get { return _ExtractComponent; }
            set
            {
                _ExtractComponent = value;
                _FiltreApplique = "";
            }
        }

        /// <summary>
        /// Shows the user's own filters in the menu.
        /// </summary>
        public bool EnabledOwnFilters
        {
            get { return _EnabledOwnFilters; }
            set { _EnabledOwnFilters = value; }
        }

        /// <summary>
        /// Name of the list the own filters belong to.
        /// </summary>
        public string List
        {
            get { return _List; }
            set { _List = value; }
        }

        public string No_Profil
        {
            get { return _No_Profil; }
            set { _No_Profil = value; }
        }

        private string CleFiltres
        {
            get { return (_List ?? "") + "|" + (_No_Profil ?? ""); }
        }

        #endregion Propriétés

        /// <summary>
        /// Rebuilds the menu and opens it under the control.
        /// </summary>
        public void Show(Control Control)
        {
            RefreshMenu(Control);
            Show(Control, new Point(0, Control.Height));
        }

        /// <summary>
        /// Rebuilds the items from the component's state and the saved own filters.
        /// </summary>
        public void RefreshMenu(Control Control)
        {
            _Control = Control;
            MenuItems.Clear();

            bool filtre = _ExtractComponent != null && _ExtractComponent.XMLFilter != "";

            MenuItems.Add(new VMenuItem(LoadPack.Translate("Filtres avancés...")));
            MenuItems[MenuItems.Count - 1].Click += FiltresAvances_Click;

            VMenuItem supprimer = new VMenuItem(LoadPack.Translate("Supprimer le filtre"));
            supprimer.Enabled = filtre;
            supprimer.Click += SupprimerFiltre_Click;
            MenuItems.Add(supprimer);

            if (!_EnabledOwnFilters)
                return;

            MenuItems.Add(new MenuItem("-"));

            List<KeyValuePair<string, string>> filtres = LireFiltres();
            if (!filtres.Exists(f => f.Key == _FiltreApplique))
                _FiltreApplique = "";

            foreach (KeyValuePair<string, string> f in filtres)
            {
                VMenuItem item = new VMenuItem(f.Key);
                item.Tag = f.Key;
                item.RadioCheck = true;
                item.Checked = (f.Key == _FiltreApplique);
                item.Click += FiltrePerso_Click;
                MenuItems.Add(item);
            }
            if (filtres.Count > 0)
                MenuItems.Add(new MenuItem("-"));

            VMenuItem enregistrer = new VMenuItem(LoadPack.Translate("Enregistrer le filtre..."));
            enregistrer.Enabled = filtre;
            enregistrer.Click += EnregistrerFiltre_Click;
            MenuItems.Add(enregistrer);

            if (_FiltreApplique != "")
            {
                VMenuItem modifier = new VMenuItem(LoadPack.Translate("Modifier le filtre..."));
                modifier.Click += ModifierFiltre_Click;
                MenuItems.Add(modifier);
            }
        }

        #region Actions

        private void FiltresAvances_Click(object sender, EventArgs e)
        {
            using (FiltersWindow fenetre = new FiltersWindow(_ExtractComponent))
            {
                if (fenetre.ShowDialog(Proprietaire()) == DialogResult.OK)
                {
                    // The window's checks do not raise SelectionChanged; the validated filter is announced here.
                    _ExtractComponent.BeginSelectionChanged();
                    _ExtractComponent.EndSelectionChanged();
                    OnSelectedFilter();
                }
            }
        }

        private void SupprimerFiltre_Click(object sender, EventArgs e)
        {
            _ExtractComponent.ResetFilter();
            _FiltreApplique = "";
            OnSelectedFilter();
        }

        private void FiltrePerso_Click(object sender, EventArgs e)
        {
            string nom = (string)((MenuItem)sender).Tag;
            KeyValuePair<string, string> filtre = LireFiltres().Find(f => f.Key == nom);
            if (filtre.Key == null)
                return;

            _ExtractComponent.XMLFilter = filtre.Value;
            _FiltreApplique = nom;
            OnSelectedFilter();
        }

        private void EnregistrerFiltre_Click(object sender, EventArgs e)
        {
            using (FiltrePersoNew fenetre = new FiltrePersoNew(true))
            {
                if (fenetre.ShowDialog(Proprietaire()) != DialogResult.OK)
                    return;

                List<KeyValuePair<string, string>> filtres = LireFiltres();
                string nom = fenetre.FilterName;
                Enregistrer(filtres, nom, _ExtractComponent.XMLFilter);
                EcrireFiltres(filtres);
                _FiltreApplique = nom;
            }
        }

        /// <summary>
        /// Yes renames the applied filter and overwrites it with the current filter, OK saves the
        /// current filter as a new one under the typed name, No deletes the applied filter.
        /// </summary>
        private void ModifierFiltre_Click(object sender, EventArgs e)
        {
            using (FiltrePersoNew fenetre = new FiltrePersoNew(false))
            {
                fenetre.FilterName = _FiltreApplique;
                DialogResult resultat = fenetre.ShowDialog(Proprietaire());

                List<KeyValuePair<string, string>> filtres = LireFiltres();
                switch (resultat)
                {
                    case DialogResult.Yes:
                        {
                            // The renamed filter keeps its place in the list.
                            string nom = fenetre.FilterName;
                            string ancien = _FiltreApplique;
                            filtres.RemoveAll(f => f.Key == nom && nom != ancien);
                            int index = filtres.FindIndex(f => f.Key == ancien);
                            KeyValuePair<string, string> nouveau = new KeyValuePair<string, string>(nom, _ExtractComponent.XMLFilter);
                            if (index >= 0)
                                filtres[index] = nouveau;
                            else
                                filtres.Add(nouveau);
                            _FiltreApplique = nom;
                            break;
                        }
                    case DialogResult.OK:
                        _FiltreApplique = fenetre.FilterName;
                        Enregistrer(filtres, _FiltreApplique, _ExtractComponent.XMLFilter);
                        break;
                    case DialogResult.No:
                        filtres.RemoveAll(f => f.Key == _FiltreApplique);
                        _FiltreApplique = "";
                        break;
                    default:
                        return;
                }
                EcrireFiltres(filtres);
            }
        }

        #endregion Actions

        private void OnSelectedFilter()
        {
            if (SelectedFilter != null)
                SelectedFilter(this);
        }

        private Form Proprietaire()
        {
            Form proprietaire = _Control != null ? _Control.FindForm() : null;
            return proprietaire ?? AvForm.WindowsManager.Manager.MainWindow;
        }

        #region Filtres perso

        /// <summary>
        /// Saves under Nom, replacing a filter of the same name in place.
        /// </summary>
        private static void Enregistrer(List<KeyValuePair<string, string>> Filtres, string Nom, string Xml)
        {
            KeyValuePair<string, string> filtre = new KeyValuePair<string, string>(Nom, Xml);
            int index = Filtres.FindIndex(f => f.Key == Nom);
            if (index >= 0)
                Filtres[index] = filtre;
            else
                Filtres.Add(filtre);
        }

        /// <summary>
        /// The own filters of List/No_Profil, in saved order (name, XMLFilter).
        /// </summary>
        private List<KeyValuePair<string, string>> LireFiltres()
        {
            List<KeyValuePair<string, string>> filtres = new List<KeyValuePair<string, string>>();
            string valeur = Parametre.CurrentUser.ConfortParams.GetParam(_Section, CleFiltres, "") as string;
            if (string.IsNullOrEmpty(valeur))
                return filtres;

            // Whitespace kept: a saved value comes back exactly as it was written.
            XmlDocument doc = new XmlDocument();
            doc.PreserveWhitespace = true;
            doc.LoadXml(valeur);
            foreach (XmlElement filtre in doc.DocumentElement.GetElementsByTagName("Filtre"))
                filtres.Add(new KeyValuePair<string, string>(filtre.GetAttribute("Nom"), filtre.InnerText));
            return filtres;
        }

        private void EcrireFiltres(List<KeyValuePair<string, string>> Filtres)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement racine = doc.CreateElement("FiltresPerso");
            doc.AppendChild(racine);
            foreach (KeyValuePair<string, string> f in Filtres)
            {
                XmlElement filtre = doc.CreateElement("Filtre");
                filtre.SetAttribute("Nom", f.Key);
                filtre.InnerText = f.Value;
                racine.AppendChild(filtre);
            }
            Parametre.CurrentUser.ConfortParams.SetParam(_Section, CleFiltres, doc.OuterXml);
        }

        #endregion Filtres perso
    }
}
