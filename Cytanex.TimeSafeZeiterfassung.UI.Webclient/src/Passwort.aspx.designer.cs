namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Passwort
    {
        protected global::System.Web.UI.WebControls.Label mLabelFehlermeldung;
        protected global::System.Web.UI.WebControls.Label mLabelAktuellesPasswort;
        protected global::System.Web.UI.WebControls.TextBox mTextAktuellesPasswort;
        protected global::System.Web.UI.WebControls.Label mLabelPasswort1;
        protected global::System.Web.UI.WebControls.TextBox mTextPasswort1;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.TextBox mTextPasswort2;
        protected global::System.Web.UI.WebControls.Button mButtonSpeichern;
    }
}
