<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Antrag" Title="Antrag" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="Panel1" runat="server" CssClass="Formular">
        <div class="Zeile"><asp:Label ID="mLabelMitarbeiter" runat="server" Text="Mitarbeiter" CssClass="Beschriftung" />
            <tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" NurMitarbeiterWählbar="true" /></div>
        <div class="Zeile"><asp:Label ID="mLabelAntragsart" runat="server" Text="Antragsart" CssClass="Beschriftung" />
            <asp:DropDownList ID="mComboAntragsarten" runat="server" AutoPostBack="true" OnSelectedIndexChanged="mComboAntragsarten_SelectedIndexChanged" /></div>
        <div class="Zeile"><asp:Label ID="mLabelVon" runat="server" Text="Von" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextDatumVon" runat="server" CssClass="Datum" />
            <asp:Button ID="mButtonKalenderVon" runat="server" Text="..." CausesValidation="false" OnClick="mButtonKalenderVon_Click" />
            <asp:Calendar ID="mKalenderVon" runat="server" Visible="false" FirstDayOfWeek="Monday" CssClass="Kalender" OnSelectionChanged="mKalenderVon_SelectionChanged" /></div>
        <div class="Zeile"><asp:Label ID="mLabelBisundMit" runat="server" Text="Bis und mit" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextDatumBis" runat="server" CssClass="Datum" />
            <asp:Button ID="mButtonKalenderBis" runat="server" Text="..." CausesValidation="false" OnClick="mButtonKalenderBis_Click" />
            <asp:Calendar ID="mKalenderBis" runat="server" Visible="false" FirstDayOfWeek="Monday" CssClass="Kalender" OnSelectionChanged="mKalenderBis_SelectionChanged" /></div>
        <asp:Panel ID="mPanelGanzerTag" runat="server" CssClass="Zeile">
            <asp:RadioButton ID="mRadioGanzerTag" runat="server" GroupName="ArtDerDauer" Text="Ganzer Tag" /></asp:Panel>
        <asp:Panel ID="mPanelHalberTag" runat="server" CssClass="Zeile">
            <asp:RadioButton ID="mRadioHalberTag" runat="server" GroupName="ArtDerDauer" Text="Halber Tag" /></asp:Panel>
        <asp:Panel ID="mPanelIndProzentzahl" runat="server" CssClass="Zeile">
            <asp:RadioButton ID="mRadioIndProzentzahl" runat="server" GroupName="ArtDerDauer" Text="Individuell" />
            <asp:TextBox ID="mTextIndProzentzahl" runat="server" CssClass="Zeit" />
            <asp:Label ID="mLabelIndProzentzahl2" runat="server" Text="% der Sollzeit" /></asp:Panel>
        <asp:Panel ID="mPanelIndividuelleDauer" runat="server" CssClass="Zeile">
            <asp:RadioButton ID="mRadioDauer" runat="server" GroupName="ArtDerDauer" Text="Zeiten" />
            <asp:Label ID="mLabelStart" runat="server" Text="Start" /> <asp:TextBox ID="mTextVon" runat="server" CssClass="Zeit" />
            <asp:Label ID="mLabelStop" runat="server" Text="Stop" /> <asp:TextBox ID="mTextBis" runat="server" CssClass="Zeit" />
            <asp:Label ID="mLabelDauer" runat="server" Text="Dauer" /> <asp:TextBox ID="mTextDauer" runat="server" CssClass="Zeit" /></asp:Panel>
        <div class="Zeile"><asp:Label ID="mLabelBeschreibung" runat="server" Text="Beschreibung" CssClass="Beschriftung" />
            <asp:TextBox ID="mTextKommentar" runat="server" TextMode="MultiLine" Rows="3" /></div>
        <asp:Panel ID="mPanelStellvertreter" runat="server" CssClass="Zeile">
            <asp:Label ID="mLabelStellvertretung" runat="server" Text="Stellvertretung" CssClass="Beschriftung" />
            <tsz:MitarbeiterOEDropDown ID="mStellvertreterDropDown" runat="server" /></asp:Panel>
        <div class="Zeile"><asp:CustomValidator ID="mValidator" runat="server" CssClass="Fehlertext" Display="Dynamic" /></div>
        <div class="Zeile">
            <asp:Button ID="mButtonSpeichern" runat="server" Text="Speichern" OnClick="mButtonSpeichern_Click" />
            <asp:Button ID="mButtonAbbrechen" runat="server" Text="Abbrechen" CausesValidation="false" OnClick="mButtonAbbrechen_Click" /></div>
    </asp:Panel>
</asp:Content>
