namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class Antrag
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Antrag));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.panel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mTextKommentar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraGroupBox3 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mBindungOrgEinheitenStellvertreter = new System.Windows.Forms.BindingSource(this.components);
            this.mLabelOrgEinheitStellvertretung = new Infragistics.Win.Misc.UltraLabel();
            this.mLAbelStellvertretung = new Infragistics.Win.Misc.UltraLabel();
            this.mBindungStellvertretung = new System.Windows.Forms.BindingSource(this.components);
            this.ultraGroupBox2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mPanelIndProzentzahl = new Infragistics.Win.Misc.UltraPanel();
            this.mTextIndProzent = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelZeiten = new Infragistics.Win.Misc.UltraPanel();
            this.mTextDauer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextUhrzeitBis = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextUhrzeitVon = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mBindungAntragsarten = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.mComboDatumVom = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.mComboDatumBisUndMit = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.mBindungOrgEinheiten = new System.Windows.Forms.BindingSource(this.components);
            this.mBindungBenutzer = new System.Windows.Forms.BindingSource(this.components);
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.mDropDownOrgEinheitStellvertretung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mDropDownStellvertretung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mDropDownAntragsart = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mDropDownDauer = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindungDauerOptionen = new System.Windows.Forms.BindingSource(this.components);
            this.mDropDownOrgEinheit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mDropDownMitarbeiter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mPanelButtons.ClientArea.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.panel1.ClientArea.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKommentar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).BeginInit();
            this.ultraGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheitenStellvertreter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungStellvertretung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).BeginInit();
            this.ultraGroupBox2.SuspendLayout();
            this.mPanelIndProzentzahl.ClientArea.SuspendLayout();
            this.mPanelIndProzentzahl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextIndProzent)).BeginInit();
            this.mPanelZeiten.ClientArea.SuspendLayout();
            this.mPanelZeiten.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextUhrzeitBis)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextUhrzeitVon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungAntragsarten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatumVom)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatumBisUndMit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
            this.ultraGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheitStellvertretung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownStellvertretung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAntragsart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownDauer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungDauerOptionen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).BeginInit();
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
            this.panel1.ClientArea.Controls.Add(this.ultraGroupBox4);
            this.panel1.ClientArea.Controls.Add(this.ultraGroupBox3);
            this.panel1.ClientArea.Controls.Add(this.ultraGroupBox2);
            this.panel1.ClientArea.Controls.Add(this.ultraGroupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.mTextKommentar);
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // mTextKommentar
            // 
            resources.ApplyResources(this.mTextKommentar, "mTextKommentar");
            this.mTextKommentar.MaxLength = 250;
            this.mTextKommentar.Name = "mTextKommentar";
            // 
            // ultraGroupBox3
            // 
            this.ultraGroupBox3.Controls.Add(this.mDropDownOrgEinheitStellvertretung);
            this.ultraGroupBox3.Controls.Add(this.mLabelOrgEinheitStellvertretung);
            this.ultraGroupBox3.Controls.Add(this.mLAbelStellvertretung);
            this.ultraGroupBox3.Controls.Add(this.mDropDownStellvertretung);
            resources.ApplyResources(this.ultraGroupBox3, "ultraGroupBox3");
            this.ultraGroupBox3.Name = "ultraGroupBox3";
            // 
            // mLabelOrgEinheitStellvertretung
            // 
            resources.ApplyResources(this.mLabelOrgEinheitStellvertretung, "mLabelOrgEinheitStellvertretung");
            this.mLabelOrgEinheitStellvertretung.Name = "mLabelOrgEinheitStellvertretung";
            // 
            // mLAbelStellvertretung
            // 
            resources.ApplyResources(this.mLAbelStellvertretung, "mLAbelStellvertretung");
            this.mLAbelStellvertretung.Name = "mLAbelStellvertretung";
            // 
            // mBindungStellvertretung
            // 
            this.mBindungStellvertretung.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer);
            // 
            // ultraGroupBox2
            // 
            this.ultraGroupBox2.Controls.Add(this.mPanelIndProzentzahl);
            this.ultraGroupBox2.Controls.Add(this.mPanelZeiten);
            this.ultraGroupBox2.Controls.Add(this.mDropDownAntragsart);
            this.ultraGroupBox2.Controls.Add(this.label6);
            this.ultraGroupBox2.Controls.Add(this.label1);
            this.ultraGroupBox2.Controls.Add(this.mComboDatumVom);
            this.ultraGroupBox2.Controls.Add(this.mComboDatumBisUndMit);
            this.ultraGroupBox2.Controls.Add(this.mDropDownDauer);
            resources.ApplyResources(this.ultraGroupBox2, "ultraGroupBox2");
            this.ultraGroupBox2.Name = "ultraGroupBox2";
            // 
            // mPanelIndProzentzahl
            // 
            this.mPanelIndProzentzahl.ClientArea.Controls.Add(this.mTextIndProzent);
            this.mPanelIndProzentzahl.ClientArea.Controls.Add(this.ultraLabel1);
            resources.ApplyResources(this.mPanelIndProzentzahl, "mPanelIndProzentzahl");
            this.mPanelIndProzentzahl.Name = "mPanelIndProzentzahl";
            // 
            // mTextIndProzent
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mTextIndProzent.Appearance = appearance1;
            resources.ApplyResources(this.mTextIndProzent, "mTextIndProzent");
            this.mTextIndProzent.MaxLength = 250;
            this.mTextIndProzent.Name = "mTextIndProzent";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mPanelZeiten
            // 
            this.mPanelZeiten.ClientArea.Controls.Add(this.mTextDauer);
            this.mPanelZeiten.ClientArea.Controls.Add(this.mTextUhrzeitBis);
            this.mPanelZeiten.ClientArea.Controls.Add(this.label3);
            this.mPanelZeiten.ClientArea.Controls.Add(this.mTextUhrzeitVon);
            resources.ApplyResources(this.mPanelZeiten, "mPanelZeiten");
            this.mPanelZeiten.Name = "mPanelZeiten";
            // 
            // mTextDauer
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.mTextDauer.Appearance = appearance2;
            resources.ApplyResources(this.mTextDauer, "mTextDauer");
            this.mTextDauer.MaxLength = 250;
            this.mTextDauer.Name = "mTextDauer";
            this.mTextDauer.Validating += new System.ComponentModel.CancelEventHandler(this.mTextZeit_Validating);
            // 
            // mTextUhrzeitBis
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.mTextUhrzeitBis.Appearance = appearance3;
            resources.ApplyResources(this.mTextUhrzeitBis, "mTextUhrzeitBis");
            this.mTextUhrzeitBis.MaxLength = 250;
            this.mTextUhrzeitBis.Name = "mTextUhrzeitBis";
            this.mTextUhrzeitBis.Validating += new System.ComponentModel.CancelEventHandler(this.mTextZeit_Validating);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // mTextUhrzeitVon
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.mTextUhrzeitVon.Appearance = appearance4;
            resources.ApplyResources(this.mTextUhrzeitVon, "mTextUhrzeitVon");
            this.mTextUhrzeitVon.MaxLength = 250;
            this.mTextUhrzeitVon.Name = "mTextUhrzeitVon";
            this.mTextUhrzeitVon.Validating += new System.ComponentModel.CancelEventHandler(this.mTextZeit_Validating);
            // 
            // mBindungAntragsarten
            // 
            this.mBindungAntragsarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAntragsArt);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mComboDatumVom
            // 
            resources.ApplyResources(this.mComboDatumVom, "mComboDatumVom");
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            this.mComboDatumVom.Appearance = appearance5;
            this.mComboDatumVom.BackColor = System.Drawing.SystemColors.Window;
            this.mComboDatumVom.FormatString = "ddd, dd.MM.yy";
            this.mComboDatumVom.Name = "mComboDatumVom";
            this.mComboDatumVom.Nullable = false;
            this.mComboDatumVom.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
            this.mComboDatumVom.AfterExitEditMode += new System.EventHandler(this.mComboDatumVom_AfterExitEditMode);
            this.mComboDatumVom.Enter += new System.EventHandler(this.mComboDatum_Enter);
            // 
            // mComboDatumBisUndMit
            // 
            resources.ApplyResources(this.mComboDatumBisUndMit, "mComboDatumBisUndMit");
            appearance6.BackColor = System.Drawing.SystemColors.Window;
            this.mComboDatumBisUndMit.Appearance = appearance6;
            this.mComboDatumBisUndMit.BackColor = System.Drawing.SystemColors.Window;
            this.mComboDatumBisUndMit.FormatString = "ddd, dd.MM.yy";
            this.mComboDatumBisUndMit.Name = "mComboDatumBisUndMit";
            this.mComboDatumBisUndMit.Nullable = false;
            this.mComboDatumBisUndMit.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Right;
            this.mComboDatumBisUndMit.Enter += new System.EventHandler(this.mComboDatum_Enter);
            // 
            // ultraGroupBox1
            // 
            this.ultraGroupBox1.Controls.Add(this.label9);
            this.ultraGroupBox1.Controls.Add(this.mDropDownOrgEinheit);
            this.ultraGroupBox1.Controls.Add(this.mDropDownMitarbeiter);
            this.ultraGroupBox1.Controls.Add(this.label2);
            resources.ApplyResources(this.ultraGroupBox1, "ultraGroupBox1");
            this.ultraGroupBox1.Name = "ultraGroupBox1";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // mBindungOrgEinheiten
            // 
            this.mBindungOrgEinheiten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TOrgEinheit);
            // 
            // mBindungBenutzer
            // 
            this.mBindungBenutzer.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer);
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // mDropDownOrgEinheitStellvertretung
            // 
            this.mDropDownOrgEinheitStellvertretung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownOrgEinheitStellvertretung.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownOrgEinheitStellvertretung.DataSource = this.mBindungOrgEinheitenStellvertreter;
            this.mDropDownOrgEinheitStellvertretung.DisplayMember = "Name";
            this.mDropDownOrgEinheitStellvertretung.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownOrgEinheitStellvertretung, "mDropDownOrgEinheitStellvertretung");
            this.mDropDownOrgEinheitStellvertretung.Name = "mDropDownOrgEinheitStellvertretung";
            this.mDropDownOrgEinheitStellvertretung.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownOrgEinheitStellvertretung.ValueMember = "Instanz";
            this.mDropDownOrgEinheitStellvertretung.SelectionChanged += new System.EventHandler(this.mDropDownOrgEinheitStellvertretung_SelectionChanged);
            // 
            // mDropDownStellvertretung
            // 
            resources.ApplyResources(this.mDropDownStellvertretung, "mDropDownStellvertretung");
            this.mDropDownStellvertretung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownStellvertretung.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownStellvertretung.DataSource = this.mBindungStellvertretung;
            this.mDropDownStellvertretung.DisplayMember = "_Name";
            this.mDropDownStellvertretung.DropDownListWidth = -1;
            this.mDropDownStellvertretung.Name = "mDropDownStellvertretung";
            this.mDropDownStellvertretung.ValueMember = "Instanz";
            // 
            // mDropDownAntragsart
            // 
            this.mDropDownAntragsart._NullIstErlaubt = false;
            resources.ApplyResources(this.mDropDownAntragsart, "mDropDownAntragsart");
            this.mDropDownAntragsart.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownAntragsart.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownAntragsart.DataSource = this.mBindungAntragsarten;
            this.mDropDownAntragsart.DisplayMember = "Name";
            this.mDropDownAntragsart.DropDownListWidth = -1;
            this.mDropDownAntragsart.Name = "mDropDownAntragsart";
            this.mDropDownAntragsart.Nullable = false;
            this.mDropDownAntragsart.ValueMember = "Instanz";
            this.mDropDownAntragsart.SelectionChanged += new System.EventHandler(this.mDropDownAntragsart_SelectionChanged);
            // 
            // mDropDownDauer
            // 
            resources.ApplyResources(this.mDropDownDauer, "mDropDownDauer");
            this.mDropDownDauer.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownDauer.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownDauer.DataSource = this.mBindungDauerOptionen;
            this.mDropDownDauer.DisplayMember = "Bezeichnung";
            this.mDropDownDauer.DropDownListWidth = -1;
            this.mDropDownDauer.Name = "mDropDownDauer";
            this.mDropDownDauer.SelectionChangeCommitted += new System.EventHandler(this.mDropDownDauer_SelectionChangeCommitted);
            // 
            // mBindungDauerOptionen
            // 
            this.mBindungDauerOptionen.DataSource = typeof(DauerOption);
            // 
            // mDropDownOrgEinheit
            // 
            resources.ApplyResources(this.mDropDownOrgEinheit, "mDropDownOrgEinheit");
            this.mDropDownOrgEinheit.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownOrgEinheit.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownOrgEinheit.DataSource = this.mBindungOrgEinheiten;
            this.mDropDownOrgEinheit.DisplayMember = "Name";
            this.mDropDownOrgEinheit.DropDownListWidth = -1;
            this.mDropDownOrgEinheit.Name = "mDropDownOrgEinheit";
            this.mDropDownOrgEinheit.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownOrgEinheit.ValueMember = "Instanz";
            this.mDropDownOrgEinheit.SelectionChanged += new System.EventHandler(this.mDropDownOrgEinheit_SelectionChanged);
            // 
            // mDropDownMitarbeiter
            // 
            this.mDropDownMitarbeiter._NullIstErlaubt = false;
            resources.ApplyResources(this.mDropDownMitarbeiter, "mDropDownMitarbeiter");
            this.mDropDownMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownMitarbeiter.DataSource = this.mBindungBenutzer;
            this.mDropDownMitarbeiter.DisplayMember = "_Name";
            this.mDropDownMitarbeiter.DropDownListWidth = -1;
            this.mDropDownMitarbeiter.Name = "mDropDownMitarbeiter";
            this.mDropDownMitarbeiter.Nullable = false;
            this.mDropDownMitarbeiter.ValueMember = "Instanz";
            this.mDropDownMitarbeiter.SelectionChangeCommitted += new System.EventHandler(this.mDropDownMitarbeiter_SelectionChangeCommitted);
            // 
            // Antrag
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.mPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Antrag";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Dialog_FormClosing);
            this.Shown += new System.EventHandler(this.Dialog_Load);
            this.mPanelButtons.ClientArea.ResumeLayout(false);
            this.mPanelButtons.ResumeLayout(false);
            this.panel1.ClientArea.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKommentar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox3)).EndInit();
            this.ultraGroupBox3.ResumeLayout(false);
            this.ultraGroupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheitenStellvertreter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungStellvertretung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox2)).EndInit();
            this.ultraGroupBox2.ResumeLayout(false);
            this.ultraGroupBox2.PerformLayout();
            this.mPanelIndProzentzahl.ClientArea.ResumeLayout(false);
            this.mPanelIndProzentzahl.ClientArea.PerformLayout();
            this.mPanelIndProzentzahl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextIndProzent)).EndInit();
            this.mPanelZeiten.ClientArea.ResumeLayout(false);
            this.mPanelZeiten.ClientArea.PerformLayout();
            this.mPanelZeiten.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextUhrzeitBis)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextUhrzeitVon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungAntragsarten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatumVom)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatumBisUndMit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
            this.ultraGroupBox1.ResumeLayout(false);
            this.ultraGroupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungOrgEinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBenutzer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheitStellvertretung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownStellvertretung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAntragsart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownDauer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungDauerOptionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraPanel mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboDatumVom;
        private System.Windows.Forms.BindingSource mBindungBenutzer;
        private Infragistics.Win.Misc.UltraPanel panel1;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextKommentar;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label6;
        private System.Windows.Forms.BindingSource mBindungAntragsarten;
        private Infragistics.Win.Misc.UltraLabel label9;
        private System.Windows.Forms.BindingSource mBindungOrgEinheiten;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor mComboDatumBisUndMit;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextUhrzeitVon;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextDauer;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextUhrzeitBis;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownOrgEinheit;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownMitarbeiter;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAntragsart;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownDauer;
        private System.Windows.Forms.BindingSource mBindungDauerOptionen;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownStellvertretung;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownOrgEinheitStellvertretung;
        private Infragistics.Win.Misc.UltraLabel mLAbelStellvertretung;
        private Infragistics.Win.Misc.UltraLabel mLabelOrgEinheitStellvertretung;
        private System.Windows.Forms.BindingSource mBindungStellvertretung;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox2;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox3;
        private System.Windows.Forms.BindingSource mBindungOrgEinheitenStellvertreter;
        private Infragistics.Win.Misc.UltraPanel mPanelZeiten;
        private Infragistics.Win.Misc.UltraPanel mPanelIndProzentzahl;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextIndProzent;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
    }
}
