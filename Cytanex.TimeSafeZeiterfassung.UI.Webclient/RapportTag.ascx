<%@ Control Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.RapportTag" %>
<div class="RapportTag">
    <div class="RapportTagKopf">
        <span class="RapportDatum"><%= Server.HtmlEncode(Model._Datum) %></span>
        <span class="RapportAZModell"><%= Server.HtmlEncode(Model._AZModell) %></span>
        <asp:Label ID="mLabelSoll" runat="server" Text="Soll" /> <%= Model._Soll %>
        <asp:Label ID="mLabelIst" runat="server" Text="Ist" /> <%= Model._Ist %>
        <asp:Label ID="mLabelDiff" runat="server" Text="Diff." /> <%= Model._Diff %>
        <span class="RapportFehler"><%= Server.HtmlEncode(Model.Fehler) %></span>
        <asp:ImageButton ID="mNeueBuchung" runat="server" ImageUrl="~/images/neu_16.png" AlternateText="+" ToolTip="Neue Buchung" OnClick="mNeueBuchung_Click" />
    </div>
    <asp:Panel ID="RapportBuchungen" runat="server" CssClass="RapportBuchungen" />
</div>
