<%@ Page Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.AnwesenheitsUebersicht2" %>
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
        <div class="Kopf">
            <asp:Image ID="Image1" runat="server" ImageUrl="~/images/logo.png" CssClass="Logo" AlternateText="" />
            <asp:Label ID="LabelProduktName" runat="server" CssClass="ProduktName" Text="TimeSafe" />
            <asp:Label ID="Label2" runat="server" CssClass="ProduktUntertitel" Text="Zeiterfassung" />
        </div>
        <div class="Funktionszeile"><asp:Label ID="mLabelAnwesenheitsübersicht" runat="server" CssClass="Funktion" Text="Anwesenheitsübersicht" /></div>
        <asp:Table ID="mTabellePersonal" runat="server" CssClass="AnwTabelle" />
        <div class="Fuss">
            <asp:Label ID="mLabelVersion" runat="server" Text="Version {0}" />
            <asp:Label ID="mLabelLizenz" runat="server" Text="Lizenz: {0}" />
            <asp:HyperLink ID="mLinkSupport" runat="server" Text="Support" Target="_blank" />
            <asp:HyperLink ID="mDeutsch" runat="server" Text="Deutsch" />
            <asp:HyperLink ID="mEnglisch" runat="server" Text="English" />
            <asp:HyperLink ID="mFranz" runat="server" Text="Français" />
        </div>
    </form>
</body>
</html>
