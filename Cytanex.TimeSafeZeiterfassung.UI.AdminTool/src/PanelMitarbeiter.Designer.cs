namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.ComponentModel.Design;
    using System.Data;
    using System.Xml.XPath;

    using Infragistics.Win;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinExplorerBar;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;

    public partial class PanelMitarbeiter
    {
		
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelMitarbeiter));
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TBenutzer", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InAnwesenheitsübersichtAusblenden");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExchangeAllgKalenderAbgleichen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExchangeKalenderAbgleichen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AustrittsDatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Authentifizierungsmodus");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeraeteBenutzerNr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fingerabdruck1V2006");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fingerabdruck2V2006");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fingerabdruck1V2007");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Fingerabdruck2V2007");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeraeteKartenNr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeraetePasswort");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteModifikation");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nachname", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.None, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PersonalNummer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Pruefpunkt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Vorname");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_WebBenutzerName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_WebPasswort");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMailAdresse");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KostenstellenID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BerechtigungID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBerechtigung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_OrgEinheit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TOrgEinheit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TKostenstelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IstKostenstelleZugeordnet");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Passbild");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PassbildInfos");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PassbildInfosSindOK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PassbildInfosSindNichtOK");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mTelefonDirekt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TelefonDirekt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mTelefonIntern");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TelefonIntern");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mTelefonPrivat");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TelefonPrivat");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mTelefonMobil");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TelefonMobil");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mAdresse");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Adresse");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mNotizen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Notizen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mEMailPrivat");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EMailPrivat");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mPrivateMailVerwenden");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VerwendePrivEmailFürMailVersand");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mGeburtsdatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Geburtsdatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mAHVNummer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AHVNummer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mMailVersand");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MailVersandListe");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ErsterAbschluss");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatumErsterAbschluss");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzterAbschluss");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatumLetzterAbschluss");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AbschlüsseSortiertNachDatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StartdatumÄnderbar");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Startdatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mStartDatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ErstesAZModell");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AktuellestesAZModell");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AZModelleSortiertNachDatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CockpitDaten");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GültigesArbeitszeitModell");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SollzeitProWoche");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SollzeitProWocheInProzent");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_WeitereOrgEinheiten");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_WeitereOEs");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Orgeinheiten");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheiten");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sortierung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Sortierung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Stellvertretungen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheitID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VornameDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NachnameDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PersonalNummerDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebBenutzerName");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WebPasswort");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeräteBenutzerNr");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GerätePasswort");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeräteKartenNr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AktivDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AustrittsDatumDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuthentifizierungsmodusDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn94 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteÄnderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn95 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteModifikationDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn96 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BerechtigungIDDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn97 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PruefpunktDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn98 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fingerabdruck1v2006DB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn99 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fingerabdruck2v2006DB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn100 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fingerabdruck1v2007DB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn101 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("fingerabdruck2v2007DB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn102 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tempwebkey");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn103 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KostenstellenIDDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn104 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("emailadresseDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn105 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("passbildBytes");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn106 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("inanwesenheitsuebersichtausblendenByte");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn107 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Abschlüsse");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn108 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tAntrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn109 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tAntrag1");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn110 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBerechtigungDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn111 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tKostenstelleDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn112 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tOrgEinheitDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn113 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WeitereOrgEinheiten");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn114 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArbeitszeitModelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn115 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBuchung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn116 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tZeiteintrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn117 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Plantage");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn118 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PlanAbschluss");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn119 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExchangeKalenderAbgleichenDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn120 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ExchangeAllgKalenderAbgleichenDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn121 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SortierungDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn122 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StellvertretungenAlsStellvertreter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn123 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StellvertretungenAlsVertretener");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn124 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tAntragAlsStellvertreter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn125 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RowVersion");
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TBenutzerArbeitszeitModell", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn126 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn127 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn128 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn129 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FeiertagsKalenderID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn130 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GueltigAb", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn131 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AnzUrlaubstage");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn132 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AnzMinutenProUrlaubstag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn133 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AnzMinutenUrlaubProJahr");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn134 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn135 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammMontagID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn136 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammDienstagID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn137 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammMittwochID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn138 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammDonnerstagID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn139 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammFreitagID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn140 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammSamstagID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn141 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammSonntagID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn142 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammWoche");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn143 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AZRegelFeiertagID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn144 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AZRegelFeiertag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn145 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AZRegelMonatID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn146 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AZRegelMonat");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn147 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBenutzer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn148 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TWochenprogramm");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn149 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TFeiertagsKalender");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn150 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammDienstag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn151 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammDonnerstag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn152 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammFreitag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn153 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammMittwoch");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn154 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammMontag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn155 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammSamstag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn156 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProgrammSonntag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn157 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_StundenProUrlaubstag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn158 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_JahresanspruchUrlaub");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn159 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verteilen");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Verteilen");
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand3 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TAbschluss", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn160 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn161 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn162 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Datum", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn163 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn164 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaldoGleitzeit");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn165 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaldoZK3");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn166 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaldoZK4");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn167 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaldoZK5");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn168 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaldoZK6");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn169 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SaldoZK7");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn170 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SummeFerienbezug");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn171 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn172 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBenutzer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn173 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Buchungen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn174 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn175 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_GleitzeitSaldo");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn176 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK3Saldo");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn177 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK4Saldo");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn178 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK5Saldo");
			Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn179 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK6Saldo");
			Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn180 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK7Saldo");
			Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn181 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_SummeFerienbezug");
			Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TStellvertretung", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn182 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn183 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZuVertretenderMitarbeiterID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn184 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StellvertretenderMitarbeiterID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn185 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Von", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn186 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bis");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn187 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Beschreibung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn188 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn189 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZuVertretenderMitarbeiter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn190 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StellvertretenderMitarbeiter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn191 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_NameZuVertretenderMitarbeiter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn192 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_NameStellvertretenderMitarbeiter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn193 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheitZuVertretenderMitarbeiterBindung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn194 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgEinheitStellvertretenderMitarbeiterBindung");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar3 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar4 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktivieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ContainerOrgEinheit");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ContainerAnzeigeFilter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Karte drucken");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Importieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelExport");
			Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
			Infragistics.Win.Appearance appearance48 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.Appearance appearance49 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
			Infragistics.Win.Appearance appearance50 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.Appearance appearance51 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance52 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ContainerOrgEinheit");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("ContainerAnzeigeFilter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
			Infragistics.Win.Appearance appearance53 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Karte drucken");
			Infragistics.Win.Appearance appearance54 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
			Infragistics.Win.Appearance appearance55 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Importieren");
			Infragistics.Win.Appearance appearance56 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelExport");
			Infragistics.Win.Appearance appearance57 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktivieren");
			Infragistics.Win.Appearance appearance58 = new Infragistics.Win.Appearance();
			this.splitContainer2 = new System.Windows.Forms.SplitContainer();
			this.mGridMitarbeiter = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.mBindMitarbeiter = new System.Windows.Forms.BindingSource(this.components);
			this.mTabAnhänge = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mDropDownAnzeigeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mDropDownOrgEinheit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mGridMitarbeiterAZModell = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.mBindBenutzerAZModell = new System.Windows.Forms.BindingSource(this.components);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.mToolbarManagerAZModelle = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mGridAbschlüsse = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.mBindAbschlüsse = new System.Windows.Forms.BindingSource(this.components);
			this._ultraTabPageControl2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.mToolbarManagerAbschlüsse = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._ultraTabPageControl2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._ultraTabPageControl2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mGridStellvertretungen = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.mBindeStellvertretungen = new System.Windows.Forms.BindingSource(this.components);
			this.ultraToolbarsDockArea3 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.mToolbarManagerStellvertretungen = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this.ultraToolbarsDockArea4 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea2 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.ultraToolbarsDockArea1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.mDateiAuswahlSpeichern = new System.Windows.Forms.SaveFileDialog();
			this.mDateiAuswahlLesen = new System.Windows.Forms.OpenFileDialog();
			this.mToolbarManagerMitarbeiter = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
			this.Details.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGridMitarbeiter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindMitarbeiter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabAnhänge)).BeginInit();
			this.mTabAnhänge.SuspendLayout();
			this.ultraTabPageControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridMitarbeiterAZModell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindBenutzerAZModell)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerAZModelle)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGridAbschlüsse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindAbschlüsse)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerAbschlüsse)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGridStellvertretungen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeStellvertretungen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerStellvertretungen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerMitarbeiter)).BeginInit();
			this.SuspendLayout();
			// 
			// Details
			// 
			this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
			this.Details.Controls.Add(this.splitContainer2);
			resources.ApplyResources(this.Details, "Details");
			// 
			// splitContainer2
			// 
			resources.ApplyResources(this.splitContainer2, "splitContainer2");
			this.splitContainer2.Name = "splitContainer2";
			// 
			// splitContainer2.Panel1
			// 
			this.splitContainer2.Panel1.Controls.Add(this.mGridMitarbeiter);
			resources.ApplyResources(this.splitContainer2.Panel1, "splitContainer2.Panel1");
			// 
			// splitContainer2.Panel2
			// 
			this.splitContainer2.Panel2.Controls.Add(this.mTabAnhänge);
			// 
			// mGridMitarbeiter
			// 
			this.mGridMitarbeiter.DataSource = this.mBindMitarbeiter;
			ultraGridColumn1.Header.VisiblePosition = 80;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.Header.VisiblePosition = 63;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.Header.VisiblePosition = 102;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.Header.VisiblePosition = 101;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn13.Header");
			ultraGridColumn5.Header.VisiblePosition = 23;
			ultraGridColumn5.MinWidth = 100;
			ultraGridColumn5.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn5)).ForceApplyResources = "Header";
			ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn6.Header.VisiblePosition = 31;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn6.Width = 130;
			ultraGridColumn7.Header.VisiblePosition = 55;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn8, "ultraGridColumn3");
			resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn3.Header");
			ultraGridColumn8.Header.VisiblePosition = 11;
			ultraGridColumn8.MinWidth = 90;
			ultraGridColumn8.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn8.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Date;
			ultraGridColumn8.Width = 90;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn8)).ForceApplyResources = "|Header";
			ultraGridColumn9.Header.VisiblePosition = 56;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.Header.VisiblePosition = 35;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.Header.VisiblePosition = 38;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn12.Header.VisiblePosition = 41;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.Header.VisiblePosition = 46;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn14.Header.VisiblePosition = 47;
			ultraGridColumn14.Hidden = true;
			resources.ApplyResources(ultraGridColumn15.Header, "ultraGridColumn10.Header");
			ultraGridColumn15.Header.VisiblePosition = 6;
			ultraGridColumn15.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn15)).ForceApplyResources = "Header";
			ultraGridColumn16.Header.VisiblePosition = 44;
			ultraGridColumn16.Hidden = true;
			resources.ApplyResources(ultraGridColumn17, "ultraGridColumn12");
			ultraGridColumn17.Header.VisiblePosition = 65;
			ultraGridColumn17.Hidden = true;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn17)).ForceApplyResources = "";
			resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn14.Header");
			ultraGridColumn18.Header.VisiblePosition = 0;
			ultraGridColumn18.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn18)).ForceApplyResources = "Header";
			ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn19.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn19.Header, "ultraGridColumn15.Header");
			ultraGridColumn19.Header.VisiblePosition = 5;
			ultraGridColumn19.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn19)).ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumn20, "ultraGridColumn16");
			resources.ApplyResources(ultraGridColumn20.Header, "ultraGridColumn16.Header");
			ultraGridColumn20.Header.VisiblePosition = 21;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn20)).ForceApplyResources = "|Header";
			resources.ApplyResources(ultraGridColumn21.Header, "ultraGridColumn17.Header");
			ultraGridColumn21.Header.VisiblePosition = 1;
			ultraGridColumn21.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn21)).ForceApplyResources = "Header";
			ultraGridColumn22.Header.VisiblePosition = 85;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.Header.VisiblePosition = 86;
			ultraGridColumn23.Hidden = true;
			resources.ApplyResources(ultraGridColumn24.Header, "ultraGridColumn22.Header");
			ultraGridColumn24.Header.VisiblePosition = 8;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn24)).ForceApplyResources = "Header";
			ultraGridColumn25.Header.VisiblePosition = 64;
			ultraGridColumn25.Hidden = true;
			resources.ApplyResources(ultraGridColumn26.Header, "ultraGridColumn20.Header");
			ultraGridColumn26.Header.VisiblePosition = 9;
			ultraGridColumn26.MinWidth = 100;
			ultraGridColumn26.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn26)).ForceApplyResources = "Header";
			ultraGridColumn27.Header.VisiblePosition = 49;
			ultraGridColumn27.Hidden = true;
			ultraGridColumn28.Header.VisiblePosition = 27;
			ultraGridColumn28.Hidden = true;
			ultraGridColumn29.Header.VisiblePosition = 33;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn29.MinWidth = 100;
			ultraGridColumn29.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn29.Width = 120;
			ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn30.Header, "ultraGridColumn71.Header");
			ultraGridColumn30.Header.VisiblePosition = 4;
			ultraGridColumn30.MinWidth = 100;
			ultraGridColumn30.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn30.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn30)).ForceApplyResources = "Header";
			ultraGridColumn31.Header.VisiblePosition = 70;
			ultraGridColumn31.Hidden = true;
			ultraGridColumn32.Header.VisiblePosition = 71;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.Header.VisiblePosition = 29;
			ultraGridColumn33.Hidden = true;
			ultraGridColumn34.Header.VisiblePosition = 32;
			ultraGridColumn34.Hidden = true;
			ultraGridColumn35.Header.VisiblePosition = 34;
			ultraGridColumn35.Hidden = true;
			ultraGridColumn36.Header.VisiblePosition = 74;
			ultraGridColumn36.Hidden = true;
			ultraGridColumn37.Header.VisiblePosition = 79;
			ultraGridColumn37.Hidden = true;
			ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn38.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn38.Header, "ultraGridColumn125.Header");
			ultraGridColumn38.Header.VisiblePosition = 15;
			ultraGridColumn38.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn38)).ForceApplyResources = "Header";
			ultraGridColumn39.Header.VisiblePosition = 81;
			ultraGridColumn39.Hidden = true;
			ultraGridColumn40.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn40.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn40.Header, "ultraGridColumn126.Header");
			ultraGridColumn40.Header.VisiblePosition = 16;
			ultraGridColumn40.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn40)).ForceApplyResources = "Header";
			ultraGridColumn41.Header.VisiblePosition = 84;
			ultraGridColumn41.Hidden = true;
			ultraGridColumn42.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn42.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn42.Header, "ultraGridColumn127.Header");
			ultraGridColumn42.Header.VisiblePosition = 18;
			ultraGridColumn42.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn42)).ForceApplyResources = "Header";
			ultraGridColumn43.Header.VisiblePosition = 87;
			ultraGridColumn43.Hidden = true;
			ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn44.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn44.Header, "ultraGridColumn128.Header");
			ultraGridColumn44.Header.VisiblePosition = 17;
			ultraGridColumn44.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn44)).ForceApplyResources = "Header";
			ultraGridColumn45.Header.VisiblePosition = 89;
			ultraGridColumn45.Hidden = true;
			ultraGridColumn46.Header.VisiblePosition = 90;
			ultraGridColumn46.Hidden = true;
			ultraGridColumn47.Header.VisiblePosition = 92;
			ultraGridColumn47.Hidden = true;
			ultraGridColumn48.Header.VisiblePosition = 91;
			ultraGridColumn48.Hidden = true;
			ultraGridColumn49.Header.VisiblePosition = 95;
			ultraGridColumn49.Hidden = true;
			ultraGridColumn50.Header.VisiblePosition = 93;
			ultraGridColumn50.Hidden = true;
			ultraGridColumn51.Header.VisiblePosition = 51;
			ultraGridColumn51.Hidden = true;
			ultraGridColumn52.Header.VisiblePosition = 53;
			ultraGridColumn52.Hidden = true;
			ultraGridColumn53.Header.VisiblePosition = 94;
			ultraGridColumn53.Hidden = true;
			ultraGridColumn54.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn54.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn54.Header.VisiblePosition = 19;
			ultraGridColumn54.Width = 120;
			resources.ApplyResources(ultraGridColumn54.Header, "ultraGridColumn132.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn54)).ForceApplyResources = "Header";
			ultraGridColumn55.Header.VisiblePosition = 96;
			ultraGridColumn55.Hidden = true;
			ultraGridColumn56.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn56.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn56.Header, "ultraGridColumn134.Header");
			ultraGridColumn56.Header.VisiblePosition = 20;
			ultraGridColumn56.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn56)).ForceApplyResources = "Header";
			ultraGridColumn57.Header.VisiblePosition = 50;
			ultraGridColumn57.Hidden = true;
			ultraGridColumn58.Header.VisiblePosition = 109;
			ultraGridColumn58.Hidden = true;
			ultraGridColumn59.Header.VisiblePosition = 97;
			ultraGridColumn59.Hidden = true;
			ultraGridColumn60.Header.VisiblePosition = 99;
			ultraGridColumn60.Hidden = true;
			ultraGridColumn61.Header.VisiblePosition = 98;
			ultraGridColumn61.Hidden = true;
			resources.ApplyResources(ultraGridColumn62, "ultraGridColumn30");
			resources.ApplyResources(ultraGridColumn62.Header, "ultraGridColumn30.Header");
			ultraGridColumn62.Header.VisiblePosition = 22;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn62)).ForceApplyResources = "|Header";
			ultraGridColumn63.Header.VisiblePosition = 110;
			ultraGridColumn63.Hidden = true;
			ultraGridColumn64.Header.VisiblePosition = 83;
			ultraGridColumn64.Hidden = true;
			ultraGridColumn65.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn65.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn65, "ultraGridColumn76");
			ultraGridColumn65.Header.VisiblePosition = 10;
			resources.ApplyResources(ultraGridColumn65.Header, "ultraGridColumn76.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn65)).ForceApplyResources = "|Header";
			ultraGridColumn66.Header.VisiblePosition = 68;
			ultraGridColumn66.Hidden = true;
			ultraGridColumn67.Header.VisiblePosition = 76;
			ultraGridColumn67.Hidden = true;
			ultraGridColumn68.Header.VisiblePosition = 88;
			ultraGridColumn68.Hidden = true;
			ultraGridColumn69.Header.VisiblePosition = 111;
			ultraGridColumn69.Hidden = true;
			ultraGridColumn70.Header.VisiblePosition = 82;
			ultraGridColumn70.Hidden = true;
			ultraGridColumn71.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn71.Header, "ultraGridColumn69.Header");
			ultraGridColumn71.Header.VisiblePosition = 12;
			ultraGridColumn71.Width = 164;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn71)).ForceApplyResources = "Header";
			ultraGridColumn72.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance1, "appearance1");
			ultraGridColumn72.CellAppearance = appearance1;
			resources.ApplyResources(ultraGridColumn72.Header, "ultraGridColumn141.Header");
			ultraGridColumn72.Header.VisiblePosition = 13;
			ultraGridColumn72.Width = 60;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn72)).ForceApplyResources = "Header";
			ultraGridColumn73.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance2, "appearance2");
			ultraGridColumn73.CellAppearance = appearance2;
			resources.ApplyResources(ultraGridColumn73.Header, "ultraGridColumn154.Header");
			ultraGridColumn73.Header.VisiblePosition = 14;
			ultraGridColumn73.Width = 60;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn73)).ForceApplyResources = "Header";
			ultraGridColumn74.Header.VisiblePosition = 108;
			ultraGridColumn74.Hidden = true;
			ultraGridColumn75.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn75.Header, "ultraGridColumn70.Header");
			ultraGridColumn75.Header.VisiblePosition = 3;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn75)).ForceApplyResources = "Header";
			ultraGridColumn76.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn76.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn76.Header.VisiblePosition = 54;
			ultraGridColumn76.Hidden = true;
			ultraGridColumn77.Header.VisiblePosition = 112;
			ultraGridColumn77.Hidden = true;
			ultraGridColumn78.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn78.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn78.Header.VisiblePosition = 24;
			resources.ApplyResources(ultraGridColumn78.Header, "ultraGridColumn159.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn78)).ForceApplyResources = "Header";
			ultraGridColumn79.Header.VisiblePosition = 72;
			ultraGridColumn79.Hidden = true;
			ultraGridColumn80.Header.VisiblePosition = 113;
			ultraGridColumn80.Hidden = true;
			ultraGridColumn81.Header.VisiblePosition = 25;
			ultraGridColumn81.Hidden = true;
			resources.ApplyResources(ultraGridColumn82.Header, "ultraGridColumn79.Header");
			ultraGridColumn82.Header.VisiblePosition = 2;
			ultraGridColumn82.MinWidth = 100;
			ultraGridColumn82.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn82.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn82)).ForceApplyResources = "Header";
			ultraGridColumn83.Header.VisiblePosition = 26;
			ultraGridColumn83.Hidden = true;
			ultraGridColumn84.Header.VisiblePosition = 28;
			ultraGridColumn84.Hidden = true;
			ultraGridColumn85.Header.VisiblePosition = 30;
			ultraGridColumn85.Hidden = true;
			ultraGridColumn86.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn86.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn86.Header, "ultraGridColumn18.Header");
			ultraGridColumn86.Header.VisiblePosition = 7;
			ultraGridColumn86.MinWidth = 100;
			ultraGridColumn86.Width = 140;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn86)).ForceApplyResources = "Header";
			ultraGridColumn87.Header.VisiblePosition = 67;
			ultraGridColumn87.Hidden = true;
			resources.ApplyResources(appearance3, "appearance3");
			ultraGridColumn88.CellAppearance = appearance3;
			resources.ApplyResources(ultraGridColumn88.Header, "ultraGridColumn80.Header");
			ultraGridColumn88.Header.VisiblePosition = 36;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn88)).ForceApplyResources = "Header";
			ultraGridColumn89.Header.VisiblePosition = 39;
			ultraGridColumn89.Hidden = true;
			ultraGridColumn90.Header.VisiblePosition = 42;
			ultraGridColumn90.Hidden = true;
			ultraGridColumn91.Header.VisiblePosition = 45;
			ultraGridColumn91.Hidden = true;
			ultraGridColumn92.Header.VisiblePosition = 37;
			ultraGridColumn92.Hidden = true;
			ultraGridColumn93.Header.VisiblePosition = 40;
			ultraGridColumn93.Hidden = true;
			ultraGridColumn94.Header.VisiblePosition = 48;
			ultraGridColumn94.Hidden = true;
			ultraGridColumn95.Header.VisiblePosition = 43;
			ultraGridColumn95.Hidden = true;
			ultraGridColumn96.Header.VisiblePosition = 100;
			ultraGridColumn96.Hidden = true;
			ultraGridColumn97.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn97.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn97, "ultraGridColumn107");
			resources.ApplyResources(ultraGridColumn97.Header, "ultraGridColumn107.Header");
			ultraGridColumn97.Header.VisiblePosition = 60;
			ultraGridColumn97.Hidden = true;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn97)).ForceApplyResources = "|Header";
			ultraGridColumn98.Header.VisiblePosition = 52;
			ultraGridColumn98.Hidden = true;
			ultraGridColumn99.Header.VisiblePosition = 57;
			ultraGridColumn99.Hidden = true;
			ultraGridColumn100.Header.VisiblePosition = 58;
			ultraGridColumn100.Hidden = true;
			ultraGridColumn101.Header.VisiblePosition = 61;
			ultraGridColumn101.Hidden = true;
			ultraGridColumn102.Header.VisiblePosition = 62;
			ultraGridColumn102.Hidden = true;
			ultraGridColumn103.Header.VisiblePosition = 103;
			ultraGridColumn103.Hidden = true;
			ultraGridColumn104.Header.VisiblePosition = 66;
			ultraGridColumn104.Hidden = true;
			ultraGridColumn105.Header.VisiblePosition = 73;
			ultraGridColumn105.Hidden = true;
			ultraGridColumn106.Header.VisiblePosition = 69;
			ultraGridColumn106.Hidden = true;
			ultraGridColumn107.Header.VisiblePosition = 114;
			ultraGridColumn107.Hidden = true;
			ultraGridColumn108.Header.VisiblePosition = 115;
			ultraGridColumn108.Hidden = true;
			ultraGridColumn109.Header.VisiblePosition = 116;
			ultraGridColumn109.Hidden = true;
			ultraGridColumn110.Header.VisiblePosition = 75;
			ultraGridColumn110.Hidden = true;
			ultraGridColumn111.Header.VisiblePosition = 77;
			ultraGridColumn111.Hidden = true;
			ultraGridColumn112.Header.VisiblePosition = 78;
			ultraGridColumn112.Hidden = true;
			ultraGridColumn113.Header.VisiblePosition = 117;
			ultraGridColumn113.Hidden = true;
			ultraGridColumn114.Header.VisiblePosition = 118;
			ultraGridColumn114.Hidden = true;
			ultraGridColumn115.Header.VisiblePosition = 119;
			ultraGridColumn115.Hidden = true;
			ultraGridColumn116.Header.VisiblePosition = 120;
			ultraGridColumn116.Hidden = true;
			ultraGridColumn117.Header.VisiblePosition = 121;
			ultraGridColumn117.Hidden = true;
			ultraGridColumn118.Header.VisiblePosition = 59;
			ultraGridColumn118.Hidden = true;
			ultraGridColumn119.Header.VisiblePosition = 104;
			ultraGridColumn119.Hidden = true;
			ultraGridColumn120.Header.VisiblePosition = 105;
			ultraGridColumn120.Hidden = true;
			ultraGridColumn121.Header.VisiblePosition = 106;
			ultraGridColumn121.Hidden = true;
			ultraGridColumn122.Header.VisiblePosition = 122;
			ultraGridColumn122.Hidden = true;
			ultraGridColumn123.Header.VisiblePosition = 123;
			ultraGridColumn123.Hidden = true;
			ultraGridColumn124.Header.VisiblePosition = 124;
			ultraGridColumn124.Hidden = true;
			ultraGridColumn125.Header.VisiblePosition = 107;
			ultraGridColumn125.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn32,
            ultraGridColumn33,
            ultraGridColumn34,
            ultraGridColumn35,
            ultraGridColumn36,
            ultraGridColumn37,
            ultraGridColumn38,
            ultraGridColumn39,
            ultraGridColumn40,
            ultraGridColumn41,
            ultraGridColumn42,
            ultraGridColumn43,
            ultraGridColumn44,
            ultraGridColumn45,
            ultraGridColumn46,
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92,
            ultraGridColumn93,
            ultraGridColumn94,
            ultraGridColumn95,
            ultraGridColumn96,
            ultraGridColumn97,
            ultraGridColumn98,
            ultraGridColumn99,
            ultraGridColumn100,
            ultraGridColumn101,
            ultraGridColumn102,
            ultraGridColumn103,
            ultraGridColumn104,
            ultraGridColumn105,
            ultraGridColumn106,
            ultraGridColumn107,
            ultraGridColumn108,
            ultraGridColumn109,
            ultraGridColumn110,
            ultraGridColumn111,
            ultraGridColumn112,
            ultraGridColumn113,
            ultraGridColumn114,
            ultraGridColumn115,
            ultraGridColumn116,
            ultraGridColumn117,
            ultraGridColumn118,
            ultraGridColumn119,
            ultraGridColumn120,
            ultraGridColumn121,
            ultraGridColumn122,
            ultraGridColumn123,
            ultraGridColumn124,
            ultraGridColumn125});
			ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
			ultraGridBand1.HeaderVisible = true;
			ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridMitarbeiter.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.mGridMitarbeiter.DisplayLayout.InterBandSpacing = 10;
			this.mGridMitarbeiter.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridMitarbeiter.DisplayLayout.MaxBandDepth = 1;
			this.mGridMitarbeiter.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridMitarbeiter.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridMitarbeiter.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridMitarbeiter.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridMitarbeiter.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
			this.mGridMitarbeiter.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridMitarbeiter.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
			this.mGridMitarbeiter.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.mGridMitarbeiter.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.mGridMitarbeiter.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.mGridMitarbeiter.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			this.mGridMitarbeiter.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.mGridMitarbeiter.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			this.mGridMitarbeiter.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.mGridMitarbeiter.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.mGridMitarbeiter.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.mGridMitarbeiter.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridMitarbeiter.DisplayLayout.Override.RowSelectorWidth = 15;
			this.mGridMitarbeiter.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.mGridMitarbeiter.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridMitarbeiter.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
			this.mGridMitarbeiter.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.mGridMitarbeiter.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.mGridMitarbeiter.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.mGridMitarbeiter.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.mGridMitarbeiter.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.mGridMitarbeiter.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(this.mGridMitarbeiter, "mGridMitarbeiter");
			this.mGridMitarbeiter.Name = "mGridMitarbeiter";
			this.mGridMitarbeiter.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridMitarbeiter_InitializeRow);
			this.mGridMitarbeiter.AfterRowActivate += new System.EventHandler(this.mGridMitarbeiter_AfterRowActivate);
			this.mGridMitarbeiter.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
			this.mGridMitarbeiter.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.mGridMitarbeiter_BeforeCellUpdate);
			this.mGridMitarbeiter.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
			this.mGridMitarbeiter.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridMitarbeiter_DoubleClickRow);
			this.mGridMitarbeiter.Click += new System.EventHandler(this.mGrid_Click);
			// 
			// mBindMitarbeiter
			// 
			this.mBindMitarbeiter.AllowNew = true;
			this.mBindMitarbeiter.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer);
			// 
			// mTabAnhänge
			// 
			this.mTabAnhänge.Controls.Add(this.ultraTabSharedControlsPage1);
			this.mTabAnhänge.Controls.Add(this.ultraTabPageControl1);
			this.mTabAnhänge.Controls.Add(this.ultraTabPageControl2);
			this.mTabAnhänge.Controls.Add(this.ultraTabPageControl3);
			resources.ApplyResources(this.mTabAnhänge, "mTabAnhänge");
			this.mTabAnhänge.Name = "mTabAnhänge";
			this.mTabAnhänge.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.mTabAnhänge.TabLayoutStyle = Infragistics.Win.UltraWinTabs.TabLayoutStyle.SingleRowTabsPerRow;
			appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.config_32;
			ultraTab1.Appearance = appearance4;
			ultraTab1.FixedWidth = 150;
			ultraTab1.Key = "TabArbeitszeitmodell";
			ultraTab1.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab1, "ultraTab1");
			((Infragistics.Shared.SubObjectBase)(ultraTab1)).ForceApplyResources = "";
			appearance5.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.lock_32;
			ultraTab2.Appearance = appearance5;
			ultraTab2.FixedWidth = 150;
			ultraTab2.Key = "TabAbschlüsse";
			ultraTab2.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources(ultraTab2, "ultraTab2");
			((Infragistics.Shared.SubObjectBase)(ultraTab2)).ForceApplyResources = "";
			appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.group_32;
			ultraTab3.Appearance = appearance6;
			ultraTab3.Key = "TabStellvertretungen";
			ultraTab3.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab3, "ultraTab3");
			((Infragistics.Shared.SubObjectBase)(ultraTab3)).ForceApplyResources = "";
			this.mTabAnhänge.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3});
			this.mTabAnhänge.TabSize = new System.Drawing.Size(0, 25);
			this.mTabAnhänge.TabsPerRow = 5;
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.mDropDownAnzeigeFilter);
			this.ultraTabPageControl1.Controls.Add(this.mDropDownOrgEinheit);
			this.ultraTabPageControl1.Controls.Add(this.mGridMitarbeiterAZModell);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl1.Controls.Add(this._ultraTabPageControl1_Toolbars_Dock_Area_Top);
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// mDropDownAnzeigeFilter
			// 
			this.mDropDownAnzeigeFilter._NullIstErlaubt = false;
			this.mDropDownAnzeigeFilter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownAnzeigeFilter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownAnzeigeFilter.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownAnzeigeFilter, "mDropDownAnzeigeFilter");
			this.mDropDownAnzeigeFilter.Name = "mDropDownAnzeigeFilter";
			this.mDropDownAnzeigeFilter.Nullable = false;
			// 
			// mDropDownOrgEinheit
			// 
			this.mDropDownOrgEinheit._NullIstErlaubt = false;
			this.mDropDownOrgEinheit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownOrgEinheit.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownOrgEinheit.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownOrgEinheit, "mDropDownOrgEinheit");
			this.mDropDownOrgEinheit.Name = "mDropDownOrgEinheit";
			this.mDropDownOrgEinheit.Nullable = false;
			// 
			// mGridMitarbeiterAZModell
			// 
			this.mGridMitarbeiterAZModell.DataSource = this.mBindBenutzerAZModell;
			ultraGridColumn126.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn126.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn126.Header.VisiblePosition = 3;
			ultraGridColumn126.Hidden = true;
			resources.ApplyResources(ultraGridColumn127.Header, "ultraGridColumn41.Header");
			ultraGridColumn127.Header.VisiblePosition = 1;
			ultraGridColumn127.MinWidth = 140;
			ultraGridColumn127.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn127)).ForceApplyResources = "Header";
			ultraGridColumn128.Header.VisiblePosition = 4;
			ultraGridColumn128.Hidden = true;
			ultraGridColumn129.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn129.Header, "ultraGridColumn43.Header");
			ultraGridColumn129.Header.VisiblePosition = 10;
			ultraGridColumn129.MinWidth = 100;
			ultraGridColumn129.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn129)).ForceApplyResources = "Header";
			ultraGridColumn130.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance7, "appearance4");
			ultraGridColumn130.CellAppearance = appearance7;
			resources.ApplyResources(appearance8, "appearance5");
			ultraGridColumn130.Header.Appearance = appearance8;
			resources.ApplyResources(ultraGridColumn130.Header, "ultraGridColumn39.Header");
			ultraGridColumn130.Header.VisiblePosition = 0;
			ultraGridColumn130.MaxWidth = 90;
			ultraGridColumn130.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			resources.ApplyResources(ultraGridColumn130, "ultraGridColumn39");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn130)).ForceApplyResources = "|Header";
			ultraGridColumn131.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance9, "appearance6");
			ultraGridColumn131.CellAppearance = appearance9;
			ultraGridColumn131.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn131, "ultraGridColumn38");
			resources.ApplyResources(appearance10, "appearance7");
			ultraGridColumn131.Header.Appearance = appearance10;
			resources.ApplyResources(ultraGridColumn131.Header, "ultraGridColumn38.Header");
			ultraGridColumn131.Header.VisiblePosition = 6;
			ultraGridColumn131.Hidden = true;
			ultraGridColumn131.MinWidth = 100;
			ultraGridColumn131.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn131.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn131)).ForceApplyResources = "|Header";
			ultraGridColumn132.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn132.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn132.Header.VisiblePosition = 9;
			ultraGridColumn132.Hidden = true;
			ultraGridColumn132.MinWidth = 100;
			ultraGridColumn132.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn132.Width = 120;
			ultraGridColumn133.Header.VisiblePosition = 7;
			ultraGridColumn133.Hidden = true;
			ultraGridColumn134.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn134.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn134.Header, "ultraGridColumn40.Header");
			ultraGridColumn134.Header.VisiblePosition = 31;
			ultraGridColumn134.MinWidth = 100;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn134)).ForceApplyResources = "Header";
			ultraGridColumn135.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn135.Header, "ultraGridColumn44.Header");
			ultraGridColumn135.Header.VisiblePosition = 12;
			ultraGridColumn135.MinWidth = 100;
			ultraGridColumn135.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn135)).ForceApplyResources = "Header";
			ultraGridColumn136.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn136.Header, "ultraGridColumn49.Header");
			ultraGridColumn136.Header.VisiblePosition = 14;
			ultraGridColumn136.MinWidth = 100;
			ultraGridColumn136.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn136)).ForceApplyResources = "Header";
			ultraGridColumn137.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn137.Header, "ultraGridColumn45.Header");
			ultraGridColumn137.Header.VisiblePosition = 16;
			ultraGridColumn137.MinWidth = 100;
			ultraGridColumn137.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn137)).ForceApplyResources = "Header";
			ultraGridColumn138.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn138.Header, "ultraGridColumn50.Header");
			ultraGridColumn138.Header.VisiblePosition = 19;
			ultraGridColumn138.MinWidth = 100;
			ultraGridColumn138.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn138)).ForceApplyResources = "Header";
			ultraGridColumn139.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn139.Header, "ultraGridColumn46.Header");
			ultraGridColumn139.Header.VisiblePosition = 21;
			ultraGridColumn139.MinWidth = 100;
			ultraGridColumn139.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn139)).ForceApplyResources = "Header";
			ultraGridColumn140.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn140.Header, "ultraGridColumn47.Header");
			ultraGridColumn140.Header.VisiblePosition = 23;
			ultraGridColumn140.MinWidth = 100;
			ultraGridColumn140.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn140)).ForceApplyResources = "Header";
			ultraGridColumn141.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn141.Header, "ultraGridColumn48.Header");
			ultraGridColumn141.Header.VisiblePosition = 25;
			ultraGridColumn141.MinWidth = 100;
			ultraGridColumn141.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn141)).ForceApplyResources = "Header";
			ultraGridColumn142.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn142.Header, "ultraGridColumn51.Header");
			ultraGridColumn142.Header.VisiblePosition = 28;
			ultraGridColumn142.MinWidth = 100;
			ultraGridColumn142.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn142)).ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumn143.Header, "ultraGridColumn143.Header");
			ultraGridColumn143.Header.VisiblePosition = 26;
			ultraGridColumn143.MinWidth = 100;
			ultraGridColumn143.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn143.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn143)).ForceApplyResources = "Header";
			ultraGridColumn144.Header.VisiblePosition = 18;
			ultraGridColumn144.Hidden = true;
			ultraGridColumn145.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn145.Header, "ultraGridColumn77.Header");
			ultraGridColumn145.Header.VisiblePosition = 30;
			ultraGridColumn145.MinWidth = 100;
			ultraGridColumn145.Width = 120;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn145)).ForceApplyResources = "Header";
			ultraGridColumn146.Header.VisiblePosition = 29;
			ultraGridColumn146.Hidden = true;
			ultraGridColumn147.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn147.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn147.Header.VisiblePosition = 8;
			ultraGridColumn147.Hidden = true;
			ultraGridColumn148.Header.VisiblePosition = 27;
			ultraGridColumn148.Hidden = true;
			ultraGridColumn149.Header.VisiblePosition = 5;
			ultraGridColumn149.Hidden = true;
			ultraGridColumn150.Header.VisiblePosition = 13;
			ultraGridColumn150.Hidden = true;
			ultraGridColumn151.Header.VisiblePosition = 17;
			ultraGridColumn151.Hidden = true;
			ultraGridColumn152.Header.VisiblePosition = 20;
			ultraGridColumn152.Hidden = true;
			ultraGridColumn153.Header.VisiblePosition = 15;
			ultraGridColumn153.Hidden = true;
			ultraGridColumn154.Header.VisiblePosition = 11;
			ultraGridColumn154.Hidden = true;
			ultraGridColumn155.Header.VisiblePosition = 22;
			ultraGridColumn155.Hidden = true;
			ultraGridColumn156.Header.VisiblePosition = 24;
			ultraGridColumn156.Hidden = true;
			ultraGridColumn157.Header.VisiblePosition = 32;
			ultraGridColumn157.Hidden = true;
			ultraGridColumn158.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance11, "appearance8");
			ultraGridColumn158.CellAppearance = appearance11;
			ultraGridColumn158.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance12, "appearance9");
			ultraGridColumn158.Header.Appearance = appearance12;
			resources.ApplyResources(ultraGridColumn158.Header, "ultraGridColumn124.Header");
			ultraGridColumn158.Header.VisiblePosition = 2;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn158)).ForceApplyResources = "Header";
			ultraGridColumn159.Header.VisiblePosition = 33;
			ultraGridColumn159.Hidden = true;
			ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn126,
            ultraGridColumn127,
            ultraGridColumn128,
            ultraGridColumn129,
            ultraGridColumn130,
            ultraGridColumn131,
            ultraGridColumn132,
            ultraGridColumn133,
            ultraGridColumn134,
            ultraGridColumn135,
            ultraGridColumn136,
            ultraGridColumn137,
            ultraGridColumn138,
            ultraGridColumn139,
            ultraGridColumn140,
            ultraGridColumn141,
            ultraGridColumn142,
            ultraGridColumn143,
            ultraGridColumn144,
            ultraGridColumn145,
            ultraGridColumn146,
            ultraGridColumn147,
            ultraGridColumn148,
            ultraGridColumn149,
            ultraGridColumn150,
            ultraGridColumn151,
            ultraGridColumn152,
            ultraGridColumn153,
            ultraGridColumn154,
            ultraGridColumn155,
            ultraGridColumn156,
            ultraGridColumn157,
            ultraGridColumn158,
            ultraGridColumn159});
			ultraGridBand2.Header.Caption = resources.GetString("resource.Caption1");
			ultraGridBand2.HeaderVisible = true;
			ultraGridBand2.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridMitarbeiterAZModell.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.mGridMitarbeiterAZModell.DisplayLayout.InterBandSpacing = 10;
			this.mGridMitarbeiterAZModell.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridMitarbeiterAZModell.DisplayLayout.MaxBandDepth = 1;
			this.mGridMitarbeiterAZModell.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridMitarbeiterAZModell.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridMitarbeiterAZModell.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridMitarbeiterAZModell.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.RowSelectorWidth = 15;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.mGridMitarbeiterAZModell.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.mGridMitarbeiterAZModell.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.mGridMitarbeiterAZModell.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.mGridMitarbeiterAZModell.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.mGridMitarbeiterAZModell.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(this.mGridMitarbeiterAZModell, "mGridMitarbeiterAZModell");
			this.mGridMitarbeiterAZModell.Name = "mGridMitarbeiterAZModell";
			this.mGridMitarbeiterAZModell.AfterRowActivate += new System.EventHandler(this.mGridMitarbeiterAZModell_AfterRowActivate);
			this.mGridMitarbeiterAZModell.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
			this.mGridMitarbeiterAZModell.BeforeExitEditMode += new Infragistics.Win.UltraWinGrid.BeforeExitEditModeEventHandler(this.mGridMitarbeiterAZModell_BeforeExitEditMode);
			this.mGridMitarbeiterAZModell.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
			this.mGridMitarbeiterAZModell.CellDataError += new Infragistics.Win.UltraWinGrid.CellDataErrorEventHandler(this.mGridMitarbeiterAZModell_CellDataError);
			this.mGridMitarbeiterAZModell.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridMitarbeiterAZModell_DoubleClickRow);
			this.mGridMitarbeiterAZModell.Click += new System.EventHandler(this.mGrid_Click);
			// 
			// mBindBenutzerAZModell
			// 
			this.mBindBenutzerAZModell.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzerArbeitszeitModell);
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl1_Toolbars_Dock_Area_Left, "_ultraTabPageControl1_Toolbars_Dock_Area_Left");
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManagerAZModelle;
			// 
			// mToolbarManagerAZModelle
			// 
			this.mToolbarManagerAZModelle.DesignerFlags = 1;
			this.mToolbarManagerAZModelle.DockWithinContainer = this.ultraTabPageControl1;
			this.mToolbarManagerAZModelle.LockToolbars = true;
			this.mToolbarManagerAZModelle.ShowFullMenusDelay = 500;
			this.mToolbarManagerAZModelle.ShowQuickCustomizeButton = false;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.IsStockToolbar = false;
			buttonTool1.InstanceProps.IsFirstInGroup = true;
			buttonTool5.InstanceProps.IsFirstInGroup = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
			this.mToolbarManagerAZModelle.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			this.mToolbarManagerAZModelle.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAZModelle.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAZModelle.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAZModelle.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAZModelle.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAZModelle.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAZModelle.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance13.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.mToolbarManagerAZModelle.ToolbarSettings.Appearance = appearance13;
			this.mToolbarManagerAZModelle.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Left;
			this.mToolbarManagerAZModelle.ToolbarSettings.PaddingBottom = 5;
			this.mToolbarManagerAZModelle.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
			this.mToolbarManagerAZModelle.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			this.mToolbarManagerAZModelle.ToolbarSettings.ToolSpacing = 5;
			this.mToolbarManagerAZModelle.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
			appearance14.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
			buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
			resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool6)).ForceApplyResources = "SharedPropsInternal";
			appearance15.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_add_32;
			buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
			resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool7)).ForceApplyResources = "SharedPropsInternal";
			appearance16.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
			buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance16;
			resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool8)).ForceApplyResources = "SharedPropsInternal";
			appearance17.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
			buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
			resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool9)).ForceApplyResources = "SharedPropsInternal";
			appearance18.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.programs_favorites_32;
			buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance18;
			resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool10)).ForceApplyResources = "SharedPropsInternal";
			this.mToolbarManagerAZModelle.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
			this.mToolbarManagerAZModelle.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManagerAZModelle_ToolClick);
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl1_Toolbars_Dock_Area_Right, "_ultraTabPageControl1_Toolbars_Dock_Area_Right");
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManagerAZModelle;
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom, "_ultraTabPageControl1_Toolbars_Dock_Area_Bottom");
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManagerAZModelle;
			// 
			// _ultraTabPageControl1_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl1_Toolbars_Dock_Area_Top, "_ultraTabPageControl1_Toolbars_Dock_Area_Top");
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl1_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl1_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManagerAZModelle;
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.mGridAbschlüsse);
			this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Left);
			this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Right);
			this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom);
			this.ultraTabPageControl2.Controls.Add(this._ultraTabPageControl2_Toolbars_Dock_Area_Top);
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			// 
			// mGridAbschlüsse
			// 
			this.mGridAbschlüsse.DataSource = this.mBindAbschlüsse;
			ultraGridColumn160.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn160.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn160.Header.VisiblePosition = 0;
			ultraGridColumn160.Hidden = true;
			ultraGridColumn161.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn161.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn161.Header, "ultraGridColumn166.Header");
			ultraGridColumn161.Header.VisiblePosition = 2;
			ultraGridColumn161.MinWidth = 120;
			ultraGridColumn161.Width = 174;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn161)).ForceApplyResources = "Header";
			ultraGridColumn162.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn162.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn162.Header.VisiblePosition = 1;
			ultraGridColumn162.MinWidth = 80;
			resources.ApplyResources(ultraGridColumn162, "ultraGridColumn167");
			resources.ApplyResources(ultraGridColumn162.Header, "ultraGridColumn167.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn162)).ForceApplyResources = "|Header";
			ultraGridColumn163.Header.VisiblePosition = 11;
			ultraGridColumn163.Hidden = true;
			ultraGridColumn164.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance19, "appearance16");
			ultraGridColumn164.CellAppearance = appearance19;
			ultraGridColumn164.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance20, "appearance17");
			ultraGridColumn164.Header.Appearance = appearance20;
			ultraGridColumn164.Header.VisiblePosition = 12;
			ultraGridColumn164.Hidden = true;
			ultraGridColumn164.MinWidth = 60;
			ultraGridColumn164.Width = 60;
			resources.ApplyResources(ultraGridColumn164.Header, "ultraGridColumn169.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn164)).ForceApplyResources = "Header";
			ultraGridColumn165.Header.VisiblePosition = 13;
			ultraGridColumn165.Hidden = true;
			ultraGridColumn166.Header.VisiblePosition = 14;
			ultraGridColumn166.Hidden = true;
			ultraGridColumn167.Header.VisiblePosition = 15;
			ultraGridColumn167.Hidden = true;
			ultraGridColumn168.Header.VisiblePosition = 16;
			ultraGridColumn168.Hidden = true;
			ultraGridColumn169.Header.VisiblePosition = 17;
			ultraGridColumn169.Hidden = true;
			ultraGridColumn170.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance21, "appearance18");
			ultraGridColumn170.CellAppearance = appearance21;
			ultraGridColumn170.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance22, "appearance19");
			ultraGridColumn170.Header.Appearance = appearance22;
			ultraGridColumn170.Header.VisiblePosition = 20;
			ultraGridColumn170.Hidden = true;
			ultraGridColumn170.MinWidth = 70;
			ultraGridColumn170.Width = 70;
			resources.ApplyResources(ultraGridColumn170.Header, "ultraGridColumn175.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn170)).ForceApplyResources = "Header";
			ultraGridColumn171.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn171.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn171.Header, "ultraGridColumn176.Header");
			ultraGridColumn171.Header.VisiblePosition = 10;
			ultraGridColumn171.MinWidth = 100;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn171)).ForceApplyResources = "Header";
			ultraGridColumn172.Header.VisiblePosition = 18;
			ultraGridColumn172.Hidden = true;
			ultraGridColumn173.Header.VisiblePosition = 21;
			ultraGridColumn173.Hidden = true;
			ultraGridColumn174.Header.VisiblePosition = 19;
			ultraGridColumn174.Hidden = true;
			ultraGridColumn175.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance23, "appearance20");
			ultraGridColumn175.CellAppearance = appearance23;
			ultraGridColumn175.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance24, "appearance21");
			ultraGridColumn175.Header.Appearance = appearance24;
			ultraGridColumn175.Header.VisiblePosition = 3;
			ultraGridColumn176.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance25, "appearance22");
			ultraGridColumn176.CellAppearance = appearance25;
			ultraGridColumn176.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance26, "appearance23");
			ultraGridColumn176.Header.Appearance = appearance26;
			ultraGridColumn176.Header.VisiblePosition = 5;
			ultraGridColumn177.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance27, "appearance24");
			ultraGridColumn177.CellAppearance = appearance27;
			ultraGridColumn177.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance28, "appearance25");
			ultraGridColumn177.Header.Appearance = appearance28;
			ultraGridColumn177.Header.VisiblePosition = 6;
			ultraGridColumn178.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance29, "appearance26");
			ultraGridColumn178.CellAppearance = appearance29;
			ultraGridColumn178.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance30, "appearance27");
			ultraGridColumn178.Header.Appearance = appearance30;
			ultraGridColumn178.Header.VisiblePosition = 7;
			ultraGridColumn179.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance31, "appearance28");
			ultraGridColumn179.CellAppearance = appearance31;
			ultraGridColumn179.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance32, "appearance29");
			ultraGridColumn179.Header.Appearance = appearance32;
			ultraGridColumn179.Header.VisiblePosition = 8;
			ultraGridColumn180.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance33, "appearance30");
			ultraGridColumn180.CellAppearance = appearance33;
			ultraGridColumn180.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance34, "appearance31");
			ultraGridColumn180.Header.Appearance = appearance34;
			ultraGridColumn180.Header.VisiblePosition = 9;
			ultraGridColumn181.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance35, "appearance32");
			ultraGridColumn181.CellAppearance = appearance35;
			ultraGridColumn181.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance36, "appearance33");
			ultraGridColumn181.Header.Appearance = appearance36;
			resources.ApplyResources(ultraGridColumn181.Header, "ultraGridColumn186.Header");
			ultraGridColumn181.Header.VisiblePosition = 4;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn181)).ForceApplyResources = "Header";
			ultraGridBand3.Columns.AddRange(new object[] {
            ultraGridColumn160,
            ultraGridColumn161,
            ultraGridColumn162,
            ultraGridColumn163,
            ultraGridColumn164,
            ultraGridColumn165,
            ultraGridColumn166,
            ultraGridColumn167,
            ultraGridColumn168,
            ultraGridColumn169,
            ultraGridColumn170,
            ultraGridColumn171,
            ultraGridColumn172,
            ultraGridColumn173,
            ultraGridColumn174,
            ultraGridColumn175,
            ultraGridColumn176,
            ultraGridColumn177,
            ultraGridColumn178,
            ultraGridColumn179,
            ultraGridColumn180,
            ultraGridColumn181});
			ultraGridBand3.Header.Caption = resources.GetString("resource.Caption2");
			ultraGridBand3.HeaderVisible = true;
			ultraGridBand3.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridAbschlüsse.DisplayLayout.BandsSerializer.Add(ultraGridBand3);
			this.mGridAbschlüsse.DisplayLayout.InterBandSpacing = 10;
			this.mGridAbschlüsse.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridAbschlüsse.DisplayLayout.MaxBandDepth = 1;
			this.mGridAbschlüsse.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridAbschlüsse.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridAbschlüsse.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridAbschlüsse.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridAbschlüsse.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.mGridAbschlüsse.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridAbschlüsse.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.mGridAbschlüsse.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.mGridAbschlüsse.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.mGridAbschlüsse.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			this.mGridAbschlüsse.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.mGridAbschlüsse.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			this.mGridAbschlüsse.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.mGridAbschlüsse.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.mGridAbschlüsse.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.mGridAbschlüsse.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridAbschlüsse.DisplayLayout.Override.RowSelectorWidth = 15;
			this.mGridAbschlüsse.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.mGridAbschlüsse.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridAbschlüsse.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridAbschlüsse.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
			this.mGridAbschlüsse.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.mGridAbschlüsse.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.mGridAbschlüsse.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.mGridAbschlüsse.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.mGridAbschlüsse.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.mGridAbschlüsse.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(this.mGridAbschlüsse, "mGridAbschlüsse");
			this.mGridAbschlüsse.Name = "mGridAbschlüsse";
			this.mGridAbschlüsse.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
			this.mGridAbschlüsse.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
			this.mGridAbschlüsse.Click += new System.EventHandler(this.mGrid_Click);
			// 
			// mBindAbschlüsse
			// 
			this.mBindAbschlüsse.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAbschluss);
			// 
			// _ultraTabPageControl2_Toolbars_Dock_Area_Left
			// 
			this._ultraTabPageControl2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl2_Toolbars_Dock_Area_Left, "_ultraTabPageControl2_Toolbars_Dock_Area_Left");
			this._ultraTabPageControl2_Toolbars_Dock_Area_Left.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Left";
			this._ultraTabPageControl2_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManagerAbschlüsse;
			// 
			// mToolbarManagerAbschlüsse
			// 
			this.mToolbarManagerAbschlüsse.DesignerFlags = 1;
			this.mToolbarManagerAbschlüsse.DockWithinContainer = this.ultraTabPageControl2;
			this.mToolbarManagerAbschlüsse.LockToolbars = true;
			this.mToolbarManagerAbschlüsse.ShowFullMenusDelay = 500;
			this.mToolbarManagerAbschlüsse.ShowQuickCustomizeButton = false;
			ultraToolbar2.DockedColumn = 0;
			ultraToolbar2.DockedRow = 0;
			ultraToolbar2.IsMainMenuBar = true;
			ultraToolbar2.IsStockToolbar = false;
			ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12});
			resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
			this.mToolbarManagerAbschlüsse.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
			this.mToolbarManagerAbschlüsse.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance37.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.Appearance = appearance37;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Left;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.PaddingBottom = 5;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.ToolSpacing = 5;
			this.mToolbarManagerAbschlüsse.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
			appearance38.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
			buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance38;
			resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool13)).ForceApplyResources = "SharedPropsInternal";
			appearance39.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
			buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance39;
			resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
			buttonTool14.SharedPropsInternal.Visible = false;
			((Infragistics.Shared.SubObjectBase)(buttonTool14)).ForceApplyResources = "SharedPropsInternal";
			this.mToolbarManagerAbschlüsse.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool13,
            buttonTool14});
			this.mToolbarManagerAbschlüsse.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManagerAbschlüsse_ToolClick);
			// 
			// _ultraTabPageControl2_Toolbars_Dock_Area_Right
			// 
			this._ultraTabPageControl2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl2_Toolbars_Dock_Area_Right, "_ultraTabPageControl2_Toolbars_Dock_Area_Right");
			this._ultraTabPageControl2_Toolbars_Dock_Area_Right.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Right";
			this._ultraTabPageControl2_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManagerAbschlüsse;
			// 
			// _ultraTabPageControl2_Toolbars_Dock_Area_Bottom
			// 
			this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom, "_ultraTabPageControl2_Toolbars_Dock_Area_Bottom");
			this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Bottom";
			this._ultraTabPageControl2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManagerAbschlüsse;
			// 
			// _ultraTabPageControl2_Toolbars_Dock_Area_Top
			// 
			this._ultraTabPageControl2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._ultraTabPageControl2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._ultraTabPageControl2_Toolbars_Dock_Area_Top, "_ultraTabPageControl2_Toolbars_Dock_Area_Top");
			this._ultraTabPageControl2_Toolbars_Dock_Area_Top.Name = "_ultraTabPageControl2_Toolbars_Dock_Area_Top";
			this._ultraTabPageControl2_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManagerAbschlüsse;
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.mGridStellvertretungen);
			this.ultraTabPageControl3.Controls.Add(this.ultraToolbarsDockArea3);
			this.ultraTabPageControl3.Controls.Add(this.ultraToolbarsDockArea4);
			this.ultraTabPageControl3.Controls.Add(this.ultraToolbarsDockArea2);
			this.ultraTabPageControl3.Controls.Add(this.ultraToolbarsDockArea1);
			resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// mGridStellvertretungen
			// 
			this.mGridStellvertretungen.DataSource = this.mBindeStellvertretungen;
			ultraGridColumn182.Header.VisiblePosition = 6;
			ultraGridColumn182.Hidden = true;
			ultraGridColumn183.Header.VisiblePosition = 7;
			ultraGridColumn183.Hidden = true;
			ultraGridColumn184.Header.VisiblePosition = 8;
			ultraGridColumn184.Hidden = true;
			ultraGridColumn185.Header.VisiblePosition = 0;
			resources.ApplyResources(ultraGridColumn185.Header, "ultraGridColumn212.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn185)).ForceApplyResources = "Header";
			ultraGridColumn186.Header.VisiblePosition = 1;
			resources.ApplyResources(ultraGridColumn186.Header, "ultraGridColumn213.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn186)).ForceApplyResources = "Header";
			ultraGridColumn187.Header.VisiblePosition = 2;
			resources.ApplyResources(ultraGridColumn187.Header, "ultraGridColumn214.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn187)).ForceApplyResources = "Header";
			ultraGridColumn188.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn188.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn188.Header, "ultraGridColumn198.Header");
			ultraGridColumn188.Header.VisiblePosition = 5;
			ultraGridColumn188.MinWidth = 100;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn188)).ForceApplyResources = "Header";
			ultraGridColumn189.Header.VisiblePosition = 9;
			ultraGridColumn189.Hidden = true;
			resources.ApplyResources(ultraGridColumn189.Header, "ultraGridColumn215.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn189)).ForceApplyResources = "Header";
			ultraGridColumn190.Header.VisiblePosition = 10;
			ultraGridColumn190.Hidden = true;
			resources.ApplyResources(ultraGridColumn190.Header, "ultraGridColumn216.Header");
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn190)).ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumn191.Header, "ultraGridColumn55.Header");
			ultraGridColumn191.Header.VisiblePosition = 3;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn191)).ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumn192.Header, "ultraGridColumn56.Header");
			ultraGridColumn192.Header.VisiblePosition = 4;
			((Infragistics.Shared.SubObjectBase)(ultraGridColumn192)).ForceApplyResources = "Header";
			ultraGridColumn193.Header.VisiblePosition = 11;
			ultraGridColumn193.Hidden = true;
			ultraGridColumn194.Header.VisiblePosition = 12;
			ultraGridColumn194.Hidden = true;
			ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn182,
            ultraGridColumn183,
            ultraGridColumn184,
            ultraGridColumn185,
            ultraGridColumn186,
            ultraGridColumn187,
            ultraGridColumn188,
            ultraGridColumn189,
            ultraGridColumn190,
            ultraGridColumn191,
            ultraGridColumn192,
            ultraGridColumn193,
            ultraGridColumn194});
			ultraGridBand4.Header.Caption = resources.GetString("resource.Caption3");
			ultraGridBand4.HeaderVisible = true;
			ultraGridBand4.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridStellvertretungen.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
			this.mGridStellvertretungen.DisplayLayout.InterBandSpacing = 10;
			this.mGridStellvertretungen.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridStellvertretungen.DisplayLayout.MaxBandDepth = 1;
			this.mGridStellvertretungen.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridStellvertretungen.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridStellvertretungen.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridStellvertretungen.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridStellvertretungen.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.mGridStellvertretungen.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridStellvertretungen.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.mGridStellvertretungen.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.mGridStellvertretungen.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.mGridStellvertretungen.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			this.mGridStellvertretungen.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.mGridStellvertretungen.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			this.mGridStellvertretungen.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.mGridStellvertretungen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.mGridStellvertretungen.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			this.mGridStellvertretungen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridStellvertretungen.DisplayLayout.Override.RowSelectorWidth = 15;
			this.mGridStellvertretungen.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.mGridStellvertretungen.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridStellvertretungen.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridStellvertretungen.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
			this.mGridStellvertretungen.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.mGridStellvertretungen.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.mGridStellvertretungen.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.mGridStellvertretungen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.mGridStellvertretungen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.mGridStellvertretungen.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(this.mGridStellvertretungen, "mGridStellvertretungen");
			this.mGridStellvertretungen.Name = "mGridStellvertretungen";
			this.mGridStellvertretungen.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridStellvertretungen_DoubleClickRow);
			// 
			// mBindeStellvertretungen
			// 
			this.mBindeStellvertretungen.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TStellvertretung);
			// 
			// ultraToolbarsDockArea3
			// 
			this.ultraToolbarsDockArea3.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea3.BackColor = System.Drawing.SystemColors.Control;
			this.ultraToolbarsDockArea3.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this.ultraToolbarsDockArea3.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.ultraToolbarsDockArea3, "ultraToolbarsDockArea3");
			this.ultraToolbarsDockArea3.Name = "ultraToolbarsDockArea3";
			this.ultraToolbarsDockArea3.ToolbarsManager = this.mToolbarManagerStellvertretungen;
			// 
			// mToolbarManagerStellvertretungen
			// 
			this.mToolbarManagerStellvertretungen.DesignerFlags = 1;
			this.mToolbarManagerStellvertretungen.DockWithinContainer = this.ultraTabPageControl3;
			this.mToolbarManagerStellvertretungen.LockToolbars = true;
			this.mToolbarManagerStellvertretungen.ShowFullMenusDelay = 500;
			this.mToolbarManagerStellvertretungen.ShowQuickCustomizeButton = false;
			ultraToolbar3.DockedColumn = 0;
			ultraToolbar3.DockedRow = 0;
			ultraToolbar3.IsMainMenuBar = true;
			ultraToolbar3.IsStockToolbar = false;
			buttonTool15.InstanceProps.IsFirstInGroup = true;
			ultraToolbar3.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18});
			this.mToolbarManagerStellvertretungen.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar3});
			this.mToolbarManagerStellvertretungen.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance40.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.Appearance = appearance40;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Left;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.PaddingBottom = 5;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.ToolSpacing = 5;
			this.mToolbarManagerStellvertretungen.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
			appearance41.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
			buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance41;
			appearance42.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
			buttonTool19.SharedPropsInternal.AppearancesSmall.Appearance = appearance42;
			resources.ApplyResources(buttonTool19.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool19)).ForceApplyResources = "SharedPropsInternal";
			appearance43.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_add_32;
			buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance43;
			appearance44.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_add_16;
			buttonTool20.SharedPropsInternal.AppearancesSmall.Appearance = appearance44;
			resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool20)).ForceApplyResources = "SharedPropsInternal";
			appearance45.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
			buttonTool21.SharedPropsInternal.AppearancesLarge.Appearance = appearance45;
			resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool21)).ForceApplyResources = "SharedPropsInternal";
			appearance46.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
			buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance46;
			resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool22)).ForceApplyResources = "SharedPropsInternal";
			this.mToolbarManagerStellvertretungen.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool19,
            buttonTool20,
            buttonTool21,
            buttonTool22});
			this.mToolbarManagerStellvertretungen.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManagerStellvertretungen_ToolClick);
			// 
			// ultraToolbarsDockArea4
			// 
			this.ultraToolbarsDockArea4.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea4.BackColor = System.Drawing.SystemColors.Control;
			this.ultraToolbarsDockArea4.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this.ultraToolbarsDockArea4.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.ultraToolbarsDockArea4, "ultraToolbarsDockArea4");
			this.ultraToolbarsDockArea4.Name = "ultraToolbarsDockArea4";
			this.ultraToolbarsDockArea4.ToolbarsManager = this.mToolbarManagerStellvertretungen;
			// 
			// ultraToolbarsDockArea2
			// 
			this.ultraToolbarsDockArea2.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea2.BackColor = System.Drawing.SystemColors.Control;
			this.ultraToolbarsDockArea2.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this.ultraToolbarsDockArea2.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.ultraToolbarsDockArea2, "ultraToolbarsDockArea2");
			this.ultraToolbarsDockArea2.Name = "ultraToolbarsDockArea2";
			this.ultraToolbarsDockArea2.ToolbarsManager = this.mToolbarManagerStellvertretungen;
			// 
			// ultraToolbarsDockArea1
			// 
			this.ultraToolbarsDockArea1.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this.ultraToolbarsDockArea1.BackColor = System.Drawing.SystemColors.Control;
			this.ultraToolbarsDockArea1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this.ultraToolbarsDockArea1.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this.ultraToolbarsDockArea1, "ultraToolbarsDockArea1");
			this.ultraToolbarsDockArea1.Name = "ultraToolbarsDockArea1";
			this.ultraToolbarsDockArea1.ToolbarsManager = this.mToolbarManagerStellvertretungen;
			// 
			// mDateiAuswahlSpeichern
			// 
			this.mDateiAuswahlSpeichern.DefaultExt = "csv";
			this.mDateiAuswahlSpeichern.FileName = "*.csv";
			resources.ApplyResources(this.mDateiAuswahlSpeichern, "mDateiAuswahlSpeichern");
			this.mDateiAuswahlSpeichern.RestoreDirectory = true;
			// 
			// mDateiAuswahlLesen
			// 
			this.mDateiAuswahlLesen.DereferenceLinks = false;
			this.mDateiAuswahlLesen.FileName = "*.csv";
			resources.ApplyResources(this.mDateiAuswahlLesen, "mDateiAuswahlLesen");
			this.mDateiAuswahlLesen.RestoreDirectory = true;
			// 
			// mToolbarManagerMitarbeiter
			// 
			this.mToolbarManagerMitarbeiter.DesignerFlags = 1;
			this.mToolbarManagerMitarbeiter.DockWithinContainer = this;
			this.mToolbarManagerMitarbeiter.LockToolbars = true;
			this.mToolbarManagerMitarbeiter.ShowFullMenusDelay = 500;
			this.mToolbarManagerMitarbeiter.ShowQuickCustomizeButton = false;
			ultraToolbar4.DockedColumn = 0;
			ultraToolbar4.DockedRow = 0;
			ultraToolbar4.IsMainMenuBar = true;
			ultraToolbar4.IsStockToolbar = false;
			buttonTool24.InstanceProps.IsFirstInGroup = true;
			controlContainerTool1.ControlName = "mDropDownOrgEinheit";
			controlContainerTool1.InstanceProps.IsFirstInGroup = true;
			controlContainerTool1.InstanceProps.Width = 126;
			controlContainerTool2.ControlName = "mDropDownAnzeigeFilter";
			buttonTool29.InstanceProps.IsFirstInGroup = true;
			buttonTool31.InstanceProps.IsFirstInGroup = true;
			buttonTool33.InstanceProps.IsFirstInGroup = true;
			ultraToolbar4.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool23,
            buttonTool24,
            buttonTool25,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            controlContainerTool1,
            controlContainerTool2,
            buttonTool29,
            buttonTool30,
            buttonTool31,
            buttonTool32,
            buttonTool33});
			this.mToolbarManagerMitarbeiter.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar4});
			this.mToolbarManagerMitarbeiter.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance47.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.Appearance = appearance47;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Left;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.PaddingBottom = 5;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.ToolSpacing = 5;
			this.mToolbarManagerMitarbeiter.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
			appearance48.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
			buttonTool34.SharedPropsInternal.AppearancesLarge.Appearance = appearance48;
			resources.ApplyResources(buttonTool34.SharedPropsInternal, "buttonTool48.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool34)).ForceApplyResources = "SharedPropsInternal";
			appearance49.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
			buttonTool35.SharedPropsInternal.AppearancesLarge.Appearance = appearance49;
			resources.ApplyResources(buttonTool35.SharedPropsInternal, "buttonTool49.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool35)).ForceApplyResources = "SharedPropsInternal";
			appearance50.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_add_32;
			buttonTool36.SharedPropsInternal.AppearancesLarge.Appearance = appearance50;
			resources.ApplyResources(buttonTool36.SharedPropsInternal, "buttonTool50.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool36)).ForceApplyResources = "SharedPropsInternal";
			appearance51.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
			buttonTool37.SharedPropsInternal.AppearancesLarge.Appearance = appearance51;
			resources.ApplyResources(buttonTool37.SharedPropsInternal, "buttonTool51.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool37)).ForceApplyResources = "SharedPropsInternal";
			appearance52.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.stop_32;
			buttonTool38.SharedPropsInternal.AppearancesLarge.Appearance = appearance52;
			resources.ApplyResources(buttonTool38.SharedPropsInternal, "buttonTool52.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool38)).ForceApplyResources = "SharedPropsInternal";
			controlContainerTool3.ControlName = "mDropDownOrgEinheit";
			resources.ApplyResources(controlContainerTool3.SharedPropsInternal, "controlContainerTool7.SharedPropsInternal");
			controlContainerTool3.SharedPropsInternal.Width = 126;
			((Infragistics.Shared.SubObjectBase)(controlContainerTool3)).ForceApplyResources = "SharedPropsInternal";
			controlContainerTool4.ControlName = "mDropDownAnzeigeFilter";
			resources.ApplyResources(controlContainerTool4.SharedPropsInternal, "controlContainerTool8.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(controlContainerTool4)).ForceApplyResources = "SharedPropsInternal";
			appearance53.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.notes_32;
			buttonTool39.SharedPropsInternal.AppearancesLarge.Appearance = appearance53;
			resources.ApplyResources(buttonTool39.SharedPropsInternal, "buttonTool53.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool39)).ForceApplyResources = "SharedPropsInternal";
			appearance54.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.serial_number_32;
			buttonTool40.SharedPropsInternal.AppearancesLarge.Appearance = appearance54;
			resources.ApplyResources(buttonTool40.SharedPropsInternal, "buttonTool54.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool40)).ForceApplyResources = "SharedPropsInternal";
			appearance55.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.diskette_32;
			buttonTool41.SharedPropsInternal.AppearancesLarge.Appearance = appearance55;
			resources.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool55.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool41)).ForceApplyResources = "SharedPropsInternal";
			appearance56.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.filesystem_32;
			buttonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance56;
			resources.ApplyResources(buttonTool42.SharedPropsInternal, "buttonTool56.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool42)).ForceApplyResources = "SharedPropsInternal";
			appearance57.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
			buttonTool43.SharedPropsInternal.AppearancesLarge.Appearance = appearance57;
			resources.ApplyResources(buttonTool43.SharedPropsInternal, "buttonTool57.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool43)).ForceApplyResources = "SharedPropsInternal";
			appearance58.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.play_32;
			buttonTool44.SharedPropsInternal.AppearancesLarge.Appearance = appearance58;
			resources.ApplyResources(buttonTool44.SharedPropsInternal, "buttonTool58.SharedPropsInternal");
			((Infragistics.Shared.SubObjectBase)(buttonTool44)).ForceApplyResources = "SharedPropsInternal";
			this.mToolbarManagerMitarbeiter.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool34,
            buttonTool35,
            buttonTool36,
            buttonTool37,
            buttonTool38,
            controlContainerTool3,
            controlContainerTool4,
            buttonTool39,
            buttonTool40,
            buttonTool41,
            buttonTool42,
            buttonTool43,
            buttonTool44});
			this.mToolbarManagerMitarbeiter.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManagerMitarbeiter_ToolClick);
			// 
			// _PanelBasis_Toolbars_Dock_Area_Top
			// 
			this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
			this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
			this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManagerMitarbeiter;
			// 
			// _PanelBasis_Toolbars_Dock_Area_Bottom
			// 
			this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
			this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
			this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManagerMitarbeiter;
			// 
			// _PanelBasis_Toolbars_Dock_Area_Left
			// 
			this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
			this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
			this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManagerMitarbeiter;
			// 
			// _PanelBasis_Toolbars_Dock_Area_Right
			// 
			this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
			this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
			this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManagerMitarbeiter;
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
			this.Name = "PanelMitarbeiter";
			this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
			this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
			this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
			this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
			this.Controls.SetChildIndex(this.Details, 0);
			((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
			this.Details.ResumeLayout(false);
			this.splitContainer2.Panel1.ResumeLayout(false);
			this.splitContainer2.Panel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
			this.splitContainer2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mGridMitarbeiter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindMitarbeiter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabAnhänge)).EndInit();
			this.mTabAnhänge.ResumeLayout(false);
			this.ultraTabPageControl1.ResumeLayout(false);
			this.ultraTabPageControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridMitarbeiterAZModell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindBenutzerAZModell)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerAZModelle)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mGridAbschlüsse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindAbschlüsse)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerAbschlüsse)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mGridStellvertretungen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeStellvertretungen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerStellvertretungen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManagerMitarbeiter)).EndInit();
			this.ResumeLayout(false);

        }
		
        #endregion
		
    }
}
