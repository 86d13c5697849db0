using static Cytanex.TimeSafeZeiterfassung.Common.Zeitschema;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Infragistics.Win;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Resources werden über diese Klasse geholt.
	/// </summary>
	public static class Resx
	{
		/// <summary>
		/// falls eine Enum abgefragt wird, kann die jeweilige Resource automatisch gelesen werden.
		/// </summary>
		public static string String(object pWert)
		{
			if (pWert == null)
			{
				return "";
			}
			// The key is type name plus value, e.g. enum Status with value Offen gives
			// "Status_Offen". Null gives an empty string.
			return String(pWert.GetType().Name + "." + pWert.ToString());
		}

		/// <summary>
		/// Text für den Eintrag "Alle" einer Auswahlliste.
		/// </summary>
		public static string Alle => Resources.Alle;

		public static string String(string pKey)
		{
			pKey = pKey.Replace(".", "_");
			pKey = pKey.Replace(" ", "_");
			pKey = pKey.Replace("-", "_");

			string tResx = Resources.ResourceManager.GetString(pKey);

			if (tResx != null)
			{
				return tResx;
			}

			// A missing key returns the normalised key, not the original text.
			return pKey;
		}
	}
}
