using System;
using System.Globalization;
using System.Net;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Conversions between stored values and their texts: minutes and "hh:mm", byte flags and bool,
    /// leave in minutes and days, coordinates, IP addresses.
    /// </summary>
    public static class KonvertierFunktionen
    {
        /// <summary>Geographic position: N latitude, E longitude in decimal degrees.</summary>
        public struct Koordinaten
        {
            public double N { get; set; }
            public double E { get; set; }
        }

        #region Minuten

        /// <summary>
        /// Minutes as text "hh:mm" (negative values "-hh:mm"). null gives "".
        /// </summary>
        /// <param name="pMinuten">Minutes (of the day for a time, or a duration)</param>
        /// <param name="printEmpty">true: 0 is shown as "00:00" (times of day); false: 0 gives "" when NL is set</param>
        /// <param name="printPlus">Positive values get a leading "+" (balances, differences)</param>
        /// <param name="mitSekunden">Appends ":00" seconds ("hh:mm:ss")</param>
        /// <param name="NL">Null leer: with printEmpty false, 0 gives ""; false always prints a value</param>
        /// <param name="TSZCLASSIC">Classic form with two-digit hours ("08:30"); false: hours without leading zero ("8:30")</param>
        public static string MinutenToString(this int? pMinuten, bool printEmpty = false, bool printPlus = false, bool mitSekunden = false, bool NL = true, bool TSZCLASSIC = true)
        {
            if (!pMinuten.HasValue)
                return string.Empty;
            return MinutenToString(pMinuten.Value, printEmpty, printPlus, mitSekunden, NL, TSZCLASSIC);
        }

        /// <inheritdoc cref="MinutenToString(int?, bool, bool, bool, bool, bool)"/>
        public static string MinutenToString(this int pMinuten, bool printEmpty = false, bool printPlus = false, bool mitSekunden = false, bool NL = true, bool TSZCLASSIC = true)
        {
            if (pMinuten == 0 && !printEmpty && NL)
                return string.Empty;

            string lVorzeichen = pMinuten < 0 ? "-" : (printPlus && pMinuten > 0 ? "+" : string.Empty);
            long lBetrag = Math.Abs((long)pMinuten);
            string lText = (lBetrag / 60).ToString(TSZCLASSIC ? "00" : "0", CultureInfo.InvariantCulture)
                + ":" + (lBetrag % 60).ToString("00", CultureInfo.InvariantCulture);
            if (mitSekunden)
                lText += ":00";
            return lVorzeichen + lText;
        }

        /// <summary>
        /// Minutes from a text. Accepted: "h:mm" or "h:mm:ss" (seconds are dropped), a sign "+"/"-",
        /// a whole number (up to two digits: hours, three or four digits: "hmm", e.g. "730" = 07:30) and
        /// a decimal number ("7.5" or "7,5"). A decimal number is hours with fraction for a duration
        /// ("7.5" = 7:30) and hours.minutes for a time of day ("7.30" = 7:30). Empty text gives 0.
        /// </summary>
        /// <param name="pText">The text</param>
        /// <param name="pUhrzeit">true: the text is a time of day</param>
        /// <exception cref="FormatException">The text is not a time</exception>
        public static int MinutenFromString(this string pText, bool pUhrzeit = false)
        {
            return NullableMinutenFromString(pText, pUhrzeit) ?? 0;
        }

        /// <summary>
        /// As <see cref="MinutenFromString"/>, but empty text gives null.
        /// </summary>
        public static int? NullableMinutenFromString(this string pText, bool pUhrzeit = false)
        {
            if (string.IsNullOrWhiteSpace(pText))
                return null;

            string lText = pText.Trim();
            int lVorzeichen = 1;
            if (lText.StartsWith("-") || lText.StartsWith("+"))
            {
                lVorzeichen = lText[0] == '-' ? -1 : 1;
                lText = lText.Substring(1).Trim();
            }

            int lMinuten;
            if (lText.Contains(":"))
            {
                string[] lTeile = lText.Split(':');
                if (lTeile.Length > 3 || !int.TryParse(lTeile[0].Length == 0 ? "0" : lTeile[0], NumberStyles.None, CultureInfo.InvariantCulture, out int lStunden)
                    || !int.TryParse(lTeile[1], NumberStyles.None, CultureInfo.InvariantCulture, out int lMin)
                    || (lTeile.Length == 3 && !int.TryParse(lTeile[2], NumberStyles.None, CultureInfo.InvariantCulture, out _)))
                    throw new FormatException(string.Format("'{0}' ist keine gültige Zeitangabe.", pText));
                lMinuten = lStunden * 60 + lMin;
            }
            else if (lText.Contains(".") || lText.Contains(","))
            {
                string lZahl = lText.Replace(',', '.');
                if (!decimal.TryParse(lZahl, NumberStyles.AllowDecimalPoint, CultureInfo.InvariantCulture, out decimal lWert))
                    throw new FormatException(string.Format("'{0}' ist keine gültige Zeitangabe.", pText));
                if (pUhrzeit)
                {
                    string[] lTeile = lZahl.Split('.');
                    int lStunden = lTeile[0].Length == 0 ? 0 : int.Parse(lTeile[0], CultureInfo.InvariantCulture);
                    int lMin = int.Parse(lTeile[1].Length == 1 ? lTeile[1] + "0" : lTeile[1], CultureInfo.InvariantCulture);
                    if (lMin > 59)
                        throw new FormatException(string.Format("'{0}' ist keine gültige Zeitangabe.", pText));
                    lMinuten = lStunden * 60 + lMin;
                }
                else
                {
                    lMinuten = (int)Math.Round(lWert * 60m, MidpointRounding.AwayFromZero);
                }
            }
            else
            {
                if (!int.TryParse(lText, NumberStyles.None, CultureInfo.InvariantCulture, out int lZahl))
                    throw new FormatException(string.Format("'{0}' ist keine gültige Zeitangabe.", pText));
                if (lText.Length <= 2)
                    lMinuten = lZahl * 60;
                else if (lText.Length <= 4 && lZahl % 100 < 60)
                    lMinuten = (lZahl / 100) * 60 + lZahl % 100;
                else
                    throw new FormatException(string.Format("'{0}' ist keine gültige Zeitangabe.", pText));
            }
            return lVorzeichen * lMinuten;
        }

        #endregion

        #region Bool / Byte

        /// <summary>Stored byte flag as bool (0 = false, anything else = true).</summary>
        public static bool AlsBool(this byte pWert)
        {
            return pWert != 0;
        }

        /// <summary>Stored nullable byte flag as nullable bool.</summary>
        public static bool? AlsBoolNullable(this byte? pWert)
        {
            return pWert.HasValue ? pWert.Value != 0 : (bool?)null;
        }

        /// <summary>bool as stored byte flag (1/0).</summary>
        public static byte AlsByte(this bool pWert)
        {
            return pWert ? (byte)1 : (byte)0;
        }

        #endregion

        #region Urlaub

        /// <summary>
        /// Leave given in minutes as days, rounded to a fraction 1/pRundenAufBruchteilVon of a day
        /// (default <see cref="Formatierung.Urlaubsanspruch.RundenAufBruchteilVon"/>), e.g. 1200 minutes at
        /// 480 minutes a day: "2.5". Without minutes per day the text is empty.
        /// </summary>
        public static string FormatiereUrlaubsAnspruch(this int pMinuten, int pMinutenProTag, int pRundenAufBruchteilVon = 0)
        {
            if (pMinutenProTag == 0)
                return string.Empty;
            if (pRundenAufBruchteilVon <= 0)
                pRundenAufBruchteilVon = Formatierung.Urlaubsanspruch.RundenAufBruchteilVon;
            if (pRundenAufBruchteilVon <= 0)
                pRundenAufBruchteilVon = 1;

            decimal lTage = (decimal)pMinuten / pMinutenProTag;
            decimal lGerundet = Math.Round(lTage * pRundenAufBruchteilVon, MidpointRounding.AwayFromZero) / pRundenAufBruchteilVon;
            int lStellen = (int)Math.Ceiling(Math.Log10(pRundenAufBruchteilVon));
            return lGerundet.ToString("0." + new string('#', Math.Max(lStellen, 1)), CultureInfo.CurrentCulture);
        }

        #endregion

        #region Koordinaten

        /// <summary>Coordinates as text "N;E" (invariant culture), null gives null.</summary>
        public static string KoordinatenInString(Koordinaten? pKoordinaten)
        {
            if (!pKoordinaten.HasValue)
                return null;
            return pKoordinaten.Value.N.ToString("R", CultureInfo.InvariantCulture) + ";" + pKoordinaten.Value.E.ToString("R", CultureInfo.InvariantCulture);
        }

        /// <summary>Coordinates from the text "N;E" (also "N,E" or "N E"); empty or unreadable text gives null.</summary>
        public static Koordinaten? KoordinatenAusString(string pText)
        {
            if (string.IsNullOrWhiteSpace(pText))
                return null;
            string[] lTeile = pText.Split(new[] { ';', ' ', '/' }, StringSplitOptions.RemoveEmptyEntries);
            if (lTeile.Length != 2)
                lTeile = pText.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (lTeile.Length == 2
                && double.TryParse(lTeile[0].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double lN)
                && double.TryParse(lTeile[1].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double lE))
                return new Koordinaten { N = lN, E = lE };
            return null;
        }

        #endregion

        /// <summary>
        /// An IPv4 address in plain dotted decimal form ("192.168.001.010" gives "192.168.1.10").
        /// Text that is no IPv4 address (a host name) is returned trimmed as it is; null stays null.
        /// </summary>
        public static string ParseIPAdresseAlsDezimal(this string pAdresse)
        {
            if (pAdresse == null)
                return null;
            string lText = pAdresse.Trim();
            string[] lTeile = lText.Split('.');
            if (lTeile.Length == 4)
            {
                byte[] lBytes = new byte[4];
                bool lOk = true;
                for (int i = 0; i < 4 && lOk; i++)
                    lOk = byte.TryParse(lTeile[i], NumberStyles.None, CultureInfo.InvariantCulture, out lBytes[i]);
                if (lOk)
                    return new IPAddress(lBytes).ToString();
            }
            return lText;
        }
    }
}
