using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Stufen des Rechts Zeitkontrolle, mit denen die Panels den Zugriff (als Zahl) vergleichen.
	/// </summary>
	public enum TRecht
	{
		/// <summary>Berichte sehen: mit Vollzugriff (wie die Berichte der Zeiteinträge).</summary>
		Berichte = (int)Berechtigung.RechtZeitkontrolle.Vollzugriff,
		/// <summary>Buchungen ändern: ab Vollzugriff auf die Liste.</summary>
		Schreibend = (int)Berechtigung.RechtZeitkontrolle.VollZugriffAufListe,
	}

	/// <summary>
	/// Stufen des Rechts Einsatzplanung, mit denen die Planung vergleicht.
	/// </summary>
	public static class TBerechtigungsTyp
	{
		/// <summary>Den Plan sehen und ändern.</summary>
		public const Berechtigung.RechtEinsatzplanung Bearbeiten = Berechtigung.RechtEinsatzplanung.Planen;
	}
}
