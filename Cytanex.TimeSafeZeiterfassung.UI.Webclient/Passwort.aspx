<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Passwort" Title="Passwort ändern" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <div class="Formular">
        <asp:Label ID="mLabelFehlermeldung" runat="server" CssClass="Fehlertext" />
        <div class="Zeile"><asp:Label ID="mLabelAktuellesPasswort" runat="server" AssociatedControlID="mTextAktuellesPasswort" Text="Aktuelles Passwort" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextAktuellesPasswort" runat="server" /></div>
        <div class="Zeile"><asp:Label ID="mLabelPasswort1" runat="server" AssociatedControlID="mTextPasswort1" Text="Neues Passwort" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextPasswort1" runat="server" /></div>
        <div class="Zeile"><asp:Label ID="Label1" runat="server" AssociatedControlID="mTextPasswort2" Text="Passwort bestätigen" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextPasswort2" runat="server" /></div>
        <div class="Zeile"><asp:Button ID="mButtonSpeichern" runat="server" Text="Speichern" OnClick="mButtonSpeichern_Click" /></div>
    </div>
</asp:Content>
