/*
 * A one-column in-memory list of ParamDynamique entries that shows only those whose GroupeId
 * matches IdFiltre. For each item the base list raises ControleLigneParLigne to decide whether the
 * row is visible and AppelLigneParLigne to fill it. The row shows the Nom and keeps the item
 * itself in an extra slot just after the last column. The column is stretched to the control width
 * on every resize and whenever the vertical scrollbar appears or disappears.
 */
using Filters.Dynamique;
using Filters.Extractor.Filter;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Filters.UIFiltresPerso.FiltreDynamiques
{
    public class BrowseDynamique : Listes.BrowseMem<ParamDynamique>
    {
        public BrowseDynamique()
        {
            this.AppelLigneParLigne += BrowseDynamique_AppelLigneParLigne;
            this.ControleLigneParLigne += BrowseDynamique_ControleLigneParLigne;

            this.bColumnHeader1 = new Listes.BColumnHeader();
            this.bColumnHeader1.ColFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.ColForeColor = System.Drawing.Color.Black;
            this.bColumnHeader1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader1.IconPackImg = null;
            this.bColumnHeader1.ListView = this;
            this.bColumnHeader1.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader1.SFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.Text = "Type de filtres de calculs";
            this.bColumnHeader1.Width = 180;
            this.bColumnHeader1.ImageIndex = 0;
            this.bColumnHeader1.CheckBox = true;
            this.Columns.AddRange(new Listes.BColumnHeader[] { this.bColumnHeader1});
            this.Resize += new System.EventHandler(this.BrowseDynamique_Resize);
            this.ChangeVisibleVScrollbar += new System.EventHandler(this.BrowseDynamique_Resize);
            // Run once here so the column fits the starting width before any Resize or scrollbar
            // event fires.
            BrowseDynamique_Resize(this, new System.EventArgs());
        }

        private Listes.BColumnHeader bColumnHeader1;

        /// <summary>
        /// Column width is the control width minus a 5-pixel margin, minus the scrollbar width when
        /// it is shown: a 200-pixel control with a 17-pixel scrollbar gives 178, and 195 without
        /// it.
        /// </summary>
        private void BrowseDynamique_Resize(object sender, System.EventArgs e)
        {
            int w = 0;
            if (this.IsVScrollVisible())
            {
                w = this.Width - 5 - this.HauteurScrollBarV;
                
            }
            else
            {
                w = this.Width - 5;
                
            }

            this.bColumnHeader1.Width = w;
        }
        
        /// <summary>
        /// The comparison is exact string equality, so with the default empty IdFiltre only items
        /// whose GroupeId is also empty are shown.
        /// </summary>
        private void BrowseDynamique_ControleLigneParLigne(List<ParamDynamique> Liste, ParamDynamique DonneeDansListe, ref bool AfficherLigne)
        {
            if (DonneeDansListe.GroupeId == this._IdFiltre)
            {
                AfficherLigne = true;
            }
            else
            {
                AfficherLigne = false;
            }           
        }

        private void BrowseDynamique_AppelLigneParLigne(List<ParamDynamique> Liste, ParamDynamique DonneeDansListe, Listes.BListViewItem Ligne)
        {
            Ligne.data[0].donnee = DonneeDansListe.Nom;           
            //objet donnée
            Ligne.data[this.Columns.Count].donnee = DonneeDansListe;
        }

        /// <summary>
        /// The setter only stores the value; nothing in this class re-runs the row filter when it
        /// changes.
        /// </summary>
        public string IdFiltre { get => _IdFiltre; set => _IdFiltre = value; }
        private string _IdFiltre = "";
    }
}
