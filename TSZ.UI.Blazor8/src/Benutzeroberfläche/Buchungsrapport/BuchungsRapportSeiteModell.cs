/*
 * Drives the booking report page: a time filter and an employee filter decide whose bookings
 * MitarbeiterRapportAnzeigeModell shows. The constructor opens mDB and builds both filters before
 * the report model, because that model is created from their initial values. A change in either
 * filter calls Aktualisieren, which hands the range, the selected employee IDs and the current mDB
 * to the report model. The report model's own Geändert is forwarded to the page.
 * ButtonAktualisieren swaps in a fresh context and refreshes permissions before rebuilding the
 * employee list.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using MudBlazor;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.Fortschritt;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Buchungsrapport
{
    /// <summary>
    /// Buchungsrapport: Zeitraum und Mitarbeiter wählen, je Mitarbeiter die Buchungen zum Rapportieren.
    /// Wählbar sind der angemeldete Mitarbeiter (Recht auf eigene) und die Mitarbeiter der
    /// Organisationseinheiten mit Recht auf fremde Rapporte.
    /// </summary>
    public class BuchungsRapportSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;
        private readonly TSZStrings Strings;
        private readonly IDialogService mDialogService;
        private readonly FortschrittService mFortschrittService;
        /// <summary>
        /// Shared with MRAModell, which receives it in its constructor and again on every
        /// Aktualisieren, so after a swap it works on the current instance.
        /// </summary>
        private TSZDB mDB;

        public BuchungsRapportSeiteModell(TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, FortschrittService pFortschrittService)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;
            mFortschrittService = pFortschrittService;
            mDB = TSZDBFunktionen.NeueDB();

            ZFModell = new ZeitFilterModell(pKontext, pStrings, "Buchungsrapport");
            ZFModell.Geändert += Aktualisieren;
            BestimmeMitarbeiterFilterModell();
            // Must come after BestimmeMitarbeiterFilterModell, since it reads that filter's
            // selected IDs and the time filter's dates.
            MRAModell = new MitarbeiterRapportAnzeigeModell(mKontext, Strings, mDB, mDialogService,
                                                            MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList(), ZFModell.DatumVon, ZFModell.DatumBis);
            // Forwarded through a lambda that reads Geändert when it fires, so handlers the page
            // adds later still receive report changes.
            MRAModell.Geändert += () => Geändert?.Invoke();
        }

        public event Action Geändert;

        public Berechtigung Berechtigungen => mKontext.Berechtigungen;

        public ZeitFilterModell ZFModell { get; }

        public MitarbeiterOrgEinheitenMehrfachModell MitarbeiterFilterModell { get; private set; }

        public MitarbeiterRapportAnzeigeModell MRAModell { get; }

        /// <summary>
        /// True for any request right above KeinZugriff.
        /// </summary>
        public bool HatBerechtigungAntragStellen => Berechtigungen.WebAnträgeStellen > RechtAnträgeStellenImWeb.KeinZugriff;

        public void ButtonAktualisieren()
        {
            mDB?.Dispose();
            mDB = TSZDBFunktionen.NeueDB();
            // Permissions must be current before LiefereMitarbeiterLautBerechtigung reads them for
            // the rebuild.
            mKontext.AktualisiereBerechtigungen(mDB);
            BestimmeMitarbeiterFilterModell();
            Aktualisieren();
        }

        public void Aktualisieren()
        {
            mFortschrittService.AnzeigenAsync(500, Strings["Daten werden geladen ..."]);
            // mDB is passed on each call because ButtonAktualisieren may have replaced the context
            // the report model was built with.
            MRAModell.AktualisiereMitarbeiterModelle(mDB, ZFModell.DatumVon, ZFModell.DatumBis, MitarbeiterFilterModell.SelektierteMitarbeiterIDs.ToList());
            Geändert?.Invoke();
        }

        private void BestimmeMitarbeiterFilterModell()
        {
            MitarbeiterFilterModell = new MitarbeiterOrgEinheitenMehrfachModell(mKontext, Strings, LiefereMitarbeiterLautBerechtigung(), mKontext.MitarbeiterFilterDatenDetails, true);
            MitarbeiterFilterModell.Geändert += Aktualisieren;
        }

        /// <summary>
        /// Starts from an empty model; units are added only with a foreign reporting right, and the
        /// signed-in employee only with an own reporting right, so a user with neither right gets
        /// the empty model.
        /// </summary>
        private MitarbeiterOrgEinheit LiefereMitarbeiterLautBerechtigung()
        {
            TBenutzer lAngemeldeter = mKontext.GD.AngemeldeterMitarbeiter;
            var lModell = new MitarbeiterOrgEinheit();
            // Without a foreign reporting right above KeinZugriff no units are searched and the
            // empty model from above is kept.
            if (Berechtigungen.WebFremdeRapportieren > RechtFremdeRapportierenImWeb.KeinZugriff)
            {
                var lRelevante = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, mKontext.GD, lAngemeldeter);
                var lOrgEinheiten = BcOrgEinheiten.SucheOrgEinheitenFremdeRappoertierenImWeb(TSZDBEx.SucheOrgEinheiten(mDB), lRelevante);
                lModell = new MitarbeiterOrgEinheit(lOrgEinheiten);
            }
            // Checked independently of the first condition, so a user holding both rights gets the
            // units' employees plus themselves.
            if (Berechtigungen.WebEigeneRapportieren > RechtEigeneRapportierenImWeb.KeinZugriff)
            {
                lModell.ErgänzeMitarbeiter(lAngemeldeter);
            }
            return lModell;
        }

        public void Dispose()
        {
            // The report model is disposed before the context it was given.
            MRAModell?.Dispose();
            mDB?.Dispose();
        }
    }
}
