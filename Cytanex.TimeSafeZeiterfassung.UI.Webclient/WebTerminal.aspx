<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.WebTerminal" Title="Webterminal" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:HiddenField ID="mGeoDaten" runat="server" />
    <asp:HiddenField ID="mAuNr" runat="server" />
    <asp:HiddenField ID="mASNr" runat="server" />
    <asp:HiddenField ID="mKSNr" runat="server" />
    <asp:Panel ID="mPanelKnoepfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mAntrag" runat="server" Text="Antrag" OnClientClick="location.href='Antrag.aspx';return false;" />
        <asp:LinkButton ID="mPasswortÄndern" runat="server" Text="Passwort ändern" OnClientClick="location.href='Passwort.aspx';return false;" />
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <asp:Panel ID="mPanelCockpit" runat="server" CssClass="Cockpit">
        <asp:Panel ID="mPanelCockpitTop" runat="server" CssClass="CockpitTop">
            <asp:Image ID="mPassbild" runat="server" CssClass="Passbild" AlternateText="" />
            <asp:Label ID="mLabelCockpitName" runat="server" CssClass="CockpitName" />
            <asp:Label ID="mLabelCockpitZeit" runat="server" CssClass="CockpitZeit" />
            <asp:Label ID="mLabelCockpitDatum" runat="server" CssClass="CockpitDatum" />
        </asp:Panel>
        <asp:Panel ID="mPanelInformationen" runat="server" CssClass="CockpitInfo">
            <div><asp:Label ID="mLabelAnwesendSeit" runat="server" CssClass="Anwesend" /><asp:Label ID="mLabelAbwesendSeit" runat="server" CssClass="Abwesend" /></div>
            <div><asp:Label ID="mLabelFehlerVorhanden" runat="server" CssClass="Fehlertext" Text="Es sind Fehler vorhanden." /></div>
            <table class="CockpitWerte">
                <tr><td colspan="2"><asp:Label ID="mLabelHeute" runat="server" Text="Heute" CssClass="Beschriftung" /></td></tr>
                <tr><td><asp:Label ID="mLabelSollZeit" runat="server" Text="Sollzeit" /></td><td><asp:Label ID="mLabelSollZeitHeute" runat="server" Text="{0}" EnableViewState="false" /></td></tr>
                <tr><td><asp:Label ID="mLabelIstZeit" runat="server" Text="Istzeit" /></td><td><asp:Label ID="mLabelIstZeitHeute" runat="server" Text="{0}" EnableViewState="false" /></td></tr>
                <tr><td><asp:Label ID="mLabelDifferenz" runat="server" Text="Differenz" /></td><td><asp:Label ID="mLabelDiffHeute" runat="server" Text="{0}" EnableViewState="false" /></td></tr>
                <tr><td colspan="2"><asp:Label ID="mLabelGestern" runat="server" Text="Saldi per gestern" CssClass="Beschriftung" /></td></tr>
                <tr><td><asp:Label ID="mLabelGleitzeit" runat="server" /></td><td><asp:Label ID="mLabelGZSaldo" runat="server" Text="{0}" EnableViewState="false" /></td></tr>
                <tr><td><asp:Label ID="mLabelUrlaub" runat="server" /></td><td><asp:Label ID="mLabelUrlaubSaldo" runat="server" Text="{0}" EnableViewState="false" />
                    (<asp:Label ID="mLabelUrlaubSaldoUnverplant" runat="server" Text="unverplant {0}" EnableViewState="false" />)</td></tr>
                <tr><td><asp:Label ID="mLabelÜberzeit" runat="server" /></td><td><asp:Label ID="mLabelUZSaldo" runat="server" Text="{0}" EnableViewState="false" /></td></tr>
            </table>
        </asp:Panel>
    </asp:Panel>
    <hr id="mLinieAuftragsdaten" runat="server" />
    <asp:Panel ID="mPanelAuftragszeit" runat="server" CssClass="Auftragszeit">
        <asp:DropDownList ID="mDropDownAuftrag" runat="server" />
        <asp:DropDownList ID="mDropDownArbeitsschritt" runat="server" />
        <asp:DropDownList ID="mDropDownKostenstelle" runat="server" />
    </asp:Panel>
    <hr id="mLinieStempeln" runat="server" />
    <asp:Panel ID="mPanelStempeln" runat="server" CssClass="Stempeln" />
    <asp:Panel ID="mPanelGeodaten" runat="server" CssClass="Geodaten">
        <asp:Label ID="mLabelIhrePosition" runat="server" Text="Ihre Position:" />
        <asp:Label ID="mWertIhrePosition" runat="server" CssClass="Position" />
    </asp:Panel>
    <script type="text/javascript">TSZ_Position('<%= mGeoDaten.ClientID %>', '<%= mWertIhrePosition.ClientID %>');</script>
    <asp:Panel ID="mPanelAnträge" runat="server" CssClass="Antraege">
        <asp:Repeater ID="mRepeaterAnträge" runat="server" OnItemDataBound="mRepeaterAnträge_ItemDataBound">
            <ItemTemplate><div class="WT_Antrag">ANTRAG</div></ItemTemplate>
        </asp:Repeater>
        <asp:Repeater ID="mRepeaterLaufendeStellvertretungen" runat="server" OnItemDataBound="mRepeaterStellvertretungen_ItemDataBound">
            <ItemTemplate><div class="WT_Stellvertretung">STELLVERTRETUNG</div></ItemTemplate>
        </asp:Repeater>
        <asp:Repeater ID="mRepeaterKünftigeStellvertretungen" runat="server" OnItemDataBound="mRepeaterStellvertretungen_ItemDataBound">
            <ItemTemplate><div class="WT_Stellvertretung">STELLVERTRETUNG</div></ItemTemplate>
        </asp:Repeater>
    </asp:Panel>
</asp:Content>
