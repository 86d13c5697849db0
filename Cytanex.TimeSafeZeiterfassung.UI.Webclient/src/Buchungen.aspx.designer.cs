namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class Buchungen
    {
        protected global::System.Web.UI.WebControls.Panel mPanelKnöpfe;

        protected global::System.Web.UI.WebControls.LinkButton mNeueBuchung;

        protected global::System.Web.UI.WebControls.LinkButton mMehrfachBuchung;

        protected global::System.Web.UI.WebControls.LinkButton mAntrag;

        protected global::System.Web.UI.WebControls.LinkButton mButtonAuswertung;

        protected global::System.Web.UI.WebControls.LinkButton mAbmelden;

        protected MitarbeiterOEDropDown mMitarbeiterOEDropDown;

        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Repeater mTabelle;
    }
}
