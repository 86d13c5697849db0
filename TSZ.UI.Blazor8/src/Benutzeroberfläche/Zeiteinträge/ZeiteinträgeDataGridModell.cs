/*
 * Holds the time entries shown in a data grid, together with display settings derived from them.
 * SetzeZeiteinträge replaces the list, decides whether groups start expanded and then raises
 * Geändert so the owner can re-render. The constructor captures the context, the available order
 * master data and the map URL once. SortDefinitionen supplies a default ascending sort on
 * _Mitarbeiter, and Dispose empties the list without raising Geändert.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.BcAuftragstamm;
using MudBlazor;
using System;
using System.Collections.Generic;
using System.Linq;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Zeiteinträge
{
    public class ZeiteinträgeDataGridModell
    {
        private TSZKontext mKontext;
        private Dictionary<string, SortDefinition<TZeiteintrag>> mSortDefinitionen = new Dictionary<string, SortDefinition<TZeiteintrag>>();

        public List<TZeiteintrag> Zeiteinträge { get; set; } = new List<TZeiteintrag>();
        public Dictionary<string, SortDefinition<TZeiteintrag>> SortDefinitionen
        {
            get
            {
                // The entry is added on first access only, and the ContainsKey check keeps
                // repeated reads from adding the key twice. It sorts ascending (false) by
                // _Mitarbeiter.
                var lEs = "_Mitarbeiter";
                if (!mSortDefinitionen.ContainsKey(lEs))
                {
                    mSortDefinitionen.Add(lEs, new SortDefinition<TZeiteintrag>(lEs, false, -1, (x) => x._Mitarbeiter));
                }
                return mSortDefinitionen;
            }
        }
        public ZeiteinträgeDataGridModell(TSZKontext pKontext, VorhandeneStammdaten pVorhandeneAuftragsStammdaten, bool pMitarbeiterAnzeigen = true)
        {
            mKontext = pKontext;
            VorhandeneAuftragsStammdaten = pVorhandeneAuftragsStammdaten;
            URLFürKarte = pKontext.GD.SystemEinstellungen.URLFürKarte;
            MitarbeiterAnzeigen = pMitarbeiterAnzeigen;
        }

        public bool MitarbeiterAnzeigen { get; set; }
        public Action Geändert { get; set; }
        public string URLFürKarte { get; }
        public VorhandeneStammdaten VorhandeneAuftragsStammdaten { get; private set; }

        public void SetzeZeiteinträge(List<TZeiteintrag> pZeiteinträge)
        {
            Zeiteinträge = pZeiteinträge;
            // This counts distinct BenutzerID values. Entries with IDs 5, 5 and 7 give 2, so the
            // groups stay collapsed; an empty list gives 0 and expands them.
            var lKopfAuftragsstammIDs = Zeiteinträge.Select(lZE => lZE.BenutzerID).Distinct().Count();
            GruppenAufklappen = lKopfAuftragsstammIDs <= 1;
            Geändert?.Invoke();
        }
        /// <summary>
        /// With exactly 100 entries no pager is shown; from 101 entries on it is.
        /// </summary>
        public bool PagerAnzeigen => Zeiteinträge.Count > 100;
        public bool GruppenAufklappen { get; private set; }

        internal void Dispose()
        {
            Zeiteinträge = new List<TZeiteintrag>();
        }
    }
}
