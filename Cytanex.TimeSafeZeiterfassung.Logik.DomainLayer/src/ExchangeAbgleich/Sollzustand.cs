/*
 * Holds the target state of one calendar entry, built from a booking, a holiday or a planned day.
 * Each constructor sets only its own source ID and the date, so the other two IDs remain
 * Guid.Empty. Holidays and planned days are always all-day. A booking is all-day only when it
 * lacks a start and stop. Employee, Outlook ID, calendar, title and free/busy status are left for
 * callers to set.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Microsoft.Exchange.WebServices.Data;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ExchangeAbgleich
{
    public class Sollzustand
    {
        public Sollzustand(TBuchung pBuchung)
        {
            BuchungsID = pBuchung.Id;
            Buchungsart = pBuchung.TBuchungsArt;
            Datum = pBuchung.Datum;
            Start = pBuchung.Kommt;
            Stop = pBuchung.Geht;
            // For example, a booking with Kommt and Geht both given becomes a timed entry, while
            // one without them becomes all-day.
            Ganztägig = !pBuchung.HatStartUndStop;
            if (!string.IsNullOrEmpty(pBuchung.FehlerKommentar))
            {
                // Replace with null removes every carriage return, so "a\r\nb" becomes "a\nb".
                // Without an error comment, Kommentar stays null.
                Kommentar = pBuchung.FehlerKommentar.Replace("\r", null);
            }
        }

        public Sollzustand(TFeiertag pFeiertag)
        {
            FeiertagID = pFeiertag.Id;
            Datum = pFeiertag.Datum;
            Ganztägig = true;
        }

        public Sollzustand(TPlantag pPlantag)
        {
            PlantagID = pPlantag.id;
            Datum = pPlantag.Datum;
            Ganztägig = true;
        }

        public TBuchungsArt? Buchungsart { get; internal set; }

        /// <summary>
        /// TBuchung.ID
        /// </summary>
        public Guid BuchungsID { get; set; }

        /// <summary>
        /// TFeiertag.ID
        /// </summary>
        public Guid FeiertagID { get; set; }

        /// <summary>
        /// TPlantag.ID
        /// </summary>
        public Guid PlantagID { get; set; }
        public Guid MitarbeiterID { get; set; }
        public DateTime Datum { get; internal set; }
        public string? OutlookID { get; set; }
        public int? Start { get; set; }
        public int? Stop { get; set; }
        /// <summary>
        /// The private setter means only the constructors decide the all-day flag.
        /// </summary>
        public bool Ganztägig { get; private set; }
        public string? Kommentar { get; set; }
        public string? Kalender { get; set; }
        public string? TerminTitel { get; set; }
        public LegacyFreeBusyStatus FreeBusy { get; set; }
    }
}
