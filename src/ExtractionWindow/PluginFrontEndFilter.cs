/*
 * Declares the filter plugin's settings and turns them into runtime state. SetParamsList adds an
 * "OptionsFiltres" category with two Boolean disk-cache options: one stored per client and one
 * stored on the server as a general policy. ApplyParams combines both options into the single
 * static ExtractCategory.GeneralUseDiskCache flag. The plugin is named "Filters" and adds no
 * entries.
 */
using PlugIns;
using Filters;
using Filters.StructFilter;
using Filters.UIFiltresPerso;

namespace ExtractionWindow
{
	/// <summary>
	/// Plugin d'interface spécifique aux filtres
	/// </summary>
	public class PluginFrontEndFilter : Plugin
    {
        #region Propriétés et méthodes de la classe Plugin

        public override void SetParamsList(TemplateObjet.ParamsControl.ParamsSet Params)
        {
            base.SetParamsList(Params);

            // The two parameters below attach to this category through its "OptionsFiltres" key.
            Params.AddCategory(new TemplateObjet.ParamsControl.ParamCategory("OptionsListes",
                                    "OptionsFiltres",
                                    LoadResources.LoadPack.Translate("Options des filtres")));
            // Per-workstation choice, stored on the client and defaulting to false.
            Params.AddParam(new TemplateObjet.ParamsControl.Param(
               "OptionsFiltres",
               "FilterDiskCache",
               LoadResources.LoadPack.Translate("Utiliser la mise en cache des filtres sur le disque"),
               TemplateObjet.ParamsControl.ParamType.Bool,
               false,
               TemplateObjet.ParamsControl.ParamLocation.Client,
               LoadResources.LoadPack.Translate("Stocke les données de filtres sur votre disque pour soulager le serveur de bases de données" +
                                                "ou votre connexion à ce dernier")
               ));


            // Server-stored policy, also defaulting to false; ApplyParams lets it override the
            // per-workstation value.
            Params.AddParam(new TemplateObjet.ParamsControl.Param(
               "OptionsFiltres",
               "FilterDiskCacheGeneralPolicy",
               LoadResources.LoadPack.Translate("Forcer tous les postes à utiliser la mise en cache des filtres sur le disque"),
               TemplateObjet.ParamsControl.ParamType.Bool,
               false,
               TemplateObjet.ParamsControl.ParamLocation.Serveur,
               LoadResources.LoadPack.Translate("Force tous les postes, quelque soit leur paramétrage à stocker les données de filtres sur votre disque pour soulager le serveur de bases de données" +
                                                "ou votre connexion à ce dernier")
               ));


        }

        public override void ApplyParams(TemplateObjet.ParamsControl.IParamsValues ParamsValues)
        {
            base.ApplyParams(ParamsValues);

            // Caching is on if either option is true. For example, client false and server true
            // gives true. A workstation can only stay uncached when both are false.
            Filters.Extractor.ExtractCategory.GeneralUseDiskCache = ParamsValues.GetBool("FilterDiskCache") || ParamsValues.GetBool("FilterDiskCacheGeneralPolicy");
        }


        protected override string GetName() { return "Filters"; }

        protected override PluginEntry[] GetEntries()
        {
            // Returns an empty array, so this plugin contributes settings but no entries.
            return new PluginEntry[] {
               
            };
        }
        #endregion
    }
}
