using System.Globalization;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Liefert zur eingestellten Sprache (z.B. "de", "en" oder "de-CH") die Kultur für Oberfläche und Formate.
	/// </summary>
	public class KulturAdapter
	{
		public KulturAdapter(string pSprache)
		{
			// Without a language (Mono saves a language left at its default as an empty value) the
			// setting's default language is taken, not the machine's culture (invariant under a C
			// locale, which showed "iv" in the language box); a bare language takes its specific
			// culture, so dates and numbers can be formatted.
			if (string.IsNullOrWhiteSpace(pSprache))
				pSprache = (string)Properties.Settings.Default.Properties["Sprache"].DefaultValue;
			KulturInformation = CultureInfo.CreateSpecificCulture(pSprache.Trim());
		}

		/// <summary>
		/// Die Kultur zur Sprache.
		/// </summary>
		public CultureInfo KulturInformation { get; }
	}
}
