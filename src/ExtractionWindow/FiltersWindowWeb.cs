/*
 * Invisible host form (opacity zero) that receives a base64-encoded filter for a category, opens a
 * FiltersWindow on it and hands the edited filter back as base64. SetContext decodes the request,
 * makes sure the category browse dictionary is loaded (fetching it through SGBDM.Action when it is
 * null) and then calls winFiltre. winFiltre builds the component with calFiltre and, once the
 * dialog reactivates its owner, copies the dialog result and the new XMLFilter into this form's
 * DialogResult and Tag before closing itself.
 */
using System;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace ExtractionWindow
{
    public class FiltersWindowWeb : AvForm.VForm
    {
        private System.ComponentModel.IContainer components = null;

        public FiltersWindowWeb()
        {
            InitializeComponent();
            Opacity = 0;
        }

        public override void SetContext(object Context)
        {
            object[] args = Context as object[];
            // Expected context: object[] { "filtre", string[] { categoryGuid, base64 of UTF-8 XML
            // } }; any other shape does nothing.
            if (args != null && args.Length > 1)
            {
                if (args[0].ToString() == "filtre")
                {
                    string[] filtre = args[1] as string[];

                    if (filtre != null && filtre.Length > 1)
                    {
                        string guid = filtre[0];
                        byte[] bytes = System.Convert.FromBase64String(filtre[1]);
                        string filtreXML = System.Text.Encoding.UTF8.GetString(bytes);

                        if (ApiPolaris.CommonApi.Query.DicCategorieBrowse == null)
                        {
                            // The null check is repeated inside the action because the dictionary
                            // may have been filled before the action runs; the second callback
                            // opens the window once loading has finished.
                            LienSGBDM.SGBDM.Action(FindForm(), c => { if (ApiPolaris.CommonApi.Query.DicCategorieBrowse == null) ApiPolaris.CommonApi.Query.DicCategorieBrowse = ApiPolaris.CommonApi.Query.GetCategorieBrowse(c); },
                                (t) => { winFiltre(guid, filtreXML); }, null, true);
                        }
                        else
                            winFiltre(guid, filtreXML);
                    }
                }
            }
        }

        void winFiltre(string guid, string filtre)
        {
            var ff = calFiltre(guid, filtre);

            var filtersWindow = new FiltersWindow(ff)
            {
                Owner = this,
            };
            filtersWindow.ApresParentReactive += (s, e) =>
            {
                DialogResult = filtersWindow.DialogResult;
                // The result is re-encoded the same way the input was decoded (UTF-8 bytes, then
                // base64), so the caller reads Tag with the same format it sent.
                string b64 = Convert.ToBase64String(Encoding.UTF8.GetBytes(filtersWindow._ExtractComponent.XMLFilter));
                Tag = b64;
                this.Close();
            };
            filtersWindow.ShowOwned(this);
        }

        FrontEndFilterComponent calFiltre(string guid, string filtre)
        {
            if (ApiPolaris.CommonApi.Query.DicCategorieBrowse != null)
            {
                guid = guid.ToLower();              
                if (ApiPolaris.CommonApi.Query.DicCategorieBrowse.ContainsKey(guid))
                {
                    var c = ApiPolaris.CommonApi.Query.DicCategorieBrowse[guid];
                    // Only the first static filter's query scopes the component; a missing
                    // category, a null entry or no static filters returns null, and FiltersWindow
                    // then builds its own default component.
                    if (c != null && c.FiltresStatique.Count > 0)
                    {
                        FrontEndFilterComponent component = new FrontEndFilterComponent();
                        component.AddBuiltinCategories();
                        component.FilterQuery(c.FiltresStatique[0].QueryFiltre);
                        component.XMLFilter = filtre;
                        return component;
                    }
                }
            }
            return null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.vToolTip.AutoPopDelay = 4800;
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(172, 110);
            this.Name = "FiltersWindowWeb";
            this.RightToLeftLayout = true;
            this.Text = "";
            this.vToolTip.SetToolTip(this, "");
            this.ResumeLayout(false);
        }
   
    }
}
