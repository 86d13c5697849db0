namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	/// <summary>
	/// Standardknopf des Buchungsdetails, gespeichert als Zahl in Settings.BuchungsDetailStandard.
	/// </summary>
	public enum BuchungsDetailStandardWerte
	{
		BuchungSpeichern = 0,
		BuchungSpeichernUndNeueBuchungErstellen = 1,
	}
}
