using System;
using System.Collections.Generic;
using System.Globalization;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    public static class ExtensionMethoden
    {
        public static void Ergänze<T>(this List<T> pThis, T pEintrag)
        {
            // Adds only items not yet present; null is skipped. Contains is linear, so large lists
            // cost O(n) per call.
            if (!pThis.Contains(pEintrag) && 
                !(pEintrag == null))
            {
				pThis.Add(pEintrag);
            }
        }

        /// <summary>
        /// Liefert eine Zeichenkette, welche die Version im Format Major, Minor und Build wiederspigelt.
        /// </summary>
        /// <returns>Die Version</returns>
        public static string LiefereVersion(this Version pThis)
        {
            return string.Format("{0}.{1}.{2}", pThis.Major, pThis.Minor, pThis.Build);
        }

        /// <summary>
        /// Liefert eine Zeichenkette, welche die Version im Format Major, Minor und Build wiederspigelt und bei Beta Versionen zusätzlch Beta und die Betanummer
        /// </summary>
        /// <returns>Die Version</returns>
        public static string LiefereVersionMitBeta(this Version pThis)
        {
            if (pThis.Revision == 1000)
                return LiefereVersion(pThis);
            else
                return LiefereVersion(pThis) + " Beta " + pThis.Revision.ToString();
        }

        /// <summary>
        /// Liefert die Anzahl der Tage bis zum Ende des Monats an diesem Datum.
        /// </summary>
        /// <param name="pDatum">Datum im Monat</param>
        /// <returns>Anzahl der Tage bis zum Monatsende</returns>
        public static int TageBisEndeMonat(this DateTime pDatum)
        {
            // Last day of the month via first of the next month minus one day. Example: 10 Feb
            // 2023 gives 28 - 10 = 18.
            DateTime lEnde = new DateTime(pDatum.Year, pDatum.Month, 1);
            lEnde = lEnde.AddMonths(1);
            lEnde = lEnde.AddDays(-1);
            return lEnde.Day - pDatum.Day;
        }

        /// <summary>
        /// Liefert die Kalenderwoche für ein Datum
        /// Basiert auf den Microsoft Hilfe Seiten:
        /// http://msdn.microsoft.com/en-us/library/ms172209(v=VS.80).aspx
        /// </summary>
        /// <param name="pDatum"></param>
        /// <param name="lJahr">Das zugehörige Jahr der Woche, liegt ein Januar-Datum in der KW 52 oder 53,
        /// ist dies das Vorjahr</param>
        /// <param name="pRegel"> Die Regel, wie im Hilfe Seiten beschrieben</param>
        /// <returns>Die Kalenderwoche gem. Microsoft Hilfe</returns>
		public static int KalenderWoche(this DateTime pDatum, out int lJahr, CalendarWeekRule pRegel = CalendarWeekRule.FirstFourDayWeek)
        {
            // The pRegel argument is not used; the rule is always FirstFourDayWeek with weeks
            // starting Monday.
            int lKW = CultureInfo.CurrentUICulture.Calendar.GetWeekOfYear(pDatum, CalendarWeekRule.FirstFourDayWeek,
                    DayOfWeek.Monday);

            lJahr = pDatum.Year;
            // A January date in week 52 or 53 belongs to the previous year's week. Late December
            // dates in week 1 keep their year.
            if (lKW >= 52)
            {
                if (pDatum.Month == 1)
                    lJahr -= 1;
            }

            return lKW;
        }

        /// <summary>
        /// Prueft ob ein String nicht null o. "" ist
        /// </summary>
        /// <param name="pString"></param>
        /// <returns></returns>
        public static bool HatInhalt(this string pString)
        {
            if (string.IsNullOrEmpty(pString))
                return false;
            else
                return true;
        }

        /// <summary>
        /// Liefert nur noch Objekte, die nach einem bestimmten Feld, das mit einer Lammda ermittelt wird, eindeutig sind.
        /// Wie bei LINQ üblich verzögert ausgeführt.
        /// </summary>
        /// <typeparam name="TQuelle">Der Objekttyp</typeparam>
        /// <typeparam name="TSchlüssel">Der Feldtyp</typeparam>
        /// <param name="pQuelle">Die ursprüngliche Quelle</param>
        /// <param name="pLiefereSchlüssel">Die Funktion, welche die Eindeutigkeit bestimmt</param>
        /// <returns></returns>
        public static IEnumerable<TQuelle> DistinctAufFeld<TQuelle, TSchlüssel>(this IEnumerable<TQuelle> pQuelle, Func<TQuelle, TSchlüssel> pLiefereSchlüssel)
        {
            // Keeps the first element per key; evaluation is deferred, so the key function runs
            // only when enumerated.
            HashSet<TSchlüssel> lBisherGefundeneSchlüssel = new HashSet<TSchlüssel>();
            foreach (TQuelle lIteratorFürQuelle in pQuelle)
            {
                TSchlüssel lSchlüsselDiesesElements = pLiefereSchlüssel(lIteratorFürQuelle);
                if (lBisherGefundeneSchlüssel.Add(lSchlüsselDiesesElements))
                {
                    yield return lIteratorFürQuelle;
                }
            }
        }
    }
}
