/*
 * Loads stamp-function icons from the project resources by function number.
 */
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal
{
	/// <remarks />
	[SuppressMessage("ReSharper", "InconsistentNaming")]
	internal static class ResourceHilfsfunktionen
	{

		private const string Stempelfunktion = "stempelfunktion";

		internal static Image LiefereIconFürStempelfunktion(int pFunktionsnummer)
		{
			// E.g. 3 gives "stempelfunktion3"; an unknown number returns null.
			var Schlüssel = $"{Stempelfunktion}{pFunktionsnummer}";
			return (Image)Properties.Resources.ResourceManager.GetObject(Schlüssel);
		}
	}
}
