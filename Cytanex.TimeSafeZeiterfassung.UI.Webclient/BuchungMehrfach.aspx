<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.BuchungMehrfach" Title="Mehrfachbuchung" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="Panel1" runat="server" CssClass="Formular">
        <div class="Zeile"><asp:Label ID="mLabelMitarbeiter" runat="server" Text="Mitarbeiter" CssClass="Beschriftung" />
            <tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" NurMitarbeiterWählbar="true" /></div>
        <div class="Zeile"><asp:Label ID="mLabelBuchungsart" runat="server" Text="Buchungsart" CssClass="Beschriftung" />
            <asp:DropDownList ID="mComboBuchungsarten" runat="server" /></div>
        <div class="Zeile"><asp:Label ID="mLabelVon" runat="server" Text="Von" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextVon" runat="server" CssClass="Datum" />
            <asp:Button ID="mButtonKalenderVon" runat="server" Text="..." CausesValidation="false" OnClick="mButtonKalenderVon_Click" />
            <asp:Calendar ID="mKalenderVon" runat="server" Visible="false" FirstDayOfWeek="Monday" CssClass="Kalender" OnSelectionChanged="mKalenderVon_SelectionChanged" /></div>
        <div class="Zeile"><asp:Label ID="mLabelBisundMit" runat="server" Text="Bis und mit" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextBis" runat="server" CssClass="Datum" />
            <asp:Button ID="mButtonKalenderBis" runat="server" Text="..." CausesValidation="false" OnClick="mButtonKalenderBis_Click" />
            <asp:Calendar ID="mKalenderBis" runat="server" Visible="false" FirstDayOfWeek="Monday" CssClass="Kalender" OnSelectionChanged="mKalenderBis_SelectionChanged" /></div>
        <div class="Zeile"><asp:Label ID="mLabelNuranWochentagen" runat="server" Text="Nur an Wochentagen" CssClass="Beschriftung" />
            <asp:CheckBox ID="mCheckMo" runat="server" Text="Mo" Checked="true" />
            <asp:CheckBox ID="mCheckDi" runat="server" Text="Di" Checked="true" />
            <asp:CheckBox ID="mCheckMi" runat="server" Text="Mi" Checked="true" />
            <asp:CheckBox ID="mCheckDo" runat="server" Text="Do" Checked="true" />
            <asp:CheckBox ID="mCheckFr" runat="server" Text="Fr" Checked="true" />
            <asp:CheckBox ID="mCheckSa" runat="server" Text="Sa" />
            <asp:CheckBox ID="mCheckSo" runat="server" Text="So" /></div>
        <div class="Zeile"><asp:CheckBox ID="mChekNurSollzeitTage" runat="server" Text="Nur an Tagen mit Sollzeit" Checked="true" /></div>
        <div class="Zeile"><asp:RadioButton ID="mRadioSollarbeitszeit" runat="server" GroupName="Dauer" Text="Sollarbeitszeit" Checked="true" AutoPostBack="true" />
            <asp:RadioButton ID="mRadioFixeDauer" runat="server" GroupName="Dauer" Text="Fixe Dauer" AutoPostBack="true" />
            <asp:TextBox ID="mTextDauer" runat="server" CssClass="Zeit" /></div>
        <div class="Zeile"><asp:Label ID="mLabelKommentar" runat="server" Text="Kommentar" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextKommentar" runat="server" TextMode="MultiLine" Rows="3" /></div>
        <div class="Zeile"><asp:CustomValidator ID="mValidator" runat="server" CssClass="Fehlertext" Display="Dynamic" /></div>
        <div class="Zeile">
            <asp:Button ID="mButtonSpeichern" runat="server" Text="Speichern" OnClick="mButtonSpeichern_Click" />
            <asp:Button ID="mButtonAbbrechen" runat="server" Text="Abbrechen" CausesValidation="false" OnClick="mButtonAbbrechen_Click" /></div>
    </asp:Panel>
</asp:Content>
