namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class BuchungsDetail
    {
        protected global::System.Web.UI.WebControls.Panel Panel1;

        protected global::System.Web.UI.WebControls.Label mLabelMitarbeiter;

        protected global::Cytanex.TimeSafeZeiterfassung.UI.Webclient.MitarbeiterOEDropDown mMitarbeiterOEDropDown;

        protected global::System.Web.UI.WebControls.Label mLabelBuchungsart;

        protected global::System.Web.UI.WebControls.DropDownList mComboBuchungsarten;

        protected global::System.Web.UI.WebControls.Label mLabelDatum;

        protected global::System.Web.UI.WebControls.TextBox mTextDatum;

        protected global::System.Web.UI.WebControls.Button mButtonKalender;

        protected global::System.Web.UI.WebControls.Calendar mKalender;

        protected global::System.Web.UI.WebControls.Label mLabelStart;

        protected global::System.Web.UI.WebControls.TextBox mTextVon;

        protected global::System.Web.UI.WebControls.Label mLabelStop;

        protected global::System.Web.UI.WebControls.TextBox mTextBis;

        protected global::System.Web.UI.WebControls.Label mLabelDauer;

        protected global::System.Web.UI.WebControls.TextBox mTextDauer;

        protected global::System.Web.UI.WebControls.Panel mPanelAuftrag;

        protected global::System.Web.UI.WebControls.Label mLabelAuftrag;

        protected global::System.Web.UI.WebControls.DropDownList mDropDownAuftrag;

        protected global::System.Web.UI.WebControls.Panel mPanelArbeitsschritt;

        protected global::System.Web.UI.WebControls.Label mLabelArbeitsschritt;

        protected global::System.Web.UI.WebControls.DropDownList mDropDownArbeitsschritt;

        protected global::System.Web.UI.WebControls.Panel mPanelKostenstelle;

        protected global::System.Web.UI.WebControls.Label mLabelKostenstelle;

        protected global::System.Web.UI.WebControls.DropDownList mDropDownKostenstelle;

        protected global::System.Web.UI.WebControls.Label mLabelKommentar;

        protected global::System.Web.UI.WebControls.TextBox mTextKommentar;

        protected global::System.Web.UI.WebControls.CustomValidator mValidator;

        protected global::System.Web.UI.WebControls.Button mButtonSpeichern;

        protected global::System.Web.UI.WebControls.Button mButtonAbbrechen;

        protected global::System.Web.UI.WebControls.Button mButtonDeaktivieren;

        protected global::System.Web.UI.WebControls.Button mButtonQuittieren;
    }
}
