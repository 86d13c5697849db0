namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal
{
	/// <remarks />
	public class PanelKeys
    {
        /// <remarks />
        public const string PanelStart = "PanelStart";

	    /// <remarks />
	    public const string PanelAuftragsbuchung = "PanelAuftragsbuchung";
	}
}
