/*
 * Filter component bound to the application's shared SGBDM connection pool and replicator, and to
 * process-wide session filters. The two static fields hold the session-forced filters and their
 * components; constructors hand the current objects to the base class, and
 * ApplySessionForcedDataFilters rebuilds them from an XML filter and recomputes every entry of
 * FilterComponent.DataFilters. The currency helpers pass this component to SGBDM.Magasins.
 */
using LienSGBDM;
using LoadResources;
using RepClient;
using RepGestionSQL;
using System;
using System.ComponentModel;
using System.Collections.Generic;
using InfosReaders;

namespace ExtractionWindow
{
    public class FrontEndFilterComponent : Filters.FilterComponent
    {
        /// <summary>
        /// ApplySessionForcedDataFilters replaces these objects; a component built earlier keeps
        /// the references it received in its constructor.
        /// </summary>
        public static Filters.Extractor.Filters CurrentSessionFF = new Filters.Extractor.Filters();
        public static Dictionary<string, Filters.FilterComponent> CurrentSessionForcedFilterComponentsFF = new Dictionary<string, Filters.FilterComponent>();

        public override ISqlConnectionsPool GetLieur()
        {
            return SGBDM.ListeConnexions;
        }

        public override RepStream GetRepLink()
        {
            return SGBDM.Replicateur;
        }

        public FrontEndFilterComponent() : this((IContainer)null)
        {
        }

        public FrontEndFilterComponent(IContainer Container) : base(Container)
        {
            // In design mode, or before user parameters exist, session filters are not attached;
            // the SQL-query constructor always attaches them.
            if (!Parametre.Params.DesignMode && Parametre.CurrentUser.Params != null)
            {
                this.UserParams = Parametre.CurrentUser.Params;
                base.CurrentSessionForcedFilters = CurrentSessionFF;
                base.CurrentSessionForcedFilterComponents = CurrentSessionForcedFilterComponentsFF;
            }
        }
        public FrontEndFilterComponent(string SqlQuery) : base(SqlQuery)
        {
            this.UserParams = Parametre.CurrentUser.Params;
            base.CurrentSessionForcedFilters = CurrentSessionFF;
            base.CurrentSessionForcedFilterComponents = CurrentSessionForcedFilterComponentsFF;
        }

        public static void ApplySessionForcedDataFilters(Filters.FilterComponent SessionForcedFilters, string XMLFilter)
        {
            // Keys are copied first because the loop writes DataFilters[key], and a collection
            // must not change while its keys are being enumerated.
            string[] keys = new string[Filters.FilterComponent.DataFilters.Count];
            Filters.FilterComponent.DataFilters.Keys.CopyTo(keys, 0);

            SessionForcedFilters.ActifDynamique = true;
            SessionForcedFilters.AddBuiltinCategories();
            SessionForcedFilters.XMLFilter = XMLFilter;

            CurrentSessionFF = SessionForcedFilters.RAWFilter;
            CurrentSessionForcedFilterComponentsFF = SessionForcedFilters.FilterComponents;

            foreach (string key in keys)
            {
                try
                {
                    // For key K the query is "FROM K "; the SQL filter produced with quarantine
                    // and normal data becomes K's data filter. The first failure is rethrown with
                    // the key's name, leaving earlier keys already updated.
                    SessionForcedFilters.FilterQuery("FROM " + key + " ");
                    SessionForcedFilters.IncludeQuarantineDatas = Filters.Extractor.Filters.QuarantineState.QuarantineDatasAndNormal;
                    Filters.FilterComponent.DataFilters[key] = SessionForcedFilters.SQLFilter;
                }
                catch (Exception ex)
                {
                   throw new Exception(LoadPack.StringFormat("Erreur au calcul du filtre matériel «{0}»", key), ex);
                }
            }
        }

        public bool IsMultiMonnaie()
        {
            return SGBDM.Magasins.IsMultiMonnaie(this);
        }
        public InfosMonnaie[] GetSelectedMonnaies()
        {
            return SGBDM.Magasins.GetSelectedMonnaies(this);
        }
        public void RestrictToMoney(InfosMonnaie monnaie)
        {
            SGBDM.Magasins.RestrictToMoney(this, monnaie);
        }
    }
}
