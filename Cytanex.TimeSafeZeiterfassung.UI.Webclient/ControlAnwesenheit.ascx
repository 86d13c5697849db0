<%@ Control Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.ControlAnwesenheit" %>
<asp:Panel ID="mPanelBenutzername" runat="server" CssClass="AnwName"><asp:Literal ID="mLabelBenutzername" runat="server" /></asp:Panel>
<asp:Panel ID="mPanelAnwesendSeit" runat="server" CssClass="AnwSeit"><asp:Literal ID="mLabelAnwesendSeit" runat="server" /></asp:Panel>
