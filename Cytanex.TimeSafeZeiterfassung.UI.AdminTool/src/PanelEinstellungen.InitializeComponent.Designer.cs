namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	partial class PanelEinstellungen
	{
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance43 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance44 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance45 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance46 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Zertifikat exportieren", Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo2 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Zertifikat löschen und neu erstellen", Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo3 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Zertifikat exportieren", Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo4 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("", Infragistics.Win.ToolTipImage.Default, "Zertifikat löschen und neu erstellen", Infragistics.Win.DefaultableBoolean.Default);
			Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TBuchungsArt", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AnteilProz");
			Infragistics.Win.Appearance appearance38gb = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance39gb = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemEintrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GleitzeitFaktor");
			Infragistics.Win.Appearance appearance11a = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance11b = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK3Faktor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK4Faktor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK5Faktor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK6Faktor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK7Faktor");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FerienFaktor");
			Infragistics.Win.Appearance appearance10a = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kuerzel");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sichtbarimwebbyte");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SichtbarImWeb");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDSerialisiert");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Orgeinheiten");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDs");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("istzeitbyte");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IstZeit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InAnwesenheitUebersichtAnzeigenByte");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InAnwesenheitUebersichtAnzeigen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FarbCode");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aktivbyte");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LohnartID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLohnart");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tAntragsArt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBuchung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tStempelFunktion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Name");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kürzel");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mAlsAnwesendAnzeigen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlsAnwesendAnzeigen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1859 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColSelektiert", 0, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.Appearance appearance71a = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance71b = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab10 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			Infragistics.Win.UltraWinTabControl.UltraTab ultraTab11 = new Infragistics.Win.UltraWinTabControl.UltraTab();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelEinstellungen));
			this.mTabSystemeinstellungen = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mPanelSystemeinstellungen = new Infragistics.Win.Misc.UltraPanel();
			this.mGruppeWebterminal = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel35 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraCheckEditor4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mBindeSystemeinstellungen = new System.Windows.Forms.BindingSource(this.components);
			this.mLabelPositionWebTerminal = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelURLKartenanzeige = new Infragistics.Win.Misc.UltraLabel();
			this.mTextURLKarte = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mCheckPositionAbfragen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mLabelAuftragsdatenVorwählen = new Infragistics.Win.Misc.UltraLabel();
			this.mCheckAuftragsdatenVorwählen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mKBKartenanzeige = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.mGruppeHWTerminals = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel31 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel32 = new Infragistics.Win.Misc.UltraLabel();
			this.mKBZeiteshema = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.mLabelAuftragsdatenInHWTerminalsÜbernehmen = new Infragistics.Win.Misc.UltraLabel();
			this.mCheckAuftragsdatenInHWTerminalsÜbernehmen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.kTSZKBEinstellungenHardwareTerminals = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.mLabelAbgleichintervall = new Infragistics.Win.Misc.UltraLabel();
			this.mTextAbgleichZyklus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelMMSS = new Infragistics.Win.Misc.UltraLabel();
			this.mButtonSaldoAnzeige = new Infragistics.Win.Misc.UltraButton();
			this.mLabelZeitschema = new Infragistics.Win.Misc.UltraLabel();
			this.mButtonZeitschemaHinterlegen = new Infragistics.Win.Misc.UltraButton();
			this.mGruppeBuchungen = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel33 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel34 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel24 = new Infragistics.Win.Misc.UltraLabel();
			this.mCheckBuchungenBeimStartAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mLabelFehlerart = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownBuchungsArtFehlerBuchung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraCheckEditor3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mLabelÜberfälligeStempelzeit = new Infragistics.Win.Misc.UltraLabel();
			this.mTextStempelzeitGrenze = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelHHmm = new Infragistics.Win.Misc.UltraLabel();
			this.mGruppeDarstellung = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraLabel36 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraCheckEditor6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mFormatierungMitarbeiterName = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.FormatierungsString();
			this.mLabelDarstellungMitarbeiter = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownRundenUrlaubssaldo = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mLabelRundenUrlaubsSaldo = new Infragistics.Win.Misc.UltraLabel();
			this.mTextSpeicherortBerichtDateien = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelSpeicherortBerichtdateien = new Infragistics.Win.Misc.UltraLabel();
			this.mButtonAuswahlBerichtsVerzeichnis = new Infragistics.Win.Misc.UltraButton();
			this.mLabelTageAbschluss = new Infragistics.Win.Misc.UltraLabel();
			this.mKBBerichtsablage = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.mTextBoxMaxAlterLetzterAbschluss = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelErinnerungDBSicherung = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelErinnerungAbschlüsse = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelTageDBSicherung = new Infragistics.Win.Misc.UltraLabel();
			this.mTextboxMaxAlterDBSicherung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mGruppeSollzeitreferenz = new Infragistics.Win.Misc.UltraGroupBox();
			this.mLabelWochenSollZeit = new Infragistics.Win.Misc.UltraLabel();
			this.mTextWochenSollZeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelHHMM2 = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelHinweis = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelTaeglicheSollZeit = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelHHMM3 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextTaeglicheSollZeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelSystemEinstellungen = new Infragistics.Win.Misc.UltraLabel();
			this.mTabLokaleEinstellungen = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mGruppePersönlicheEinstellungen = new Infragistics.Win.Misc.UltraGroupBox();
			this.mButtonConfigFile = new Infragistics.Win.Misc.UltraButton();
			this.mTextConfigFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mButtonDBVerbindung = new Infragistics.Win.Misc.UltraButton();
			this.mTextDBVerbindung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelKonfigdateiReadOnly = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelKonfigdatei = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownFingerprintLeser = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mPanelLokalerAbgleich = new System.Windows.Forms.Panel();
			this.mButtonAbgleichDeaktivieren = new Infragistics.Win.Misc.UltraButton();
			this.mLabelLokalerAbgleich = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelLokaleEinstellungen = new Infragistics.Win.Misc.UltraLabel();
			this.mTextTerminalName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelTerminalName = new Infragistics.Win.Misc.UltraLabel();
			this.mComboTWN3Port = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.mLabelRFIDLeser = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelFPLeser = new Infragistics.Win.Misc.UltraLabel();
			this.mButtonBackup = new Infragistics.Win.Misc.UltraButton();
			this.mLabelDBVerbindung = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mPanelMailversand = new Infragistics.Win.Misc.UltraPanel();
			this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
			this.timeSafeKnowledgeBase1 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.mDropDownMailversandÜber = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.ultraLabel40 = new Infragistics.Win.Misc.UltraLabel();
			this.mPanelMailGraphSecurity = new Infragistics.Win.Misc.UltraPanel();
			this.mMailExportZertifikat = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.mMailLöscheZertfikat = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.mTextMailFingerabdruck = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel37 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextMailClientID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel38 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextMailMandantID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel39 = new Infragistics.Win.Misc.UltraLabel();
			this.mPanelSTMPSicherheit = new Infragistics.Win.Misc.UltraPanel();
			this.mLabelMailserver = new Infragistics.Win.Misc.UltraLabel();
			this.textBox1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.textBox2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelMailPort = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelTLS = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelCredentialInfo = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelMailCredential = new Infragistics.Win.Misc.UltraLabel();
			this.mEditMailServerPort = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.textBox4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mLabelAbsenderAdresse = new Infragistics.Win.Misc.UltraLabel();
			this.groupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.mButtonTestMailViaAbgleichdienst = new Infragistics.Win.Misc.UltraButton();
			this.mButtonTestMail = new Infragistics.Win.Misc.UltraButton();
			this.label4 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextTestMailEmpfänger = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.textBox3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mEditMailTimeout = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.mLabelTimeoutMailversand = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelAbsenderName = new Infragistics.Win.Misc.UltraLabel();
			this.mLabelHTMLVersand = new Infragistics.Win.Misc.UltraLabel();
			this.textBox5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraButton2 = new Infragistics.Win.Misc.UltraButton();
			this.ultraButton1 = new Infragistics.Win.Misc.UltraButton();
			this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
			this.mButtonMailVorlageBewilliger = new Infragistics.Win.Misc.UltraButton();
			this.mButtonMailvorlageAblehnung = new Infragistics.Win.Misc.UltraButton();
			this.mButtonMailvorlageBewilligung = new Infragistics.Win.Misc.UltraButton();
			this.mLabelMailVorlagen = new Infragistics.Win.Misc.UltraLabel();
			this.mErinnerungsmailAlleTage = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.mTextErinnerungsmailKein = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
			this.mOptErinnerungsMailTageVorher = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextErinnerungsMailTageVorher = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.mOptErinnerungsMailAlleTage = new Infragistics.Win.UltraWinEditors.UltraRadioButton();
			this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.mCheckMailversandAktiv = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mPanelExchangeAbgleich = new Infragistics.Win.Misc.UltraPanel();
			this.mUltraLabelDienstpläne = new Infragistics.Win.Misc.UltraLabel();
			this.mCheckFeiertageDienstpläne = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel29 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel30 = new Infragistics.Win.Misc.UltraLabel();
			this.mDropDownExchangeSicherheit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			this.TSKB_ExchangeZugriff = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.mPanelExchangeAPIZugriff = new Infragistics.Win.Misc.UltraPanel();
			this.mButtonExportieren = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.mButtonLöschen = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.mTextAPIPermissionZertifikat = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel28 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextAPIPermissionClientID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextAPIPermissionTenantID = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
			this.mPanelExchZugriffLoginPasswort = new Infragistics.Win.Misc.UltraPanel();
			this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
			this.mCheckFeiertageAbgleichen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mCheckExchangeAbgleich = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextPlatzhalter = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextAllgKalenderTemplate = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextAllgKalender = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mKBExchange = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraNumericEditor1 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
			this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
			this.mGridExchangeAbgleichAbsenzBuchungsarten = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.mBindeAbsenzBuchungsarten = new System.Windows.Forms.BindingSource(this.components);
			this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextVorlageTerminStv = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextVorlageTermin = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextExchangeServerURL = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
			this.mGruppeZeitkonten = new Infragistics.Win.Misc.UltraGroupBox();
			this.ultraCheckEditor5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mTextZK7Kürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mTextZK7Bezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mCheckZeitkonto7 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mTextZK6Kürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mTextZK6Bezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mCheckZeitkonto6 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mTextZK5Kürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mTextZK5Bezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mCheckZeitkonto5 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mTextZK4Kürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mTextZK4Bezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mCheckZeitkonto4 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.mTextZK3Kürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mTextZK3Bezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mTextZK2Kürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextZK2Bezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mKBArtikelZeitkonten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
			this.mTextZK1Kürzel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mCheckZeitkonto3 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ultraLabel16 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
			this.mTextZK1Bezeichnung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
			this.mVerzeichnisDialog = new System.Windows.Forms.OpenFileDialog();
			this.mTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
			this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
			this.mTooltip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
			((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
			this.Details.SuspendLayout();
			this.mTabSystemeinstellungen.SuspendLayout();
			this.mPanelSystemeinstellungen.ClientArea.SuspendLayout();
			this.mPanelSystemeinstellungen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeWebterminal)).BeginInit();
			this.mGruppeWebterminal.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeSystemeinstellungen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextURLKarte)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckPositionAbfragen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAuftragsdatenVorwählen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeHWTerminals)).BeginInit();
			this.mGruppeHWTerminals.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAuftragsdatenInHWTerminalsÜbernehmen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAbgleichZyklus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeBuchungen)).BeginInit();
			this.mGruppeBuchungen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckBuchungenBeimStartAnzeigen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsArtFehlerBuchung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextStempelzeitGrenze)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeDarstellung)).BeginInit();
			this.mGruppeDarstellung.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownRundenUrlaubssaldo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSpeicherortBerichtDateien)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextBoxMaxAlterLetzterAbschluss)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextboxMaxAlterDBSicherung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeSollzeitreferenz)).BeginInit();
			this.mGruppeSollzeitreferenz.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextWochenSollZeit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextTaeglicheSollZeit)).BeginInit();
			this.mTabLokaleEinstellungen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGruppePersönlicheEinstellungen)).BeginInit();
			this.mGruppePersönlicheEinstellungen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextConfigFile)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextDBVerbindung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownFingerprintLeser)).BeginInit();
			this.mPanelLokalerAbgleich.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextTerminalName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboTWN3Port)).BeginInit();
			this.ultraTabPageControl1.SuspendLayout();
			this.mPanelMailversand.ClientArea.SuspendLayout();
			this.mPanelMailversand.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
			this.ultraGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownMailversandÜber)).BeginInit();
			this.mPanelMailGraphSecurity.ClientArea.SuspendLayout();
			this.mPanelMailGraphSecurity.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextMailFingerabdruck)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextMailClientID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextMailMandantID)).BeginInit();
			this.mPanelSTMPSicherheit.ClientArea.SuspendLayout();
			this.mPanelSTMPSicherheit.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mEditMailServerPort)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).BeginInit();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextTestMailEmpfänger)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mEditMailTimeout)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
			this.ultraGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
			this.ultraGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mErinnerungsmailAlleTage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextErinnerungsmailKein)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mOptErinnerungsMailTageVorher)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextErinnerungsMailTageVorher)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mOptErinnerungsMailAlleTage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckMailversandAktiv)).BeginInit();
			this.ultraTabPageControl2.SuspendLayout();
			this.mPanelExchangeAbgleich.ClientArea.SuspendLayout();
			this.mPanelExchangeAbgleich.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mCheckFeiertageDienstpläne)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownExchangeSicherheit)).BeginInit();
			this.mPanelExchangeAPIZugriff.ClientArea.SuspendLayout();
			this.mPanelExchangeAPIZugriff.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextAPIPermissionZertifikat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAPIPermissionClientID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAPIPermissionTenantID)).BeginInit();
			this.mPanelExchZugriffLoginPasswort.ClientArea.SuspendLayout();
			this.mPanelExchZugriffLoginPasswort.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckFeiertageAbgleichen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckExchangeAbgleich)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextPlatzhalter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAllgKalenderTemplate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAllgKalender)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridExchangeAbgleichAbsenzBuchungsarten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeAbsenzBuchungsarten)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextVorlageTerminStv)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextVorlageTermin)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextExchangeServerURL)).BeginInit();
			this.ultraTabPageControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeZeitkonten)).BeginInit();
			this.mGruppeZeitkonten.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK7Kürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK7Bezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto7)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK6Kürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK6Bezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK5Kürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK5Bezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK4Kürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK4Bezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK3Kürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK3Bezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK2Kürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK2Bezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK1Kürzel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK1Bezeichnung)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabControl)).BeginInit();
			this.mTabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// Details
			// 
			this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded4;
			this.Details.Controls.Add(this.mTabControl);
			resources.ApplyResources(this.Details, "Details");
			// 
			// mTabSystemeinstellungen
			// 
			resources.ApplyResources(this.mTabSystemeinstellungen, "mTabSystemeinstellungen");
			this.mTabSystemeinstellungen.Controls.Add(this.mPanelSystemeinstellungen);
			this.mTabSystemeinstellungen.Name = "mTabSystemeinstellungen";
			// 
			// mPanelSystemeinstellungen
			// 
			this.mPanelSystemeinstellungen.AutoScroll = true;
			// 
			// mPanelSystemeinstellungen.ClientArea
			// 
			this.mPanelSystemeinstellungen.ClientArea.Controls.Add(this.mGruppeWebterminal);
			this.mPanelSystemeinstellungen.ClientArea.Controls.Add(this.mGruppeHWTerminals);
			this.mPanelSystemeinstellungen.ClientArea.Controls.Add(this.mGruppeBuchungen);
			this.mPanelSystemeinstellungen.ClientArea.Controls.Add(this.mGruppeDarstellung);
			this.mPanelSystemeinstellungen.ClientArea.Controls.Add(this.mGruppeSollzeitreferenz);
			this.mPanelSystemeinstellungen.ClientArea.Controls.Add(this.mLabelSystemEinstellungen);
			resources.ApplyResources(this.mPanelSystemeinstellungen, "mPanelSystemeinstellungen");
			this.mPanelSystemeinstellungen.Name = "mPanelSystemeinstellungen";
			// 
			// mGruppeWebterminal
			// 
			this.mGruppeWebterminal.Controls.Add(this.ultraLabel35);
			this.mGruppeWebterminal.Controls.Add(this.ultraCheckEditor4);
			this.mGruppeWebterminal.Controls.Add(this.mLabelPositionWebTerminal);
			this.mGruppeWebterminal.Controls.Add(this.mLabelURLKartenanzeige);
			this.mGruppeWebterminal.Controls.Add(this.mTextURLKarte);
			this.mGruppeWebterminal.Controls.Add(this.mCheckPositionAbfragen);
			this.mGruppeWebterminal.Controls.Add(this.mLabelAuftragsdatenVorwählen);
			this.mGruppeWebterminal.Controls.Add(this.mCheckAuftragsdatenVorwählen);
			this.mGruppeWebterminal.Controls.Add(this.mKBKartenanzeige);
			resources.ApplyResources(this.mGruppeWebterminal, "mGruppeWebterminal");
			appearance1.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
			this.mGruppeWebterminal.HeaderAppearance = appearance1;
			this.mGruppeWebterminal.Name = "mGruppeWebterminal";
			// 
			// ultraLabel35
			// 
			resources.ApplyResources(this.ultraLabel35, "ultraLabel35");
			this.ultraLabel35.Name = "ultraLabel35";
			// 
			// ultraCheckEditor4
			// 
			this.ultraCheckEditor4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor4.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "PositionsdatenZwingend", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.ultraCheckEditor4, "ultraCheckEditor4");
			this.ultraCheckEditor4.Name = "ultraCheckEditor4";
			// 
			// mBindeSystemeinstellungen
			// 
			this.mBindeSystemeinstellungen.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen);
			// 
			// mLabelPositionWebTerminal
			// 
			resources.ApplyResources(this.mLabelPositionWebTerminal, "mLabelPositionWebTerminal");
			this.mLabelPositionWebTerminal.Name = "mLabelPositionWebTerminal";
			// 
			// mLabelURLKartenanzeige
			// 
			resources.ApplyResources(this.mLabelURLKartenanzeige, "mLabelURLKartenanzeige");
			this.mLabelURLKartenanzeige.Name = "mLabelURLKartenanzeige";
			// 
			// mTextURLKarte
			// 
			this.mTextURLKarte.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "URLFürKarte", true));
			resources.ApplyResources(this.mTextURLKarte, "mTextURLKarte");
			this.mTextURLKarte.Name = "mTextURLKarte";
			this.mTextURLKarte.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mCheckPositionAbfragen
			// 
			this.mCheckPositionAbfragen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckPositionAbfragen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckPositionAbfragen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "PositionsdatenAbfragen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckPositionAbfragen, "mCheckPositionAbfragen");
			this.mCheckPositionAbfragen.Name = "mCheckPositionAbfragen";
			this.mCheckPositionAbfragen.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelAuftragsdatenVorwählen
			// 
			resources.ApplyResources(this.mLabelAuftragsdatenVorwählen, "mLabelAuftragsdatenVorwählen");
			this.mLabelAuftragsdatenVorwählen.Name = "mLabelAuftragsdatenVorwählen";
			// 
			// mCheckAuftragsdatenVorwählen
			// 
			this.mCheckAuftragsdatenVorwählen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckAuftragsdatenVorwählen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckAuftragsdatenVorwählen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "AuftragsdatenVorwählen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckAuftragsdatenVorwählen, "mCheckAuftragsdatenVorwählen");
			this.mCheckAuftragsdatenVorwählen.Name = "mCheckAuftragsdatenVorwählen";
			this.mCheckAuftragsdatenVorwählen.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mKBKartenanzeige
			// 
			this.mKBKartenanzeige._SuchbegriffInKB = "Kartenanzeige";
			this.mKBKartenanzeige.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.mKBKartenanzeige, "mKBKartenanzeige");
			this.mKBKartenanzeige.Name = "mKBKartenanzeige";
			// 
			// mGruppeHWTerminals
			// 
			this.mGruppeHWTerminals.Controls.Add(this.ultraLabel31);
			this.mGruppeHWTerminals.Controls.Add(this.ultraTextEditor4);
			this.mGruppeHWTerminals.Controls.Add(this.ultraLabel32);
			this.mGruppeHWTerminals.Controls.Add(this.mKBZeiteshema);
			this.mGruppeHWTerminals.Controls.Add(this.mLabelAuftragsdatenInHWTerminalsÜbernehmen);
			this.mGruppeHWTerminals.Controls.Add(this.mCheckAuftragsdatenInHWTerminalsÜbernehmen);
			this.mGruppeHWTerminals.Controls.Add(this.kTSZKBEinstellungenHardwareTerminals);
			this.mGruppeHWTerminals.Controls.Add(this.mLabelAbgleichintervall);
			this.mGruppeHWTerminals.Controls.Add(this.mTextAbgleichZyklus);
			this.mGruppeHWTerminals.Controls.Add(this.mLabelMMSS);
			this.mGruppeHWTerminals.Controls.Add(this.mButtonSaldoAnzeige);
			this.mGruppeHWTerminals.Controls.Add(this.mLabelZeitschema);
			this.mGruppeHWTerminals.Controls.Add(this.mButtonZeitschemaHinterlegen);
			resources.ApplyResources(this.mGruppeHWTerminals, "mGruppeHWTerminals");
			appearance2.FontData.BoldAsString = resources.GetString("resource.BoldAsString1");
			this.mGruppeHWTerminals.HeaderAppearance = appearance2;
			this.mGruppeHWTerminals.Name = "mGruppeHWTerminals";
			// 
			// ultraLabel31
			// 
			resources.ApplyResources(this.ultraLabel31, "ultraLabel31");
			this.ultraLabel31.Name = "ultraLabel31";
			// 
			// ultraTextEditor4
			// 
			resources.ApplyResources(appearance3, "appearance2");
			this.ultraTextEditor4.Appearance = appearance3;
			this.ultraTextEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "_GeräteAbgleichFehlerMeldenNach", true));
			resources.ApplyResources(this.ultraTextEditor4, "ultraTextEditor4");
			this.ultraTextEditor4.Name = "ultraTextEditor4";
			this.ultraTextEditor4.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel32
			// 
			this.ultraLabel32.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.ultraLabel32, "ultraLabel32");
			this.ultraLabel32.Name = "ultraLabel32";
			// 
			// mKBZeiteshema
			// 
			this.mKBZeiteshema._SuchbegriffInKB = "Zeitschema";
			this.mKBZeiteshema.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.mKBZeiteshema, "mKBZeiteshema");
			this.mKBZeiteshema.Name = "mKBZeiteshema";
			// 
			// mLabelAuftragsdatenInHWTerminalsÜbernehmen
			// 
			resources.ApplyResources(this.mLabelAuftragsdatenInHWTerminalsÜbernehmen, "mLabelAuftragsdatenInHWTerminalsÜbernehmen");
			this.mLabelAuftragsdatenInHWTerminalsÜbernehmen.Name = "mLabelAuftragsdatenInHWTerminalsÜbernehmen";
			// 
			// mCheckAuftragsdatenInHWTerminalsÜbernehmen
			// 
			this.mCheckAuftragsdatenInHWTerminalsÜbernehmen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckAuftragsdatenInHWTerminalsÜbernehmen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckAuftragsdatenInHWTerminalsÜbernehmen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "AuftragsdatenInHWTerminalsÜbernehmen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckAuftragsdatenInHWTerminalsÜbernehmen, "mCheckAuftragsdatenInHWTerminalsÜbernehmen");
			this.mCheckAuftragsdatenInHWTerminalsÜbernehmen.Name = "mCheckAuftragsdatenInHWTerminalsÜbernehmen";
			this.mCheckAuftragsdatenInHWTerminalsÜbernehmen.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// kTSZKBEinstellungenHardwareTerminals
			// 
			this.kTSZKBEinstellungenHardwareTerminals._SuchbegriffInKB = "Saldoanzeige";
			this.kTSZKBEinstellungenHardwareTerminals.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.kTSZKBEinstellungenHardwareTerminals, "kTSZKBEinstellungenHardwareTerminals");
			this.kTSZKBEinstellungenHardwareTerminals.Name = "kTSZKBEinstellungenHardwareTerminals";
			// 
			// mLabelAbgleichintervall
			// 
			resources.ApplyResources(this.mLabelAbgleichintervall, "mLabelAbgleichintervall");
			this.mLabelAbgleichintervall.Name = "mLabelAbgleichintervall";
			// 
			// mTextAbgleichZyklus
			// 
			resources.ApplyResources(appearance4, "appearance3");
			this.mTextAbgleichZyklus.Appearance = appearance4;
			this.mTextAbgleichZyklus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "_GeräteAbgleichIntervall", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mTextAbgleichZyklus, "mTextAbgleichZyklus");
			this.mTextAbgleichZyklus.Name = "mTextAbgleichZyklus";
			this.mTextAbgleichZyklus.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelMMSS
			// 
			this.mLabelMMSS.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.mLabelMMSS, "mLabelMMSS");
			this.mLabelMMSS.Name = "mLabelMMSS";
			// 
			// mButtonSaldoAnzeige
			// 
			resources.ApplyResources(this.mButtonSaldoAnzeige, "mButtonSaldoAnzeige");
			this.mButtonSaldoAnzeige.Name = "mButtonSaldoAnzeige";
			this.mButtonSaldoAnzeige.Click += new System.EventHandler(this.mButtonSaldoAnzeige_Click);
			// 
			// mLabelZeitschema
			// 
			resources.ApplyResources(this.mLabelZeitschema, "mLabelZeitschema");
			this.mLabelZeitschema.Name = "mLabelZeitschema";
			// 
			// mButtonZeitschemaHinterlegen
			// 
			resources.ApplyResources(this.mButtonZeitschemaHinterlegen, "mButtonZeitschemaHinterlegen");
			this.mButtonZeitschemaHinterlegen.Name = "mButtonZeitschemaHinterlegen";
			this.mButtonZeitschemaHinterlegen.Click += new System.EventHandler(this.mButtonZeitschemaHinterlegen_Click);
			// 
			// mGruppeBuchungen
			// 
			this.mGruppeBuchungen.Controls.Add(this.ultraLabel33);
			this.mGruppeBuchungen.Controls.Add(this.ultraTextEditor5);
			this.mGruppeBuchungen.Controls.Add(this.ultraLabel34);
			this.mGruppeBuchungen.Controls.Add(this.ultraLabel24);
			this.mGruppeBuchungen.Controls.Add(this.mCheckBuchungenBeimStartAnzeigen);
			this.mGruppeBuchungen.Controls.Add(this.mLabelFehlerart);
			this.mGruppeBuchungen.Controls.Add(this.mDropDownBuchungsArtFehlerBuchung);
			this.mGruppeBuchungen.Controls.Add(this.ultraLabel1);
			this.mGruppeBuchungen.Controls.Add(this.ultraCheckEditor3);
			this.mGruppeBuchungen.Controls.Add(this.mLabelÜberfälligeStempelzeit);
			this.mGruppeBuchungen.Controls.Add(this.mTextStempelzeitGrenze);
			this.mGruppeBuchungen.Controls.Add(this.mLabelHHmm);
			resources.ApplyResources(this.mGruppeBuchungen, "mGruppeBuchungen");
			appearance7.FontData.BoldAsString = resources.GetString("resource.BoldAsString2");
			this.mGruppeBuchungen.HeaderAppearance = appearance7;
			this.mGruppeBuchungen.Name = "mGruppeBuchungen";
			// 
			// ultraLabel33
			// 
			resources.ApplyResources(this.ultraLabel33, "ultraLabel33");
			this.ultraLabel33.Name = "ultraLabel33";
			// 
			// ultraTextEditor5
			// 
			resources.ApplyResources(appearance8, "appearance5");
			this.ultraTextEditor5.Appearance = appearance8;
			this.ultraTextEditor5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "_BuchungenBisAufVortag", true));
			resources.ApplyResources(this.ultraTextEditor5, "ultraTextEditor5");
			this.ultraTextEditor5.Name = "ultraTextEditor5";
			this.ultraTextEditor5.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel34
			// 
			resources.ApplyResources(this.ultraLabel34, "ultraLabel34");
			this.ultraLabel34.Name = "ultraLabel34";
			// 
			// ultraLabel24
			// 
			resources.ApplyResources(this.ultraLabel24, "ultraLabel24");
			this.ultraLabel24.Name = "ultraLabel24";
			// 
			// mCheckBuchungenBeimStartAnzeigen
			// 
			this.mCheckBuchungenBeimStartAnzeigen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckBuchungenBeimStartAnzeigen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckBuchungenBeimStartAnzeigen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "BuchungenBeimStartAnzeigen", true));
			resources.ApplyResources(this.mCheckBuchungenBeimStartAnzeigen, "mCheckBuchungenBeimStartAnzeigen");
			this.mCheckBuchungenBeimStartAnzeigen.Name = "mCheckBuchungenBeimStartAnzeigen";
			this.mCheckBuchungenBeimStartAnzeigen.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelFehlerart
			// 
			resources.ApplyResources(this.mLabelFehlerart, "mLabelFehlerart");
			this.mLabelFehlerart.Name = "mLabelFehlerart";
			// 
			// mDropDownBuchungsArtFehlerBuchung
			// 
			this.mDropDownBuchungsArtFehlerBuchung._NullIstErlaubt = false;
			this.mDropDownBuchungsArtFehlerBuchung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownBuchungsArtFehlerBuchung.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownBuchungsArtFehlerBuchung.DisplayMember = "_Name";
			this.mDropDownBuchungsArtFehlerBuchung.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownBuchungsArtFehlerBuchung, "mDropDownBuchungsArtFehlerBuchung");
			this.mDropDownBuchungsArtFehlerBuchung.Name = "mDropDownBuchungsArtFehlerBuchung";
			this.mDropDownBuchungsArtFehlerBuchung.Nullable = false;
			this.mDropDownBuchungsArtFehlerBuchung.ValueMember = "ID";
			this.mDropDownBuchungsArtFehlerBuchung.Validating += new System.ComponentModel.CancelEventHandler(this.mComboBuchungsArtFehlerBuchung_Validating);
			this.mDropDownBuchungsArtFehlerBuchung.Validated += new System.EventHandler(this.mRelevantfürRegelprüfung_Validated);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			// 
			// ultraCheckEditor3
			// 
			this.ultraCheckEditor3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor3.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "BuchungenUmMitternachtAuftrennen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.ultraCheckEditor3, "ultraCheckEditor3");
			this.ultraCheckEditor3.Name = "ultraCheckEditor3";
			this.ultraCheckEditor3.Validated += new System.EventHandler(this.mRelevantfürRegelprüfung_Validated);
			// 
			// mLabelÜberfälligeStempelzeit
			// 
			resources.ApplyResources(this.mLabelÜberfälligeStempelzeit, "mLabelÜberfälligeStempelzeit");
			this.mLabelÜberfälligeStempelzeit.Name = "mLabelÜberfälligeStempelzeit";
			// 
			// mTextStempelzeitGrenze
			// 
			resources.ApplyResources(appearance9, "appearance6");
			this.mTextStempelzeitGrenze.Appearance = appearance9;
			this.mTextStempelzeitGrenze.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "StempelZeitschwelle", true));
			resources.ApplyResources(this.mTextStempelzeitGrenze, "mTextStempelzeitGrenze");
			this.mTextStempelzeitGrenze.Name = "mTextStempelzeitGrenze";
			this.mTextStempelzeitGrenze.Validated += new System.EventHandler(this.mRelevantfürRegelprüfung_Validated);
			// 
			// mLabelHHmm
			// 
			resources.ApplyResources(this.mLabelHHmm, "mLabelHHmm");
			this.mLabelHHmm.Name = "mLabelHHmm";
			// 
			// mGruppeDarstellung
			// 
			this.mGruppeDarstellung.Controls.Add(this.ultraLabel36);
			this.mGruppeDarstellung.Controls.Add(this.ultraCheckEditor6);
			this.mGruppeDarstellung.Controls.Add(this.mFormatierungMitarbeiterName);
			this.mGruppeDarstellung.Controls.Add(this.mLabelDarstellungMitarbeiter);
			this.mGruppeDarstellung.Controls.Add(this.mDropDownRundenUrlaubssaldo);
			this.mGruppeDarstellung.Controls.Add(this.mLabelRundenUrlaubsSaldo);
			this.mGruppeDarstellung.Controls.Add(this.mTextSpeicherortBerichtDateien);
			this.mGruppeDarstellung.Controls.Add(this.mLabelSpeicherortBerichtdateien);
			this.mGruppeDarstellung.Controls.Add(this.mButtonAuswahlBerichtsVerzeichnis);
			this.mGruppeDarstellung.Controls.Add(this.mLabelTageAbschluss);
			this.mGruppeDarstellung.Controls.Add(this.mKBBerichtsablage);
			this.mGruppeDarstellung.Controls.Add(this.mTextBoxMaxAlterLetzterAbschluss);
			this.mGruppeDarstellung.Controls.Add(this.mLabelErinnerungDBSicherung);
			this.mGruppeDarstellung.Controls.Add(this.mLabelErinnerungAbschlüsse);
			this.mGruppeDarstellung.Controls.Add(this.mLabelTageDBSicherung);
			this.mGruppeDarstellung.Controls.Add(this.mTextboxMaxAlterDBSicherung);
			resources.ApplyResources(this.mGruppeDarstellung, "mGruppeDarstellung");
			appearance27.FontData.BoldAsString = resources.GetString("resource.BoldAsString3");
			this.mGruppeDarstellung.HeaderAppearance = appearance27;
			this.mGruppeDarstellung.Name = "mGruppeDarstellung";
			// 
			// ultraLabel36
			// 
			resources.ApplyResources(this.ultraLabel36, "ultraLabel36");
			this.ultraLabel36.Name = "ultraLabel36";
			// 
			// ultraCheckEditor6
			// 
			this.ultraCheckEditor6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor6.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor6.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ZK1RuhezeitAnzeigen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.ultraCheckEditor6, "ultraCheckEditor6");
			this.ultraCheckEditor6.Name = "ultraCheckEditor6";
			// 
			// mFormatierungMitarbeiterName
			// 
			this.mFormatierungMitarbeiterName._FormatierString = "";
			this.mFormatierungMitarbeiterName.BackColor = System.Drawing.Color.Transparent;
			resources.ApplyResources(this.mFormatierungMitarbeiterName, "mFormatierungMitarbeiterName");
			this.mFormatierungMitarbeiterName.Name = "mFormatierungMitarbeiterName";
			this.mFormatierungMitarbeiterName.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelDarstellungMitarbeiter
			// 
			resources.ApplyResources(this.mLabelDarstellungMitarbeiter, "mLabelDarstellungMitarbeiter");
			this.mLabelDarstellungMitarbeiter.Name = "mLabelDarstellungMitarbeiter";
			// 
			// mDropDownRundenUrlaubssaldo
			// 
			this.mDropDownRundenUrlaubssaldo._NullIstErlaubt = false;
			this.mDropDownRundenUrlaubssaldo.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownRundenUrlaubssaldo.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownRundenUrlaubssaldo.DisplayMember = "";
			this.mDropDownRundenUrlaubssaldo.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownRundenUrlaubssaldo, "mDropDownRundenUrlaubssaldo");
			this.mDropDownRundenUrlaubssaldo.Name = "mDropDownRundenUrlaubssaldo";
			this.mDropDownRundenUrlaubssaldo.Nullable = false;
			this.mDropDownRundenUrlaubssaldo.ValueMember = "";
			this.mDropDownRundenUrlaubssaldo.Validated += new System.EventHandler(this.mComboRundenUrlaubssaldo_Validated);
			// 
			// mLabelRundenUrlaubsSaldo
			// 
			resources.ApplyResources(this.mLabelRundenUrlaubsSaldo, "mLabelRundenUrlaubsSaldo");
			this.mLabelRundenUrlaubsSaldo.Name = "mLabelRundenUrlaubsSaldo";
			// 
			// mTextSpeicherortBerichtDateien
			// 
			resources.ApplyResources(this.mTextSpeicherortBerichtDateien, "mTextSpeicherortBerichtDateien");
			this.mTextSpeicherortBerichtDateien.Name = "mTextSpeicherortBerichtDateien";
			this.mTextSpeicherortBerichtDateien.Validating += new System.ComponentModel.CancelEventHandler(this.mTextSpeicherortBerichtDateien_Validating);
			this.mTextSpeicherortBerichtDateien.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelSpeicherortBerichtdateien
			// 
			resources.ApplyResources(this.mLabelSpeicherortBerichtdateien, "mLabelSpeicherortBerichtdateien");
			this.mLabelSpeicherortBerichtdateien.Name = "mLabelSpeicherortBerichtdateien";
			// 
			// mButtonAuswahlBerichtsVerzeichnis
			// 
			this.mButtonAuswahlBerichtsVerzeichnis.ImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.mButtonAuswahlBerichtsVerzeichnis, "mButtonAuswahlBerichtsVerzeichnis");
			this.mButtonAuswahlBerichtsVerzeichnis.Name = "mButtonAuswahlBerichtsVerzeichnis";
			this.mButtonAuswahlBerichtsVerzeichnis.Click += new System.EventHandler(this.mButtonAuswahlBerichtsVerzeichnis_Click);
			// 
			// mLabelTageAbschluss
			// 
			resources.ApplyResources(this.mLabelTageAbschluss, "mLabelTageAbschluss");
			this.mLabelTageAbschluss.Name = "mLabelTageAbschluss";
			// 
			// mKBBerichtsablage
			// 
			this.mKBBerichtsablage._SuchbegriffInKB = "Berichtsablage";
			this.mKBBerichtsablage.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.mKBBerichtsablage, "mKBBerichtsablage");
			this.mKBBerichtsablage.Name = "mKBBerichtsablage";
			// 
			// mTextBoxMaxAlterLetzterAbschluss
			// 
			resources.ApplyResources(appearance28, "appearance8");
			this.mTextBoxMaxAlterLetzterAbschluss.Appearance = appearance28;
			resources.ApplyResources(this.mTextBoxMaxAlterLetzterAbschluss, "mTextBoxMaxAlterLetzterAbschluss");
			this.mTextBoxMaxAlterLetzterAbschluss.Name = "mTextBoxMaxAlterLetzterAbschluss";
			this.mTextBoxMaxAlterLetzterAbschluss.Validating += new System.ComponentModel.CancelEventHandler(this.mTextBoxMaxAlterLetzterAbschluss_Validating);
			this.mTextBoxMaxAlterLetzterAbschluss.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelErinnerungDBSicherung
			// 
			resources.ApplyResources(this.mLabelErinnerungDBSicherung, "mLabelErinnerungDBSicherung");
			this.mLabelErinnerungDBSicherung.Name = "mLabelErinnerungDBSicherung";
			// 
			// mLabelErinnerungAbschlüsse
			// 
			resources.ApplyResources(this.mLabelErinnerungAbschlüsse, "mLabelErinnerungAbschlüsse");
			this.mLabelErinnerungAbschlüsse.Name = "mLabelErinnerungAbschlüsse";
			// 
			// mLabelTageDBSicherung
			// 
			resources.ApplyResources(this.mLabelTageDBSicherung, "mLabelTageDBSicherung");
			this.mLabelTageDBSicherung.Name = "mLabelTageDBSicherung";
			// 
			// mTextboxMaxAlterDBSicherung
			// 
			resources.ApplyResources(appearance30, "appearance9");
			this.mTextboxMaxAlterDBSicherung.Appearance = appearance30;
			resources.ApplyResources(this.mTextboxMaxAlterDBSicherung, "mTextboxMaxAlterDBSicherung");
			this.mTextboxMaxAlterDBSicherung.Name = "mTextboxMaxAlterDBSicherung";
			this.mTextboxMaxAlterDBSicherung.Validating += new System.ComponentModel.CancelEventHandler(this.mTextboxMaxAlterDBSicherung_Validating);
			this.mTextboxMaxAlterDBSicherung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mGruppeSollzeitreferenz
			// 
			this.mGruppeSollzeitreferenz.Controls.Add(this.mLabelWochenSollZeit);
			this.mGruppeSollzeitreferenz.Controls.Add(this.mTextWochenSollZeit);
			this.mGruppeSollzeitreferenz.Controls.Add(this.mLabelHHMM2);
			this.mGruppeSollzeitreferenz.Controls.Add(this.mLabelHinweis);
			this.mGruppeSollzeitreferenz.Controls.Add(this.mLabelTaeglicheSollZeit);
			this.mGruppeSollzeitreferenz.Controls.Add(this.mLabelHHMM3);
			this.mGruppeSollzeitreferenz.Controls.Add(this.mTextTaeglicheSollZeit);
			resources.ApplyResources(this.mGruppeSollzeitreferenz, "mGruppeSollzeitreferenz");
			appearance38.FontData.BoldAsString = resources.GetString("resource.BoldAsString4");
			this.mGruppeSollzeitreferenz.HeaderAppearance = appearance38;
			this.mGruppeSollzeitreferenz.Name = "mGruppeSollzeitreferenz";
			// 
			// mLabelWochenSollZeit
			// 
			resources.ApplyResources(this.mLabelWochenSollZeit, "mLabelWochenSollZeit");
			this.mLabelWochenSollZeit.Name = "mLabelWochenSollZeit";
			// 
			// mTextWochenSollZeit
			// 
			resources.ApplyResources(appearance39, "appearance11");
			this.mTextWochenSollZeit.Appearance = appearance39;
			this.mTextWochenSollZeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "_WochenSollZeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mTextWochenSollZeit, "mTextWochenSollZeit");
			this.mTextWochenSollZeit.Name = "mTextWochenSollZeit";
			this.mTextWochenSollZeit.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelHHMM2
			// 
			this.mLabelHHMM2.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.mLabelHHMM2, "mLabelHHMM2");
			this.mLabelHHMM2.Name = "mLabelHHMM2";
			// 
			// mLabelHinweis
			// 
			resources.ApplyResources(this.mLabelHinweis, "mLabelHinweis");
			this.mLabelHinweis.Name = "mLabelHinweis";
			// 
			// mLabelTaeglicheSollZeit
			// 
			resources.ApplyResources(this.mLabelTaeglicheSollZeit, "mLabelTaeglicheSollZeit");
			this.mLabelTaeglicheSollZeit.Name = "mLabelTaeglicheSollZeit";
			// 
			// mLabelHHMM3
			// 
			this.mLabelHHMM3.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.mLabelHHMM3, "mLabelHHMM3");
			this.mLabelHHMM3.Name = "mLabelHHMM3";
			// 
			// mTextTaeglicheSollZeit
			// 
			resources.ApplyResources(appearance42, "appearance12");
			this.mTextTaeglicheSollZeit.Appearance = appearance42;
			this.mTextTaeglicheSollZeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "_TaeglicheSollZeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mTextTaeglicheSollZeit, "mTextTaeglicheSollZeit");
			this.mTextTaeglicheSollZeit.Name = "mTextTaeglicheSollZeit";
			this.mTextTaeglicheSollZeit.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelSystemEinstellungen
			// 
			appearance43.FontData.BoldAsString = resources.GetString("resource.BoldAsString5");
			appearance43.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
			this.mLabelSystemEinstellungen.Appearance = appearance43;
			resources.ApplyResources(this.mLabelSystemEinstellungen, "mLabelSystemEinstellungen");
			this.mLabelSystemEinstellungen.Name = "mLabelSystemEinstellungen";
			// 
			// mTabLokaleEinstellungen
			// 
			this.mTabLokaleEinstellungen.Controls.Add(this.mGruppePersönlicheEinstellungen);
			resources.ApplyResources(this.mTabLokaleEinstellungen, "mTabLokaleEinstellungen");
			this.mTabLokaleEinstellungen.Name = "mTabLokaleEinstellungen";
			// 
			// mGruppePersönlicheEinstellungen
			// 
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mButtonConfigFile);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mTextConfigFile);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mButtonDBVerbindung);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mTextDBVerbindung);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mLabelKonfigdateiReadOnly);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mLabelKonfigdatei);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mDropDownFingerprintLeser);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mPanelLokalerAbgleich);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mLabelLokaleEinstellungen);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mTextTerminalName);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mLabelTerminalName);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mComboTWN3Port);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mLabelRFIDLeser);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mLabelFPLeser);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mButtonBackup);
			this.mGruppePersönlicheEinstellungen.Controls.Add(this.mLabelDBVerbindung);
			resources.ApplyResources(this.mGruppePersönlicheEinstellungen, "mGruppePersönlicheEinstellungen");
			this.mGruppePersönlicheEinstellungen.Name = "mGruppePersönlicheEinstellungen";
			// 
			// mButtonConfigFile
			// 
			resources.ApplyResources(this.mButtonConfigFile, "mButtonConfigFile");
			this.mButtonConfigFile.Name = "mButtonConfigFile";
			this.mButtonConfigFile.Click += new System.EventHandler(this.mButtonConfigFile_Click);
			// 
			// mTextConfigFile
			// 
			resources.ApplyResources(this.mTextConfigFile, "mTextConfigFile");
			this.mTextConfigFile.Name = "mTextConfigFile";
			this.mTextConfigFile.ReadOnly = true;
			// 
			// mButtonDBVerbindung
			// 
			resources.ApplyResources(this.mButtonDBVerbindung, "mButtonDBVerbindung");
			this.mButtonDBVerbindung.Name = "mButtonDBVerbindung";
			this.mButtonDBVerbindung.Click += new System.EventHandler(this.mButtonDBVerbindung_Click);
			// 
			// mTextDBVerbindung
			// 
			resources.ApplyResources(this.mTextDBVerbindung, "mTextDBVerbindung");
			this.mTextDBVerbindung.Name = "mTextDBVerbindung";
			this.mTextDBVerbindung.ReadOnly = true;
			// 
			// mLabelKonfigdateiReadOnly
			// 
			appearance44.Cursor = System.Windows.Forms.Cursors.Hand;
			appearance44.FontData.BoldAsString = resources.GetString("resource.BoldAsString6");
			appearance44.ForeColor = System.Drawing.Color.Red;
			this.mLabelKonfigdateiReadOnly.Appearance = appearance44;
			resources.ApplyResources(this.mLabelKonfigdateiReadOnly, "mLabelKonfigdateiReadOnly");
			this.mLabelKonfigdateiReadOnly.Name = "mLabelKonfigdateiReadOnly";
			this.mLabelKonfigdateiReadOnly.Click += new System.EventHandler(this.mLabelKonfigdateiReadOnly_Click);
			// 
			// mLabelKonfigdatei
			// 
			resources.ApplyResources(this.mLabelKonfigdatei, "mLabelKonfigdatei");
			this.mLabelKonfigdatei.Name = "mLabelKonfigdatei";
			// 
			// mDropDownFingerprintLeser
			// 
			this.mDropDownFingerprintLeser._NullIstErlaubt = false;
			this.mDropDownFingerprintLeser.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownFingerprintLeser.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownFingerprintLeser.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownFingerprintLeser, "mDropDownFingerprintLeser");
			this.mDropDownFingerprintLeser.Name = "mDropDownFingerprintLeser";
			this.mDropDownFingerprintLeser.Nullable = false;
			// 
			// mPanelLokalerAbgleich
			// 
			this.mPanelLokalerAbgleich.Controls.Add(this.mButtonAbgleichDeaktivieren);
			this.mPanelLokalerAbgleich.Controls.Add(this.mLabelLokalerAbgleich);
			resources.ApplyResources(this.mPanelLokalerAbgleich, "mPanelLokalerAbgleich");
			this.mPanelLokalerAbgleich.Name = "mPanelLokalerAbgleich";
			// 
			// mButtonAbgleichDeaktivieren
			// 
			this.mButtonAbgleichDeaktivieren.ImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.mButtonAbgleichDeaktivieren, "mButtonAbgleichDeaktivieren");
			this.mButtonAbgleichDeaktivieren.Name = "mButtonAbgleichDeaktivieren";
			this.mButtonAbgleichDeaktivieren.Click += new System.EventHandler(this.mButtonAbgleichDeaktivieren_Click);
			// 
			// mLabelLokalerAbgleich
			// 
			resources.ApplyResources(this.mLabelLokalerAbgleich, "mLabelLokalerAbgleich");
			this.mLabelLokalerAbgleich.Name = "mLabelLokalerAbgleich";
			// 
			// mLabelLokaleEinstellungen
			// 
			appearance45.FontData.BoldAsString = resources.GetString("resource.BoldAsString7");
			appearance45.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints1")));
			this.mLabelLokaleEinstellungen.Appearance = appearance45;
			resources.ApplyResources(this.mLabelLokaleEinstellungen, "mLabelLokaleEinstellungen");
			this.mLabelLokaleEinstellungen.Name = "mLabelLokaleEinstellungen";
			// 
			// mTextTerminalName
			// 
			resources.ApplyResources(this.mTextTerminalName, "mTextTerminalName");
			this.mTextTerminalName.Name = "mTextTerminalName";
			// 
			// mLabelTerminalName
			// 
			resources.ApplyResources(this.mLabelTerminalName, "mLabelTerminalName");
			this.mLabelTerminalName.Name = "mLabelTerminalName";
			// 
			// mComboTWN3Port
			// 
			this.mComboTWN3Port._NullIstErlaubt = false;
			this.mComboTWN3Port.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mComboTWN3Port.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mComboTWN3Port.DisplayMember = "";
			this.mComboTWN3Port.DropDownListWidth = -1;
			resources.ApplyResources(this.mComboTWN3Port, "mComboTWN3Port");
			this.mComboTWN3Port.Name = "mComboTWN3Port";
			this.mComboTWN3Port.Nullable = false;
			this.mComboTWN3Port.ValueMember = "";
			// 
			// mLabelRFIDLeser
			// 
			resources.ApplyResources(this.mLabelRFIDLeser, "mLabelRFIDLeser");
			this.mLabelRFIDLeser.Name = "mLabelRFIDLeser";
			// 
			// mLabelFPLeser
			// 
			resources.ApplyResources(this.mLabelFPLeser, "mLabelFPLeser");
			this.mLabelFPLeser.Name = "mLabelFPLeser";
			// 
			// mButtonBackup
			// 
			this.mButtonBackup.ImageSize = new System.Drawing.Size(24, 24);
			resources.ApplyResources(this.mButtonBackup, "mButtonBackup");
			this.mButtonBackup.Name = "mButtonBackup";
			this.mButtonBackup.Click += new System.EventHandler(this.mButtonBackup_Click);
			// 
			// mLabelDBVerbindung
			// 
			resources.ApplyResources(this.mLabelDBVerbindung, "mLabelDBVerbindung");
			this.mLabelDBVerbindung.Name = "mLabelDBVerbindung";
			// 
			// ultraTabPageControl1
			// 
			this.ultraTabPageControl1.Controls.Add(this.mPanelMailversand);
			resources.ApplyResources(this.ultraTabPageControl1, "ultraTabPageControl1");
			this.ultraTabPageControl1.Name = "ultraTabPageControl1";
			// 
			// mPanelMailversand
			// 
			// 
			// mPanelMailversand.ClientArea
			// 
			this.mPanelMailversand.ClientArea.Controls.Add(this.ultraGroupBox4);
			this.mPanelMailversand.ClientArea.Controls.Add(this.ultraGroupBox3);
			this.mPanelMailversand.ClientArea.Controls.Add(this.ultraGroupBox2);
			this.mPanelMailversand.ClientArea.Controls.Add(this.ultraGroupBox1);
			this.mPanelMailversand.ClientArea.Controls.Add(this.ultraLabel2);
			resources.ApplyResources(this.mPanelMailversand, "mPanelMailversand");
			this.mPanelMailversand.Name = "mPanelMailversand";
			// 
			// ultraGroupBox4
			// 
			appearance46.FontData.BoldAsString = resources.GetString("resource.BoldAsString8");
			this.ultraGroupBox4.Appearance = appearance46;
			this.ultraGroupBox4.Controls.Add(this.timeSafeKnowledgeBase1);
			this.ultraGroupBox4.Controls.Add(this.mDropDownMailversandÜber);
			this.ultraGroupBox4.Controls.Add(this.ultraLabel40);
			this.ultraGroupBox4.Controls.Add(this.mPanelMailGraphSecurity);
			this.ultraGroupBox4.Controls.Add(this.mPanelSTMPSicherheit);
			this.ultraGroupBox4.Controls.Add(this.mLabelAbsenderAdresse);
			this.ultraGroupBox4.Controls.Add(this.groupBox1);
			this.ultraGroupBox4.Controls.Add(this.textBox3);
			this.ultraGroupBox4.Controls.Add(this.mEditMailTimeout);
			this.ultraGroupBox4.Controls.Add(this.mLabelTimeoutMailversand);
			this.ultraGroupBox4.Controls.Add(this.mLabelAbsenderName);
			this.ultraGroupBox4.Controls.Add(this.mLabelHTMLVersand);
			this.ultraGroupBox4.Controls.Add(this.textBox5);
			this.ultraGroupBox4.Controls.Add(this.ultraCheckEditor2);
			resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
			this.ultraGroupBox4.Name = "ultraGroupBox4";
			// 
			// timeSafeKnowledgeBase1
			// 
			this.timeSafeKnowledgeBase1._SuchbegriffInKB = "Mailversand-über-OAuth";
			this.timeSafeKnowledgeBase1.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.timeSafeKnowledgeBase1, "timeSafeKnowledgeBase1");
			this.timeSafeKnowledgeBase1.Name = "timeSafeKnowledgeBase1";
			this.timeSafeKnowledgeBase1.TabStop = false;
			// 
			// mDropDownMailversandÜber
			// 
			this.mDropDownMailversandÜber._NullIstErlaubt = false;
			this.mDropDownMailversandÜber.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownMailversandÜber.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownMailversandÜber.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeSystemeinstellungen, "MailversandÜber", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mDropDownMailversandÜber.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			this.mDropDownMailversandÜber.DisplayMember = "";
			this.mDropDownMailversandÜber.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownMailversandÜber, "mDropDownMailversandÜber");
			this.mDropDownMailversandÜber.Name = "mDropDownMailversandÜber";
			this.mDropDownMailversandÜber.Nullable = false;
			this.mDropDownMailversandÜber.ValueMember = "";
			// 
			// ultraLabel40
			// 
			resources.ApplyResources(this.ultraLabel40, "ultraLabel40");
			this.ultraLabel40.Name = "ultraLabel40";
			// 
			// mPanelMailGraphSecurity
			// 
			// 
			// mPanelMailGraphSecurity.ClientArea
			// 
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.mMailExportZertifikat);
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.mMailLöscheZertfikat);
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.mTextMailFingerabdruck);
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.ultraLabel37);
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.mTextMailClientID);
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.ultraLabel38);
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.mTextMailMandantID);
			this.mPanelMailGraphSecurity.ClientArea.Controls.Add(this.ultraLabel39);
			this.mPanelMailGraphSecurity.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			this.mPanelMailGraphSecurity.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "MailversandÜberExchange", true));
			resources.ApplyResources(this.mPanelMailGraphSecurity, "mPanelMailGraphSecurity");
			this.mPanelMailGraphSecurity.Name = "mPanelMailGraphSecurity";
			// 
			// mMailExportZertifikat
			// 
			this.mMailExportZertifikat.BorderShadowColor = System.Drawing.Color.Empty;
			this.mMailExportZertifikat.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mMailExportZertifikat.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "MailversandZertifikatVorhanden", true));
			this.mMailExportZertifikat.Image = ((object)(resources.GetObject("mMailExportZertifikat.Image")));
			resources.ApplyResources(this.mMailExportZertifikat, "mMailExportZertifikat");
			this.mMailExportZertifikat.Name = "mMailExportZertifikat";
			resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
			this.mTooltip.SetUltraToolTip(this.mMailExportZertifikat, ultraToolTipInfo1);
			this.mMailExportZertifikat.Click += new System.EventHandler(this.mMailExportZertifikat_Click);
			// 
			// mMailLöscheZertfikat
			// 
			this.mMailLöscheZertfikat.BorderShadowColor = System.Drawing.Color.Empty;
			this.mMailLöscheZertfikat.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mMailLöscheZertfikat.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "MailversandZertifikatVorhanden", true));
			this.mMailLöscheZertfikat.Image = ((object)(resources.GetObject("mMailLöscheZertfikat.Image")));
			resources.ApplyResources(this.mMailLöscheZertfikat, "mMailLöscheZertfikat");
			this.mMailLöscheZertfikat.Name = "mMailLöscheZertfikat";
			resources.ApplyResources(ultraToolTipInfo2, "ultraToolTipInfo2");
			this.mTooltip.SetUltraToolTip(this.mMailLöscheZertfikat, ultraToolTipInfo2);
			this.mMailLöscheZertfikat.Click += new System.EventHandler(this.mMailLöscheZertfikat_Click);
			// 
			// mTextMailFingerabdruck
			// 
			this.mTextMailFingerabdruck.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailversandZertifikatFingerabdruck", true));
			resources.ApplyResources(this.mTextMailFingerabdruck, "mTextMailFingerabdruck");
			this.mTextMailFingerabdruck.Name = "mTextMailFingerabdruck";
			this.mTextMailFingerabdruck.ReadOnly = true;
			// 
			// ultraLabel37
			// 
			resources.ApplyResources(this.ultraLabel37, "ultraLabel37");
			this.ultraLabel37.Name = "ultraLabel37";
			// 
			// mTextMailClientID
			// 
			this.mTextMailClientID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailversandClientID", true));
			resources.ApplyResources(this.mTextMailClientID, "mTextMailClientID");
			this.mTextMailClientID.Name = "mTextMailClientID";
			// 
			// ultraLabel38
			// 
			resources.ApplyResources(this.ultraLabel38, "ultraLabel38");
			this.ultraLabel38.Name = "ultraLabel38";
			// 
			// mTextMailMandantID
			// 
			this.mTextMailMandantID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailversandTenantID", true));
			resources.ApplyResources(this.mTextMailMandantID, "mTextMailMandantID");
			this.mTextMailMandantID.Name = "mTextMailMandantID";
			// 
			// ultraLabel39
			// 
			resources.ApplyResources(this.ultraLabel39, "ultraLabel39");
			this.ultraLabel39.Name = "ultraLabel39";
			// 
			// mPanelSTMPSicherheit
			// 
			// 
			// mPanelSTMPSicherheit.ClientArea
			// 
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.mLabelMailserver);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.textBox1);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.ultraCheckEditor1);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.textBox2);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.mLabelMailPort);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.mLabelTLS);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.mLabelCredentialInfo);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.mLabelMailCredential);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.mEditMailServerPort);
			this.mPanelSTMPSicherheit.ClientArea.Controls.Add(this.textBox4);
			this.mPanelSTMPSicherheit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			this.mPanelSTMPSicherheit.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "MailversandÜberSMTP", true));
			resources.ApplyResources(this.mPanelSTMPSicherheit, "mPanelSTMPSicherheit");
			this.mPanelSTMPSicherheit.Name = "mPanelSTMPSicherheit";
			// 
			// mLabelMailserver
			// 
			resources.ApplyResources(this.mLabelMailserver, "mLabelMailserver");
			this.mLabelMailserver.Name = "mLabelMailserver";
			// 
			// textBox1
			// 
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailServer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.textBox1, "textBox1");
			this.textBox1.Name = "textBox1";
			this.textBox1.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraCheckEditor1
			// 
			this.ultraCheckEditor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor1.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "MailTlsVerwenden", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.ultraCheckEditor1, "ultraCheckEditor1");
			this.ultraCheckEditor1.Name = "ultraCheckEditor1";
			this.ultraCheckEditor1.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// textBox2
			// 
			this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailLoginName", true));
			resources.ApplyResources(this.textBox2, "textBox2");
			this.textBox2.Name = "textBox2";
			this.textBox2.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelMailPort
			// 
			resources.ApplyResources(this.mLabelMailPort, "mLabelMailPort");
			this.mLabelMailPort.Name = "mLabelMailPort";
			// 
			// mLabelTLS
			// 
			resources.ApplyResources(this.mLabelTLS, "mLabelTLS");
			this.mLabelTLS.Name = "mLabelTLS";
			// 
			// mLabelCredentialInfo
			// 
			resources.ApplyResources(this.mLabelCredentialInfo, "mLabelCredentialInfo");
			this.mLabelCredentialInfo.Name = "mLabelCredentialInfo";
			// 
			// mLabelMailCredential
			// 
			resources.ApplyResources(this.mLabelMailCredential, "mLabelMailCredential");
			this.mLabelMailCredential.Name = "mLabelMailCredential";
			// 
			// mEditMailServerPort
			// 
			this.mEditMailServerPort.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeSystemeinstellungen, "MailServerPort", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mEditMailServerPort.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mEditMailServerPort, "mEditMailServerPort");
			this.mEditMailServerPort.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.mEditMailServerPort.MaskInput = "nnnnnnnnn";
			this.mEditMailServerPort.MaxValue = 65535;
			this.mEditMailServerPort.MinValue = 0;
			this.mEditMailServerPort.Name = "mEditMailServerPort";
			this.mEditMailServerPort.PromptChar = ' ';
			this.mEditMailServerPort.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// textBox4
			// 
			this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailLoginPasswort", true));
			resources.ApplyResources(this.textBox4, "textBox4");
			this.textBox4.Name = "textBox4";
			this.textBox4.PasswordChar = '*';
			this.textBox4.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelAbsenderAdresse
			// 
			resources.ApplyResources(this.mLabelAbsenderAdresse, "mLabelAbsenderAdresse");
			this.mLabelAbsenderAdresse.Name = "mLabelAbsenderAdresse";
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.mButtonTestMailViaAbgleichdienst);
			this.groupBox1.Controls.Add(this.mButtonTestMail);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.mTextTestMailEmpfänger);
			resources.ApplyResources(this.groupBox1, "groupBox1");
			this.groupBox1.Name = "groupBox1";
			// 
			// mButtonTestMailViaAbgleichdienst
			// 
			this.mButtonTestMailViaAbgleichdienst.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mButtonTestMailViaAbgleichdienst, "mButtonTestMailViaAbgleichdienst");
			this.mButtonTestMailViaAbgleichdienst.Name = "mButtonTestMailViaAbgleichdienst";
			this.mButtonTestMailViaAbgleichdienst.Click += new System.EventHandler(this.mButtonTestMailViaAbgleichdienst_Click);
			// 
			// mButtonTestMail
			// 
			this.mButtonTestMail.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mButtonTestMail, "mButtonTestMail");
			this.mButtonTestMail.Name = "mButtonTestMail";
			this.mButtonTestMail.Click += new System.EventHandler(this.mButtonTestMail_Click);
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// mTextTestMailEmpfänger
			// 
			this.mTextTestMailEmpfänger.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mTextTestMailEmpfänger, "mTextTestMailEmpfänger");
			this.mTextTestMailEmpfänger.Name = "mTextTestMailEmpfänger";
			// 
			// textBox3
			// 
			this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailAbsenderMail", true));
			resources.ApplyResources(this.textBox3, "textBox3");
			this.textBox3.Name = "textBox3";
			this.textBox3.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mEditMailTimeout
			// 
			this.mEditMailTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeSystemeinstellungen, "MailTimeoutInMillisekunden", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mEditMailTimeout.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mEditMailTimeout, "mEditMailTimeout");
			this.mEditMailTimeout.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.mEditMailTimeout.MaskInput = "nnnnnnnnn";
			this.mEditMailTimeout.MaxValue = 99999;
			this.mEditMailTimeout.MinValue = 0;
			this.mEditMailTimeout.Name = "mEditMailTimeout";
			this.mEditMailTimeout.PromptChar = ' ';
			this.mEditMailTimeout.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mLabelTimeoutMailversand
			// 
			resources.ApplyResources(this.mLabelTimeoutMailversand, "mLabelTimeoutMailversand");
			this.mLabelTimeoutMailversand.Name = "mLabelTimeoutMailversand";
			// 
			// mLabelAbsenderName
			// 
			resources.ApplyResources(this.mLabelAbsenderName, "mLabelAbsenderName");
			this.mLabelAbsenderName.Name = "mLabelAbsenderName";
			// 
			// mLabelHTMLVersand
			// 
			resources.ApplyResources(this.mLabelHTMLVersand, "mLabelHTMLVersand");
			this.mLabelHTMLVersand.Name = "mLabelHTMLVersand";
			// 
			// textBox5
			// 
			this.textBox5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.textBox5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "MailAbsenderName", true));
			resources.ApplyResources(this.textBox5, "textBox5");
			this.textBox5.Name = "textBox5";
			this.textBox5.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraCheckEditor2
			// 
			this.ultraCheckEditor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor2.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "MailAlsHtmlSenden", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.ultraCheckEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.ultraCheckEditor2, "ultraCheckEditor2");
			this.ultraCheckEditor2.Name = "ultraCheckEditor2";
			this.ultraCheckEditor2.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraGroupBox3
			// 
			appearance62.FontData.BoldAsString = resources.GetString("resource.BoldAsString9");
			this.ultraGroupBox3.Appearance = appearance62;
			this.ultraGroupBox3.Controls.Add(this.ultraButton2);
			this.ultraGroupBox3.Controls.Add(this.ultraButton1);
			resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
			this.ultraGroupBox3.Name = "ultraGroupBox3";
			// 
			// ultraButton2
			// 
			this.ultraButton2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.ultraButton2, "ultraButton2");
			this.ultraButton2.Name = "ultraButton2";
			this.ultraButton2.Click += new System.EventHandler(this.ultraButton2_Click);
			// 
			// ultraButton1
			// 
			this.ultraButton1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.ultraButton1, "ultraButton1");
			this.ultraButton1.Name = "ultraButton1";
			this.ultraButton1.Click += new System.EventHandler(this.mButtonMailVorlageTagessummen_Click);
			// 
			// ultraGroupBox2
			// 
			appearance63.FontData.BoldAsString = resources.GetString("resource.BoldAsString10");
			this.ultraGroupBox2.Appearance = appearance63;
			this.ultraGroupBox2.Controls.Add(this.mButtonMailVorlageBewilliger);
			this.ultraGroupBox2.Controls.Add(this.mButtonMailvorlageAblehnung);
			this.ultraGroupBox2.Controls.Add(this.mButtonMailvorlageBewilligung);
			this.ultraGroupBox2.Controls.Add(this.mLabelMailVorlagen);
			this.ultraGroupBox2.Controls.Add(this.mErinnerungsmailAlleTage);
			this.ultraGroupBox2.Controls.Add(this.mTextErinnerungsmailKein);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel19);
			this.ultraGroupBox2.Controls.Add(this.mOptErinnerungsMailTageVorher);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel18);
			this.ultraGroupBox2.Controls.Add(this.mTextErinnerungsMailTageVorher);
			this.ultraGroupBox2.Controls.Add(this.mOptErinnerungsMailAlleTage);
			this.ultraGroupBox2.Controls.Add(this.ultraLabel20);
			resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
			this.ultraGroupBox2.Name = "ultraGroupBox2";
			// 
			// mButtonMailVorlageBewilliger
			// 
			this.mButtonMailVorlageBewilliger.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mButtonMailVorlageBewilliger, "mButtonMailVorlageBewilliger");
			this.mButtonMailVorlageBewilliger.Name = "mButtonMailVorlageBewilliger";
			this.mButtonMailVorlageBewilliger.Click += new System.EventHandler(this.mButtonMailVorlageBewilliger_Click);
			// 
			// mButtonMailvorlageAblehnung
			// 
			this.mButtonMailvorlageAblehnung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mButtonMailvorlageAblehnung, "mButtonMailvorlageAblehnung");
			this.mButtonMailvorlageAblehnung.Name = "mButtonMailvorlageAblehnung";
			this.mButtonMailvorlageAblehnung.Click += new System.EventHandler(this.mButtonMailvorlageAblehnung_Click);
			// 
			// mButtonMailvorlageBewilligung
			// 
			this.mButtonMailvorlageBewilligung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mButtonMailvorlageBewilligung, "mButtonMailvorlageBewilligung");
			this.mButtonMailvorlageBewilligung.Name = "mButtonMailvorlageBewilligung";
			this.mButtonMailvorlageBewilligung.Click += new System.EventHandler(this.mButtonMailvorlageBewilligung_Click);
			// 
			// mLabelMailVorlagen
			// 
			resources.ApplyResources(this.mLabelMailVorlagen, "mLabelMailVorlagen");
			this.mLabelMailVorlagen.Name = "mLabelMailVorlagen";
			// 
			// mErinnerungsmailAlleTage
			// 
			this.mErinnerungsmailAlleTage.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeSystemeinstellungen, "MailVersandErinnerungAlleXTage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mErinnerungsmailAlleTage.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailErinnerungAlleXTage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mErinnerungsmailAlleTage, "mErinnerungsmailAlleTage");
			this.mErinnerungsmailAlleTage.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.mErinnerungsmailAlleTage.MaskInput = "nnnnnnnnn";
			this.mErinnerungsmailAlleTage.MaxValue = 999;
			this.mErinnerungsmailAlleTage.MinValue = 1;
			this.mErinnerungsmailAlleTage.Name = "mErinnerungsmailAlleTage";
			this.mErinnerungsmailAlleTage.PromptChar = ' ';
			this.mErinnerungsmailAlleTage.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextErinnerungsmailKein
			// 
			this.mTextErinnerungsmailKein.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "MailErinnerungKein", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mTextErinnerungsmailKein.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mTextErinnerungsmailKein, "mTextErinnerungsmailKein");
			this.mTextErinnerungsmailKein.Name = "mTextErinnerungsmailKein";
			this.mTextErinnerungsmailKein.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel19
			// 
			resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
			this.ultraLabel19.Name = "ultraLabel19";
			// 
			// mOptErinnerungsMailTageVorher
			// 
			this.mOptErinnerungsMailTageVorher.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "MailErinnerungTageVorher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mOptErinnerungsMailTageVorher.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mOptErinnerungsMailTageVorher, "mOptErinnerungsMailTageVorher");
			this.mOptErinnerungsMailTageVorher.Name = "mOptErinnerungsMailTageVorher";
			this.mOptErinnerungsMailTageVorher.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel18
			// 
			resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
			this.ultraLabel18.Name = "ultraLabel18";
			// 
			// mTextErinnerungsMailTageVorher
			// 
			this.mTextErinnerungsMailTageVorher.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeSystemeinstellungen, "MailVersandErinnerungTageVorher", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mTextErinnerungsMailTageVorher.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailErinnerungTageVorher", true));
			resources.ApplyResources(this.mTextErinnerungsMailTageVorher, "mTextErinnerungsMailTageVorher");
			this.mTextErinnerungsMailTageVorher.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.mTextErinnerungsMailTageVorher.MaskInput = "nnnnnnnnn";
			this.mTextErinnerungsMailTageVorher.MaxValue = 999;
			this.mTextErinnerungsMailTageVorher.MinValue = 1;
			this.mTextErinnerungsMailTageVorher.Name = "mTextErinnerungsMailTageVorher";
			this.mTextErinnerungsMailTageVorher.PromptChar = ' ';
			this.mTextErinnerungsMailTageVorher.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mOptErinnerungsMailAlleTage
			// 
			this.mOptErinnerungsMailAlleTage.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "MailErinnerungAlleXTage", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mOptErinnerungsMailAlleTage.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "MailVersandIstAktiv", true));
			resources.ApplyResources(this.mOptErinnerungsMailAlleTage, "mOptErinnerungsMailAlleTage");
			this.mOptErinnerungsMailAlleTage.Name = "mOptErinnerungsMailAlleTage";
			this.mOptErinnerungsMailAlleTage.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel20
			// 
			resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
			this.ultraLabel20.Name = "ultraLabel20";
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.mCheckMailversandAktiv);
			resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			// 
			// mCheckMailversandAktiv
			// 
			this.mCheckMailversandAktiv.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckMailversandAktiv.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckMailversandAktiv.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mCheckMailversandAktiv.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "MailVersandAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckMailversandAktiv, "mCheckMailversandAktiv");
			this.mCheckMailversandAktiv.Name = "mCheckMailversandAktiv";
			this.mCheckMailversandAktiv.Validated += new System.EventHandler(this.mCheckMailversandAktiv_Validated);
			// 
			// ultraLabel2
			// 
			appearance64.FontData.BoldAsString = resources.GetString("resource.BoldAsString11");
			appearance64.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints2")));
			this.ultraLabel2.Appearance = appearance64;
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			// 
			// ultraTabPageControl2
			// 
			this.ultraTabPageControl2.Controls.Add(this.mPanelExchangeAbgleich);
			resources.ApplyResources(this.ultraTabPageControl2, "ultraTabPageControl2");
			this.ultraTabPageControl2.Name = "ultraTabPageControl2";
			// 
			// mPanelExchangeAbgleich
			// 
			// 
			// mPanelExchangeAbgleich.ClientArea
			// 
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mUltraLabelDienstpläne);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mCheckFeiertageDienstpläne);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel29);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel4);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraTextEditor3);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel30);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mDropDownExchangeSicherheit);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.TSKB_ExchangeZugriff);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mPanelExchangeAPIZugriff);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel23);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mPanelExchZugriffLoginPasswort);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel25);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mCheckFeiertageAbgleichen);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mCheckExchangeAbgleich);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel22);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mTextPlatzhalter);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel7);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mTextAllgKalenderTemplate);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel21);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mTextAllgKalender);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mKBExchange);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel3);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraNumericEditor1);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel12);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mGridExchangeAbgleichAbsenzBuchungsarten);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel11);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mTextVorlageTerminStv);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel10);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mTextVorlageTermin);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel9);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel8);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel6);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.mTextExchangeServerURL);
			this.mPanelExchangeAbgleich.ClientArea.Controls.Add(this.ultraLabel5);
			resources.ApplyResources(this.mPanelExchangeAbgleich, "mPanelExchangeAbgleich");
			this.mPanelExchangeAbgleich.Name = "mPanelExchangeAbgleich";
			// 
			// mUltraLabelDienstpläne
			// 
			resources.ApplyResources(this.mUltraLabelDienstpläne, "mUltraLabelDienstpläne");
			this.mUltraLabelDienstpläne.Name = "mUltraLabelDienstpläne";
			// 
			// mCheckFeiertageDienstpläne
			// 
			this.mCheckFeiertageDienstpläne.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckFeiertageDienstpläne.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckFeiertageDienstpläne.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mCheckFeiertageDienstpläne.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ExchangeAbgleichDienstpläneAktiv", true));
			resources.ApplyResources(this.mCheckFeiertageDienstpläne, "mCheckFeiertageDienstpläne");
			this.mCheckFeiertageDienstpläne.Name = "mCheckFeiertageDienstpläne";
			this.mCheckFeiertageDienstpläne.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel29
			// 
			resources.ApplyResources(this.ultraLabel29, "ultraLabel29");
			this.ultraLabel29.Name = "ultraLabel29";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// ultraTextEditor3
			// 
			resources.ApplyResources(appearance65, "appearance21");
			this.ultraTextEditor3.Appearance = appearance65;
			this.ultraTextEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ExchangeAbgleichWartezeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.ultraTextEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			resources.ApplyResources(this.ultraTextEditor3, "ultraTextEditor3");
			this.ultraTextEditor3.Name = "ultraTextEditor3";
			this.ultraTextEditor3.Validated += new System.EventHandler(this.ultraTextEditor3_Validated);
			// 
			// ultraLabel30
			// 
			this.ultraLabel30.BorderStyleInner = Infragistics.Win.UIElementBorderStyle.None;
			resources.ApplyResources(this.ultraLabel30, "ultraLabel30");
			this.ultraLabel30.Name = "ultraLabel30";
			// 
			// mDropDownExchangeSicherheit
			// 
			this.mDropDownExchangeSicherheit._NullIstErlaubt = false;
			this.mDropDownExchangeSicherheit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			this.mDropDownExchangeSicherheit.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			this.mDropDownExchangeSicherheit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeSystemeinstellungen, "ExchangeZugriffArt", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mDropDownExchangeSicherheit.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mDropDownExchangeSicherheit.DisplayMember = "";
			this.mDropDownExchangeSicherheit.DropDownListWidth = -1;
			resources.ApplyResources(this.mDropDownExchangeSicherheit, "mDropDownExchangeSicherheit");
			this.mDropDownExchangeSicherheit.Name = "mDropDownExchangeSicherheit";
			this.mDropDownExchangeSicherheit.Nullable = false;
			this.mDropDownExchangeSicherheit.ValueMember = "";
			this.mDropDownExchangeSicherheit.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// TSKB_ExchangeZugriff
			// 
			this.TSKB_ExchangeZugriff._SuchbegriffInKB = "TSZ-Exchange-Zugriff";
			this.TSKB_ExchangeZugriff.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.TSKB_ExchangeZugriff, "TSKB_ExchangeZugriff");
			this.TSKB_ExchangeZugriff.Name = "TSKB_ExchangeZugriff";
			this.TSKB_ExchangeZugriff.TabStop = false;
			// 
			// mPanelExchangeAPIZugriff
			// 
			// 
			// mPanelExchangeAPIZugriff.ClientArea
			// 
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.mButtonExportieren);
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.mButtonLöschen);
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.mTextAPIPermissionZertifikat);
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.ultraLabel28);
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.mTextAPIPermissionClientID);
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.ultraLabel26);
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.mTextAPIPermissionTenantID);
			this.mPanelExchangeAPIZugriff.ClientArea.Controls.Add(this.ultraLabel27);
			this.mPanelExchangeAPIZugriff.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mPanelExchangeAPIZugriff.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "ExchangeZugriffViaAPIPermission", true));
			resources.ApplyResources(this.mPanelExchangeAPIZugriff, "mPanelExchangeAPIZugriff");
			this.mPanelExchangeAPIZugriff.Name = "mPanelExchangeAPIZugriff";
			// 
			// mButtonExportieren
			// 
			this.mButtonExportieren.BorderShadowColor = System.Drawing.Color.Empty;
			this.mButtonExportieren.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mButtonExportieren.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "ExchangeAPIPermissionZertifikatVorhanden", true));
			this.mButtonExportieren.Image = ((object)(resources.GetObject("mButtonExportieren.Image")));
			resources.ApplyResources(this.mButtonExportieren, "mButtonExportieren");
			this.mButtonExportieren.Name = "mButtonExportieren";
			resources.ApplyResources(ultraToolTipInfo3, "ultraToolTipInfo3");
			this.mTooltip.SetUltraToolTip(this.mButtonExportieren, ultraToolTipInfo3);
			this.mButtonExportieren.Click += new System.EventHandler(this.mButtonExportieren_Click);
			// 
			// mButtonLöschen
			// 
			this.mButtonLöschen.BorderShadowColor = System.Drawing.Color.Empty;
			this.mButtonLöschen.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mButtonLöschen.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "ExchangeAPIPermissionZertifikatVorhanden", true));
			this.mButtonLöschen.Image = ((object)(resources.GetObject("mButtonLöschen.Image")));
			resources.ApplyResources(this.mButtonLöschen, "mButtonLöschen");
			this.mButtonLöschen.Name = "mButtonLöschen";
			resources.ApplyResources(ultraToolTipInfo4, "ultraToolTipInfo4");
			this.mTooltip.SetUltraToolTip(this.mButtonLöschen, ultraToolTipInfo4);
			this.mButtonLöschen.Click += new System.EventHandler(this.mButtonLöschen_Click);
			// 
			// mTextAPIPermissionZertifikat
			// 
			this.mTextAPIPermissionZertifikat.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ExchangeAPIPermissionZertifikatFingerabdruck", true));
			resources.ApplyResources(this.mTextAPIPermissionZertifikat, "mTextAPIPermissionZertifikat");
			this.mTextAPIPermissionZertifikat.Name = "mTextAPIPermissionZertifikat";
			this.mTextAPIPermissionZertifikat.ReadOnly = true;
			// 
			// ultraLabel28
			// 
			resources.ApplyResources(this.ultraLabel28, "ultraLabel28");
			this.ultraLabel28.Name = "ultraLabel28";
			// 
			// mTextAPIPermissionClientID
			// 
			this.mTextAPIPermissionClientID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ExchangeAPIPermissionClientID", true));
			resources.ApplyResources(this.mTextAPIPermissionClientID, "mTextAPIPermissionClientID");
			this.mTextAPIPermissionClientID.Name = "mTextAPIPermissionClientID";
			this.mTextAPIPermissionClientID.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel26
			// 
			resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
			this.ultraLabel26.Name = "ultraLabel26";
			// 
			// mTextAPIPermissionTenantID
			// 
			this.mTextAPIPermissionTenantID.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ExchangeAPIPermissionTenantID", true));
			resources.ApplyResources(this.mTextAPIPermissionTenantID, "mTextAPIPermissionTenantID");
			this.mTextAPIPermissionTenantID.Name = "mTextAPIPermissionTenantID";
			this.mTextAPIPermissionTenantID.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel27
			// 
			resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
			this.ultraLabel27.Name = "ultraLabel27";
			// 
			// ultraLabel23
			// 
			resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
			this.ultraLabel23.Name = "ultraLabel23";
			// 
			// mPanelExchZugriffLoginPasswort
			// 
			// 
			// mPanelExchZugriffLoginPasswort.ClientArea
			// 
			this.mPanelExchZugriffLoginPasswort.ClientArea.Controls.Add(this.ultraTextEditor2);
			this.mPanelExchZugriffLoginPasswort.ClientArea.Controls.Add(this.ultraLabel14);
			this.mPanelExchZugriffLoginPasswort.ClientArea.Controls.Add(this.ultraTextEditor1);
			this.mPanelExchZugriffLoginPasswort.ClientArea.Controls.Add(this.ultraLabel13);
			this.mPanelExchZugriffLoginPasswort.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mPanelExchZugriffLoginPasswort.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.mBindeSystemeinstellungen, "ExchangeZugriffViaLoginUndPasswort", true));
			resources.ApplyResources(this.mPanelExchZugriffLoginPasswort, "mPanelExchZugriffLoginPasswort");
			this.mPanelExchZugriffLoginPasswort.Name = "mPanelExchZugriffLoginPasswort";
			// 
			// ultraTextEditor2
			// 
			this.ultraTextEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ExchangeLoginName", true));
			resources.ApplyResources(this.ultraTextEditor2, "ultraTextEditor2");
			this.ultraTextEditor2.Name = "ultraTextEditor2";
			// 
			// ultraLabel14
			// 
			resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
			this.ultraLabel14.Name = "ultraLabel14";
			// 
			// ultraTextEditor1
			// 
			this.ultraTextEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ExchangeLoginPasswort", true));
			resources.ApplyResources(this.ultraTextEditor1, "ultraTextEditor1");
			this.ultraTextEditor1.Name = "ultraTextEditor1";
			this.ultraTextEditor1.PasswordChar = '*';
			// 
			// ultraLabel13
			// 
			resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
			this.ultraLabel13.Name = "ultraLabel13";
			// 
			// ultraLabel25
			// 
			resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
			this.ultraLabel25.Name = "ultraLabel25";
			// 
			// mCheckFeiertageAbgleichen
			// 
			this.mCheckFeiertageAbgleichen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckFeiertageAbgleichen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckFeiertageAbgleichen.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ExchangeAbgleichFeiertageAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mCheckFeiertageAbgleichen.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			resources.ApplyResources(this.mCheckFeiertageAbgleichen, "mCheckFeiertageAbgleichen");
			this.mCheckFeiertageAbgleichen.Name = "mCheckFeiertageAbgleichen";
			this.mCheckFeiertageAbgleichen.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mCheckExchangeAbgleich
			// 
			this.mCheckExchangeAbgleich.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckExchangeAbgleich.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckExchangeAbgleich.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckExchangeAbgleich, "mCheckExchangeAbgleich");
			this.mCheckExchangeAbgleich.Name = "mCheckExchangeAbgleich";
			this.mCheckExchangeAbgleich.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel22
			// 
			resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
			this.ultraLabel22.Name = "ultraLabel22";
			// 
			// mTextPlatzhalter
			// 
			this.mTextPlatzhalter.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			resources.ApplyResources(this.mTextPlatzhalter, "mTextPlatzhalter");
			this.mTextPlatzhalter.Name = "mTextPlatzhalter";
			this.mTextPlatzhalter.ReadOnly = true;
			this.mTextPlatzhalter.Scrollbars = System.Windows.Forms.ScrollBars.Both;
			this.mTextPlatzhalter.TabStop = false;
			// 
			// ultraLabel7
			// 
			resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
			this.ultraLabel7.Name = "ultraLabel7";
			// 
			// mTextAllgKalenderTemplate
			// 
			this.mTextAllgKalenderTemplate.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "Exchange_AllgemeinerKalender_Aktiv", true));
			this.mTextAllgKalenderTemplate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "Exchange_AllgemeinerKalender_Template", true));
			resources.ApplyResources(this.mTextAllgKalenderTemplate, "mTextAllgKalenderTemplate");
			this.mTextAllgKalenderTemplate.Name = "mTextAllgKalenderTemplate";
			this.mTextAllgKalenderTemplate.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel21
			// 
			resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
			this.ultraLabel21.Name = "ultraLabel21";
			// 
			// mTextAllgKalender
			// 
			this.mTextAllgKalender.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "Exchange_AllgemeinerKalender", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.mTextAllgKalender.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			resources.ApplyResources(this.mTextAllgKalender, "mTextAllgKalender");
			this.mTextAllgKalender.Name = "mTextAllgKalender";
			this.mTextAllgKalender.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mKBExchange
			// 
			this.mKBExchange._SuchbegriffInKB = "Exchange-Abgleich";
			this.mKBExchange.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.mKBExchange, "mKBExchange");
			this.mKBExchange.Name = "mKBExchange";
			this.mKBExchange.TabStop = false;
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraNumericEditor1
			// 
			resources.ApplyResources(appearance66, "appearance22");
			this.ultraNumericEditor1.Appearance = appearance66;
			this.ultraNumericEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindeSystemeinstellungen, "AnzahlMonateRückwirkend", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			this.ultraNumericEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.ultraNumericEditor1.FormatString = "";
			resources.ApplyResources(this.ultraNumericEditor1, "ultraNumericEditor1");
			this.ultraNumericEditor1.MaskClipMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.ultraNumericEditor1.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.Raw;
			this.ultraNumericEditor1.MaskInput = "nn";
			this.ultraNumericEditor1.MaxValue = 48;
			this.ultraNumericEditor1.MinValue = 0;
			this.ultraNumericEditor1.Name = "ultraNumericEditor1";
			this.ultraNumericEditor1.PromptChar = ' ';
			this.ultraNumericEditor1.SpinButtonDisplayStyle = Infragistics.Win.ButtonDisplayStyle.OnFocus;
			this.ultraNumericEditor1.SpinWrapBehavior = Infragistics.Win.UltraWinEditors.SpinWrapBehavior.WrapForValueRange;
			this.ultraNumericEditor1.Value = 12;
			this.ultraNumericEditor1.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel12
			// 
			resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
			this.ultraLabel12.Name = "ultraLabel12";
			// 
			// mGridExchangeAbgleichAbsenzBuchungsarten
			// 
			resources.ApplyResources(this.mGridExchangeAbgleichAbsenzBuchungsarten, "mGridExchangeAbgleichAbsenzBuchungsarten");
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DataSource = this.mBindeAbsenzBuchungsarten;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			ultraGridBand1.ColHeadersVisible = false;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn1.Header.VisiblePosition = 4;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn1.Width = 8;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn2.Header.VisiblePosition = 5;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn2.MinWidth = 150;
			ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn2.Width = 289;
			ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance38gb, "appearance23");
			ultraGridColumn3.CellAppearance = appearance38gb;
			ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance39gb, "appearance24");
			ultraGridColumn3.Header.Appearance = appearance39gb;
			ultraGridColumn3.Header.VisiblePosition = 10;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn3.MaxWidth = 80;
			ultraGridColumn3.MinWidth = 80;
			ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn3.Width = 80;
			ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn44.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn44.Header.VisiblePosition = 14;
			ultraGridColumn44.Hidden = true;
			ultraGridColumn44.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn44.Width = 17;
			ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn45.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn45.Header.VisiblePosition = 26;
			ultraGridColumn45.Hidden = true;
			ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance11a, "appearance25");
			ultraGridColumn46.CellAppearance = appearance11a;
			ultraGridColumn46.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance11b, "appearance26");
			ultraGridColumn46.Header.Appearance = appearance11b;
			ultraGridColumn46.Header.VisiblePosition = 19;
			ultraGridColumn46.Hidden = true;
			ultraGridColumn46.MaxWidth = 80;
			ultraGridColumn46.MinWidth = 80;
			ultraGridColumn46.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn46.Width = 80;
			ultraGridColumn47.Header.VisiblePosition = 6;
			ultraGridColumn47.Hidden = true;
			ultraGridColumn48.Header.VisiblePosition = 8;
			ultraGridColumn48.Hidden = true;
			ultraGridColumn49.Header.VisiblePosition = 11;
			ultraGridColumn49.Hidden = true;
			ultraGridColumn50.Header.VisiblePosition = 12;
			ultraGridColumn50.Hidden = true;
			ultraGridColumn51.Header.VisiblePosition = 15;
			ultraGridColumn51.Hidden = true;
			ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance10a, "appearance27");
			ultraGridColumn52.CellAppearance = appearance10a;
			ultraGridColumn52.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn52.Header.VisiblePosition = 23;
			ultraGridColumn52.Hidden = true;
			ultraGridColumn52.MaxWidth = 80;
			ultraGridColumn52.MinWidth = 80;
			ultraGridColumn52.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn52.Width = 80;
			ultraGridColumn53.Header.VisiblePosition = 13;
			ultraGridColumn53.Hidden = true;
			ultraGridColumn54.Header.VisiblePosition = 17;
			ultraGridColumn54.Hidden = true;
			ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn55.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn55.Header.VisiblePosition = 9;
			ultraGridColumn55.Hidden = true;
			ultraGridColumn55.Width = 69;
			ultraGridColumn56.Header.VisiblePosition = 16;
			ultraGridColumn56.Hidden = true;
			ultraGridColumn57.Header.VisiblePosition = 18;
			ultraGridColumn57.Hidden = true;
			ultraGridColumn58.Header.VisiblePosition = 32;
			ultraGridColumn58.Hidden = true;
			ultraGridColumn59.Header.VisiblePosition = 21;
			ultraGridColumn59.Hidden = true;
			ultraGridColumn60.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn60.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn60.Header.VisiblePosition = 7;
			ultraGridColumn60.Hidden = true;
			ultraGridColumn60.MaxWidth = 80;
			ultraGridColumn60.MinWidth = 80;
			ultraGridColumn60.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn60.Width = 80;
			ultraGridColumn61.Header.VisiblePosition = 20;
			ultraGridColumn61.Hidden = true;
			ultraGridColumn63.Header.VisiblePosition = 22;
			ultraGridColumn63.Hidden = true;
			ultraGridColumn64.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn64.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn64.Header.VisiblePosition = 24;
			ultraGridColumn64.Hidden = true;
			ultraGridColumn64.MaxWidth = 50;
			ultraGridColumn64.MinWidth = 50;
			ultraGridColumn64.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn64.Width = 50;
			ultraGridColumn65.Header.VisiblePosition = 28;
			ultraGridColumn65.Hidden = true;
			ultraGridColumn66.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn66.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn66.Header.VisiblePosition = 2;
			ultraGridColumn66.Hidden = true;
			ultraGridColumn66.MaxWidth = 50;
			ultraGridColumn66.MinWidth = 50;
			ultraGridColumn66.Width = 50;
			ultraGridColumn67.Header.VisiblePosition = 25;
			ultraGridColumn67.Hidden = true;
			ultraGridColumn68.Header.VisiblePosition = 27;
			ultraGridColumn68.Hidden = true;
			ultraGridColumn69.Header.VisiblePosition = 33;
			ultraGridColumn69.Hidden = true;
			ultraGridColumn70.Header.VisiblePosition = 34;
			ultraGridColumn70.Hidden = true;
			ultraGridColumn71.Header.VisiblePosition = 35;
			ultraGridColumn71.Hidden = true;
			ultraGridColumn72.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn72.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn72.Header.VisiblePosition = 1;
			ultraGridColumn73.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn73.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn73.Header.VisiblePosition = 3;
			ultraGridColumn73.Hidden = true;
			ultraGridColumn73.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
			ultraGridColumn73.Width = 112;
			ultraGridColumn74.Header.VisiblePosition = 30;
			ultraGridColumn74.Hidden = true;
			ultraGridColumn75.Header.VisiblePosition = 31;
			ultraGridColumn75.Hidden = true;
			ultraGridColumn76.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn76.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn76.Header.VisiblePosition = 29;
			ultraGridColumn76.Hidden = true;
			ultraGridColumn1859.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			ultraGridColumn1859.DataType = typeof(bool);
			ultraGridColumn1859.Header.VisiblePosition = 0;
			ultraGridColumn1859.MaxWidth = 40;
			ultraGridColumn1859.MinWidth = 40;
			ultraGridColumn1859.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn1859.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
			ultraGridColumn1859.Width = 40;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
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
            ultraGridColumn1859});
			ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
			ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.InterBandSpacing = 10;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.MaxBandDepth = 1;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.RowSelectorWidth = 12;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.mGridExchangeAbgleichAbsenzBuchungsarten.Name = "mGridExchangeAbgleichAbsenzBuchungsarten";
			this.mGridExchangeAbgleichAbsenzBuchungsarten.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mGridAbsenzBuchungsarten_AfterCellUpdate);
			this.mGridExchangeAbgleichAbsenzBuchungsarten.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridAbsenzBuchungsarten_InitializeRow);
			this.mGridExchangeAbgleichAbsenzBuchungsarten.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mBindeAbsenzBuchungsarten
			// 
			this.mBindeAbsenzBuchungsarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt);
			// 
			// ultraLabel11
			// 
			resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
			this.ultraLabel11.Name = "ultraLabel11";
			// 
			// mTextVorlageTerminStv
			// 
			this.mTextVorlageTerminStv.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mTextVorlageTerminStv.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "Stellvertreter_Template", true));
			resources.ApplyResources(this.mTextVorlageTerminStv, "mTextVorlageTerminStv");
			this.mTextVorlageTerminStv.Name = "mTextVorlageTerminStv";
			this.mTextVorlageTerminStv.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel10
			// 
			resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
			this.ultraLabel10.Name = "ultraLabel10";
			// 
			// mTextVorlageTermin
			// 
			this.mTextVorlageTermin.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mTextVorlageTermin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "Buchung_Template", true));
			resources.ApplyResources(this.mTextVorlageTermin, "mTextVorlageTermin");
			this.mTextVorlageTermin.Name = "mTextVorlageTermin";
			this.mTextVorlageTermin.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel9
			// 
			resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
			this.ultraLabel9.Name = "ultraLabel9";
			// 
			// ultraLabel8
			// 
			resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
			this.ultraLabel8.Name = "ultraLabel8";
			// 
			// ultraLabel6
			// 
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.Name = "ultraLabel6";
			// 
			// mTextExchangeServerURL
			// 
			this.mTextExchangeServerURL.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ExchangeAbgleichAktiviert", true));
			this.mTextExchangeServerURL.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ExchangeServiceUrl", true));
			resources.ApplyResources(this.mTextExchangeServerURL, "mTextExchangeServerURL");
			this.mTextExchangeServerURL.Name = "mTextExchangeServerURL";
			this.mTextExchangeServerURL.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel5
			// 
			appearance71a.FontData.BoldAsString = resources.GetString("resource.BoldAsString12");
			appearance71a.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints3")));
			this.ultraLabel5.Appearance = appearance71a;
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			// 
			// ultraTabPageControl3
			// 
			this.ultraTabPageControl3.Controls.Add(this.mGruppeZeitkonten);
			resources.ApplyResources(this.ultraTabPageControl3, "ultraTabPageControl3");
			this.ultraTabPageControl3.Name = "ultraTabPageControl3";
			// 
			// mGruppeZeitkonten
			// 
			this.mGruppeZeitkonten.Controls.Add(this.ultraCheckEditor5);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK7Kürzel);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK7Bezeichnung);
			this.mGruppeZeitkonten.Controls.Add(this.mCheckZeitkonto7);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK6Kürzel);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK6Bezeichnung);
			this.mGruppeZeitkonten.Controls.Add(this.mCheckZeitkonto6);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK5Kürzel);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK5Bezeichnung);
			this.mGruppeZeitkonten.Controls.Add(this.mCheckZeitkonto5);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK4Kürzel);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK4Bezeichnung);
			this.mGruppeZeitkonten.Controls.Add(this.mCheckZeitkonto4);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK3Kürzel);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK3Bezeichnung);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK2Kürzel);
			this.mGruppeZeitkonten.Controls.Add(this.ultraLabel17);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK2Bezeichnung);
			this.mGruppeZeitkonten.Controls.Add(this.mKBArtikelZeitkonten);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK1Kürzel);
			this.mGruppeZeitkonten.Controls.Add(this.mCheckZeitkonto3);
			this.mGruppeZeitkonten.Controls.Add(this.ultraLabel16);
			this.mGruppeZeitkonten.Controls.Add(this.ultraLabel15);
			this.mGruppeZeitkonten.Controls.Add(this.mTextZK1Bezeichnung);
			resources.ApplyResources(this.mGruppeZeitkonten, "mGruppeZeitkonten");
			this.mGruppeZeitkonten.Name = "mGruppeZeitkonten";
			// 
			// ultraCheckEditor5
			// 
			this.ultraCheckEditor5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor5.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.ultraCheckEditor5.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ZK2Referenz100ProzAnzeigen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.ultraCheckEditor5, "ultraCheckEditor5");
			this.ultraCheckEditor5.Name = "ultraCheckEditor5";
			// 
			// mTextZK7Kürzel
			// 
			this.mTextZK7Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK7Kürzel", true));
			this.mTextZK7Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK7Sichtbar", true));
			resources.ApplyResources(this.mTextZK7Kürzel, "mTextZK7Kürzel");
			this.mTextZK7Kürzel.Name = "mTextZK7Kürzel";
			this.mTextZK7Kürzel.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK7Bezeichnung
			// 
			this.mTextZK7Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK7Bezeichnung", true));
			this.mTextZK7Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK7Sichtbar", true));
			resources.ApplyResources(this.mTextZK7Bezeichnung, "mTextZK7Bezeichnung");
			this.mTextZK7Bezeichnung.Name = "mTextZK7Bezeichnung";
			this.mTextZK7Bezeichnung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mCheckZeitkonto7
			// 
			this.mCheckZeitkonto7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto7.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto7.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mCheckZeitkonto7.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ZK7Sichtbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckZeitkonto7, "mCheckZeitkonto7");
			this.mCheckZeitkonto7.Name = "mCheckZeitkonto7";
			this.mCheckZeitkonto7.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK6Kürzel
			// 
			this.mTextZK6Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK6Kürzel", true));
			this.mTextZK6Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK6Sichtbar", true));
			resources.ApplyResources(this.mTextZK6Kürzel, "mTextZK6Kürzel");
			this.mTextZK6Kürzel.Name = "mTextZK6Kürzel";
			this.mTextZK6Kürzel.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK6Bezeichnung
			// 
			this.mTextZK6Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK6Bezeichnung", true));
			this.mTextZK6Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK6Sichtbar", true));
			resources.ApplyResources(this.mTextZK6Bezeichnung, "mTextZK6Bezeichnung");
			this.mTextZK6Bezeichnung.Name = "mTextZK6Bezeichnung";
			this.mTextZK6Bezeichnung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mCheckZeitkonto6
			// 
			this.mCheckZeitkonto6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto6.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto6.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mCheckZeitkonto6.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ZK6Sichtbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckZeitkonto6, "mCheckZeitkonto6");
			this.mCheckZeitkonto6.Name = "mCheckZeitkonto6";
			this.mCheckZeitkonto6.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK5Kürzel
			// 
			this.mTextZK5Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK5Kürzel", true));
			this.mTextZK5Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK5Sichtbar", true));
			resources.ApplyResources(this.mTextZK5Kürzel, "mTextZK5Kürzel");
			this.mTextZK5Kürzel.Name = "mTextZK5Kürzel";
			this.mTextZK5Kürzel.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK5Bezeichnung
			// 
			this.mTextZK5Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK5Bezeichnung", true));
			this.mTextZK5Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK5Sichtbar", true));
			resources.ApplyResources(this.mTextZK5Bezeichnung, "mTextZK5Bezeichnung");
			this.mTextZK5Bezeichnung.Name = "mTextZK5Bezeichnung";
			this.mTextZK5Bezeichnung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mCheckZeitkonto5
			// 
			this.mCheckZeitkonto5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto5.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto5.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mCheckZeitkonto5.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ZK5Sichtbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckZeitkonto5, "mCheckZeitkonto5");
			this.mCheckZeitkonto5.Name = "mCheckZeitkonto5";
			this.mCheckZeitkonto5.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK4Kürzel
			// 
			this.mTextZK4Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK4Kürzel", true));
			this.mTextZK4Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK4Sichtbar", true));
			resources.ApplyResources(this.mTextZK4Kürzel, "mTextZK4Kürzel");
			this.mTextZK4Kürzel.Name = "mTextZK4Kürzel";
			this.mTextZK4Kürzel.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK4Bezeichnung
			// 
			this.mTextZK4Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK4Bezeichnung", true));
			this.mTextZK4Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK4Sichtbar", true));
			resources.ApplyResources(this.mTextZK4Bezeichnung, "mTextZK4Bezeichnung");
			this.mTextZK4Bezeichnung.Name = "mTextZK4Bezeichnung";
			this.mTextZK4Bezeichnung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mCheckZeitkonto4
			// 
			this.mCheckZeitkonto4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto4.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto4.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mCheckZeitkonto4.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ZK4Sichtbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckZeitkonto4, "mCheckZeitkonto4");
			this.mCheckZeitkonto4.Name = "mCheckZeitkonto4";
			this.mCheckZeitkonto4.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK3Kürzel
			// 
			this.mTextZK3Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK3Kürzel", true));
			this.mTextZK3Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK3Sichtbar", true));
			resources.ApplyResources(this.mTextZK3Kürzel, "mTextZK3Kürzel");
			this.mTextZK3Kürzel.Name = "mTextZK3Kürzel";
			this.mTextZK3Kürzel.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK3Bezeichnung
			// 
			this.mTextZK3Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK3Bezeichnung", true));
			this.mTextZK3Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindeSystemeinstellungen, "ZK3Sichtbar", true));
			resources.ApplyResources(this.mTextZK3Bezeichnung, "mTextZK3Bezeichnung");
			this.mTextZK3Bezeichnung.Name = "mTextZK3Bezeichnung";
			this.mTextZK3Bezeichnung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mTextZK2Kürzel
			// 
			this.mTextZK2Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK2Kürzel", true));
			resources.ApplyResources(this.mTextZK2Kürzel, "mTextZK2Kürzel");
			this.mTextZK2Kürzel.Name = "mTextZK2Kürzel";
			this.mTextZK2Kürzel.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel17
			// 
			resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
			this.ultraLabel17.Name = "ultraLabel17";
			// 
			// mTextZK2Bezeichnung
			// 
			this.mTextZK2Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK2Bezeichnung", true));
			resources.ApplyResources(this.mTextZK2Bezeichnung, "mTextZK2Bezeichnung");
			this.mTextZK2Bezeichnung.Name = "mTextZK2Bezeichnung";
			this.mTextZK2Bezeichnung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mKBArtikelZeitkonten
			// 
			this.mKBArtikelZeitkonten._SuchbegriffInKB = "Zeitkonten";
			this.mKBArtikelZeitkonten.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.mKBArtikelZeitkonten, "mKBArtikelZeitkonten");
			this.mKBArtikelZeitkonten.Name = "mKBArtikelZeitkonten";
			// 
			// mTextZK1Kürzel
			// 
			this.mTextZK1Kürzel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK1Kürzel", true));
			resources.ApplyResources(this.mTextZK1Kürzel, "mTextZK1Kürzel");
			this.mTextZK1Kürzel.Name = "mTextZK1Kürzel";
			this.mTextZK1Kürzel.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mCheckZeitkonto3
			// 
			this.mCheckZeitkonto3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto3.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
			this.mCheckZeitkonto3.CheckAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mCheckZeitkonto3.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindeSystemeinstellungen, "ZK3Sichtbar", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, null));
			resources.ApplyResources(this.mCheckZeitkonto3, "mCheckZeitkonto3");
			this.mCheckZeitkonto3.Name = "mCheckZeitkonto3";
			this.mCheckZeitkonto3.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// ultraLabel16
			// 
			appearance71b.FontData.BoldAsString = resources.GetString("resource.BoldAsString13");
			appearance71b.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints4")));
			this.ultraLabel16.Appearance = appearance71b;
			resources.ApplyResources(this.ultraLabel16, "ultraLabel16");
			this.ultraLabel16.Name = "ultraLabel16";
			// 
			// ultraLabel15
			// 
			resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
			this.ultraLabel15.Name = "ultraLabel15";
			// 
			// mTextZK1Bezeichnung
			// 
			this.mTextZK1Bezeichnung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindeSystemeinstellungen, "ZK1Bezeichnung", true));
			resources.ApplyResources(this.mTextZK1Bezeichnung, "mTextZK1Bezeichnung");
			this.mTextZK1Bezeichnung.Name = "mTextZK1Bezeichnung";
			this.mTextZK1Bezeichnung.Validated += new System.EventHandler(this.Control_Validated);
			// 
			// mVerzeichnisDialog
			// 
			this.mVerzeichnisDialog.CheckFileExists = false;
			this.mVerzeichnisDialog.DefaultExt = "rpx";
			this.mVerzeichnisDialog.FileName = "*.rpx";
			resources.ApplyResources(this.mVerzeichnisDialog, "mVerzeichnisDialog");
			this.mVerzeichnisDialog.RestoreDirectory = true;
			// 
			// mTabControl
			// 
			this.mTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
			this.mTabControl.Controls.Add(this.mTabSystemeinstellungen);
			this.mTabControl.Controls.Add(this.mTabLokaleEinstellungen);
			this.mTabControl.Controls.Add(this.ultraTabPageControl1);
			this.mTabControl.Controls.Add(this.ultraTabPageControl2);
			this.mTabControl.Controls.Add(this.ultraTabPageControl3);
			resources.ApplyResources(this.mTabControl, "mTabControl");
			this.mTabControl.Name = "mTabControl";
			this.mTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
			this.mTabControl.TabPadding = new System.Drawing.Size(10, 11);
			ultraTab7.TabPage = this.mTabSystemeinstellungen;
			resources.ApplyResources(ultraTab7, "ultraTab11");
			ultraTab7.ForceApplyResources = "";
			ultraTab8.TabPage = this.mTabLokaleEinstellungen;
			resources.ApplyResources(ultraTab8, "ultraTab12");
			ultraTab8.ForceApplyResources = "";
			ultraTab9.TabPage = this.ultraTabPageControl1;
			resources.ApplyResources(ultraTab9, "ultraTab13");
			ultraTab9.ForceApplyResources = "";
			ultraTab10.TabPage = this.ultraTabPageControl2;
			resources.ApplyResources(ultraTab10, "ultraTab14");
			ultraTab10.ForceApplyResources = "";
			ultraTab11.TabPage = this.ultraTabPageControl3;
			resources.ApplyResources(ultraTab11, "ultraTab15");
			ultraTab11.ForceApplyResources = "";
			this.mTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab7,
            ultraTab8,
            ultraTab9,
            ultraTab10,
            ultraTab11});
			// 
			// ultraTabSharedControlsPage1
			// 
			resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
			this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
			// 
			// mTooltip
			// 
			this.mTooltip.ContainingControl = this;
			// 
			// PanelEinstellungen
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			resources.ApplyResources(this, "$this");
			this.Name = "PanelEinstellungen";
			((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
			this.Details.ResumeLayout(false);
			this.mTabSystemeinstellungen.ResumeLayout(false);
			this.mPanelSystemeinstellungen.ClientArea.ResumeLayout(false);
			this.mPanelSystemeinstellungen.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mGruppeWebterminal)).EndInit();
			this.mGruppeWebterminal.ResumeLayout(false);
			this.mGruppeWebterminal.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeSystemeinstellungen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextURLKarte)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckPositionAbfragen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAuftragsdatenVorwählen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeHWTerminals)).EndInit();
			this.mGruppeHWTerminals.ResumeLayout(false);
			this.mGruppeHWTerminals.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckAuftragsdatenInHWTerminalsÜbernehmen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAbgleichZyklus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeBuchungen)).EndInit();
			this.mGruppeBuchungen.ResumeLayout(false);
			this.mGruppeBuchungen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckBuchungenBeimStartAnzeigen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsArtFehlerBuchung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextStempelzeitGrenze)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeDarstellung)).EndInit();
			this.mGruppeDarstellung.ResumeLayout(false);
			this.mGruppeDarstellung.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownRundenUrlaubssaldo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSpeicherortBerichtDateien)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextBoxMaxAlterLetzterAbschluss)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextboxMaxAlterDBSicherung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGruppeSollzeitreferenz)).EndInit();
			this.mGruppeSollzeitreferenz.ResumeLayout(false);
			this.mGruppeSollzeitreferenz.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextWochenSollZeit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextTaeglicheSollZeit)).EndInit();
			this.mTabLokaleEinstellungen.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mGruppePersönlicheEinstellungen)).EndInit();
			this.mGruppePersönlicheEinstellungen.ResumeLayout(false);
			this.mGruppePersönlicheEinstellungen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextConfigFile)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextDBVerbindung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownFingerprintLeser)).EndInit();
			this.mPanelLokalerAbgleich.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mTextTerminalName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mComboTWN3Port)).EndInit();
			this.ultraTabPageControl1.ResumeLayout(false);
			this.mPanelMailversand.ClientArea.ResumeLayout(false);
			this.mPanelMailversand.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
			this.ultraGroupBox4.ResumeLayout(false);
			this.ultraGroupBox4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownMailversandÜber)).EndInit();
			this.mPanelMailGraphSecurity.ClientArea.ResumeLayout(false);
			this.mPanelMailGraphSecurity.ClientArea.PerformLayout();
			this.mPanelMailGraphSecurity.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mTextMailFingerabdruck)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextMailClientID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextMailMandantID)).EndInit();
			this.mPanelSTMPSicherheit.ClientArea.ResumeLayout(false);
			this.mPanelSTMPSicherheit.ClientArea.PerformLayout();
			this.mPanelSTMPSicherheit.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mEditMailServerPort)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupBox1)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTextTestMailEmpfänger)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mEditMailTimeout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
			this.ultraGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
			this.ultraGroupBox2.ResumeLayout(false);
			this.ultraGroupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mErinnerungsmailAlleTage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextErinnerungsmailKein)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mOptErinnerungsMailTageVorher)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextErinnerungsMailTageVorher)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mOptErinnerungsMailAlleTage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCheckMailversandAktiv)).EndInit();
			this.ultraTabPageControl2.ResumeLayout(false);
			this.mPanelExchangeAbgleich.ClientArea.ResumeLayout(false);
			this.mPanelExchangeAbgleich.ClientArea.PerformLayout();
			this.mPanelExchangeAbgleich.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mCheckFeiertageDienstpläne)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownExchangeSicherheit)).EndInit();
			this.mPanelExchangeAPIZugriff.ClientArea.ResumeLayout(false);
			this.mPanelExchangeAPIZugriff.ClientArea.PerformLayout();
			this.mPanelExchangeAPIZugriff.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mTextAPIPermissionZertifikat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAPIPermissionClientID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAPIPermissionTenantID)).EndInit();
			this.mPanelExchZugriffLoginPasswort.ClientArea.ResumeLayout(false);
			this.mPanelExchZugriffLoginPasswort.ClientArea.PerformLayout();
			this.mPanelExchZugriffLoginPasswort.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckFeiertageAbgleichen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckExchangeAbgleich)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextPlatzhalter)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAllgKalenderTemplate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextAllgKalender)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraNumericEditor1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridExchangeAbgleichAbsenzBuchungsarten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindeAbsenzBuchungsarten)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextVorlageTerminStv)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextVorlageTermin)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextExchangeServerURL)).EndInit();
			this.ultraTabPageControl3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mGruppeZeitkonten)).EndInit();
			this.mGruppeZeitkonten.ResumeLayout(false);
			this.mGruppeZeitkonten.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK7Kürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK7Bezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto7)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK6Kürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK6Bezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK5Kürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK5Bezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK4Kürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK4Bezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK3Kürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK3Bezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK2Kürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK2Bezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK1Kürzel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCheckZeitkonto3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextZK1Bezeichnung)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabControl)).EndInit();
			this.mTabControl.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
