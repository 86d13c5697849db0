<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Buchungsuebersicht" Title="Buchungsübersicht" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="mPanelKnoepfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mAntrag" runat="server" Text="Antrag" OnClientClick="location.href='Antrag.aspx';return false;" />
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <div class="Filter"><tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" /></div>
    <asp:Panel ID="mPanel" runat="server" CssClass="Liste">
        <asp:Table ID="mTabelle" runat="server" CssClass="BU_Table" />
    </asp:Panel>
</asp:Content>
