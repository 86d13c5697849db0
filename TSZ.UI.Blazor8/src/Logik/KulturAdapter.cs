using System.Globalization;

namespace TSZ.UI.Blazor8.Logik
{
    /// <summary>
    /// Die Kultur zu einer Sprache (z.B. "de", "fr" oder "de-CH"): eine blosse Sprache gibt ihre
    /// Standardkultur, damit Datum und Zahlen formatiert werden können.
    /// </summary>
    public class KulturAdapter
    {
        public KulturAdapter(string pSprache)
        {
            KulturInformation = string.IsNullOrEmpty(pSprache)
                ? CultureInfo.CurrentCulture
                : CultureInfo.CreateSpecificCulture(pSprache);
        }

        public CultureInfo KulturInformation { get; }
    }
}
