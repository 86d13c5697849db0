<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Buchungen" Title="Buchungen" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="mPanelKnöpfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mNeueBuchung" runat="server" Text="Neue Buchung" OnClick="mNeueBuchung_Click" />
        <asp:LinkButton ID="mMehrfachBuchung" runat="server" Text="Mehrfachbuchung" OnClick="mMehrfachBuchung_Click" />
        <asp:LinkButton ID="mAntrag" runat="server" Text="Antrag" OnClientClick="location.href='Antrag.aspx';return false;" />
        <asp:LinkButton ID="mButtonAuswertung" runat="server" Text="Auswertung" OnClick="mButtonAuswertung_Click" />
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <div class="Filter"><tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" /></div>
    <asp:Panel ID="Panel1" runat="server" CssClass="Liste">
        <asp:Repeater ID="mTabelle" runat="server" OnItemDataBound="mTabelle_ItemDataBound">
            <HeaderTemplate><table class="Tabelle"><tr><th></th><th></th><th>Datum</th><th>Mitarbeiter</th><th>Start</th><th>Stop</th><th>Dauer</th><th>Buchungsart</th><th>Information</th><th>Kommentar</th><th>Auftrag</th><th>Arbeitsschritt</th><th>Kostenstelle</th><th></th></tr></HeaderTemplate>
            <ItemTemplate>
                <tr>
                    <td><asp:Image ID="mImageStatus" runat="server" CssClass="Status" AlternateText="" /></td>
                    <td><asp:Image ID="mImageBearbeiten" runat="server" CssClass="Status" AlternateText="" /></td>
                    <td><asp:Label ID="mDatum" runat="server" /></td>
                    <td><asp:Label ID="mMitarbeiter" runat="server" /></td>
                    <td><asp:Label ID="mStart" runat="server" /></td>
                    <td><asp:Label ID="mStop" runat="server" /></td>
                    <td><asp:Label ID="mDauer" runat="server" /></td>
                    <td><asp:Label ID="mBuchungsart" runat="server" /></td>
                    <td><asp:Label ID="mInformation" runat="server" /></td>
                    <td><asp:Label ID="mKommentar" runat="server" /></td>
                    <td><asp:Label ID="mAuftrag" runat="server" /></td>
                    <td><asp:Label ID="mArbeitsschritt" runat="server" /></td>
                    <td><asp:Label ID="mKostenstelle" runat="server" /></td>
                    <td><asp:HyperLink ID="mBearbeiten" runat="server" Text="Bearbeiten" /></td>
                </tr>
            </ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
    </asp:Panel>
</asp:Content>
