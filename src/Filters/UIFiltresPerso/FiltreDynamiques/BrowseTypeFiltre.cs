/*
 * An editable one-column in-memory list of DynamiqueSaves entries that shows each entry's Name
 * with a plus or minus look chosen from its FilterMode. AppelLigneParLigne fills each row and
 * stores the entry in the slot just after the last column. ValideChampSaisie later reads that same
 * slot back to write an edited name into the entry, so both must keep using data[Columns.Count].
 * Column width follows the control size and the vertical scrollbar.
 */
using Filters.Dynamique;
using Filters.Extractor;
using Filters.Extractor.Filter;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Filters.UIFiltresPerso.FiltreDynamiques
{
    public class BrowseTypeFiltre : Listes.BrowseMem<DynamiqueSaves>
    {
        public BrowseTypeFiltre()
        {
            this.AppelLigneParLigne += BrowseTypeFiltre_AppelLigneParLigne;
            this.ValideChampSaisie += BrowseTypeFiltre_ValideChampSaisie; 

            this.bColumnHeader1 = new Listes.BColumnHeader();
            this.bColumnHeader1.ColFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.ColForeColor = System.Drawing.Color.Black;
            // Makes the single column editable; edited values come back through ValideChampSaisie.
            this.bColumnHeader1.ColonneEdit = true;
            this.bColumnHeader1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bColumnHeader1.IconPackImg = null;
            this.bColumnHeader1.ListView = this;
            this.bColumnHeader1.MargeColumn = new System.Drawing.Rectangle(0, 0, 0, 0);
            this.bColumnHeader1.SFont = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bColumnHeader1.Text = "Filtres en cours ";
            this.bColumnHeader1.Width = 180;
            this.Columns.AddRange(new Listes.BColumnHeader[] { this.bColumnHeader1});

            this.Resize += new System.EventHandler(this.BrowseTypeFiltre_Resize);
            this.ChangeVisibleVScrollbar += new System.EventHandler(this.BrowseTypeFiltre_Resize);
            // Called once so the column fits the initial width before any Resize or scrollbar
            // event.
            BrowseTypeFiltre_Resize(this, new System.EventArgs());

            // These two cell styles differ only in ImageIndex: 0 points at the IPlus image and 1
            // at IMoins, matching the order in which the images are added to _ImageList below.
            this.StyleCase.AddRange(new Listes.BStyle[] {
            new Listes.BStyle(),
            new Listes.BStyle()});
            this.StyleCase[0].BackColor = System.Drawing.Color.White;
            this.StyleCase[0].CadreColor = System.Drawing.Color.Black;
            this.StyleCase[0].Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StyleCase[0].ForeColor = System.Drawing.SystemColors.ControlText;
            this.StyleCase[0].IconPackImg = null;
            this.StyleCase[0].IconSize = 32;
            this.StyleCase[0].ImageIndex = 0;
            this.StyleCase[0].SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.StyleCase[0].SelectFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StyleCase[0].SelectForeColor = System.Drawing.SystemColors.ControlText;
            this.StyleCase[1].BackColor = System.Drawing.Color.White;
            this.StyleCase[1].CadreColor = System.Drawing.Color.Black;
            this.StyleCase[1].Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StyleCase[1].ForeColor = System.Drawing.SystemColors.ControlText;
            this.StyleCase[1].IconPackImg = null;
            this.StyleCase[1].IconSize = 32;
            this.StyleCase[1].ImageIndex = 1;
            this.StyleCase[1].SelectBackColor = System.Drawing.SystemColors.Highlight;
            this.StyleCase[1].SelectFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.StyleCase[1].SelectForeColor = System.Drawing.SystemColors.ControlText;

            // The same _ImageList instance is filled below, so the order of the two Add calls
            // decides which index is plus and which is minus.
            this.SmallImageList = _ImageList;

            _ImageList.ColorDepth = ColorDepth.Depth32Bit;
            _ImageList.Images.Add(LoadResources.LoadPack.GetImage("IPlus"));
            _ImageList.Images.Add(LoadResources.LoadPack.GetImage("IMoins"));            
            _ImageList.ImageSize = new System.Drawing.Size(32, 32);
        }

        private System.Windows.Forms.ImageList _ImageList = new ImageList();

        private Listes.BColumnHeader bColumnHeader1;

        /// <summary>
        /// Column width is the control width minus 5 pixels, minus the scrollbar width when it is
        /// visible: a 250-pixel control with a 17-pixel scrollbar gives 228.
        /// </summary>
        private void BrowseTypeFiltre_Resize(object sender, System.EventArgs e)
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
        /// e.Ligne indexes Items, and the entry read here is the object stored by
        /// AppelLigneParLigne at data[Columns.Count]. The edited value is cast to string, so a
        /// non-string value from the edit control makes the cast throw.
        /// </summary>
        private void BrowseTypeFiltre_ValideChampSaisie(object sender, Listes.EventArgsEdit e)
        {
            ((DynamiqueSaves)this.Items[e.Ligne].data[this.Columns.Count].donnee).Name = (string)e.ControlSaisie.Donnee; 
        }

        private void BrowseTypeFiltre_AppelLigneParLigne(List<DynamiqueSaves> Liste, DynamiqueSaves DonneeDansListe, Listes.BListViewItem Ligne)
        {
            Ligne.data[0].donnee = DonneeDansListe.Name;
            // Plus entries get Apparence 2 and every other FilterMode gets 3; the row's look
            // depends only on this test.
            if (DonneeDansListe.FilterMode == Filters.Extractor.Filter.FilterMode.Plus)
            {
                Ligne.data[0].Apparence = 2;
            }
            else
            { 
                Ligne.data[0].Apparence = 3;
            }
            

            //objet donnée
            Ligne.data[this.Columns.Count].donnee = DonneeDansListe;
        }

        
    }
}
