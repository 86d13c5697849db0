<%@ Control Language="C#" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.MitarbeiterOEDropDown" %>
<asp:DropDownList ID="mDropDownMitarbeiter" runat="server" AutoPostBack="true" CssClass="MitarbeiterOEDropDown" OnSelectedIndexChanged="mDropDownMitarbeiter_SelectedIndexChanged" />
