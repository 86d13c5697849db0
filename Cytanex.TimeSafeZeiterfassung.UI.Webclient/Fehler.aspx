<%@ Page Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Fehler" %>
<!DOCTYPE html>
<html>
<head id="Head1" runat="server">
    <meta charset="utf-8" />
    <title>Fehler</title>
</head>
<body>
    <form id="form1" runat="server">
        <div class="Kopf">
            <asp:Image ID="Image2" runat="server" ImageUrl="~/images/logo.png" CssClass="Logo" AlternateText="" />
            <asp:Label ID="LabelProduktName" runat="server" CssClass="ProduktName" Text="TimeSafe" />
            <asp:Label ID="Label1" runat="server" CssClass="ProduktUntertitel" Text="Zeiterfassung" />
        </div>
        <div class="Fehler">
            <asp:Image ID="FehlerBild" runat="server" ImageUrl="~/images/remove_48.png" AlternateText="" />
            <h2><%= mFehlerTitel %></h2>
            <p><%= mFehlerText %></p>
            <p class="Klein"><%= mStackTrace %></p>
            <p><a href="Anmelden.aspx">Anmelden</a></p>
        </div>
    </form>
</body>
</html>
