<%@ Page Language="C#" MasterPageFile="~/IntranetMaster.Master" AutoEventWireup="true" Inherits="Cytanex.TimeSafeZeiterfassung.UI.Webclient.Antraege" Title="Anträge" %>
<%@ Register TagPrefix="tsz" TagName="MitarbeiterOEDropDown" Src="~/MitarbeiterOEDropDown.ascx" %>
<asp:Content ID="Content1" ContentPlaceHolderID="Detailbereich" runat="server">
    <asp:Panel ID="mPanelKnöpfe" runat="server" CssClass="Knoepfe">
        <asp:LinkButton ID="mAbmelden" runat="server" Text="Abmelden" OnClientClick="location.href='Anmelden.aspx';return false;" />
    </asp:Panel>
    <div class="Filter">
        <tsz:MitarbeiterOEDropDown ID="mMitarbeiterOEDropDown" runat="server" />
        <asp:DropDownList ID="mDropDownStatus" runat="server" AutoPostBack="true" />
    </div>
    <asp:Panel ID="Panel1" runat="server" CssClass="Liste">
        <asp:Repeater ID="mAnträgeRepeater" runat="server" OnItemDataBound="mAnträgeRepeater_ItemDataBound">
            <HeaderTemplate><table class="Tabelle"><tr><th></th><th>Art</th><th>Mitarbeiter</th><th>Beschreibung</th><th>Stellvertretung</th><th>Von</th><th>Bis</th><th>Dauer</th><th>Antragsdatum</th><th>Begründung</th><th></th></tr></HeaderTemplate>
            <ItemTemplate>
                <tr>
                    <td><asp:Image ID="mImageStatus" runat="server" CssClass="Status" AlternateText="" /><asp:Image ID="mMitarbeiterIcon" runat="server" CssClass="Status" AlternateText="" /></td>
                    <td><asp:Label ID="mArt" runat="server" /></td>
                    <td><asp:Label ID="mMitarbeiter" runat="server" /></td>
                    <td><asp:Label ID="mBeschreibung" runat="server" /></td>
                    <td><asp:Label ID="mStellvertretung" runat="server" /></td>
                    <td><asp:Label ID="mVon" runat="server" /></td>
                    <td><asp:Label ID="mBis" runat="server" /></td>
                    <td><asp:Label ID="mDauer" runat="server" /></td>
                    <td><asp:Label ID="mAntragsdatum" runat="server" /></td>
                    <td><asp:TextBox ID="mBegründung" runat="server" /></td>
                    <td><asp:ImageButton ID="mImageBewilligen" runat="server" CommandName="AntragBewilligen" ImageUrl="~/images/check_48.png" AlternateText="Bewilligen" ToolTip="Bewilligen" OnClick="mAktion_Click" />
                        <asp:ImageButton ID="mImageAblehnen" runat="server" CommandName="AntragAblehnen" ImageUrl="~/images/remove_48.png" AlternateText="Ablehnen" ToolTip="Ablehnen" OnClick="mAktion_Click" /></td>
                </tr>
            </ItemTemplate>
            <FooterTemplate></table></FooterTemplate>
        </asp:Repeater>
    </asp:Panel>
</asp:Content>
