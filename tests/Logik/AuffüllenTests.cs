using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using TSZ.Tests.Db;
using Xunit;

namespace TSZ.Tests.Logik
{
    /// <summary>
    /// Bookings of a request or multiple booking that fill a day up to a share of its target time
    /// (BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter, as the Blazor dialogs call it).
    /// </summary>
    public class AuffüllenTests : LogikDatenbankBasis
    {
        public AuffüllenTests(NeueLogikDatenbank pDB) : base(pDB) { }

        [Fact]
        public void AuffüllenAufProzentDerSollzeit()
        {
            Guid id;
            var dienstag = new DateTime(2025, 3, 18);
            using (var db = G.NeueTSZDBZumÄndern)
            {
                var m = NeuerMitarbeiter(db, "Auffüllen");
                DienstagsProgramm(db, m, "Acht Stunden Auffüllen", 480);
                NeueBuchung(db, m, dienstag, 480, 780, Arbeitszeit);
                // a rejected request's booking (deleted) leaves the next Tuesday's target time open
                NeueBuchung(db, m, dienstag.AddDays(7), 480, 960, Arbeitszeit).Geloescht = true;
                id = m.Id;
                BcTSZDB.Speichere(db, G);
            }
            using (var db = G.NeueTSZDBZumÄndern)
            {
                // The Anträge dialog passes Prozent for a whole day (100) and for "Auffüllen auf" (1-100).
                var m = db.tBenutzer.Find(id);
                var art = db.tBuchungsArt.Find(Arbeitszeit);
                var lDienstage = new List<DayOfWeek> { DayOfWeek.Tuesday };
                BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter(db, dienstag, dienstag, true, m, art, Konstanten.DauerOptionenWert.Prozent, null, null, null, 100, null, "ganzer Tag",
                    TBuchung.VisierungsStatusWert.VisierungAusstehend, G, lDienstage, out _);
                BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter(db, dienstag.AddDays(7), dienstag.AddDays(7), true, m, art, Konstanten.DauerOptionenWert.Prozent, null, null, null, 50, null, "halber Tag",
                    TBuchung.VisierungsStatusWert.VisierungAusstehend, G, lDienstage, out _);
                // 009's multiple booking "Sollarbeitszeit" passes Sollzeit with 100 (and the typed minutes).
                BcBuchungen.ErzeugeMehrfachEintragFürMitarbeiter(db, dienstag.AddDays(14), dienstag.AddDays(14), true, m, art, Konstanten.DauerOptionenWert.Sollzeit, null, null, 90, 100, null, "Sollarbeitszeit",
                    TBuchung.VisierungsStatusWert.VisierungAusstehend, G, lDienstage, out _);
                BcTSZDB.Speichere(db, G);
            }
            using (var db = G.NeueTSZDB)
            {
                var b = db.SucheBuchungen(pMitarbeiterID: id).Where(x => x.FehlerKommentar != null).OrderBy(x => x.Datum).ToList();
                // 100 % of 480 less the 300 booked, 50 % of 480 beside a deleted booking, and the whole 480.
                Assert.Equal(new int?[] { 180, 240, 480 }, b.Select(x => x.Dauer));
            }
        }
    }
}
