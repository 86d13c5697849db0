namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class IntranetMaster
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField mDatumFilterVon;
        protected global::System.Web.UI.WebControls.HiddenField mDatumFilterBis;
        protected global::System.Web.UI.WebControls.Label LabelProduktName;
        protected global::System.Web.UI.WebControls.Image Image2;
        protected global::System.Web.UI.WebControls.Label Label1;
        protected global::System.Web.UI.WebControls.Panel mPanelWebterminal;
        protected global::System.Web.UI.WebControls.Image ImageButton2;
        protected global::System.Web.UI.WebControls.Label mLabelNavWebterminal;
        protected global::System.Web.UI.WebControls.Panel mPanelZeiteinträge;
        protected global::System.Web.UI.WebControls.Image ButtonZeiteinträge;
        protected global::System.Web.UI.WebControls.Label mLabelNavZeiteinträge;
        protected global::System.Web.UI.WebControls.Panel mPanelBuchungen;
        protected global::System.Web.UI.WebControls.Image ButtonBuchungen;
        protected global::System.Web.UI.WebControls.Label mLabelNavBuchungen;
        protected global::System.Web.UI.WebControls.Panel mPanelBuchungsrapport;
        protected global::System.Web.UI.WebControls.Image ButtonBuchungsrapport;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Panel mPanelTagessummen;
        protected global::System.Web.UI.WebControls.Image ButtonTagessummen;
        protected global::System.Web.UI.WebControls.Label mLabelNavTagessummen;
        protected global::System.Web.UI.WebControls.Panel mPanelAnwesenheitsübersicht;
        protected global::System.Web.UI.WebControls.Image ButtonAnwesenheitTabelle;
        protected global::System.Web.UI.WebControls.Label mLabelNavAnwesenheitsübersicht;
        protected global::System.Web.UI.WebControls.Panel mPanelBuchungsübersicht;
        protected global::System.Web.UI.WebControls.Image ImageButton1;
        protected global::System.Web.UI.WebControls.Label mLabelNavBuchungsübersicht;
        protected global::System.Web.UI.WebControls.Panel mPanelPlanungsansicht;
        protected global::System.Web.UI.WebControls.Image mButtonPlanungsansicht;
        protected global::System.Web.UI.WebControls.Label mLabelNavPlanungsansicht;
        protected global::System.Web.UI.WebControls.Panel mPanelAnträge;
        protected global::System.Web.UI.WebControls.Image mButtonAntraege;
        protected global::System.Web.UI.WebControls.Label Label3;
        protected global::System.Web.UI.WebControls.Image ButtonAnmelden;
        protected global::System.Web.UI.WebControls.Label mLabelNavAnAbmelden;
        protected global::System.Web.UI.WebControls.Label mLabelFunktion;
        protected global::System.Web.UI.WebControls.Panel mPanelZeitFilter;
        protected global::System.Web.UI.WebControls.ImageButton mMonatLinks;
        protected global::System.Web.UI.WebControls.ImageButton mWocheLinks;
        protected global::System.Web.UI.WebControls.Label mLabelMonat;
        protected global::System.Web.UI.WebControls.ImageButton mWocheRechts;
        protected global::System.Web.UI.WebControls.ImageButton mMonatRechts;
        protected global::System.Web.UI.WebControls.LinkButton mTextDatumVon;
        protected global::System.Web.UI.WebControls.LinkButton mTextDatumHeute;
        protected global::System.Web.UI.WebControls.LinkButton mTextDatumBis;
        protected global::System.Web.UI.WebControls.Calendar mKalenderVon;
        protected global::System.Web.UI.WebControls.Calendar mKalenderBis;
        protected global::System.Web.UI.WebControls.Label mLabelVersion;
        protected global::System.Web.UI.WebControls.Label mLabelLizenz;
        protected global::System.Web.UI.WebControls.HyperLink mLinkSupport;
        protected global::System.Web.UI.WebControls.HyperLink mDeutsch;
        protected global::System.Web.UI.WebControls.HyperLink mEnglisch;
        protected global::System.Web.UI.WebControls.HyperLink mFranz;
        protected global::System.Web.UI.WebControls.ContentPlaceHolder Detailbereich;
    }
}
