using System;
using System.Text.RegularExpressions;
using System.IO;

namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Hilfsfunktionen für Dateien
    /// </summary>
    public static class Dateifunktionen
    {
        /// <summary>
        /// Erzeugt für Dateinamen die keine ungültigen Zeichen mehr enthalten sind
        /// </summary>
        /// <param name="pDateiname">Der zu bereinigende Dateiname</param>
        /// <returns>Der bereinigte Dateiname</returns>
        public static string BereinigeDateiname(string pDateiname)
        {
            // Escaped so the invalid characters are literal inside the character class.
            string lUngültigeZeichenDesDateinamens = Regex.Escape(new string(Path.GetInvalidFileNameChars()));
            // First alternative replaces a trailing run of dots, with any invalid characters
            // before them, by one underscore; the second replaces each run of invalid characters
            // by one underscore. Example: "a<>b.." becomes "a_b_".
            string lUngültigeDateiZeichen = string.Format(@"([{0}]*\.+$)|([{0}]+)", lUngültigeZeichenDesDateinamens);
            return Regex.Replace(pDateiname, lUngültigeDateiZeichen, "_");
        }
    }
}
