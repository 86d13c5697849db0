using System.Globalization;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Kalenderwochen nach ISO 8601 (Woche beginnt am Montag), wie sie der Zeitfilter anzeigt.
    /// </summary>
    public static class DatumErweiterungen
    {
        public static int KalkuliereKalenderWoche(this DateTime pDatum)
        {
            return ISOWeek.GetWeekOfYear(pDatum);
        }

        /// <summary>
        /// Der Montag der Woche des Datums (ohne Uhrzeit).
        /// </summary>
        public static DateTime LiefereDatumErsterTagDerWoche(this DateTime pDatum)
        {
            int lAbstand = ((int)pDatum.DayOfWeek + 6) % 7;
            return pDatum.Date.AddDays(-lAbstand);
        }
    }
}
