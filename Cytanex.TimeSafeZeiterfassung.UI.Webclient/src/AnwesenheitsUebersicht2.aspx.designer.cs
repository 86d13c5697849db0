namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class AnwesenheitsUebersicht2
    {
        protected global::System.Web.UI.HtmlControls.HtmlForm form1;
        protected global::System.Web.UI.WebControls.HiddenField AnzahlSpalten;
        protected global::System.Web.UI.WebControls.HiddenField DetailsAnzeigen;
        protected global::System.Web.UI.WebControls.Label LabelProduktName;
        protected global::System.Web.UI.WebControls.Image Image1;
        protected global::System.Web.UI.WebControls.Label Label2;
        protected global::System.Web.UI.WebControls.Label mLabelAnwesenheitsübersicht;
        protected global::System.Web.UI.WebControls.Label mLabelVersion;
        protected global::System.Web.UI.WebControls.Label mLabelLizenz;
        protected global::System.Web.UI.WebControls.HyperLink mLinkSupport;
        protected global::System.Web.UI.WebControls.HyperLink mDeutsch;
        protected global::System.Web.UI.WebControls.HyperLink mEnglisch;
        protected global::System.Web.UI.WebControls.HyperLink mFranz;
        protected global::System.Web.UI.WebControls.Table mTabellePersonal;
    }
}
