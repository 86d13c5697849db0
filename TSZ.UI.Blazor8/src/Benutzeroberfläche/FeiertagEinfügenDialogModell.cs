/*
 * Copies a given set of holidays into a chosen calendar, optionally moving them into a chosen
 * year. The constructor loads all calendars sorted by name and builds the year choices, starting
 * with null for "all". FügeFeiertageEin creates one new holiday in mDB per source holiday, copies
 * its fields and moves the date into the target year. With a concrete year chosen, it then has
 * BcFeiertage generate that year's recurring holidays for the calendar. Nothing is saved here; the
 * caller owns mDB.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using MudBlazor;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using TSZ.UI.Blazor8.Logik;
using Microsoft.AspNetCore.Components.Forms;
using Swashbuckle.AspNetCore.Annotations;
using System.Globalization;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    public class FeiertagEinfügenDialogModell
    {
        private readonly TSZKontext mKontext;

        public System.Action Geändert { get; set; }

        private TSZStrings Strings; 
        TSZDB mDB;
        private  TBuchungsArt? mAusgewählteBuchungsart;

        public readonly IDialogService mDialogService;

        /// <summary>
        /// Source holidays; they are only read, and each yields a new holiday in the target
        /// calendar.
        /// </summary>
        public List<TFeiertag> ZuKopierendeFeiertage { get; private set; } 

        public List<TFeiertagsKalender> FeiertagsKalender { get; private set; } = new();

        /// <summary>
        /// Begins with null, shown as the localized "Alle", which keeps each holiday's own year
        /// when inserting.
        /// </summary>
        public List<int?> Jahre { get; private set; } = new ();
        public TFeiertagsKalender AusgewählterFeiertagsKalender { get; set; }
        public int? AusgewähltesJahr { get; set; }

        public FeiertagEinfügenDialogModell(TSZDB pDB, TSZKontext pKontext, TSZStrings pStrings, IDialogService pDialogService, List<TFeiertag> pFeiertage, TFeiertagsKalender pFeiertagsKalender, int? pJahr)
        {
            mKontext = pKontext;
            Strings = pStrings;
            mDialogService = pDialogService;

            mDB = pDB;

            ZuKopierendeFeiertage = pFeiertage;
            AusgewählterFeiertagsKalender = pFeiertagsKalender;
            FeiertagsKalender = BestimmeFeiertagsKalender();
            Jahre = ErzeugeJahreListeFürFilter();
            AusgewähltesJahr = pJahr;

        }

        private List<TFeiertagsKalender> BestimmeFeiertagsKalender()
        {
            return mDB.SucheFeiertagskalender().OrderBy(f => f.Name).ToList();
        }

        public bool FügeFeiertageEin()
        {
            foreach (TFeiertag feiertag in ZuKopierendeFeiertage)
            {
                // A null year keeps the source year; with 2025 selected, a source dated 3 October
                // of any year becomes 3 October 2025.
                int JahresNummer = (AusgewähltesJahr.HasValue) ? AusgewähltesJahr.Value : feiertag.Datum.Year;

                // A 29 February source date is skipped when the target year is not a leap year.
                if (feiertag.Datum.Month == 2 && feiertag.Datum.Day == 29 && !DateTime.IsLeapYear(JahresNummer))
                    continue;
                DateTime neueDatum = new DateTime(JahresNummer, feiertag.Datum.Month, feiertag.Datum.Day);
                // Created through mDB in the selected calendar; the lines below take name, flags,
                // parameter and payment shares from the source, and Datum takes the shifted date.
                TFeiertag Feiertag = BcFeiertage.NeuerFeiertag(mDB, AusgewählterFeiertagsKalender, feiertag.Datum.Year);
                Feiertag.Name = feiertag.Name;
                Feiertag.Datum = neueDatum;
                Feiertag.JedesJahrAnDiesemTag = feiertag.JedesJahrAnDiesemTag;
                Feiertag.Parameter = feiertag.Parameter;
                Feiertag.ProzBezahlt = feiertag.ProzBezahlt;
                Feiertag.ProzBezahltVortag = feiertag.ProzBezahltVortag;
            }

            // Runs only for a concrete year; with "Alle" selected, no yearly holidays are
            // generated.
            if (AusgewähltesJahr.HasValue)
            {
                BcFeiertage.ErzeugeJährlicheFeiertage(mDB, AusgewähltesJahr.Value, AusgewählterFeiertagsKalender);
            }

            // Returns true in every case; the new holidays exist only in mDB until its owner saves
            // it.
            return true;
        }

        public string ÜbersetzeJahre(int? pJahr) => pJahr.HasValue ? pJahr.Value.ToString(CultureInfo.InvariantCulture) : Strings["Alle"]; 

        /// <summary>
        /// A null calendar yields null text.
        /// </summary>
        public string ÜbersetzeFeiertagskalender(TFeiertagsKalender pFeiertagsKalender) => pFeiertagsKalender?.Name;

        /// <summary>
        /// For current year Y, the loop runs i from -2 to 3, giving null, Y-2, Y-1, Y, Y+1, Y+2 and
        /// Y+3: seven entries in all.
        /// </summary>
        private List<int?> ErzeugeJahreListeFürFilter()
        {
            var liste = new List<int?>();

            liste.Add(null);

            int aktuellesJahr = mKontext.GD.Uhr.AktuelleZeit.Year;
            for (int i = -2; i < 4; i++)
            {
                int jahr = aktuellesJahr + i;
                liste.Add(jahr);
            }

            return liste;
        }
    }
}
