/*
 * Builds a day-by-day booking overview. For each requested employee, every day from pVon to pBis
 * that falls within the employment period gets one TBuchungsEintrag. It holds that day's
 * non-deleted bookings and plan day, plus a holiday and day program taken from the work-time model
 * valid on that day. Bookings and plan days are queried once per employee and matched to days in
 * memory. Entries follow the given employee order, then ascending date.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlTypes;
using System.Linq;


namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public static class BcBuchungsübersicht
    {
        public static List<TBuchungsEintrag> SucheEinträge(TSZDB pDB, List<Guid> pMitarbeiterIDs, DateTime pVon, DateTime pBis, GlobaleDaten pGlobaleDaten)
        {
            var Ergebnis = new List<TBuchungsEintrag>();

            foreach (Guid lID in pMitarbeiterIDs)
            {
                // Find returns null for an unknown ID, which makes the employment check below
                // throw.
                var lMA = pDB.tBenutzer.Find(lID);

                var lBuchungen = pDB.tBuchung.Where(lBu => lBu.GelöschtDB == 0 && lBu.DatumDB >= pVon && lBu.DatumDB <= pBis && lID == lBu.BenutzerID).ToList();
                // Include loads each plan day's PlantagStamm together with the plan days.
                var lPlantage = pDB.tPlantag.Where(o => lID == o.BenutzerID && o.Datum >= pVon && o.Datum <= pBis).Include(o => o.PlantagStamm).ToList();

                // Days are matched by exact DateTime equality, so pVon and the stored dates must
                // share the same time of day, normally midnight.
                DateTime lDatum = pVon;
                while (lDatum <= pBis)
                {
                    //Nur Tage innerhalb der Beschäftigung
                    if (!(lDatum > lMA.AustrittsDatumDB) && !(lDatum < lMA.mStartDatum))
                    {
                        // Both employment bounds are inclusive: the start day and the exit day
                        // each get an entry.
                        var lBuchungsEintrag = new TBuchungsEintrag { TBenutzer = lMA, Datum = lDatum };
                        lBuchungsEintrag.Buchungen = lBuchungen.Where(lBu => lBu.BenutzerID == lMA.IDDB && lBu.DatumDB == lDatum).ToList();
                        // If there are several plan days for one date the first is taken, and if
                        // there are none it is null.
                        lBuchungsEintrag.Plantag = lPlantage.Where(lPT => lPT.BenutzerID == lMA.IDDB && lPT.Datum == lDatum).FirstOrDefault();
                        Ergebnis.Add(lBuchungsEintrag);

                        //Tagesprogramm suchen
                        var lAZModell = BcMitarbeiter.BestimmeAZModell(lMA, lDatum);
                        // Without a work-time model for the day, TFeiertag and TTagesprogramm stay
                        // null.
                        if (lAZModell != null)
                        {
                            lBuchungsEintrag.TFeiertag = BcFeiertage.BestimmeFeiertag(lAZModell?.TFeiertagsKalender, lDatum);
                            // The day program chosen depends on whether the date is a holiday in
                            // the model's calendar.
                            Guid lTagesprogrammID = BcMitarbeiter.BestimmeTagesprogrammID(lAZModell, lDatum, lBuchungsEintrag.TFeiertag);
                            lBuchungsEintrag.TTagesprogramm = pDB.tTagesprogramm.Find(lTagesprogrammID);
                        }
                    }

                    lDatum = lDatum.AddDays(1d);
                }
            }

            return Ergebnis;
        }

        public class TBuchungsEintrag
        {
            public TBenutzer TBenutzer { get; set; }
            public DateTime Datum { get; set; }
            public List<TBuchung> Buchungen { get; set; }
            public TFeiertag TFeiertag { get; set; }
            public TTagesprogramm TTagesprogramm { get; set; }
            public TPlantag Plantag { get; set; }
        }
    }
}
