namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
	public partial class Tagessummen
	{
		protected global::System.Web.UI.WebControls.Panel mPanelKnoepfe;
		protected global::System.Web.UI.WebControls.LinkButton mButtonAuswertung;
		protected global::System.Web.UI.WebControls.LinkButton mAbmelden;
		protected global::Cytanex.TimeSafeZeiterfassung.UI.Webclient.MitarbeiterOEDropDown mMitarbeiterOEDropDown;
		protected global::System.Web.UI.WebControls.Panel Panel1;
		protected global::System.Web.UI.WebControls.Repeater mTabelle;
	}
}
