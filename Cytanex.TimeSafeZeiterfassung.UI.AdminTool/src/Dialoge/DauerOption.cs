using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	/// <summary>
	/// Diese Klasse beinhaltet die Option für die TG/TL-Zuweisung
	/// </summary>
	internal class DauerOption
	{
		/// <summary>
		/// Der DauerOption-Konstruktor initialisiert die Attribute.
		/// </summary>
		/// <param name="pOption">Der Wert der Option.</param>
		/// <param name="pProzent">Der mögliche Prozentwert für TL.</param>
		/// <param name="pBezeichnung">Die Bezeichnug der Option.</param>
		public DauerOption(DauerOptionenWert pOption, int? pProzent, string pBezeichnung)
		{
			// Values are stored as given, with no validation. A null percentage or label is kept
			// as is. All setters are private, so these three values are fixed once the constructor
			// has run.
			Option = pOption;
			// Prozent is nullable because only the partial-day option carries a percentage. Its
			// range is not checked here.
			Prozent = pProzent;
			Bezeichnung = pBezeichnung;
		}


		#region Properties


		/// <summary>
		/// Der Wert der Option.
		/// </summary>
		public DauerOptionenWert Option { get; private set; }

		/// <summary>
		/// Der mögliche Prozentwert bei Option TL.
		/// </summary>
		public int? Prozent { get; private set; }

		/// <summary>
		/// Aus den Radiobuttons generierte Bezeichnung.
		/// </summary>
		public string Bezeichnung { get; private set; }


		#endregion Properties
	}
}
