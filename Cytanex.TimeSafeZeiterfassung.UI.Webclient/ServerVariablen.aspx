<%@ Page Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.ServerVariablen" %>
<!DOCTYPE html>
<html>
<head><meta charset="utf-8" /><title>Server-Variablen</title></head>
<body>
    <table>
    <% foreach (string lName in Request.ServerVariables.AllKeys) { %>
        <tr><td><%= Server.HtmlEncode(lName) %></td><td><%= Server.HtmlEncode(Request.ServerVariables[lName]) %></td></tr>
    <% } %>
    </table>
</body>
</html>
