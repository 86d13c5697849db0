namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
  public partial class AnwesenheitsUebersicht
  {
    protected global::System.Web.UI.WebControls.HiddenField AutoRefresh;
    protected global::System.Web.UI.WebControls.HiddenField AnzahlSpalten;
    protected global::System.Web.UI.WebControls.Panel mPanelKnoepfe;
    protected global::System.Web.UI.WebControls.LinkButton mAbmelden;
    protected global::Cytanex.TimeSafeZeiterfassung.UI.Webclient.MitarbeiterOEDropDown mMitarbeiterOEDropDown;
    protected global::System.Web.UI.WebControls.Table mTabellePersonal;
  }
}
