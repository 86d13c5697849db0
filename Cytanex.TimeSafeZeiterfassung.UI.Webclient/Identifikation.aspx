<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Identifikation" Title="Identifikation" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="mPanelCockpit" runat="server" CssClass="Cockpit">
        <asp:Panel ID="mPanelCockpitTop" runat="server" CssClass="CockpitTop">
            <asp:Label ID="mLabelCockpitName" runat="server" CssClass="CockpitName" />
            <asp:Label ID="mLabelCockpitZeit" runat="server" CssClass="CockpitZeit" />
            <asp:Label ID="mLabelCockpitDatum" runat="server" CssClass="CockpitDatum" />
        </asp:Panel>
        <asp:Table ID="Table1" runat="server" CssClass="CockpitTabelle">
            <asp:TableRow>
                <asp:TableCell>
                    <asp:Panel ID="mPanelPassbild" runat="server" CssClass="Passbild"><asp:Image ID="mPassbild" runat="server" AlternateText="" /></asp:Panel>
                </asp:TableCell>
                <asp:TableCell>
                    <asp:Panel ID="mPanelTextZuMitarbeiter" runat="server">
                        <div><asp:Label ID="mLabelAngestelltSeit" runat="server" Text="Angestellt seit" CssClass="Beschriftung" /> <asp:Label ID="mLabelAngestelltSeitDatum" runat="server" OnInit="mLabelAngestelltSeitDatum_Init" /></div>
                        <div><asp:Label ID="mLabelAngestelltBis" runat="server" Text="Angestellt bis" CssClass="Beschriftung" /> <asp:Label ID="mLabelAngestelltBisDatum" runat="server" /></div>
                        <div><asp:Label ID="mLabelPersonalnummer" runat="server" Text="Personalnummer" CssClass="Beschriftung" /> <asp:Label ID="mLabelPersonalnummerWert" runat="server" /></div>
                        <div><asp:Label ID="mLabelOrgEinheit" runat="server" Text="Organisationseinheit" CssClass="Beschriftung" /> <asp:Label ID="mLabelOrgEinheitWert" runat="server" /></div>
                    </asp:Panel>
                </asp:TableCell>
            </asp:TableRow>
        </asp:Table>
    </asp:Panel>
</asp:Content>
