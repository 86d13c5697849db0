<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.BuchungsDetail" Title="Buchung" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="Panel1" runat="server" CssClass="Formular">
        <div class="Zeile"><asp:Label ID="mLabelMitarbeiter" runat="server" Text="Mitarbeiter" CssClass="Beschriftung" />
            <tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" NurMitarbeiterWählbar="true" /></div>
        <div class="Zeile"><asp:Label ID="mLabelBuchungsart" runat="server" Text="Buchungsart" CssClass="Beschriftung" />
            <asp:DropDownList ID="mComboBuchungsarten" runat="server" /></div>
        <div class="Zeile"><asp:Label ID="mLabelDatum" runat="server" Text="Datum" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextDatum" runat="server" CssClass="Datum" />
            <asp:Button ID="mButtonKalender" runat="server" Text="..." CausesValidation="false" OnClick="mButtonKalender_Click" />
            <asp:Calendar ID="mKalender" runat="server" Visible="false" FirstDayOfWeek="Monday" CssClass="Kalender" OnSelectionChanged="mKalender_SelectionChanged" /></div>
        <div class="Zeile">
            <asp:Label ID="mLabelStart" runat="server" Text="Start" CssClass="Beschriftung" /> <asp:TextBox ID="mTextVon" runat="server" CssClass="Zeit" />
            <asp:Label ID="mLabelStop" runat="server" Text="Stop" /> <asp:TextBox ID="mTextBis" runat="server" CssClass="Zeit" />
            <asp:Label ID="mLabelDauer" runat="server" Text="Dauer" /> <asp:TextBox ID="mTextDauer" runat="server" CssClass="Zeit" /></div>
        <asp:Panel ID="mPanelAuftrag" runat="server" CssClass="Zeile">
            <asp:Label ID="mLabelAuftrag" runat="server" Text="Auftrag" CssClass="Beschriftung" /> <asp:DropDownList ID="mDropDownAuftrag" runat="server" /></asp:Panel>
        <asp:Panel ID="mPanelArbeitsschritt" runat="server" CssClass="Zeile">
            <asp:Label ID="mLabelArbeitsschritt" runat="server" Text="Arbeitsschritt" CssClass="Beschriftung" /> <asp:DropDownList ID="mDropDownArbeitsschritt" runat="server" /></asp:Panel>
        <asp:Panel ID="mPanelKostenstelle" runat="server" CssClass="Zeile">
            <asp:Label ID="mLabelKostenstelle" runat="server" Text="Kostenstelle" CssClass="Beschriftung" /> <asp:DropDownList ID="mDropDownKostenstelle" runat="server" /></asp:Panel>
        <div class="Zeile"><asp:Label ID="mLabelKommentar" runat="server" Text="Kommentar" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextKommentar" runat="server" TextMode="MultiLine" Rows="3" /></div>
        <div class="Zeile"><asp:CustomValidator ID="mValidator" runat="server" CssClass="Fehlertext" Display="Dynamic" /></div>
        <div class="Zeile">
            <asp:Button ID="mButtonSpeichern" runat="server" Text="Speichern" OnClick="mButtonSpeichern_Click" />
            <asp:Button ID="mButtonAbbrechen" runat="server" Text="Abbrechen" CausesValidation="false" OnClick="mButtonAbbrechen_Click" />
            <asp:Button ID="mButtonDeaktivieren" runat="server" Text="Löschen" CausesValidation="false" OnClick="mButtonDeaktivieren_Click" />
            <asp:Button ID="mButtonQuittieren" runat="server" Text="Quittieren" CausesValidation="false" OnClick="mButtonQuittieren_Click" /></div>
    </asp:Panel>
</asp:Content>
