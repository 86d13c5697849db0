<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Tagessummen" Title="Tagessummen" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="mPanelKnoepfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mButtonAuswertung" runat="server" Text="Auswertung" OnClick="mButtonAuswertung_Click" />
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <div class="Filter"><tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" /></div>
    <asp:Panel ID="Panel1" runat="server" CssClass="Liste">
        <asp:Repeater ID="mTabelle" runat="server" OnItemDataBound="mTabelle_ItemDataBound">
            <HeaderTemplate><table class="Tabelle"><tr><th></th><th>Datum</th><th>Mitarbeiter</th><th>Soll</th><th>Ist</th><th>Differenz</th>
                <th runat="server"><asp:Label ID="mKopfGZSaldo" runat="server" /></th>
                <th runat="server"><asp:Label ID="mKopfUrlSaldo" runat="server" /></th>
                <th runat="server"><asp:Label ID="mKopfZK3" runat="server" /></th>
                <th runat="server"><asp:Label ID="mKopfZK4" runat="server" /></th>
                <th runat="server"><asp:Label ID="mKopfZK5" runat="server" /></th>
                <th runat="server"><asp:Label ID="mKopfZK6" runat="server" /></th>
                <th runat="server"><asp:Label ID="mKopfZK7" runat="server" /></th>
                <th>Arbeitszeitmodell</th><th>Bemerkungen</th></tr></HeaderTemplate>
            <ItemTemplate>
                <tr>
                    <td><asp:Image ID="mImageStatus" runat="server" CssClass="Status" AlternateText="" /></td>
                    <td runat="server"><asp:Label ID="mDatum" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mMitarbeiter" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mSollzeit" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mIstzeit" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mDifferenz" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mGzSaldo" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mUrlaubSaldo" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mSaldoZK3" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mSaldoZK4" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mSaldoZK5" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mSaldoZK6" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mSaldoZK7" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mArbZeitmodell" runat="server" /></td>
                    <td runat="server"><asp:Label ID="mBemerkungen" runat="server" /></td>
                </tr>
            </ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
    </asp:Panel>
</asp:Content>
