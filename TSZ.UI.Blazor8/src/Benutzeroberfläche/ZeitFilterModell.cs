using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using MudBlazor;
using MudBlazor.Extensions;
using System.Globalization;
using TSZ.UI.Blazor8.Benutzeroberfläche;
using TSZ.UI.Blazor8.Logik;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Hält die Logik, um den Zeitfilter für die aktuelle Seite zu realisieren.
    /// Hole die Instanz dieser Klasse mittels DI.
    /// </summary>
    public class ZeitFilterModell : IDisposable
    {
        readonly TSZKontext mKontext;

        TSZStrings Strings;

        public event Action? Geändert;

        /// <summary>
        /// Loads the stored filter state for the given page into the context before the range is
        /// read, so DatumVon and DatumBis already hold that page's values.
        /// </summary>
        public ZeitFilterModell(TSZKontext pKontext, TSZStrings pStrings, string pSeite)
        {
            mKontext = pKontext;
            Strings = pStrings;

            mKontext.InitialisiereZeitfilter(pSeite);

            // Setting Zeitraum writes the same dates back through ZeitraumÄndern, which also
            // derives the display mode from the range and raises Geändert.
            Zeitraum = new DateRange(mKontext.DatumVon, mKontext.DatumBis);
        }

        /// <summary>
        /// Damit kann der Zeitraum geändert werden. 
        /// </summary>
        public DateRange Zeitraum
        {
            // A new DateRange is built on every read, so changing Start or End on the returned
            // object has no effect; assign a whole range instead.
            get => new DateRange(DatumVon, DatumBis);
            set => ZeitraumÄndern(value);
        }

        /// <summary>
        /// Ist das Datum des Filteranfangs. 
        /// </summary>
        public DateTime DatumVon => mKontext.DatumVon;

        /// <summary>
        /// Ist das Datum des Filterendes. 
        /// </summary>
        public DateTime DatumBis => mKontext.DatumBis;

        private DateTime ZeitraumStart
        {
            // A missing start falls back to today, so the derived values below never see null.
            get => this.Zeitraum.Start ?? DateTime.Today;
        }

        private DateTime ZeitraumEnde
        {
            get => this.Zeitraum.End ?? DateTime.Today;
        }

        /// <summary>
        /// Ist das Datum des Filters des aktuellen Monats (erster Tag).
        /// </summary>
        public DateTime DatumVonErsterTagDesMonats
        {
            get => this.ZeitraumStart.StartOfMonth(Strings.Kultur);
        }

        private int AnzahlTageAnzeigen
        {
            // Inclusive day count: a range from the 3rd to the 9th gives 6 + 1 = 7 days, and a
            // single-day range gives 1.
            get => (ZeitraumEnde - ZeitraumStart).Days + 1;
        }

        /// <summary>
        /// Ist die Tooltipp für den Button, der das aktuelle Zeitfenster zurückstellt (z.B. auf den vorherigen Monat). 
        /// </summary>
        public string ZurückBtnTitle
        {
            get
            {
                switch (mKontext.KalenderAnzeigeModus)
                {
                    case UIKonstanten.KalenderAnzeigeModus.Kalenderwoche:
                        return Strings["Eine Woche zurück"];

                    case UIKonstanten.KalenderAnzeigeModus.Kalendermonat:
                        return Strings["Einen Monat zurück"];

                    case UIKonstanten.KalenderAnzeigeModus.IndividuellerZeitraum:
                        return $"{AnzahlTageAnzeigen} {Strings["Tage zurück"]}";

                    default:
                        // Every display mode needs its own case here and in the two properties
                        // below, or the getter throws.
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Ist die Tooltipp für den Button, der das aktuelle Zeitfenster vorwärts stellt (z.B. auf den nächsten Monat). 
        /// </summary>
        public string VorwärtsBtnTitle
        {
            get
            {
                switch (mKontext.KalenderAnzeigeModus)
                {
                    case UIKonstanten.KalenderAnzeigeModus.Kalenderwoche:
                        return Strings["Eine Woche vorwärts"];

                    case UIKonstanten.KalenderAnzeigeModus.Kalendermonat:
                        return Strings["Einen Monat vorwärts"];

                    case UIKonstanten.KalenderAnzeigeModus.IndividuellerZeitraum:
                        return $"{AnzahlTageAnzeigen} {Strings["Tage vorwärts"]}";
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Ist die Information zum aktuell angezeigten Datum.
        /// </summary>
        public string DatumInfoString
        {
            get
            {
                switch (mKontext.KalenderAnzeigeModus)
                {
                    case UIKonstanten.KalenderAnzeigeModus.Kalenderwoche:
                        return $"{Strings["KW"]}-{ZeitraumStart.KalkuliereKalenderWoche()}";

                    case UIKonstanten.KalenderAnzeigeModus.Kalendermonat:
                        // The month name is formatted with the current thread culture, not with
                        // Strings.Kultur.
                        return $"{ZeitraumStart.ToString("MMM yy")}";

                    case UIKonstanten.KalenderAnzeigeModus.IndividuellerZeitraum:
                        return $"{AnzahlTageAnzeigen} {Strings["Tage"]}";
                    default:
                        throw new NotSupportedException();
                }
            }
        }

        /// <summary>
        /// Ändert den Zeitraum, der gefiltert wird auf den angegebenen. Dabei sind alle anderen Ereignishandler informiert, dass eine Änderung vorliegt.
        /// </summary>
        /// <param name="pZeitraum"></param>
        public void ZeitraumÄndern(DateRange pZeitraum)
        {
            // A missing start or end becomes today before it is stored in the context.
            mKontext.DatumVon = pZeitraum.Start ?? DateTime.Today;
            mKontext.DatumBis = pZeitraum.End ?? DateTime.Today;

            // Zeitraum reads back the values just stored, so this compares the new dates. If the
            // start is on or after the end, the end is set to the start, which leaves a one-day
            // range.
            if (   Zeitraum.Start is DateTime
                && Zeitraum.End is DateTime
                && Zeitraum.Start.GetValueOrDefault() >= Zeitraum.End.GetValueOrDefault())
            {
                mKontext.DatumBis = Zeitraum.Start.Value;
            }

            // The mode is derived from the range that was passed in, not from the corrected dates,
            // while AnzahlTageAnzeigen already uses the corrected ones.
            SetzeAnzeigeModus(pZeitraum);

            // Listeners are notified only after both the dates and the mode have been set.
            OnGeändert();
        }

        /// <summary>
        /// Informiert die anderen Ereignishandler, dass eine Veränderung aufgetreten ist.
        /// </summary>
        public void OnGeändert()
        {
            Geändert?.Invoke();
        }

        /// <summary>
        /// Setze die Anzeige auf das Modus, der einem individuellen Zeitraum passt. 
        /// </summary>
        /// <param name="pZeitraum"></param>
        public void SetzeAnzeigeModus(DateRange pZeitraum)
        {
            DateTime lFrom             = pZeitraum.Start.GetValueOrDefault();
            DateTime lTo               = pZeitraum.End.GetValueOrDefault();
            // A full month needs the 1st as start and the month's last day as end, for example 1
            // Feb to 29 Feb 2024. A time part on the end date makes the comparison fail.
            bool     lIstZeitraumMonat = lFrom.Day == 1 && lFrom.EndOfMonth(CultureInfo.CurrentUICulture) == lTo;
            // The day count comes from the stored range, while the start comes from the argument.
            // Both must agree for a week, which needs seven days starting on the first day of the
            // week.
            bool     lIstZeitraumWoche = AnzahlTageAnzeigen        == 7 && lFrom.LiefereDatumErsterTagDerWoche() == lFrom;

            // A month is checked before a week, and anything else becomes a custom range.
            if (lIstZeitraumMonat) 
            {
                mKontext.KalenderAnzeigeModus = UIKonstanten.KalenderAnzeigeModus.Kalendermonat;
            } 
            else if (lIstZeitraumWoche)
            {
                mKontext.KalenderAnzeigeModus = UIKonstanten.KalenderAnzeigeModus.Kalenderwoche;
            }
            else
            {
                mKontext.KalenderAnzeigeModus = UIKonstanten.KalenderAnzeigeModus.IndividuellerZeitraum;
            }
        }

        /// <summary>
        /// Setzt den Anzeigemodus auf Kalendermonat. Enthält der bisher angezeigte Zeitraum das heutige Datum, 
        /// wird anschließend der aktuelle Monat gesetzt. 
        /// </summary>
        public void SetzeAnzeigeModusAufKalendermonat()
        {
            // Whether today lies in the old range is checked before the dates are overwritten.
            bool lAnzeigedatenSindHeute = this.ZeitraumStart <= DateTime.Today && this.ZeitraumEnde >= DateTime.Today;

            mKontext.KalenderAnzeigeModus = mKontext.KalenderAnzeigeModus = UIKonstanten.KalenderAnzeigeModus.Kalendermonat;

            mKontext.DatumVon = ZeitraumStart.StartOfMonth(Strings.Kultur);
            // The end is counted from the old start, not from the first of the month, so a start
            // in mid-month produces an end in the following month.
            mKontext.DatumBis = ZeitraumStart.AddDays(DateTime.DaysInMonth(ZeitraumStart.Year, ZeitraumStart.Month) - 1);
            if (lAnzeigedatenSindHeute)
            {
                this.SetzeAufHeuteKalendermonat();
            }
        }

        /// <summary>
        /// Setzt den Anzeigemodus auf Kalenderwoche. Enthält der bisher angezeigte Zeitraum das heutige Datum, 
        /// wird anschließend die aktuelle Woche gesetzt. 
        /// </summary>
        public void SetzeAnzeigeModusAufKalenderwoche()
        {
            bool lAnzeigedatenSindHeute = this.ZeitraumStart <= DateTime.Today && this.ZeitraumEnde >= DateTime.Today;

            mKontext.KalenderAnzeigeModus = mKontext.KalenderAnzeigeModus = UIKonstanten.KalenderAnzeigeModus.Kalenderwoche;

            mKontext.DatumVon = ZeitraumStart.StartOfWeek(DayOfWeek.Monday);
            // The end is counted from the new Monday stored just above, because ZeitraumStart
            // reads the context again, so the result covers seven days.
            mKontext.DatumBis = ZeitraumStart.AddDays(6);
            if (lAnzeigedatenSindHeute)
            {
                this.SetzeAufHeuteWoche();
            }
        }

        /// <summary>
        /// Bringt den Zeitraum in der Benutzeroberfläche eins zurück. 
        /// </summary>
        public void Zurück()
        {
            VerändereZeitraum(-1);
        }

        /// <summary>
        /// Springt den Zeitraum in der Benutzeroberfläche eins vorwärts.
        /// </summary>
        public void Vorwärts()
        {
            VerändereZeitraum(1);
        }

        /// <summary>
        /// Ändert den Zeitraum um den in pZeitVersatz angegebenen Wert. 
        /// </summary>
        /// <param name="pZeitVersatz"></param>
        private void VerändereZeitraum(int pZeitVersatz)
        {
            // Only the step that matches the current mode changes anything, so the order of these
            // three calls does not matter.
            VerändereZeitraumKalendermonat(pZeitVersatz);
            VerändereZeitraumIndividuell(pZeitVersatz);
            VerändereZeitraumWoche(pZeitVersatz);
        }

        /// <summary>
        /// Ändert den Zeitraum um den in pZeitVersatz angegebenen Wert. 
        /// </summary>
        /// <param name="pZeitVersatz"></param>
        private void VerändereZeitraumWoche(int pZeitVersatz)
        {
            if (mKontext.KalenderAnzeigeModus != UIKonstanten.KalenderAnzeigeModus.Kalenderwoche)
            {
                return;
            }

            // In week mode the shift is the current length times the direction, for example 7 × -1
            // = -7 days.
            int     lTage            = this.AnzahlTageAnzeigen * pZeitVersatz;
            DateTime lPreviousMonday = ZeitraumStart.LiefereDatumErsterTagDerWoche();

            this.mKontext.DatumVon = lPreviousMonday.AddDays(lTage);
            this.mKontext.DatumBis = ZeitraumEnde.AddDays(lTage);
        }

        /// <summary>
        /// Ändert den Zeitraum um den in pZeitVersatz angegebenen Wert. 
        /// </summary>
        /// <param name="pZeitVersatz"></param>
        private void VerändereZeitraumIndividuell(int pZeitVersatz)
        {
            if (mKontext.KalenderAnzeigeModus != UIKonstanten.KalenderAnzeigeModus.IndividuellerZeitraum)
            {
                return;
            }

            int lTage = this.AnzahlTageAnzeigen * pZeitVersatz;

            this.mKontext.DatumVon = ZeitraumStart.AddDays(lTage);
            // The step is zero only when the offset is zero, and then the range shrinks to its
            // start day.
            if (lTage == 0)
            {
                this.mKontext.DatumBis = ZeitraumStart;
            }
            else
            {
                this.mKontext.DatumBis = ZeitraumEnde.AddDays(lTage);
            }
        }

        /// <summary>
        /// Ändert den Zeitraum um den in pZeitVersatz angegebenen Wert. 
        /// </summary>
        /// <param name="pZeitVersatz"></param>
        private void VerändereZeitraumKalendermonat(int pZeitVersatz)
        {
            if (mKontext.KalenderAnzeigeModus != UIKonstanten.KalenderAnzeigeModus.Kalendermonat)
            {
                return;
            }

            // The start moves by whole months from the 1st, which avoids day overflow, for example
            // 31 Jan plus one month.
            this.mKontext.DatumVon = new DateTime(ZeitraumStart.Year, ZeitraumStart.Month, 1).AddMonths(pZeitVersatz);
            // ZeitraumStart already reads the new start stored above, so this is the end of the
            // new month.
            this.mKontext.DatumBis = ZeitraumStart.EndOfMonth(Strings.Kultur);
        }

        /// <summary>
        ///  Setzt den Filter so, dass der heutige Zeitraum im aktuellen Anzeigemodus ausgewählt ist.
        /// </summary>
        public void SetzeAufHeute()
        {
            SetzeAufHeuteWoche();
            SetzeAufHeuteIndividuell();
            SetzeAufHeuteKalendermonat();
        }

        /// <summary>
        /// Setzt den Filter so, dass Zeit der aktuellen Woche ausgewählt ist.
        /// </summary>
        private void SetzeAufHeuteWoche()
        {
            if (mKontext.KalenderAnzeigeModus != UIKonstanten.KalenderAnzeigeModus.Kalenderwoche)
            {
                return;
            }

            // Keeps the current length: the end is start + (days - 1).
            int lTage = this.AnzahlTageAnzeigen - 1;

            this.mKontext.DatumVon = DateTime.Today.LiefereDatumErsterTagDerWoche();
            // ZeitraumStart is already today's first day of the week here.
            this.mKontext.DatumBis = ZeitraumStart.AddDays(lTage);
        }

        private void SetzeAufHeuteIndividuell()
        {
            if (mKontext.KalenderAnzeigeModus != UIKonstanten.KalenderAnzeigeModus.IndividuellerZeitraum)
            {
                return;
            }

            this.mKontext.DatumVon = this.mKontext.DatumBis = DateTime.Today;
        }

        /// <summary>
        /// Setzt den Filter so, dass Zeit des aktuellen Monats ausgewählt ist.
        /// </summary>
        private void SetzeAufHeuteKalendermonat()
        {
            if (mKontext.KalenderAnzeigeModus != UIKonstanten.KalenderAnzeigeModus.Kalendermonat)
            {
                return;
            }

            this.mKontext.DatumVon = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
            // Counted from the newly set 1st of the current month.
            this.mKontext.DatumBis = ZeitraumStart.EndOfMonth(Strings.Kultur);
        }

        public void Dispose()
        {
            
        }
    }
}
