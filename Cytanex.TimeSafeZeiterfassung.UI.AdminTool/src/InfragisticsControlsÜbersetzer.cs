using System.Resources;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win.UltraWinGrid;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Übersetzt die Standardtexte der Infragistics Controls mit den eigenen Resourcen.
	/// </summary>
	public static class InfragisticsControlsÜbersetzer
	{
	
		/// <summary>
		/// Überschreibt bei Infragistics Controls, etwa UltraTextEditor, Standardtexte wie "What do you want to do now" mit Texten in der aktuellen Sprache.
		/// </summary>
		/// <remarks>
		/// - Beispiel aus der SupportDialogs Resx
		///		&lt;data name="ConfirmUIYes" xml:space="preserve"&gt;
		///			&lt;value&gt;Ja&lt;/value&gt;
		///		&lt;/data&gt;
		/// - Jeder Eintrag in der Resx lässt sich mit dem entsprechenden Element überschreiben.
		/// </remarks>
		internal static void Übersetze()
		{
			{
				// Must run after CurrentUICulture is set, because the resource set is read for
				// that culture and falls back to parent cultures.
				Infragistics.Shared.ResourceCustomizer resXCustomizer;
				resXCustomizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;
				// Every value in this resx must be a string, or the cast below fails, and a key
				// only takes effect if it is an Infragistics resource name.
				foreach (System.Collections.DictionaryEntry entry in Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Infragistics_UltraWinGrid.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true))
				{
					resXCustomizer.SetCustomizedString(((string)(entry.Key)), ((string)(entry.Value)));
				}
			}
			{
				Infragistics.Shared.ResourceCustomizer resXCustomizer;
				resXCustomizer = Infragistics.Win.UltraWinGrid.Resources.Customizer;
				foreach (System.Collections.DictionaryEntry entry in Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Infragistics_SupportDialogs.ResourceManager.GetResourceSet(System.Globalization.CultureInfo.CurrentUICulture, true, true))
				{
					resXCustomizer.SetCustomizedString(((string)(entry.Key)), ((string)(entry.Value)));
				}
			}
		}

	}
}
