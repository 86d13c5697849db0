namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge {
    partial class GeräteDetail {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GeräteDetail));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new Infragistics.Win.Misc.UltraPanel();
            this.mPanelAllgemeinesUnten = new Infragistics.Win.Misc.UltraPanel();
            this.mDropDownStempelfunktionen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl();
            this.ultraLabel15 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mBindungGerät = new System.Windows.Forms.BindingSource(this.components);
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonInit = new Infragistics.Win.Misc.UltraButton();
            this.textBox10 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelTS200 = new Infragistics.Win.Misc.UltraPanel();
            this.mKBWiegand3 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mTextTitel = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextSchliesszeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label17 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextLautstärke = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label18 = new Infragistics.Win.Misc.UltraLabel();
            this.label4 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextAbgleichintervall = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.label14 = new Infragistics.Win.Misc.UltraLabel();
            this.label16 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextFirmwareVersion = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label13 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextWiegandModus = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label15 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextIPAdresse = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextAdminPasswort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextPort = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelT8T5 = new Infragistics.Win.Misc.UltraPanel();
            this.mKBWiegand1 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor1 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.label21 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label28 = new Infragistics.Win.Misc.UltraLabel();
            this.label29 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboStandardFunktion = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindungStempelFunktion = new System.Windows.Forms.BindingSource(this.components);
            this.mLabelStandardFunktion = new Infragistics.Win.Misc.UltraLabel();
            this.textBox12 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textBox13 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label31 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox14 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textBox15 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textBox16 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label32 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelKABA = new Infragistics.Win.Misc.UltraPanel();
            this.mDropDownKABAKartenNummerTyp = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
            this.mButtonKABAStammsatzDatei = new Infragistics.Win.Misc.UltraButton();
            this.mButtonKABABookingFile = new Infragistics.Win.Misc.UltraButton();
            this.ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this.mEditKABAStammsatzDatei = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.mEditKABABcommBookingFile = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mPanelTSX00C = new Infragistics.Win.Misc.UltraPanel();
            this.timeSafeKnowledgeBase4 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mLinkTS100X = new Infragistics.Win.Misc.UltraLabel();
            this.mDropDownSaldoOrgeinheiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl();
            this.timeSafeKnowledgeBase1 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this.mKBVerbindungOffenHallten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this.mCheckVerbindungOffenHalten = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mTextZeitschema = new Infragistics.Win.Misc.UltraLabel();
            this.mCheckZeitschemaÜbernehmen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mKBFPSchwellwert = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mKBWiegand2 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mDropDownFPPraezision = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor2 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox3 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label19 = new Infragistics.Win.Misc.UltraLabel();
            this.label20 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox4 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label22 = new Infragistics.Win.Misc.UltraLabel();
            this.label23 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label24 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label26 = new Infragistics.Win.Misc.UltraLabel();
            this.textBox7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textBox8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.textBox11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label27 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelTS400 = new Infragistics.Win.Misc.UltraPanel();
            this.timeSafeKnowledgeBase2 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.mLinkTS400 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel13 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor2 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.timeSafeKnowledgeBase3 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
            this.ultraLabel14 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraLabel17 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor5 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor6 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel18 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel19 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel20 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor7 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel21 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel22 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor8 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel23 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor9 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel25 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel26 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTextEditor11 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor12 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraTextEditor13 = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel27 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelAllgemeinesOben = new Infragistics.Win.Misc.UltraPanel();
            this.label25 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboGeräteTyp = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboKostenstelle = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindingSourceKostenstelle = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextBeschreibung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextIdentifikation = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelButtons.ClientArea.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.panel1.ClientArea.SuspendLayout();
            this.panel1.SuspendLayout();
            this.mPanelAllgemeinesUnten.ClientArea.SuspendLayout();
            this.mPanelAllgemeinesUnten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownStempelfunktionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungGerät)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).BeginInit();
            this.mPanelTS200.ClientArea.SuspendLayout();
            this.mPanelTS200.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSchliesszeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextLautstärke)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextAbgleichintervall)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextFirmwareVersion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextWiegandModus)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextIPAdresse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextAdminPasswort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPort)).BeginInit();
            this.mPanelT8T5.ClientArea.SuspendLayout();
            this.mPanelT8T5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboStandardFunktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungStempelFunktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).BeginInit();
            this.mPanelKABA.ClientArea.SuspendLayout();
            this.mPanelKABA.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownKABAKartenNummerTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEditKABAStammsatzDatei)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEditKABABcommBookingFile)).BeginInit();
            this.mPanelTSX00C.ClientArea.SuspendLayout();
            this.mPanelTSX00C.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownSaldoOrgeinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckVerbindungOffenHalten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckZeitschemaÜbernehmen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFPPraezision)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).BeginInit();
            this.mPanelTS400.ClientArea.SuspendLayout();
            this.mPanelTS400.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor13)).BeginInit();
            this.mPanelAllgemeinesOben.ClientArea.SuspendLayout();
            this.mPanelAllgemeinesOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mComboGeräteTyp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboKostenstelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceKostenstelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBeschreibung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextIdentifikation)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelButtons
            // 
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOK);
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonAbbrechen);
            resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
            this.mPanelButtons.Name = "mPanelButtons";
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonOK.Name = "mButtonOK";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // panel1
            // 
            this.panel1.ClientArea.Controls.Add(this.mPanelAllgemeinesUnten);
            this.panel1.ClientArea.Controls.Add(this.mPanelButtons);
            this.panel1.ClientArea.Controls.Add(this.mPanelTS200);
            this.panel1.ClientArea.Controls.Add(this.mPanelT8T5);
            this.panel1.ClientArea.Controls.Add(this.mPanelKABA);
            this.panel1.ClientArea.Controls.Add(this.mPanelTS400);
            this.panel1.ClientArea.Controls.Add(this.mPanelTSX00C);
            this.panel1.ClientArea.Controls.Add(this.mPanelAllgemeinesOben);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mPanelAllgemeinesUnten
            // 
            this.mPanelAllgemeinesUnten.ClientArea.Controls.Add(this.mDropDownStempelfunktionen);
            this.mPanelAllgemeinesUnten.ClientArea.Controls.Add(this.ultraLabel15);
            this.mPanelAllgemeinesUnten.ClientArea.Controls.Add(this.textBox9);
            this.mPanelAllgemeinesUnten.ClientArea.Controls.Add(this.label10);
            this.mPanelAllgemeinesUnten.ClientArea.Controls.Add(this.mButtonInit);
            this.mPanelAllgemeinesUnten.ClientArea.Controls.Add(this.textBox10);
            this.mPanelAllgemeinesUnten.ClientArea.Controls.Add(this.label11);
            resources.ApplyResources(this.mPanelAllgemeinesUnten, "mPanelAllgemeinesUnten");
            this.mPanelAllgemeinesUnten.Name = "mPanelAllgemeinesUnten";
            // 
            // mDropDownStempelfunktionen
            // 
            this.mDropDownStempelfunktionen._MarkierteEinträge = ((System.Collections.Generic.List<object>)(resources.GetObject("mDropDownStempelfunktionen._MarkierteEinträge")));
            this.mDropDownStempelfunktionen._NullIstErlaubt = false;
            this.mDropDownStempelfunktionen._Trennzeichen = "";
            resources.ApplyResources(this.mDropDownStempelfunktionen, "mDropDownStempelfunktionen");
            this.mDropDownStempelfunktionen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownStempelfunktionen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownStempelfunktionen.CheckedListSettings.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.mDropDownStempelfunktionen.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
            this.mDropDownStempelfunktionen.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.mDropDownStempelfunktionen.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.mDropDownStempelfunktionen.DropDownListWidth = -1;
            this.mDropDownStempelfunktionen.Name = "mDropDownStempelfunktionen";
            this.mDropDownStempelfunktionen.Nullable = false;
            this.mDropDownStempelfunktionen.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // ultraLabel15
            // 
            resources.ApplyResources(this.ultraLabel15, "ultraLabel15");
            this.ultraLabel15.Name = "ultraLabel15";
            // 
            // textBox9
            // 
            resources.ApplyResources(this.textBox9, "textBox9");
            this.textBox9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_LetzterAbgleich", true));
            this.textBox9.Name = "textBox9";
            this.textBox9.ReadOnly = true;
            this.textBox9.TabStop = false;
            // 
            // mBindungGerät
            // 
            this.mBindungGerät.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TGerät);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // mButtonInit
            // 
            resources.ApplyResources(this.mButtonInit, "mButtonInit");
            this.mButtonInit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonInit.Name = "mButtonInit";
            this.mButtonInit.Click += new System.EventHandler(this.mButtonInit_Click);
            // 
            // textBox10
            // 
            resources.ApplyResources(this.textBox10, "textBox10");
            this.textBox10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "LetzteAenderung", true));
            this.textBox10.Name = "textBox10";
            this.textBox10.ReadOnly = true;
            this.textBox10.TabStop = false;
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // mPanelTS200
            // 
            this.mPanelTS200.ClientArea.Controls.Add(this.mKBWiegand3);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextTitel);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextSchliesszeit);
            this.mPanelTS200.ClientArea.Controls.Add(this.label3);
            this.mPanelTS200.ClientArea.Controls.Add(this.label17);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextLautstärke);
            this.mPanelTS200.ClientArea.Controls.Add(this.label18);
            this.mPanelTS200.ClientArea.Controls.Add(this.label4);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextAbgleichintervall);
            this.mPanelTS200.ClientArea.Controls.Add(this.label12);
            this.mPanelTS200.ClientArea.Controls.Add(this.label14);
            this.mPanelTS200.ClientArea.Controls.Add(this.label16);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextFirmwareVersion);
            this.mPanelTS200.ClientArea.Controls.Add(this.label13);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextWiegandModus);
            this.mPanelTS200.ClientArea.Controls.Add(this.label15);
            this.mPanelTS200.ClientArea.Controls.Add(this.label2);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextIPAdresse);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextAdminPasswort);
            this.mPanelTS200.ClientArea.Controls.Add(this.mTextPort);
            this.mPanelTS200.ClientArea.Controls.Add(this.label6);
            resources.ApplyResources(this.mPanelTS200, "mPanelTS200");
            this.mPanelTS200.Name = "mPanelTS200";
            // 
            // mKBWiegand3
            // 
            this.mKBWiegand3._SuchbegriffInKB = "WiegandModus";
            this.mKBWiegand3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBWiegand3, "mKBWiegand3");
            this.mKBWiegand3.Name = "mKBWiegand3";
            this.mKBWiegand3.TabStop = false;
            // 
            // mTextTitel
            // 
            this.mTextTitel.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "WillkommensText", true));
            resources.ApplyResources(this.mTextTitel, "mTextTitel");
            this.mTextTitel.MaxLength = 7;
            this.mTextTitel.Name = "mTextTitel";
            this.mTextTitel.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // mTextSchliesszeit
            // 
            this.mTextSchliesszeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Schliesszeit", true));
            resources.ApplyResources(this.mTextSchliesszeit, "mTextSchliesszeit");
            this.mTextSchliesszeit.MaxLength = 50;
            this.mTextSchliesszeit.Name = "mTextSchliesszeit";
            this.mTextSchliesszeit.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label17
            // 
            resources.ApplyResources(this.label17, "label17");
            this.label17.Name = "label17";
            // 
            // mTextLautstärke
            // 
            this.mTextLautstärke.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Lautstaerke", true));
            resources.ApplyResources(this.mTextLautstärke, "mTextLautstärke");
            this.mTextLautstärke.MaxLength = 50;
            this.mTextLautstärke.Name = "mTextLautstärke";
            this.mTextLautstärke.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label18
            // 
            resources.ApplyResources(this.label18, "label18");
            this.label18.Name = "label18";
            // 
            // label4
            // 
            resources.ApplyResources(this.label4, "label4");
            this.label4.Name = "label4";
            // 
            // mTextAbgleichintervall
            // 
            this.mTextAbgleichintervall.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_Abgleichintervall", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "<Systemeinstellung>"));
            resources.ApplyResources(this.mTextAbgleichintervall, "mTextAbgleichintervall");
            this.mTextAbgleichintervall.MaxLength = 50;
            this.mTextAbgleichintervall.Name = "mTextAbgleichintervall";
            this.mTextAbgleichintervall.Enter += new System.EventHandler(this.mTextAbgleichintervall_Enter);
            this.mTextAbgleichintervall.MouseClick += new System.Windows.Forms.MouseEventHandler(this.mTextAbgleichintervall_MouseClick);
            this.mTextAbgleichintervall.Validating += new System.ComponentModel.CancelEventHandler(this.mTextAbgleichintervall_Validating);
            this.mTextAbgleichintervall.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label14
            // 
            resources.ApplyResources(this.label14, "label14");
            this.label14.Name = "label14";
            // 
            // label16
            // 
            resources.ApplyResources(this.label16, "label16");
            this.label16.Name = "label16";
            // 
            // mTextFirmwareVersion
            // 
            this.mTextFirmwareVersion.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "FirmwareVersion", true));
            resources.ApplyResources(this.mTextFirmwareVersion, "mTextFirmwareVersion");
            this.mTextFirmwareVersion.Name = "mTextFirmwareVersion";
            this.mTextFirmwareVersion.ReadOnly = true;
            this.mTextFirmwareVersion.TabStop = false;
            // 
            // label13
            // 
            resources.ApplyResources(this.label13, "label13");
            this.label13.Name = "label13";
            // 
            // mTextWiegandModus
            // 
            this.mTextWiegandModus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "WiegandModus", true));
            resources.ApplyResources(this.mTextWiegandModus, "mTextWiegandModus");
            this.mTextWiegandModus.MaxLength = 50;
            this.mTextWiegandModus.Name = "mTextWiegandModus";
            this.mTextWiegandModus.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label15
            // 
            resources.ApplyResources(this.label15, "label15");
            this.label15.Name = "label15";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mTextIPAdresse
            // 
            this.mTextIPAdresse.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_TCPAdresse", true));
            resources.ApplyResources(this.mTextIPAdresse, "mTextIPAdresse");
            this.mTextIPAdresse.MaxLength = 50;
            this.mTextIPAdresse.Name = "mTextIPAdresse";
            this.mTextIPAdresse.ReadOnly = true;
            this.mTextIPAdresse.TabStop = false;
            this.mTextIPAdresse.Validated += new System.EventHandler(this.mTextIPAdresse_Validated);
            // 
            // mTextAdminPasswort
            // 
            this.mTextAdminPasswort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "AdminPasswort", true));
            resources.ApplyResources(this.mTextAdminPasswort, "mTextAdminPasswort");
            this.mTextAdminPasswort.MaxLength = 50;
            this.mTextAdminPasswort.Name = "mTextAdminPasswort";
            this.mTextAdminPasswort.ReadOnly = true;
            this.mTextAdminPasswort.TabStop = false;
            // 
            // mTextPort
            // 
            this.mTextPort.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "TCPPort", true));
            resources.ApplyResources(this.mTextPort, "mTextPort");
            this.mTextPort.MaxLength = 50;
            this.mTextPort.Name = "mTextPort";
            this.mTextPort.ReadOnly = true;
            this.mTextPort.TabStop = false;
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // mPanelT8T5
            // 
            this.mPanelT8T5.ClientArea.Controls.Add(this.mKBWiegand1);
            this.mPanelT8T5.ClientArea.Controls.Add(this.ultraLabel6);
            this.mPanelT8T5.ClientArea.Controls.Add(this.ultraTextEditor4);
            this.mPanelT8T5.ClientArea.Controls.Add(this.ultraTextEditor1);
            this.mPanelT8T5.ClientArea.Controls.Add(this.ultraLabel1);
            this.mPanelT8T5.ClientArea.Controls.Add(this.ultraLabel2);
            this.mPanelT8T5.ClientArea.Controls.Add(this.label7);
            this.mPanelT8T5.ClientArea.Controls.Add(this.label21);
            this.mPanelT8T5.ClientArea.Controls.Add(this.textBox2);
            this.mPanelT8T5.ClientArea.Controls.Add(this.label28);
            this.mPanelT8T5.ClientArea.Controls.Add(this.label29);
            this.mPanelT8T5.ClientArea.Controls.Add(this.mComboStandardFunktion);
            this.mPanelT8T5.ClientArea.Controls.Add(this.mLabelStandardFunktion);
            this.mPanelT8T5.ClientArea.Controls.Add(this.textBox12);
            this.mPanelT8T5.ClientArea.Controls.Add(this.textBox13);
            this.mPanelT8T5.ClientArea.Controls.Add(this.label31);
            this.mPanelT8T5.ClientArea.Controls.Add(this.textBox14);
            this.mPanelT8T5.ClientArea.Controls.Add(this.textBox15);
            this.mPanelT8T5.ClientArea.Controls.Add(this.textBox16);
            this.mPanelT8T5.ClientArea.Controls.Add(this.label32);
            resources.ApplyResources(this.mPanelT8T5, "mPanelT8T5");
            this.mPanelT8T5.Name = "mPanelT8T5";
            // 
            // mKBWiegand1
            // 
            this.mKBWiegand1._SuchbegriffInKB = "WiegandModus";
            this.mKBWiegand1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBWiegand1, "mKBWiegand1");
            this.mKBWiegand1.Name = "mKBWiegand1";
            this.mKBWiegand1.TabStop = false;
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            // 
            // ultraTextEditor4
            // 
            this.ultraTextEditor4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Serienummer", true));
            resources.ApplyResources(this.ultraTextEditor4, "ultraTextEditor4");
            this.ultraTextEditor4.Name = "ultraTextEditor4";
            this.ultraTextEditor4.ReadOnly = true;
            this.ultraTextEditor4.TabStop = false;
            // 
            // ultraTextEditor1
            // 
            this.ultraTextEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Schliesszeit", true));
            resources.ApplyResources(this.ultraTextEditor1, "ultraTextEditor1");
            this.ultraTextEditor1.MaxLength = 50;
            this.ultraTextEditor1.Name = "ultraTextEditor1";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // label21
            // 
            resources.ApplyResources(this.label21, "label21");
            this.label21.Name = "label21";
            // 
            // textBox2
            // 
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_Abgleichintervall", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox2, "textBox2");
            this.textBox2.MaxLength = 50;
            this.textBox2.Name = "textBox2";
            this.textBox2.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label28
            // 
            resources.ApplyResources(this.label28, "label28");
            this.label28.Name = "label28";
            // 
            // label29
            // 
            resources.ApplyResources(this.label29, "label29");
            this.label29.Name = "label29";
            // 
            // mComboStandardFunktion
            // 
            this.mComboStandardFunktion._NullIstErlaubt = false;
            this.mComboStandardFunktion.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboStandardFunktion.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboStandardFunktion.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungGerät, "StandardFunktion", true));
            this.mComboStandardFunktion.DataSource = this.mBindungStempelFunktion;
            this.mComboStandardFunktion.DisplayMember = "Bezeichnung";
            this.mComboStandardFunktion.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboStandardFunktion, "mComboStandardFunktion");
            this.mComboStandardFunktion.Name = "mComboStandardFunktion";
            this.mComboStandardFunktion.Nullable = false;
            this.mComboStandardFunktion.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboStandardFunktion.ValueMember = "FunktionsNummer";
            // 
            // mBindungStempelFunktion
            // 
            this.mBindungStempelFunktion.AllowNew = false;
            this.mBindungStempelFunktion.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TStempelFunktion);
            // 
            // mLabelStandardFunktion
            // 
            resources.ApplyResources(this.mLabelStandardFunktion, "mLabelStandardFunktion");
            this.mLabelStandardFunktion.Name = "mLabelStandardFunktion";
            // 
            // textBox12
            // 
            this.textBox12.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "FirmwareVersion", true));
            resources.ApplyResources(this.textBox12, "textBox12");
            this.textBox12.Name = "textBox12";
            this.textBox12.ReadOnly = true;
            this.textBox12.TabStop = false;
            // 
            // textBox13
            // 
            this.textBox13.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "WiegandModus", true));
            resources.ApplyResources(this.textBox13, "textBox13");
            this.textBox13.MaxLength = 50;
            this.textBox13.Name = "textBox13";
            this.textBox13.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label31
            // 
            resources.ApplyResources(this.label31, "label31");
            this.label31.Name = "label31";
            // 
            // textBox14
            // 
            this.textBox14.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_TCPAdresse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox14, "textBox14");
            this.textBox14.MaxLength = 50;
            this.textBox14.Name = "textBox14";
            this.textBox14.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // textBox15
            // 
            this.textBox15.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "AdminPasswort", true));
            resources.ApplyResources(this.textBox15, "textBox15");
            this.textBox15.MaxLength = 50;
            this.textBox15.Name = "textBox15";
            this.textBox15.ReadOnly = true;
            this.textBox15.TabStop = false;
            // 
            // textBox16
            // 
            this.textBox16.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "TCPPort", true));
            resources.ApplyResources(this.textBox16, "textBox16");
            this.textBox16.MaxLength = 50;
            this.textBox16.Name = "textBox16";
            this.textBox16.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label32
            // 
            resources.ApplyResources(this.label32, "label32");
            this.label32.Name = "label32";
            // 
            // mPanelKABA
            // 
            this.mPanelKABA.ClientArea.Controls.Add(this.mDropDownKABAKartenNummerTyp);
            this.mPanelKABA.ClientArea.Controls.Add(this.ultraLabel10);
            this.mPanelKABA.ClientArea.Controls.Add(this.mButtonKABAStammsatzDatei);
            this.mPanelKABA.ClientArea.Controls.Add(this.mButtonKABABookingFile);
            this.mPanelKABA.ClientArea.Controls.Add(this.ultraLabel9);
            this.mPanelKABA.ClientArea.Controls.Add(this.mEditKABAStammsatzDatei);
            this.mPanelKABA.ClientArea.Controls.Add(this.ultraLabel8);
            this.mPanelKABA.ClientArea.Controls.Add(this.mEditKABABcommBookingFile);
            resources.ApplyResources(this.mPanelKABA, "mPanelKABA");
            this.mPanelKABA.Name = "mPanelKABA";
            // 
            // mDropDownKABAKartenNummerTyp
            // 
            this.mDropDownKABAKartenNummerTyp._NullIstErlaubt = false;
            this.mDropDownKABAKartenNummerTyp.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownKABAKartenNummerTyp.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownKABAKartenNummerTyp.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungGerät, "KABAKartenNummerTyp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mDropDownKABAKartenNummerTyp.DisplayMember = "";
            this.mDropDownKABAKartenNummerTyp.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownKABAKartenNummerTyp, "mDropDownKABAKartenNummerTyp");
            this.mDropDownKABAKartenNummerTyp.Name = "mDropDownKABAKartenNummerTyp";
            this.mDropDownKABAKartenNummerTyp.Nullable = false;
            this.mDropDownKABAKartenNummerTyp.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // ultraLabel10
            // 
            resources.ApplyResources(this.ultraLabel10, "ultraLabel10");
            this.ultraLabel10.Name = "ultraLabel10";
            // 
            // mButtonKABAStammsatzDatei
            // 
            resources.ApplyResources(this.mButtonKABAStammsatzDatei, "mButtonKABAStammsatzDatei");
            this.mButtonKABAStammsatzDatei.Name = "mButtonKABAStammsatzDatei";
            this.mButtonKABAStammsatzDatei.Click += new System.EventHandler(this.mButtonKABAStammsatzDatei_Click);
            // 
            // mButtonKABABookingFile
            // 
            resources.ApplyResources(this.mButtonKABABookingFile, "mButtonKABABookingFile");
            this.mButtonKABABookingFile.Name = "mButtonKABABookingFile";
            this.mButtonKABABookingFile.Click += new System.EventHandler(this.mButtonKABABookingFile_Click);
            // 
            // ultraLabel9
            // 
            resources.ApplyResources(this.ultraLabel9, "ultraLabel9");
            this.ultraLabel9.Name = "ultraLabel9";
            // 
            // mEditKABAStammsatzDatei
            // 
            this.mEditKABAStammsatzDatei.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "KABABCommStammsatzFileName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mEditKABAStammsatzDatei, "mEditKABAStammsatzDatei");
            this.mEditKABAStammsatzDatei.MaxLength = 250;
            this.mEditKABAStammsatzDatei.Name = "mEditKABAStammsatzDatei";
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            // 
            // mEditKABABcommBookingFile
            // 
            this.mEditKABABcommBookingFile.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "KABABCommBookingFileName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mEditKABABcommBookingFile, "mEditKABABcommBookingFile");
            this.mEditKABABcommBookingFile.MaxLength = 250;
            this.mEditKABABcommBookingFile.Name = "mEditKABABcommBookingFile";
            // 
            // mPanelTSX00C
            // 
            this.mPanelTSX00C.ClientArea.Controls.Add(this.timeSafeKnowledgeBase4);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mLinkTS100X);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mDropDownSaldoOrgeinheiten);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.timeSafeKnowledgeBase1);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraLabel12);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mKBVerbindungOffenHallten);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraLabel11);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mCheckVerbindungOffenHalten);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mTextZeitschema);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mCheckZeitschemaÜbernehmen);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mKBFPSchwellwert);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mKBWiegand2);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.mDropDownFPPraezision);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraLabel7);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraLabel5);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraTextEditor3);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraTextEditor2);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraLabel3);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.ultraLabel4);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label8);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.textBox3);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label19);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label20);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.textBox4);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label22);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label23);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.textBox5);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label24);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.textBox6);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label26);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.textBox7);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.textBox8);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.textBox11);
            this.mPanelTSX00C.ClientArea.Controls.Add(this.label27);
            resources.ApplyResources(this.mPanelTSX00C, "mPanelTSX00C");
            this.mPanelTSX00C.Name = "mPanelTSX00C";
            // 
            // timeSafeKnowledgeBase4
            // 
            this.timeSafeKnowledgeBase4._SuchbegriffInKB = "Zeitschema";
            this.timeSafeKnowledgeBase4.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.timeSafeKnowledgeBase4, "timeSafeKnowledgeBase4");
            this.timeSafeKnowledgeBase4.Name = "timeSafeKnowledgeBase4";
            this.timeSafeKnowledgeBase4.TabStop = false;
            // 
            // mLinkTS100X
            // 
            appearance1.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString1");
            this.mLinkTS100X.Appearance = appearance1;
            this.mLinkTS100X.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mLinkTS100X, "mLinkTS100X");
            this.mLinkTS100X.Name = "mLinkTS100X";
            this.mLinkTS100X.Click += new System.EventHandler(this.mLinkTS100X_Click);
            // 
            // mDropDownSaldoOrgeinheiten
            // 
            this.mDropDownSaldoOrgeinheiten._MarkierteEinträge = ((System.Collections.Generic.List<object>)(resources.GetObject("mDropDownSaldoOrgeinheiten._MarkierteEinträge")));
            this.mDropDownSaldoOrgeinheiten._Trennzeichen = "";
            this.mDropDownSaldoOrgeinheiten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownSaldoOrgeinheiten.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownSaldoOrgeinheiten.CheckedListSettings.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.mDropDownSaldoOrgeinheiten.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
            this.mDropDownSaldoOrgeinheiten.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.mDropDownSaldoOrgeinheiten.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.mDropDownSaldoOrgeinheiten.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownSaldoOrgeinheiten, "mDropDownSaldoOrgeinheiten");
            this.mDropDownSaldoOrgeinheiten.Name = "mDropDownSaldoOrgeinheiten";
            this.mDropDownSaldoOrgeinheiten.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // timeSafeKnowledgeBase1
            // 
            this.timeSafeKnowledgeBase1._SuchbegriffInKB = "SaldoAbgleichAufTerminals";
            this.timeSafeKnowledgeBase1.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.timeSafeKnowledgeBase1, "timeSafeKnowledgeBase1");
            this.timeSafeKnowledgeBase1.Name = "timeSafeKnowledgeBase1";
            this.timeSafeKnowledgeBase1.TabStop = false;
            // 
            // ultraLabel12
            // 
            resources.ApplyResources(this.ultraLabel12, "ultraLabel12");
            this.ultraLabel12.Name = "ultraLabel12";
            // 
            // mKBVerbindungOffenHallten
            // 
            this.mKBVerbindungOffenHallten._SuchbegriffInKB = "TCP Verbindung offen halten";
            this.mKBVerbindungOffenHallten.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBVerbindungOffenHallten, "mKBVerbindungOffenHallten");
            this.mKBVerbindungOffenHallten.Name = "mKBVerbindungOffenHallten";
            this.mKBVerbindungOffenHallten.TabStop = false;
            // 
            // ultraLabel11
            // 
            resources.ApplyResources(this.ultraLabel11, "ultraLabel11");
            this.ultraLabel11.Name = "ultraLabel11";
            // 
            // mCheckVerbindungOffenHalten
            // 
            this.mCheckVerbindungOffenHalten.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckVerbindungOffenHalten.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckVerbindungOffenHalten.DataBindings.Add(new System.Windows.Forms.Binding("CheckedValue", this.mBindungGerät, "TCPVerbindungStehenLassen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckVerbindungOffenHalten, "mCheckVerbindungOffenHalten");
            this.mCheckVerbindungOffenHalten.Name = "mCheckVerbindungOffenHalten";
            this.mCheckVerbindungOffenHalten.ThreeState = true;
            // 
            // mTextZeitschema
            // 
            resources.ApplyResources(this.mTextZeitschema, "mTextZeitschema");
            this.mTextZeitschema.Name = "mTextZeitschema";
            // 
            // mCheckZeitschemaÜbernehmen
            // 
            this.mCheckZeitschemaÜbernehmen.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckZeitschemaÜbernehmen.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckZeitschemaÜbernehmen.DataBindings.Add(new System.Windows.Forms.Binding("CheckedValue", this.mBindungGerät, "Zeitschema", true));
            resources.ApplyResources(this.mCheckZeitschemaÜbernehmen, "mCheckZeitschemaÜbernehmen");
            this.mCheckZeitschemaÜbernehmen.Name = "mCheckZeitschemaÜbernehmen";
            this.mCheckZeitschemaÜbernehmen.ThreeState = true;
            // 
            // mKBFPSchwellwert
            // 
            this.mKBFPSchwellwert._SuchbegriffInKB = "FPSchwellwert";
            this.mKBFPSchwellwert.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBFPSchwellwert, "mKBFPSchwellwert");
            this.mKBFPSchwellwert.Name = "mKBFPSchwellwert";
            this.mKBFPSchwellwert.TabStop = false;
            // 
            // mKBWiegand2
            // 
            this.mKBWiegand2._SuchbegriffInKB = "WiegandModus";
            this.mKBWiegand2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mKBWiegand2, "mKBWiegand2");
            this.mKBWiegand2.Name = "mKBWiegand2";
            this.mKBWiegand2.TabStop = false;
            // 
            // mDropDownFPPraezision
            // 
            this.mDropDownFPPraezision.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownFPPraezision.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownFPPraezision.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungGerät, "FPPraezision", true));
            this.mDropDownFPPraezision.DisplayMember = "";
            this.mDropDownFPPraezision.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownFPPraezision, "mDropDownFPPraezision");
            this.mDropDownFPPraezision.Name = "mDropDownFPPraezision";
            this.mDropDownFPPraezision.SortStyle = Infragistics.Win.ValueListSortStyle.AscendingByValue;
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraTextEditor3
            // 
            this.ultraTextEditor3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Serienummer", true));
            resources.ApplyResources(this.ultraTextEditor3, "ultraTextEditor3");
            this.ultraTextEditor3.Name = "ultraTextEditor3";
            this.ultraTextEditor3.ReadOnly = true;
            // 
            // ultraTextEditor2
            // 
            this.ultraTextEditor2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Schliesszeit", true));
            resources.ApplyResources(this.ultraTextEditor2, "ultraTextEditor2");
            this.ultraTextEditor2.MaxLength = 50;
            this.ultraTextEditor2.Name = "ultraTextEditor2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // textBox3
            // 
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Lautstaerke", true));
            resources.ApplyResources(this.textBox3, "textBox3");
            this.textBox3.MaxLength = 50;
            this.textBox3.Name = "textBox3";
            this.textBox3.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label19
            // 
            resources.ApplyResources(this.label19, "label19");
            this.label19.Name = "label19";
            // 
            // label20
            // 
            resources.ApplyResources(this.label20, "label20");
            this.label20.Name = "label20";
            // 
            // textBox4
            // 
            this.textBox4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_Abgleichintervall", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "<Systemeinstellung>"));
            resources.ApplyResources(this.textBox4, "textBox4");
            this.textBox4.MaxLength = 50;
            this.textBox4.Name = "textBox4";
            this.textBox4.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label22
            // 
            resources.ApplyResources(this.label22, "label22");
            this.label22.Name = "label22";
            // 
            // label23
            // 
            resources.ApplyResources(this.label23, "label23");
            this.label23.Name = "label23";
            // 
            // textBox5
            // 
            this.textBox5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "FirmwareVersion", true));
            resources.ApplyResources(this.textBox5, "textBox5");
            this.textBox5.Name = "textBox5";
            this.textBox5.ReadOnly = true;
            // 
            // label24
            // 
            resources.ApplyResources(this.label24, "label24");
            this.label24.Name = "label24";
            // 
            // textBox6
            // 
            this.textBox6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "WiegandModus", true));
            resources.ApplyResources(this.textBox6, "textBox6");
            this.textBox6.MaxLength = 50;
            this.textBox6.Name = "textBox6";
            this.textBox6.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label26
            // 
            resources.ApplyResources(this.label26, "label26");
            this.label26.Name = "label26";
            // 
            // textBox7
            // 
            this.textBox7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_TCPAdresse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.textBox7, "textBox7");
            this.textBox7.MaxLength = 50;
            this.textBox7.Name = "textBox7";
            this.textBox7.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // textBox8
            // 
            this.textBox8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "AdminPasswort", true));
            resources.ApplyResources(this.textBox8, "textBox8");
            this.textBox8.MaxLength = 50;
            this.textBox8.Name = "textBox8";
            this.textBox8.ReadOnly = true;
            // 
            // textBox11
            // 
            this.textBox11.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "TCPPort", true));
            resources.ApplyResources(this.textBox11, "textBox11");
            this.textBox11.MaxLength = 50;
            this.textBox11.Name = "textBox11";
            this.textBox11.Validated += new System.EventHandler(this.textBox_Validated);
            // 
            // label27
            // 
            resources.ApplyResources(this.label27, "label27");
            this.label27.Name = "label27";
            // 
            // mPanelTS400
            // 
            this.mPanelTS400.ClientArea.Controls.Add(this.timeSafeKnowledgeBase2);
            this.mPanelTS400.ClientArea.Controls.Add(this.mLinkTS400);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel13);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraCheckEditor2);
            this.mPanelTS400.ClientArea.Controls.Add(this.timeSafeKnowledgeBase3);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel14);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraCheckEditor1);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel17);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor5);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor6);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel18);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel19);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel20);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor7);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel21);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel22);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor8);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel23);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor9);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel25);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel26);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor11);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor12);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraTextEditor13);
            this.mPanelTS400.ClientArea.Controls.Add(this.ultraLabel27);
            resources.ApplyResources(this.mPanelTS400, "mPanelTS400");
            this.mPanelTS400.Name = "mPanelTS400";
            // 
            // timeSafeKnowledgeBase2
            // 
            this.timeSafeKnowledgeBase2._SuchbegriffInKB = "Zeitschema";
            this.timeSafeKnowledgeBase2.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.timeSafeKnowledgeBase2, "timeSafeKnowledgeBase2");
            this.timeSafeKnowledgeBase2.Name = "timeSafeKnowledgeBase2";
            this.timeSafeKnowledgeBase2.TabStop = false;
            // 
            // mLinkTS400
            // 
            appearance2.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            this.mLinkTS400.Appearance = appearance2;
            this.mLinkTS400.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.mLinkTS400, "mLinkTS400");
            this.mLinkTS400.Name = "mLinkTS400";
            this.mLinkTS400.Click += new System.EventHandler(this.mLinkTS400_Click);
            // 
            // ultraLabel13
            // 
            resources.ApplyResources(this.ultraLabel13, "ultraLabel13");
            this.ultraLabel13.Name = "ultraLabel13";
            // 
            // ultraCheckEditor2
            // 
            this.ultraCheckEditor2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ultraCheckEditor2.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ultraCheckEditor2.DataBindings.Add(new System.Windows.Forms.Binding("CheckedValue", this.mBindungGerät, "Zeitschema", true));
            resources.ApplyResources(this.ultraCheckEditor2, "ultraCheckEditor2");
            this.ultraCheckEditor2.Name = "ultraCheckEditor2";
            this.ultraCheckEditor2.ThreeState = true;
            // 
            // timeSafeKnowledgeBase3
            // 
            this.timeSafeKnowledgeBase3._SuchbegriffInKB = "TCP Verbindung offen halten";
            this.timeSafeKnowledgeBase3.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(this.timeSafeKnowledgeBase3, "timeSafeKnowledgeBase3");
            this.timeSafeKnowledgeBase3.Name = "timeSafeKnowledgeBase3";
            this.timeSafeKnowledgeBase3.TabStop = false;
            // 
            // ultraLabel14
            // 
            resources.ApplyResources(this.ultraLabel14, "ultraLabel14");
            this.ultraLabel14.Name = "ultraLabel14";
            // 
            // ultraCheckEditor1
            // 
            this.ultraCheckEditor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ultraCheckEditor1.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("CheckedValue", this.mBindungGerät, "TCPVerbindungStehenLassen", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraCheckEditor1, "ultraCheckEditor1");
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            this.ultraCheckEditor1.ThreeState = true;
            // 
            // ultraLabel17
            // 
            resources.ApplyResources(this.ultraLabel17, "ultraLabel17");
            this.ultraLabel17.Name = "ultraLabel17";
            // 
            // ultraTextEditor5
            // 
            this.ultraTextEditor5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Serienummer", true));
            resources.ApplyResources(this.ultraTextEditor5, "ultraTextEditor5");
            this.ultraTextEditor5.Name = "ultraTextEditor5";
            this.ultraTextEditor5.ReadOnly = true;
            this.ultraTextEditor5.TabStop = false;
            // 
            // ultraTextEditor6
            // 
            this.ultraTextEditor6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Schliesszeit", true));
            resources.ApplyResources(this.ultraTextEditor6, "ultraTextEditor6");
            this.ultraTextEditor6.MaxLength = 50;
            this.ultraTextEditor6.Name = "ultraTextEditor6";
            this.ultraTextEditor6.TabStop = false;
            // 
            // ultraLabel18
            // 
            resources.ApplyResources(this.ultraLabel18, "ultraLabel18");
            this.ultraLabel18.Name = "ultraLabel18";
            // 
            // ultraLabel19
            // 
            resources.ApplyResources(this.ultraLabel19, "ultraLabel19");
            this.ultraLabel19.Name = "ultraLabel19";
            // 
            // ultraLabel20
            // 
            resources.ApplyResources(this.ultraLabel20, "ultraLabel20");
            this.ultraLabel20.Name = "ultraLabel20";
            // 
            // ultraTextEditor7
            // 
            this.ultraTextEditor7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Lautstaerke", true));
            resources.ApplyResources(this.ultraTextEditor7, "ultraTextEditor7");
            this.ultraTextEditor7.MaxLength = 50;
            this.ultraTextEditor7.Name = "ultraTextEditor7";
            // 
            // ultraLabel21
            // 
            resources.ApplyResources(this.ultraLabel21, "ultraLabel21");
            this.ultraLabel21.Name = "ultraLabel21";
            // 
            // ultraLabel22
            // 
            resources.ApplyResources(this.ultraLabel22, "ultraLabel22");
            this.ultraLabel22.Name = "ultraLabel22";
            // 
            // ultraTextEditor8
            // 
            this.ultraTextEditor8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_Abgleichintervall", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "<Systemeinstellung>"));
            resources.ApplyResources(this.ultraTextEditor8, "ultraTextEditor8");
            this.ultraTextEditor8.MaxLength = 50;
            this.ultraTextEditor8.Name = "ultraTextEditor8";
            // 
            // ultraLabel23
            // 
            resources.ApplyResources(this.ultraLabel23, "ultraLabel23");
            this.ultraLabel23.Name = "ultraLabel23";
            // 
            // ultraTextEditor9
            // 
            this.ultraTextEditor9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "FirmwareVersion", true));
            resources.ApplyResources(this.ultraTextEditor9, "ultraTextEditor9");
            this.ultraTextEditor9.Name = "ultraTextEditor9";
            this.ultraTextEditor9.ReadOnly = true;
            this.ultraTextEditor9.TabStop = false;
            // 
            // ultraLabel25
            // 
            resources.ApplyResources(this.ultraLabel25, "ultraLabel25");
            this.ultraLabel25.Name = "ultraLabel25";
            // 
            // ultraLabel26
            // 
            resources.ApplyResources(this.ultraLabel26, "ultraLabel26");
            this.ultraLabel26.Name = "ultraLabel26";
            // 
            // ultraTextEditor11
            // 
            this.ultraTextEditor11.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "_TCPAdresse", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraTextEditor11, "ultraTextEditor11");
            this.ultraTextEditor11.MaxLength = 50;
            this.ultraTextEditor11.Name = "ultraTextEditor11";
            // 
            // ultraTextEditor12
            // 
            this.ultraTextEditor12.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "AdminPasswort", true));
            resources.ApplyResources(this.ultraTextEditor12, "ultraTextEditor12");
            this.ultraTextEditor12.MaxLength = 50;
            this.ultraTextEditor12.Name = "ultraTextEditor12";
            this.ultraTextEditor12.ReadOnly = true;
            this.ultraTextEditor12.TabStop = false;
            // 
            // ultraTextEditor13
            // 
            this.ultraTextEditor13.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "TCPPort", true));
            resources.ApplyResources(this.ultraTextEditor13, "ultraTextEditor13");
            this.ultraTextEditor13.MaxLength = 50;
            this.ultraTextEditor13.Name = "ultraTextEditor13";
            // 
            // ultraLabel27
            // 
            resources.ApplyResources(this.ultraLabel27, "ultraLabel27");
            this.ultraLabel27.Name = "ultraLabel27";
            // 
            // mPanelAllgemeinesOben
            // 
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.label25);
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.mComboGeräteTyp);
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.mComboKostenstelle);
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.label9);
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.mTextBeschreibung);
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.label1);
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.mTextIdentifikation);
            this.mPanelAllgemeinesOben.ClientArea.Controls.Add(this.label5);
            resources.ApplyResources(this.mPanelAllgemeinesOben, "mPanelAllgemeinesOben");
            this.mPanelAllgemeinesOben.Name = "mPanelAllgemeinesOben";
            // 
            // label25
            // 
            resources.ApplyResources(this.label25, "label25");
            this.label25.Name = "label25";
            // 
            // mComboGeräteTyp
            // 
            this.mComboGeräteTyp._AufklapennBeimAktivieren = false;
            this.mComboGeräteTyp._NullIstErlaubt = false;
            this.mComboGeräteTyp.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboGeräteTyp.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboGeräteTyp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "GeraeteTyp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboGeräteTyp.DisplayMember = "";
            this.mComboGeräteTyp.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboGeräteTyp, "mComboGeräteTyp");
            this.mComboGeräteTyp.Name = "mComboGeräteTyp";
            this.mComboGeräteTyp.Nullable = false;
            this.mComboGeräteTyp.SelectionChangeCommitted += new System.EventHandler(this.mComboGeräteTyp_SelectionChangeCommitted);
            // 
            // mComboKostenstelle
            // 
            this.mComboKostenstelle.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboKostenstelle.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboKostenstelle.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungGerät, "Kostenstelle", true));
            this.mComboKostenstelle.DataSource = this.mBindingSourceKostenstelle;
            this.mComboKostenstelle.DisplayMember = "ListenBezeichnung";
            this.mComboKostenstelle.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboKostenstelle, "mComboKostenstelle");
            this.mComboKostenstelle.Name = "mComboKostenstelle";
            this.mComboKostenstelle.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboKostenstelle.ValueMember = "Instanz";
            // 
            // mBindingSourceKostenstelle
            // 
            this.mBindingSourceKostenstelle.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle);
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // mTextBeschreibung
            // 
            this.mTextBeschreibung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Beschreibung", true));
            resources.ApplyResources(this.mTextBeschreibung, "mTextBeschreibung");
            this.mTextBeschreibung.MaxLength = 50;
            this.mTextBeschreibung.Name = "mTextBeschreibung";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mTextIdentifikation
            // 
            this.mTextIdentifikation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungGerät, "Identifikation", true));
            resources.ApplyResources(this.mTextIdentifikation, "mTextIdentifikation");
            this.mTextIdentifikation.MaxLength = 50;
            this.mTextIdentifikation.Name = "mTextIdentifikation";
            this.mTextIdentifikation.ReadOnly = true;
            this.mTextIdentifikation.TabStop = false;
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // GeräteDetail
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GeräteDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dialog_FormClosing);
            this.Shown += new System.EventHandler(this.GeräteDetail_Shown);
            this.mPanelButtons.ClientArea.ResumeLayout(false);
            this.mPanelButtons.ResumeLayout(false);
            this.panel1.ClientArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.mPanelAllgemeinesUnten.ClientArea.ResumeLayout(false);
            this.mPanelAllgemeinesUnten.ClientArea.PerformLayout();
            this.mPanelAllgemeinesUnten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownStempelfunktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungGerät)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox10)).EndInit();
            this.mPanelTS200.ClientArea.ResumeLayout(false);
            this.mPanelTS200.ClientArea.PerformLayout();
            this.mPanelTS200.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSchliesszeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextLautstärke)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextAbgleichintervall)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextFirmwareVersion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextWiegandModus)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextIPAdresse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextAdminPasswort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPort)).EndInit();
            this.mPanelT8T5.ClientArea.ResumeLayout(false);
            this.mPanelT8T5.ClientArea.PerformLayout();
            this.mPanelT8T5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboStandardFunktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungStempelFunktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox16)).EndInit();
            this.mPanelKABA.ClientArea.ResumeLayout(false);
            this.mPanelKABA.ClientArea.PerformLayout();
            this.mPanelKABA.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownKABAKartenNummerTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEditKABAStammsatzDatei)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEditKABABcommBookingFile)).EndInit();
            this.mPanelTSX00C.ClientArea.ResumeLayout(false);
            this.mPanelTSX00C.ClientArea.PerformLayout();
            this.mPanelTSX00C.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownSaldoOrgeinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckVerbindungOffenHalten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckZeitschemaÜbernehmen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownFPPraezision)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox11)).EndInit();
            this.mPanelTS400.ClientArea.ResumeLayout(false);
            this.mPanelTS400.ClientArea.PerformLayout();
            this.mPanelTS400.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraTextEditor13)).EndInit();
            this.mPanelAllgemeinesOben.ClientArea.ResumeLayout(false);
            this.mPanelAllgemeinesOben.ClientArea.PerformLayout();
            this.mPanelAllgemeinesOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mComboGeräteTyp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboKostenstelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceKostenstelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBeschreibung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextIdentifikation)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraPanel mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private System.Windows.Forms.BindingSource mBindungGerät;
        private Infragistics.Win.Misc.UltraPanel panel1;
        private Infragistics.Win.Misc.UltraLabel label9;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBeschreibung;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextIdentifikation;
        private Infragistics.Win.Misc.UltraLabel label4;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextLautstärke;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSchliesszeit;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextAdminPasswort;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextIPAdresse;
        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox10;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox9;
        private Infragistics.Win.Misc.UltraLabel mLabelStandardFunktion;
        private Infragistics.Win.Misc.UltraLabel label13;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboStandardFunktion;
        private Infragistics.Win.Misc.UltraLabel label14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextFirmwareVersion;
        private Infragistics.Win.Misc.UltraLabel label15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextTitel;
        private Infragistics.Win.Misc.UltraLabel label16;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextWiegandModus;
        private System.Windows.Forms.BindingSource mBindungStempelFunktion;
        private Infragistics.Win.Misc.UltraLabel label17;
        private Infragistics.Win.Misc.UltraLabel label18;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextAbgleichintervall;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboGeräteTyp;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextPort;
        private Infragistics.Win.Misc.UltraButton mButtonInit;
        private Infragistics.Win.Misc.UltraPanel mPanelAllgemeinesOben;
        private Infragistics.Win.Misc.UltraPanel mPanelAllgemeinesUnten;
        private Infragistics.Win.Misc.UltraPanel mPanelTS200;
        private Infragistics.Win.Misc.UltraPanel mPanelTSX00C;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox3;
        private Infragistics.Win.Misc.UltraLabel label19;
        private Infragistics.Win.Misc.UltraLabel label20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox4;
        private Infragistics.Win.Misc.UltraLabel label22;
        private Infragistics.Win.Misc.UltraLabel label23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox5;
        private Infragistics.Win.Misc.UltraLabel label24;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox6;
        private Infragistics.Win.Misc.UltraLabel label26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox7;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox11;
        private Infragistics.Win.Misc.UltraLabel label27;
        private Infragistics.Win.Misc.UltraPanel mPanelT8T5;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.Misc.UltraLabel label21;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox2;
        private Infragistics.Win.Misc.UltraLabel label28;
        private Infragistics.Win.Misc.UltraLabel label29;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox13;
        private Infragistics.Win.Misc.UltraLabel label31;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox14;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox15;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor textBox16;
        private Infragistics.Win.Misc.UltraLabel label32;
        private Infragistics.Win.Misc.UltraLabel label25;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboKostenstelle;
        private System.Windows.Forms.BindingSource mBindingSourceKostenstelle;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor4;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownFPPraezision;
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase mKBWiegand3;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase mKBFPSchwellwert;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase mKBWiegand2;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase mKBWiegand1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckZeitschemaÜbernehmen;
        private Infragistics.Win.Misc.UltraLabel mTextZeitschema;
        private Infragistics.Win.Misc.UltraPanel mPanelKABA;
        private Infragistics.Win.Misc.UltraLabel ultraLabel9;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mEditKABAStammsatzDatei;
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mEditKABABcommBookingFile;
        private Infragistics.Win.Misc.UltraButton mButtonKABAStammsatzDatei;
        private Infragistics.Win.Misc.UltraButton mButtonKABABookingFile;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownKABAKartenNummerTyp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel10;
        private Infragistics.Win.Misc.UltraLabel ultraLabel11;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckVerbindungOffenHalten;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase mKBVerbindungOffenHallten;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase timeSafeKnowledgeBase1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel12;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl mDropDownSaldoOrgeinheiten;
        private Infragistics.Win.Misc.UltraPanel mPanelTS400;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase timeSafeKnowledgeBase3;
        private Infragistics.Win.Misc.UltraLabel ultraLabel14;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel17;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor6;
        private Infragistics.Win.Misc.UltraLabel ultraLabel18;
        private Infragistics.Win.Misc.UltraLabel ultraLabel19;
        private Infragistics.Win.Misc.UltraLabel ultraLabel20;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor7;
        private Infragistics.Win.Misc.UltraLabel ultraLabel21;
        private Infragistics.Win.Misc.UltraLabel ultraLabel22;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor8;
        private Infragistics.Win.Misc.UltraLabel ultraLabel23;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor9;
        private Infragistics.Win.Misc.UltraLabel ultraLabel25;
        private Infragistics.Win.Misc.UltraLabel ultraLabel26;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor11;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor12;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor ultraTextEditor13;
        private Infragistics.Win.Misc.UltraLabel ultraLabel27;
        private Infragistics.Win.Misc.UltraLabel ultraLabel13;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor2;
        private Infragistics.Win.Misc.UltraLabel mLinkTS400;
        private Infragistics.Win.Misc.UltraLabel mLinkTS100X;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl mDropDownStempelfunktionen;
        private Infragistics.Win.Misc.UltraLabel ultraLabel15;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase timeSafeKnowledgeBase2;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase timeSafeKnowledgeBase4;
    }
}
