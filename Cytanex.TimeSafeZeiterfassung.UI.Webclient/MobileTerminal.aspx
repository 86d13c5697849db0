<%@ Page Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.MobileTerminal" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1" />
    <title>Webterminal</title>
    <script type="text/javascript" src="scripts/tsz.js"></script>
</head>
<body class="Mobil">
    <form id="form1" runat="server">
        <asp:HiddenField ID="mAuNr" runat="server" />
        <asp:HiddenField ID="mASNr" runat="server" />
        <asp:HiddenField ID="mKSNr" runat="server" />
        <asp:HiddenField ID="mGeoDaten" runat="server" />
        <asp:Panel ID="mPanelCockpit" runat="server" CssClass="MT_Panel">
            <asp:Label ID="mLabelTSZ" runat="server" CssClass="MT_Titel" />
            <asp:Panel ID="mPanelCockpitTop" runat="server" CssClass="CockpitTop">
                <asp:Image ID="mPassbild" runat="server" CssClass="Passbild" AlternateText="" />
                <asp:Label ID="mLabelCockpitName" runat="server" CssClass="CockpitName" />
                <asp:Label ID="mLabelCockpitZeit" runat="server" CssClass="CockpitZeit" />
            </asp:Panel>
            <asp:Panel ID="mPanelInformationen" runat="server" CssClass="CockpitInfo">
                <div><asp:Label ID="mLabelAnwesendSeit" runat="server" CssClass="Anwesend" /><asp:Label ID="mLabelAbwesendSeit" runat="server" CssClass="Abwesend" /></div>
                <table class="CockpitWerte">
                    <tr><td colspan="2"><asp:Label ID="mLabelGestern" runat="server" Text="Saldi per gestern" CssClass="Beschriftung" /></td></tr>
                    <tr><td><asp:Label ID="mLabelGleitzeit" runat="server" /></td><td><asp:Label ID="mLabelGZSaldo" runat="server" Text="{0}" EnableViewState="false" /></td></tr>
                    <tr><td><asp:Label ID="mLabelUrlaub" runat="server" /></td><td><asp:Label ID="mLabelUrlaubSaldo" runat="server" Text="{0}" EnableViewState="false" /></td></tr>
                    <tr id="mZeileZK3" runat="server"><td><asp:Label ID="mLabelZK3" runat="server" /></td><td><asp:Label ID="mLabelZK3Wert" runat="server" /></td></tr>
                </table>
            </asp:Panel>
            <asp:Panel ID="mPanelAuftragszeit" runat="server" CssClass="Auftragszeit">
                <asp:Panel ID="mPanelAuftrag" runat="server"><asp:DropDownList ID="mDropDownAuftrag" runat="server" /></asp:Panel>
                <asp:Panel ID="mPanelArbeitsschritt" runat="server"><asp:DropDownList ID="mDropDownArbeitsschritt" runat="server" /></asp:Panel>
                <asp:Panel ID="mPanelKostenstelle" runat="server"><asp:DropDownList ID="mDropDownKostenstelle" runat="server" /></asp:Panel>
            </asp:Panel>
            <asp:Panel ID="mPanelStempeln" runat="server" CssClass="Stempeln" />
            <asp:Panel ID="mPanelGeodaten" runat="server" CssClass="Geodaten">
                <asp:Label ID="mLabelIhrePosition" runat="server" Text="Ihre Position:" />
                <asp:Label ID="mWertIhrePosition" runat="server" CssClass="Position" />
            </asp:Panel>
            <div class="MT_Links"><a href="MobileAnmelden.aspx">Abmelden</a></div>
        </asp:Panel>
        <script type="text/javascript">TSZ_Position('<%= mGeoDaten.ClientID %>', '<%= mWertIhrePosition.ClientID %>');</script>
    </form>
</body>
</html>
