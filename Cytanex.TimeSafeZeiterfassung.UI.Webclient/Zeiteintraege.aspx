<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Zeiteintraege" Title="Zeiteinträge" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="mPanelKnoepfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <div class="Filter"><tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" /></div>
    <asp:Panel ID="Panel1" runat="server" CssClass="Liste">
        <asp:Repeater ID="mTabelle" runat="server" OnItemDataBound="mTabelle_ItemDataBound">
            <HeaderTemplate><table class="Tabelle"><tr><th></th><th>Zeitpunkt</th><th>Mitarbeiter</th><th>Funktion</th><th>Terminal</th><th>Auftrag</th><th>Arbeitsschritt</th><th>Kostenstelle</th></tr></HeaderTemplate>
            <ItemTemplate>
                <tr>
                    <td><asp:Image ID="mImageFunktion" runat="server" CssClass="Status" AlternateText="" /></td>
                    <td><asp:Label ID="mZeitpunkt" runat="server" /></td>
                    <td><asp:Label ID="mMitarbeiter" runat="server" /></td>
                    <td><asp:Label ID="mFunktion" runat="server" /></td>
                    <td><asp:Label ID="mTerminal" runat="server" /></td>
                    <td><asp:Label ID="mAuftrag" runat="server" /></td>
                    <td><asp:Label ID="mArbeitsschritt" runat="server" /></td>
                    <td><asp:Label ID="mKostenstelle" runat="server" /></td>
                </tr>
            </ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
    </asp:Panel>
</asp:Content>
