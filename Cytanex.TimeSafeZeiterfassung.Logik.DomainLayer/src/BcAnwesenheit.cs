/*
 * Works out, for a given moment, whether each employee counts as present and which stamp or
 * booking explains it. SucheAnwesenheiten drops hidden, inactive, not-yet-started and departed
 * employees, then asks BestimmeAnwesenheitDesMitarbeiters for each remaining one. That method
 * starts from the stamp returned by TSZDBEx.SucheZeiteintragFürAnwesenheit, and a booking of the
 * same day shown in the overview can then override it. BerechneIStzeitBisJetzt uses the same stamp
 * lookup to count running minutes, and LiefereAnwesenheitsText turns a TAnwesenheit into one
 * display line.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
   public static class BcAnwesenheit
   {
      public static List<TAnwesenheit> SucheAnwesenheiten(TSZDB pDB, List<Guid> pMitarbeiterIDs, DateTime pJetzt, bool? pFilterAnwesend = null)
      {
         List<TAnwesenheit> lAnwesenheiten = new List<TAnwesenheit>();

         var lStempelFunktionen = pDB.tStempelFunktion.ToList();

         foreach (Guid lMitarbeiterID in pMitarbeiterIDs)
         {
            TBenutzer lMitarbeiter = pDB.tBenutzer.Find(lMitarbeiterID);

            if (lMitarbeiter.InAnwesenheitsübersichtAusblenden)
               continue;
            if (!lMitarbeiter.Aktiv)
               continue;
            // Only the date part is compared, so an employee who starts today is still included.
            if (lMitarbeiter.Startdatum > pJetzt.Date)
               continue;
            if (lMitarbeiter.AustrittsDatum < pJetzt.Date)
               continue;

            TAnwesenheit lAnwesenheit = BestimmeAnwesenheitDesMitarbeiters(pDB, lMitarbeiter, pJetzt);

            // Filter anwenden (falls gesetzt)
            if (!pFilterAnwesend.HasValue) { lAnwesenheiten.Add(lAnwesenheit); }
            // With a filter set, only entries whose Anwesend equals it are kept; for example,
            // false keeps only absent employees.
            if (lAnwesenheit.Anwesend == pFilterAnwesend) { lAnwesenheiten.Add(lAnwesenheit); }
         }
         return lAnwesenheiten;
      }

      /// <summary>
      /// Yields true when no filter is given, otherwise whether the presence equals the filter
      /// value.
      /// </summary>
      private static bool PasstAnwesenheitZuFilter(bool pIstAnwesend, bool? pFilterAnwesend)
      {
         if (!pFilterAnwesend.HasValue) return true;
         return pIstAnwesend == pFilterAnwesend.Value;
      }

      /// <summary>
      /// Works in two phases: the stamp sets a first result, then a matching booking of pJetzt's
      /// day may replace Anwesend, Buchungsart and Zeitpunkt.
      /// </summary>
      public static TAnwesenheit BestimmeAnwesenheitDesMitarbeiters(TSZDB pDB, TBenutzer pMitarbeiter, DateTime pJetzt)
      {
         TAnwesenheit lAnwesenheit = new TAnwesenheit(pMitarbeiter);

         TZeiteintrag lVerhaltenstempel = TSZDBEx.SucheZeiteintragFürAnwesenheit(pDB, pMitarbeiter.IDDB, pJetzt);

         if (lVerhaltenstempel == null)
         {
            // Wenn außerhalb der Zeitzone nie gestempelt wurde!
            lAnwesenheit.Anwesend = false;
            lAnwesenheit.Zeitpunkt = null;
            lAnwesenheit.Funktion = null;
            lAnwesenheit.Buchungsart = null;
         }
         else
         {
            switch (lVerhaltenstempel.Funktion.Verhalten)
            {
               case TStempelFunktion.EnVerhalten.Kommt:
                  // A Kommt stamp not yet tied to a booking decides the result alone and returns
                  // early, so bookings of the day are not consulted.
                  if (lVerhaltenstempel.TBuchung == null)
                  {
                     lAnwesenheit.Anwesend = (lVerhaltenstempel.Funktion.Buchungsart?.AlsAnwesendAnzeigen).GetValueOrDefault(false);
                     lAnwesenheit.Zeitpunkt = lVerhaltenstempel.Zeitpunkt;
                     lAnwesenheit.Funktion = lVerhaltenstempel.Funktion;
                     // The booking type is exposed only when it is flagged for the overview;
                     // otherwise Buchungsart stays null.
                     lAnwesenheit.Buchungsart = (lVerhaltenstempel.Funktion.Buchungsart?.InAnwesenheitUebersichtAnzeigen).GetValueOrDefault(false) ? lVerhaltenstempel.Funktion.Buchungsart : null;
                     return lAnwesenheit;
                  }
                  else
                  {
                     lAnwesenheit.Anwesend = false;
                     // The stamp time is kept here because the booking search below uses it as a
                     // lower bound.
                     lAnwesenheit.Zeitpunkt = lVerhaltenstempel.Zeitpunkt;
                     lAnwesenheit.Funktion = null;
                     lAnwesenheit.Buchungsart = null;
                  }
                  break;
               case TStempelFunktion.EnVerhalten.Ist:
                  if (lVerhaltenstempel.TBuchung == null)
                  {
                     lAnwesenheit.Anwesend = (lVerhaltenstempel.Funktion.Buchungsart?.AlsAnwesendAnzeigen).GetValueOrDefault(false);
                     lAnwesenheit.Zeitpunkt = lVerhaltenstempel.Zeitpunkt;
                     lAnwesenheit.Funktion = lVerhaltenstempel.Funktion;
                     lAnwesenheit.Buchungsart = (lVerhaltenstempel.Funktion.Buchungsart?.InAnwesenheitUebersichtAnzeigen).GetValueOrDefault(false) ? lVerhaltenstempel.Funktion.Buchungsart : null;
                     return lAnwesenheit;
                  }
                  else
                  {
                     lAnwesenheit.Anwesend = false;
                     // Unlike the Kommt case, the time is cleared, so the booking search below
                     // gets no lower bound.
                     lAnwesenheit.Zeitpunkt = null;
                     lAnwesenheit.Funktion = null;
                     lAnwesenheit.Buchungsart = null;
                  }
                  break;
               case TStempelFunktion.EnVerhalten.Geht:
                  lAnwesenheit.Anwesend = false;
                  lAnwesenheit.Zeitpunkt = lVerhaltenstempel.Zeitpunkt;
                  lAnwesenheit.Funktion = null;
                  lAnwesenheit.Buchungsart = null;
                  break;
               default:
                  // Only Anwesend is set; the other fields keep what the TAnwesenheit constructor
                  // gave them.
                  lAnwesenheit.Anwesend = false;
                  break;
            }
         }

         // Noch kein Kommt/Geht gestempelt 
         // > dann suche den letzten Zeiteintrag des Mitarbeiters für heute ...

         var lBuchungen = pDB.SucheBuchungen(null, null, pMitarbeiter.IDDB, null, null, null, null, null, null, null, pJetzt.Date)
            .Where(lBu => lBu.TBuchungsArt.InAnwesenheitUebersichtAnzeigen).ToList();
         TimeSpan lJetzt_Z = pJetzt - pJetzt.Date;
         // Minutes since midnight; for example, 14:30 gives 870, the same unit as Kommt and Geht
         // on a booking.
         int lJetzt = (int)lJetzt_Z.TotalMinutes;
         // A booking covers now when Kommt <= 870 < Geht; bookings with a null Kommt or Geht fail
         // these lifted comparisons.
         TBuchung lBuchung = lBuchungen.Where(lBu => lBu.Kommt <= lJetzt && lBu.Geht > lJetzt).FirstOrDefault();
         // Kein Kommt/Geht zum aktuellen Zeitpunkt gefunden
         // > dann suche nach dem letzten Kommt VOR dem Zeiteintrag-Zeitpunkt

         if (lBuchung == null)
         {
            // 999999 exceeds the 1440 minutes of any day, so without a stamp time the open-booking
            // search below can never match.
            double lStempelZeitpunkt = 999999;
            if (lAnwesenheit.Zeitpunkt != null)
            {
               var lZ_Zeitpunkt = (DateTime)lAnwesenheit.Zeitpunkt;
               var lZeit = (DateTime)lAnwesenheit.Zeitpunkt;
               // Stamp time of day in minutes; 08:15 gives 495.
               var lMinuten = (lZ_Zeitpunkt - lZeit.Date).TotalMinutes;
               lStempelZeitpunkt = lMinuten;
            }

            // Looks for a booking that is still open (no Geht), began after the stamp and not
            // later than now; the first such booking in list order wins.
            lBuchung = lBuchungen.Where(lBu => lBu.Kommt <= lJetzt && lBu.Geht == null && lBu.Kommt > lStempelZeitpunkt).FirstOrDefault();

            if (lBuchung == null)
               lBuchung = lBuchungen.Where(lBu => lBu.Kommt == null && lBu.Geht == null).FirstOrDefault();
         }



         // A booking found here overrides the stamp's presence and booking type, while Funktion
         // keeps the value taken from the stamp.
         if (lBuchung != null)
         {
            lAnwesenheit.Anwesend = lBuchung.TBuchungsArt.AlsAnwesendAnzeigen;
            lAnwesenheit.Buchungsart = lBuchung.TBuchungsArt;

            // For a booking from a request, the request range is shown, and Zeitpunkt stays as the
            // stamp phase left it.
            if (lBuchung.Antrag != null)
            {
               lAnwesenheit.AntragVon = lBuchung.Antrag.Von;
               lAnwesenheit.AntragBis = lBuchung.Antrag.Bis;
            }
            else
            {
               if (lBuchung.Kommt != null)
               {
                  // Booking date plus Kommt minutes; 495 gives 08:15 on that date.
                  lAnwesenheit.Zeitpunkt = lBuchung.Datum.Date.AddMinutes((int)lBuchung.Kommt);
               }
               else lAnwesenheit.Zeitpunkt = null; // Wenn keine Uhrzeit vorhanden ist, dann ruhig "leer" lassen!
            }
         }
         return lAnwesenheit;
      }


      /// <summary>
      /// Berechnet den IST-Zeit-Wert für eine Buchung nur wenn der letzte Zeiteintrag für die Tätigkeit eine Kommen-Taste oder Ist-Zeit-Taste ist, ansonsten ist die Ist-Zeit 0.
      /// </summary>
      public static int BerechneIStzeitBisJetzt(TSZDB pDB, Guid pMitarbeiterID, DateTime pJetzt)
      {
         TZeiteintrag lVerhaltenstempel = TSZDBEx.SucheZeiteintragFürAnwesenheit(pDB, pMitarbeiterID, pJetzt);

         if (lVerhaltenstempel == null) return 0;

         // A stamp already tied to a booking is no longer running, so no time accrues.
         if (lVerhaltenstempel.TBuchung != null) return 0;
         
         switch (lVerhaltenstempel.Funktion.Verhalten)
         {
            case TStempelFunktion.EnVerhalten.Kommt:
            case TStempelFunktion.EnVerhalten.Ist:
               // Only functions whose booking type counts as Ist time accumulate minutes.
               if (lVerhaltenstempel.Funktion.tBuchungsArt?.IstZeit ?? false)
               {
                  // Example: stamp yesterday at 22:00 and now 01:00 today give lJetzt 1500 and
                  // lVZeit 1320, so the result is 180.
                  int lJetzt = (int)pJetzt.Subtract(lVerhaltenstempel.Zeitpunkt.Date).TotalMinutes;
                  int lVZeit = (int)lVerhaltenstempel.Zeitpunkt.Subtract(lVerhaltenstempel.Zeitpunkt.Date).TotalMinutes;

                  // Minutes between stamp and now; both are taken from the stamp's midnight, so a
                  // stamp from an earlier day still counts across the day change.
                  return lJetzt - lVZeit;
               }
               else
                  return 0;

            case TStempelFunktion.EnVerhalten.Geht:
               return 0;
            default:
               return 0;
         }
      }


      /// <summary>
      /// Kopiert den Anwesenheitstext (z.B. für ein Tooltip) zusammen ...
      /// </summary>
      public static string LiefereAnwesenheitsText(string pDetails, TAnwesenheit pAnwesenheit, string pSeitText)
      {
         // AntragVon and AntragBis are set together from the same request, so AntragVon has a
         // value whenever AntragBis does.
         if (pAnwesenheit.AntragBis != null)
         {
            var lAntragVon = pAnwesenheit.AntragVon.Value.ToString(DatumsFormat.DatumKompakt);
            var lAntragBis = pAnwesenheit.AntragBis.Value.ToString(DatumsFormat.DatumKompakt);

            return pDetails + " " + lAntragVon + " - " + lAntragBis;
         }
         else
         {
            if (pAnwesenheit.Zeitpunkt != null)
            {
               // A time from today shows only hours and minutes, and any other day gets the full
               // format with weekday; the check uses the machine's current date, not pJetzt.
               string lFormat = pAnwesenheit.Zeitpunkt.Value.Date.Equals(DateTime.Today) ? DatumsFormat.StundenMinuten : DatumsFormat.VollesFormatMitWochenTagMitStundenMinuten;
               return pDetails + " " + pSeitText + " " + ((DateTime)pAnwesenheit.Zeitpunkt).ToString(lFormat);
            }
         }

         // With neither a request range nor a time, only the details text is returned.
         return pDetails;
      }
   }
}
