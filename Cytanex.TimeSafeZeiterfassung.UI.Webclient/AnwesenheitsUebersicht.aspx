<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.AnwesenheitsUebersicht" Title="Anwesenheitsübersicht" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:HiddenField ID="AutoRefresh" runat="server" Value="60" />
    <asp:HiddenField ID="AnzahlSpalten" runat="server" Value="4" />
    <asp:Panel ID="mPanelKnoepfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <div class="Filter"><tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" /></div>
    <asp:Table ID="mTabellePersonal" runat="server" CssClass="AnwTabelle" />
</asp:Content>
