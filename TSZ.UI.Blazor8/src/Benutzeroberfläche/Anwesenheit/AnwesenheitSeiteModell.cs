/*
 * Builds the attendance tiles for the signed-in employee. The constructor opens the shared read
 * context mDB, builds the employee filter from the organisational units that the user's rights and
 * substitutions reach, and loads once. Both the presence filter and the employee filter call
 * AktualisiereAnwesenheiten when they change. That method queries presence at the current clock
 * time for the selected employees, sorts the result, wraps it as tiles and raises Geändert so the
 * page re-renders. ButtonAktualisieren swaps mDB and refreshes permissions before rebuilding the
 * filter, because every query reads through mDB.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Anwesenheit
{
    /// <summary>
    /// Anwesenheitsübersicht der angemeldeten Mitarbeiter: Kacheln der Mitarbeiter aus den
    /// Organisationseinheiten, für die das Recht besteht, gefiltert nach anwesend/abwesend.
    /// </summary>
    public class AnwesenheitSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings Strings;
        private readonly FortschrittService mFortschrittService;
        /// <summary>
        /// Not reused: ButtonAktualisieren disposes it and assigns a new instance, and Dispose
        /// releases whichever instance is current.
        /// </summary>
        private TSZDB mDB;

        public AnwesenheitSeiteModell(TSZKontext pKontext, TSZStrings pStrings, FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mFortschrittService = pFortschrittService;
            mDB = TSZDBFunktionen.NeueDB();

            FilterModell = new AnwesenheitFilterModell(pStrings);
            FilterModell.Aktualisiere += AktualisiereAnwesenheiten;
            // The employee filter must exist before the first load, because
            // AktualisiereAnwesenheiten reads its SelektierteMitarbeiterIDs.
            BestimmeMitarbeiterFilterModell();
            AktualisiereAnwesenheiten();
        }

        public event Action Geändert;

        public AnwesenheitFilterModell FilterModell { get; }

        public MitarbeiterOrgEinheitenMehrfachModell MitarbeiterFilterModell { get; private set; }

        public List<AnwesenheitKachelModell> Kacheln { get; private set; } = new();

        public void ButtonAktualisieren()
        {
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            // Permissions are refreshed on the new context before the filter is rebuilt, so the
            // units and DetailsAnwesenheit used below reflect current rights.
            mKontext.AktualisiereBerechtigungen(mDB);
            BestimmeMitarbeiterFilterModell();
            AktualisiereAnwesenheiten();
        }

        public void AktualisiereAnwesenheiten()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
            // Maps the three-way filter to a nullable flag: Anwesend gives true, Abwesend gives
            // false, and any other filter value gives null.
            bool? lAnwesend = FilterModell.SelektierterFilterwert switch
            {
                AnwesenheitFilterModell.AnwesenheitFilterWert.Anwesend => true,
                AnwesenheitFilterModell.AnwesenheitFilterWert.Abwesend => false,
                _ => null
            };
            // The selected IDs are copied into a list first; the result is ordered by the
            // employee's _Sortierung, so tiles appear in that order on every refresh.
            var lAnwesenheiten = BcAnwesenheit.SucheAnwesenheiten(mDB, MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList(), mKontext.GD.Uhr.AktuelleZeit, lAnwesend)
                                              .OrderBy(a => a.Mitarbeiter._Sortierung).ToList();
            var lDetails = mKontext.Berechtigungen.DetailsAnwesenheit;
            // Every tile gets the same DetailsAnwesenheit value, read once from the current
            // permissions.
            Kacheln = lAnwesenheiten.Select(a => new AnwesenheitKachelModell(a, lDetails, mKontext, Strings)).ToList();
            Geändert?.Invoke();
        }

        private void BestimmeMitarbeiterFilterModell()
        {
            var lRelevante = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, mKontext.GD, mKontext.GD.AngemeldeterMitarbeiter);
            var lOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenAnwesenheitsÜbersicht(TSZDBEx.SucheOrgEinheiten(mDB), lRelevante);
            var lModell = new MitarbeiterOrgEinheit(lOrgEinheiten);
            // The signed-in employee is handed to ErgänzeMitarbeiter after the model is built from
            // the found units.
            lModell.ErgänzeMitarbeiter(mKontext.GD.AngemeldeterMitarbeiter);
            MitarbeiterFilterModell = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, Strings, lModell, mKontext.MitarbeiterFilterDatenUebersichten, true);
            // Selection changes in the newly built model reload the tiles.
            MitarbeiterFilterModell.Geändert += AktualisiereAnwesenheiten;
        }

        public void Dispose()
        {
            mDB?.Dispose();
        }
    }
}
