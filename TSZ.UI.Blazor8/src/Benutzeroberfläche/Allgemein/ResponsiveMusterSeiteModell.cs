/*
 * View model for a page that shows sample UI components. It builds an employee and org-unit
 * multi-selection filter, a bookings filter and a time filter from the shared context and strings.
 * Each filter's change notification is funnelled through AktualisiereDaten into one Geändert
 * event, so the page only needs a single subscription. It also fills fixed sample dialog data and
 * six sample booking rows whose comments differ in length and spacing, some with long words that
 * have no spaces.
 */
using System;
using System.Collections.Generic;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.BuchungenFilter;
using TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein.MitarbeiterOrgEinheitenAuswahl;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche.Allgemein
{
    public class ResponsiveMusterSeiteModell : IDisposable
    {
        private readonly TSZKontext mKontext;

        public string Titel { get; }

        /// <summary>
        /// Raised by AktualisiereDaten whenever any of the three filter models reports a change; it
        /// does nothing while nobody is subscribed.
        /// </summary>
        public event Action? Geändert;

        public MitarbeiterOrgEinheitenMehrfachModell MitarbeiterFilterModell { get; set; } = null!;

        public BuchungenFilterModell BuchungenFilterModell { get; set; } = null!;

        public ZeitFilterModell ZFModell { get; set; } = null!;

        public DialogDatenKlasse DialogDaten { get; set; } = new DialogDatenKlasse();

        public List<TestBuchung> TestBuchungen { get; set; } = new List<TestBuchung>();


        public ResponsiveMusterSeiteModell(TSZKontext pKontext, TSZStrings pStrings)
        {
            mKontext = pKontext;
            // The multi-selection model starts from a new, empty MitarbeiterOrgEinheit and takes
            // its selectable entries from the context's filter data overviews.
            MitarbeiterFilterModell = new MitarbeiterOrgEinheitenMehrfachModell(pKontext, pStrings, new MitarbeiterOrgEinheit(), mKontext.MitarbeiterFilterDatenUebersichten, true);
            MitarbeiterFilterModell.Geändert += AktualisiereDaten;

            BuchungenFilterModell = new BuchungenFilterModell(pKontext, pStrings);
            // The bookings filter signals through Aktualisiere rather than Geändert, but it is
            // routed to the same handler as the other two filters.
            BuchungenFilterModell.Aktualisiere += AktualisiereDaten;

            ZFModell = new ZeitFilterModell(pKontext, pStrings, "TEST");
            ZFModell.Geändert += AktualisiereDaten;
            
            DialogDaten.Mitarbeiter = "Erika Beispiel";
            DialogDaten.Buchungsart = "Anwesend";
            DialogDaten.Kommentar = "Ich bin ein Kommentar.";

            TestBuchungen.Add(new TestBuchung { Mitarbeiter = "Erika Beispiel", Buchungsart = "Anwesend", Kommentar = "Ich bin ein Kommentar."});
            // Long comments without spaces alongside ones with normal word breaks give rows whose
            // text cannot wrap at word boundaries.
            TestBuchungen.Add(new TestBuchung { Mitarbeiter = "Erika Beispiel", Buchungsart = "Anwesend", Kommentar = "Ich bin ein KommentarKommentarKommentarKommentarKommentarKommentarKommentarKommentarKommentarKommentarKommentar." });
            TestBuchungen.Add(new TestBuchung { Mitarbeiter = "Erika Beispiel", Buchungsart = "Anwesend", Kommentar = "Ich bin ein KommentarKommentarKommentarKommentarKommentar KommentarKommentarKommentarKommenta" });
            TestBuchungen.Add(new TestBuchung { Mitarbeiter = "Erika Beispiel", Buchungsart = "Anwesend", Kommentar = "Ich bin ein Kommentar Kommentar Kommentar Kommentar Kommentar Kommentar Kommentar Kommentar KommentarKommentar Kommentar." });
            TestBuchungen.Add(new TestBuchung { Mitarbeiter = "Erika Beispiel", Buchungsart = "Anwesend", Kommentar = "Ich bin ein Kommentar."});
            TestBuchungen.Add(new TestBuchung { Mitarbeiter = "Erika Beispiel", Buchungsart = "Anwesend", Kommentar = "Ich bin ein Kommentar."});

            Titel = "UI Komponenten";
        }

        #region Eventhandler

        /// <summary>
        /// Takes no arguments, so it matches the parameterless events of all three filter models
        /// and can be attached to each of them.
        /// </summary>
        private void AktualisiereDaten()
        {
            Geändert?.Invoke();
        }
        #endregion

        public void Dispose()
        {

        }
    }

    /// <summary>
    /// Same shape as DialogDatenKlasse, but kept as a separate type for the list of sample rows.
    /// </summary>
    public class TestBuchung
    {
        public string? Mitarbeiter { get; set; }
        public string? Buchungsart { get; set; }
        public string? Kommentar { get; set; }
    }
}
