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
			// Without a language the culture of the system stays; a bare language takes its
			// specific culture, so dates and numbers can be formatted.
			KulturInformation = string.IsNullOrEmpty(pSprache)
				? CultureInfo.CurrentCulture
				: CultureInfo.CreateSpecificCulture(pSprache);
		}

		/// <summary>
		/// Die Kultur zur Sprache.
		/// </summary>
		public CultureInfo KulturInformation { get; }
	}
}
