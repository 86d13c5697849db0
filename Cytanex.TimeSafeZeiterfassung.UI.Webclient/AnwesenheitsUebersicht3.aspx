<%@ Page Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.AnwesenheitsUebersicht3" %>
<!DOCTYPE html>
<html>
<head runat="server">
    <meta charset="utf-8" />
    <meta http-equiv="refresh" content="60" />
    <title>Anwesenheitsübersicht</title>
</head>
<body>
    <form id="form1" runat="server">
        <asp:HiddenField ID="AnzahlSpalten" runat="server" Value="4" />
        <asp:HiddenField ID="DetailsAnzeigen" runat="server" Value="true" />
        <div class="Funktionszeile"><asp:HyperLink ID="mWebTerminal" runat="server" NavigateUrl="~/WebTerminal.aspx" Text="Webterminal" /></div>
        <asp:Table ID="mTabellePersonal" runat="server" CssClass="AnwTabelle" />
        <div class="Fuss">
            <asp:Label ID="mLabelVersion" runat="server" Text="Version {0}" />
            <asp:Label ID="mLabelLizenz" runat="server" Text="Lizenz: {0}" />
            <asp:HyperLink ID="mLinkSupport" runat="server" Text="Support" Target="_blank" />
        </div>
    </form>
</body>
</html>
