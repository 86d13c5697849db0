<%@ Control Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.RapportBuchung" %>
<asp:Panel ID="EineBuchung" runat="server" CssClass="RapportBuchung">
    <asp:Image ID="mBildStatus" runat="server" CssClass="Status" AlternateText="" />
    <asp:Image ID="mBildAbschluss" runat="server" CssClass="Status" AlternateText="" />
    <asp:TextBox ID="mTextStart" runat="server" CssClass="Zeit" ToolTip="Start" />
    <asp:TextBox ID="mTextStop" runat="server" CssClass="Zeit" ToolTip="Stop" />
    <asp:TextBox ID="mTextDauer" runat="server" CssClass="Zeit" ToolTip="Dauer" />
    <asp:DropDownList ID="mComboBuchungsarten" runat="server" />
    <asp:TextBox ID="mTextBemerkung" runat="server" CssClass="Bemerkung" ToolTip="Bemerkung" />
    <asp:ImageButton ID="mBildLoeschen" runat="server" ImageUrl="~/images/loeschen_16.png" AlternateText="x" ToolTip="Löschen" OnClick="mBildLoeschen_Click" />
    <asp:CheckBox ID="mVisierungOK" runat="server" Text="OK" />
    <asp:Label ID="mLabelGeändertDurch" runat="server" CssClass="Klein" Text="" /><span class="Klein"><%= Server.HtmlEncode(Model.ModifiziertDurch) %></span>
    <asp:Label ID="mLabelLetzteÄnderung" runat="server" CssClass="Klein" />
    <asp:Label ID="mLabelFehlertext" runat="server" CssClass="Fehlertext" />
</asp:Panel>
