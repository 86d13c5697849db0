namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class ControlAnwesenheit
    {
        protected global::System.Web.UI.WebControls.Panel mPanelBenutzername;
        protected global::System.Web.UI.WebControls.Literal mLabelBenutzername;
        protected global::System.Web.UI.WebControls.Panel mPanelAnwesendSeit;
        protected global::System.Web.UI.WebControls.Literal mLabelAnwesendSeit;
    }
}
