namespace Cytanex.TimeSafeZeiterfassung.UI.Webclient
{
    public partial class MobileTerminal
    {
        protected global::System.Web.UI.WebControls.HiddenField mAuNr;
        protected global::System.Web.UI.WebControls.HiddenField mASNr;
        protected global::System.Web.UI.WebControls.HiddenField mKSNr;
        protected global::System.Web.UI.WebControls.HiddenField mGeoDaten;
        protected global::System.Web.UI.WebControls.Panel mPanelCockpit;
        protected global::System.Web.UI.WebControls.Label mLabelTSZ;
        protected global::System.Web.UI.WebControls.Panel mPanelCockpitTop;
        protected global::System.Web.UI.WebControls.Image mPassbild;
        protected global::System.Web.UI.WebControls.Label mLabelCockpitName;
        protected global::System.Web.UI.WebControls.Label mLabelCockpitZeit;
        protected global::System.Web.UI.WebControls.Panel mPanelInformationen;
        protected global::System.Web.UI.WebControls.Label mLabelAnwesendSeit;
        protected global::System.Web.UI.WebControls.Label mLabelAbwesendSeit;
        protected global::System.Web.UI.WebControls.Label mLabelGestern;
        protected global::System.Web.UI.WebControls.Label mLabelGleitzeit;
        protected global::System.Web.UI.WebControls.Label mLabelGZSaldo;
        protected global::System.Web.UI.WebControls.Label mLabelUrlaub;
        protected global::System.Web.UI.WebControls.Label mLabelUrlaubSaldo;
        protected global::System.Web.UI.HtmlControls.HtmlTableRow mZeileZK3;
        protected global::System.Web.UI.WebControls.Label mLabelZK3;
        protected global::System.Web.UI.WebControls.Label mLabelZK3Wert;
        protected global::System.Web.UI.WebControls.Panel mPanelAuftragszeit;
        protected global::System.Web.UI.WebControls.Panel mPanelAuftrag;
        protected global::System.Web.UI.WebControls.DropDownList mDropDownAuftrag;
        protected global::System.Web.UI.WebControls.Panel mPanelArbeitsschritt;
        protected global::System.Web.UI.WebControls.DropDownList mDropDownArbeitsschritt;
        protected global::System.Web.UI.WebControls.Panel mPanelKostenstelle;
        protected global::System.Web.UI.WebControls.DropDownList mDropDownKostenstelle;
        protected global::System.Web.UI.WebControls.Panel mPanelStempeln;
        protected global::System.Web.UI.WebControls.Panel mPanelGeodaten;
        protected global::System.Web.UI.WebControls.Label mLabelIhrePosition;
        protected global::System.Web.UI.WebControls.Label mWertIhrePosition;
    }
}
