namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Antraege
    {
        protected global::System.Web.UI.WebControls.Panel mPanelKnöpfe;

        protected global::System.Web.UI.WebControls.LinkButton mAbmelden;

        protected global::Cytanex.TimeSafeZeiterfassung.UI.Webclient.MitarbeiterOEDropDown mMitarbeiterOEDropDown;

        protected global::System.Web.UI.WebControls.DropDownList mDropDownStatus;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Repeater mAnträgeRepeater;
    }
}
