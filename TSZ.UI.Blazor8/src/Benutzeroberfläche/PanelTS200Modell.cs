using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDBEx;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff.BcTSZDB;
using TSZ.UI.Blazor8.Logik;
using MudBlazor;

namespace TSZ.UI.Blazor8.Benutzeroberfläche
{
    /// <summary>
    /// Das Tableaumodell für das TerminalDetailDialog ist das Model für den TerminalDetailDialog. Es ist der direkte Mittelagent
    /// zwischen Oberfläche und Datenbank.
    /// </summary>
	public class PanelTS200Modell
    {
        private readonly TSZKontext mKontext;
        private TSZDB mDBZumÄndern;
		private TSZStrings? mStrings;
        private string mGeräteTyp;
		public Action? Geändert { get; set; }
        public TGerät Gerät { get; private set; }

        public bool ValidierungsfehlerAnzeigen { get; set; }
		/// <summary>
		/// Set by the view through a component reference; stays null until the field has been
		/// rendered.
		/// </summary>
		public MudTextField<string> TextfeldAbgleichIntervall { get; set; }

		public PanelTS200Modell(TSZKontext pKontext, TSZStrings pStrings, TGerät pGerät, string pGeräteTyp)
        {
            mKontext = pKontext;
            mStrings = pStrings;
            mDBZumÄndern = TSZDBFunktionen.NeueDBZumÄndern();
            mGeräteTyp = pGeräteTyp;
            Gerät = pGerät;
        }

		/// <summary>
		/// On losing focus the field text is reset to the device's interval value, so the field
		/// shows whatever the device property holds after it took the input.
		/// </summary>
		public void TextfeldAbgleichIntervallFokusVerloren()
		{
			TextfeldAbgleichIntervall?.SetText(Gerät._Abgleichintervall);
		}

		/// <summary>
		/// Speichert die Daten.
		/// </summary>
		public void SpeichereDaten()
        {
        }

        /// <summary>
        /// Liefert ob die Validierung korrekt abgelaufen ist.
        /// </summary>
        /// <returns>true, wenn die Validierung korrekt ist.</returns>
        public bool ValidierungIstOk()
        {
            // Only turns on error display; this panel has no checks of its own and always reports
            // success.
            ValidierungsfehlerAnzeigen = true;
            return true;
        }
    }
}
