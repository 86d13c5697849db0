<%@ Page Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.MobileAnmelden" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <meta name="viewport" content="width=device-width, initial-scale=1" />
    <title>Anmelden</title>
</head>
<body class="Mobil">
    <form id="form1" runat="server">
        <asp:Panel ID="mPanelAnmelden" runat="server" CssClass="MT_Panel">
            <asp:Label ID="mLabelTSZ" runat="server" CssClass="MT_Titel" />
            <asp:Panel ID="mPanelInformationen" runat="server" CssClass="Formular">
                <asp:Label ID="mLabelFehlermeldung" runat="server" CssClass="Fehlertext" Visible="false" />
                <div class="Zeile"><asp:Label ID="mLabelBenutzername" runat="server" AssociatedControlID="mTextAnmeldename" Text="Benutzername" /></div>
                <div class="Zeile"><asp:TextBox ID="mTextAnmeldename" runat="server" /></div>
                <div class="Zeile"><asp:Label ID="mLabelPasswort" runat="server" AssociatedControlID="mTextPasswort" Text="Passwort" /></div>
                <div class="Zeile"><asp:TextBox ID="mTextPasswort" runat="server" TextMode="Password" /></div>
                <div class="Zeile"><asp:CheckBox ID="mCheckAutomatischAnmelden" runat="server" Text="Automatisch anmelden" /></div>
                <div class="Zeile"><asp:Button ID="mButtonAnmelden" runat="server" Text="Anmelden" OnClick="mButtonAnmelden_Click" /></div>
            </asp:Panel>
        </asp:Panel>
    </form>
</body>
</html>
