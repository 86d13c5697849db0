namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Anmelden
    {
        protected global::System.Web.UI.WebControls.Label mLabelFehlermeldung;
        protected global::System.Web.UI.WebControls.Label mLabelBenutzername;
        protected global::System.Web.UI.WebControls.TextBox mTextAnmeldename;
        protected global::System.Web.UI.WebControls.Label mLabelPasswort;
        protected global::System.Web.UI.WebControls.TextBox mTextPasswort;
        protected global::System.Web.UI.WebControls.Label mLabelAutomatischAnmelden;
        protected global::System.Web.UI.WebControls.CheckBox mCheckAutomatischAnmelden;
        protected global::System.Web.UI.WebControls.Button mButtonAnmelden;
    }
}
