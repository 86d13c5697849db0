/*
 * Manages holiday calendars and their holidays in the data context: it creates empty or copied
 * calendars and holidays, deletes them, looks a holiday up by date and rolls holidays flagged
 * JedesJahrAnDiesemTag forward into a given year. That flag links the parts:
 * ErzeugeJährlicheFeiertage copies only flagged holidays from earlier years. Deleting a holiday,
 * or saving one with the flag cleared, turns the flag off on earlier entries with the same name,
 * day and month, so they stop producing copies. Saving a holiday also resets the check point of
 * the users whose work time models use its calendar.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// Only ObjektWirdGespeichert needs an instance; the other members are static helpers that work
    /// directly on the passed data context.
    /// </summary>
    public class BcFeiertage : IBcKomponente
    {
        public static void ErzeugeJährlicheFeiertage(TSZDB pDB, int pJahr, TFeiertagsKalender pKalender)
        {
            var lJederJahrAnDiesemTag = new List<TFeiertag>(pKalender.Feiertage);
            var lBis = new DateTime(pJahr, 1, 1);
            // The sources are flagged holidays dated before 1 January of pJahr, and they may come
            // from any earlier year.
            var lCopy = lJederJahrAnDiesemTag.Where(lFT => lFT.Datum < lBis && lFT.JedesJahrAnDiesemTag).ToList();
            var lJederJahrAnDiesemTag2 = new List<TFeiertag>(pKalender.Feiertage);
            lBis = new DateTime(pJahr + 1, 1, 1);
            var lVon = new DateTime(pJahr, 1, 1);
            // These are the flagged holidays already inside pJahr. New entries are appended to
            // this list, so a day that recurs from several earlier years is created only once.
            lJederJahrAnDiesemTag2 = lJederJahrAnDiesemTag2.Where(lFT => lFT.Datum >= lVon && lFT.Datum < lBis && lFT.JedesJahrAnDiesemTag).ToList();
            foreach (var lFeiertag in lCopy)
            {
                // A 29 February source entry is skipped when pJahr is not a leap year.
                if (lFeiertag.Datum.Month == 2 && lFeiertag.Datum.Day == 29 && !DateTime.IsLeapYear(pJahr))
                    continue;
                var lDatum = new DateTime(pJahr, lFeiertag.Datum.Month, lFeiertag.Datum.Day);
                // The match is by date only, not by name. With sources 2020-12-25 and 2021-12-25
                // and pJahr 2023, the first source creates 2023-12-25, and the second finds that
                // entry here and is skipped.
                var lOb = lJederJahrAnDiesemTag2.FirstOrDefault(o => o.Datum == lDatum && o.JedesJahrAnDiesemTag);
                if (lOb == null)
                {
                    // The new entry starts with the NeuerFeiertag defaults and then takes each
                    // copied field from its source.
                    var lNeu = NeuerFeiertag(pDB, pKalender, pJahr);
                    lNeu.Datum = lDatum;
                    lNeu.JedesJahrAnDiesemTag = lFeiertag.JedesJahrAnDiesemTag;
                    lNeu.Name = lFeiertag.Name;
                    lNeu.Parameter = lFeiertag.Parameter;
                    lNeu.ProzBezahlt = lFeiertag.ProzBezahlt;
                    lNeu.ProzBezahltVortag = lFeiertag.ProzBezahltVortag;
                    lNeu.TFeiertagsKalender = lFeiertag.TFeiertagsKalender;
                    lJederJahrAnDiesemTag2.Add(lNeu);
                }
            }
        }

        public static TFeiertagsKalender NeuerFeiertagsKalender(TSZDB pDB)
        {
            // Create gives the proxy type of the loaded entries, the one type a bound list takes (Mono).
            var r = pDB.tFeiertagsKalender.Add(pDB.tFeiertagsKalender.Create());
            r.Id = Guid.NewGuid();
            r.Name = "";
            return r;
        }

        public static TFeiertag NeuerFeiertag(TSZDB pDB, TFeiertagsKalender pFeiertagsKalender, int? pJahr)
        {
            var r = pDB.tFeiertag.Add(new TFeiertag());
            r.Id = Guid.NewGuid();
            r.Name = "";
            // A null pJahr falls back to the current year; the shown callers overwrite this date
            // afterwards.
            r.Datum = new DateTime(pJahr ?? DateTime.Now.Year, 1, 1);
            r.JedesJahrAnDiesemTag = false;
            r.ProzBezahlt = 100M;
            r.TFeiertagsKalender = pFeiertagsKalender;
            return r;
        }

        public static TFeiertag BestimmeFeiertag(TFeiertagsKalender pFeiertagsKalender, DateTime pDatum)
        {
            // This compares the full DateTime, so a different time of day means no match; it
            // returns null when nothing matches.
            return pFeiertagsKalender.Feiertage.Where(lFT => lFT.Datum == pDatum).FirstOrDefault();
        }

        public void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt)
        {
            // Each cast yields null for the other type, so only the matching handler acts, and
            // other objects are ignored.
            BehandleFeiertag(pDB, pObjekt as TFeiertag);
            BehandleFeiertagsKalender(pObjekt as TFeiertagsKalender);
        }

        private void BehandleFeiertagsKalender(TFeiertagsKalender pFeiertagsKalender)
        {
        }

        private void BehandleFeiertag(TSZDB pDB, TFeiertag pFeiertag)
        {
            if (pFeiertag == null) return;
            // Clearing the flag on one year also clears it on all earlier same-named holidays with
            // that day and month, including this one.
            if (!pFeiertag.JedesJahrAnDiesemTag)
                EntferneFlagJedesJahrAnDiesemTagFürFrühereFeiertage(pDB, pFeiertag);
            // For each user, distinct by Id, that is assigned through a work time model to this
            // calendar, Pruefpunkt becomes the last closing date, or default DateTime when there
            // is none.
            foreach (var lBenutzer in pFeiertag.TFeiertagsKalender.tBenutzerArbeitszeitModell.Select(o => o.TBenutzer).DistinctAufFeld(o => o.Id).ToList().DistinctAufFeld(o => o.Id))
            {
                lBenutzer.Pruefpunkt = lBenutzer.DatumLetzterAbschluss.GetValueOrDefault();
            }
        }

        public static TFeiertagsKalender NeuerFeiertagsKalender(TSZDB pDB, TFeiertagsKalender lKalender)
        {
            // The copy gets new Ids and keeps each holiday's date, name, flag, Parameter and
            // ProzBezahlt.
            var neuKalender = NeuerFeiertagsKalender(pDB);
            neuKalender.Name = lKalender.Name;
            foreach (var lFT in lKalender.Feiertage)
            {
                var lNeuerTag = NeuerFeiertag(pDB, neuKalender, null);
                lNeuerTag.Datum = lFT.Datum;
                lNeuerTag.Name = lFT.Name;
                lNeuerTag.JedesJahrAnDiesemTag = lFT.JedesJahrAnDiesemTag;
                lNeuerTag.Parameter = lFT.Parameter;
                lNeuerTag.ProzBezahlt = lFT.ProzBezahlt;
                lNeuerTag.TFeiertagsKalender = neuKalender;
                neuKalender.Feiertage.Add(lNeuerTag);
            }
            return neuKalender;
        }

        public static void Lösche(TSZDB pDB, TFeiertagsKalender pFeiertagsKalender)
        {
            // This iterates a snapshot, so removing entries cannot change the collection while it
            // is enumerated; the holidays go before their calendar.
            foreach (var lFT in pFeiertagsKalender.Feiertage.ToList())
                pDB.tFeiertag.Remove(lFT);
            pDB.tFeiertagsKalender.Remove(pFeiertagsKalender);
        }

        public static void Lösche(TSZDB pDB, TFeiertag pFeiertag)
        {
            // Earlier same-named entries lose the flag first, so they no longer create yearly
            // copies once this one is gone.
            EntferneFlagJedesJahrAnDiesemTagFürFrühereFeiertage(pDB, pFeiertag);
            pDB.tFeiertag.Remove(pFeiertag);
        }

        /// <summary>
        /// Falls von diesem Feiertag zu früheren Jahren noch 'JedesJahrAnDiesemTag' für den
        /// gleichen Feiertag im Datenbestand steht, müssen diese inaktiv geschalten werden.
        /// </summary>
        public static void EntferneFlagJedesJahrAnDiesemTagFürFrühereFeiertage(TSZDB pDB, TFeiertag pFeiertag)
        {
            var lTagImMonat = pFeiertag.Datum.Day;
            var lMonatImJahr = pFeiertag.Datum.Month;
            var lName = pFeiertag.Name;
            // For a holiday named X on 2022-12-25, the entries named X on 2020-12-25, 2021-12-25
            // and 2022-12-25 lose the flag, while 2023-12-25 keeps it.
            pFeiertag.TFeiertagsKalender.Feiertage.Where(lFeiertag => lFeiertag.Name == lName &&
                                                                      lFeiertag.Datum.Day == lTagImMonat &&
                                                                      lFeiertag.Datum.Month == lMonatImJahr &&
                                                                      lFeiertag.Datum <= pFeiertag.Datum).ToList().ForEach(o => o.JedesJahrAnDiesemTag = false);
        }
    }
}
