<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.BuchungsRapport" Title="Buchungsrapport" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="mPanelKnöpfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mButtonSpeichernOben" runat="server" Text="Speichern" OnClick="mButtonSpeichern_Click" />
        <asp:LinkButton ID="mAntrag" runat="server" Text="Antrag" OnClientClick="location.href='Antrag.aspx';return false;" />
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <div class="Filter"><tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" NurMitarbeiterWählbar="true" /></div>
    <asp:Panel ID="mRapportBereich" runat="server" CssClass="Rapport" />
    <div class="RapportTotal">
        <asp:Label ID="mLabelWochentotal" runat="server" Text="Total" />
        <asp:Label ID="mLabelSoll" runat="server" Text="Soll" /> <%= Model == null ? "" : Model._Soll %>
        <asp:Label ID="mLabelIst" runat="server" Text="Ist" /> <%= Model == null ? "" : Model._Ist %>
        <asp:Label ID="mLabelDiff" runat="server" Text="Diff." /> <%= Model == null ? "" : Model._Diff %>
    </div>
</asp:Content>
