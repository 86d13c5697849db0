<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Anmelden" Title="Anmelden" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <div class="Formular">
        <asp:Label ID="mLabelFehlermeldung" runat="server" CssClass="Fehlertext" Visible="false" />
        <div class="Zeile"><asp:Label ID="mLabelBenutzername" runat="server" AssociatedControlID="mTextAnmeldename" Text="Benutzername" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextAnmeldename" runat="server" /></div>
        <div class="Zeile"><asp:Label ID="mLabelPasswort" runat="server" AssociatedControlID="mTextPasswort" Text="Passwort" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextPasswort" runat="server" TextMode="Password" /></div>
        <div class="Zeile"><asp:Label ID="mLabelAutomatischAnmelden" runat="server" AssociatedControlID="mCheckAutomatischAnmelden" Text="Automatisch anmelden" CssClass="Beschriftung" />
            <asp:CheckBox ID="mCheckAutomatischAnmelden" runat="server" /></div>
        <div class="Zeile"><asp:Button ID="mButtonAnmelden" runat="server" Text="Anmelden" OnClick="mButtonAnmelden_Click" /></div>
    </div>
</asp:Content>
