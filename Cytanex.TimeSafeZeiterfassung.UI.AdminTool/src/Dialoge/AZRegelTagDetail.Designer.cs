using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge {
  partial class AZRegelTagDetail {
    /// <summary>
    /// Erforderliche Designervariable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Verwendete Ressourcen bereinigen.
    /// </summary>
    /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
    protected override void Dispose(bool disposing) {
      if (disposing && (components != null)) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Vom Komponenten-Designer generierter Code

    /// <summary>
    /// Erforderliche Methode für die Designerunterstützung.
    /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetail));
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab(true);
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      this.mPanelZuschlägeToolbarUndGrid = new Infragistics.Win.Misc.UltraPanel();
      this.mDetailZuschläge = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailZuschläge();
      this.mPanelDetails = new Infragistics.Win.Misc.UltraPanel();
      this.mTabControl = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
      this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
      this.mTabPageArbeitszeit = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailArbeitszeit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailArbeitszeit();
      this.mTabPageZuschläge = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mTabPageBlockzeiten = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailBlockzeiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailBlockzeiten();
      this.mTabPageSperrzeiten = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailSperrzeiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailSperrzeiten();
      this.mTabPageLimits = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailLimits = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailLimits();
      this.mTabPagePausen = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailMindestpausen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailMindestpausen();
      this.mTabPageEigeneRegel = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailEigeneRegel = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailEigeneRegel();
      this.mTabPageVorholzeit = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailVorholzeit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailVorholzeit();
      this.mTabPagePausenMax = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
      this.mDetailBezahltePausen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailBezahltePausen();
      this.mButtonFarbeAuswählen = new Infragistics.Win.Misc.UltraButton();
      this.label4 = new Infragistics.Win.Misc.UltraLabel();
      this.label9 = new Infragistics.Win.Misc.UltraLabel();
      this.mTextSollzeit = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.mBindungTagesAZRegelVM = new System.Windows.Forms.BindingSource(this.components);
      this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
      this.mPanelButtons = new Infragistics.Win.Misc.UltraGroupBox();
      this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
      this.mButtonFarbe2Auswählen = new Infragistics.Win.Misc.UltraButton();
      this.mPanelName = new Infragistics.Win.Misc.UltraGroupBox();
      this.mKBTagesArbeitzeitRegeln = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.TimeSafeKnowledgeBase();
      this.mBild = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
      this.mNumericProzent = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
      this.mLabelEntspricht = new Infragistics.Win.Misc.UltraLabel();
      this.label3 = new Infragistics.Win.Misc.UltraLabel();
      this.mTextName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
      this.mBindungTagesprogramm = new System.Windows.Forms.BindingSource(this.components);
      this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this.mFarbDialog = new System.Windows.Forms.ColorDialog();
      this.mPanelZuschlägeToolbarUndGrid.ClientArea.SuspendLayout();
      this.mPanelZuschlägeToolbarUndGrid.SuspendLayout();
      this.mPanelDetails.ClientArea.SuspendLayout();
      this.mPanelDetails.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).BeginInit();
      this.mTabControl.SuspendLayout();
      this.mTabPageArbeitszeit.SuspendLayout();
      this.mTabPageZuschläge.SuspendLayout();
      this.mTabPageBlockzeiten.SuspendLayout();
      this.mTabPageSperrzeiten.SuspendLayout();
      this.mTabPageLimits.SuspendLayout();
      this.mTabPagePausen.SuspendLayout();
      this.mTabPageEigeneRegel.SuspendLayout();
      this.mTabPageVorholzeit.SuspendLayout();
      this.mTabPagePausenMax.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mTextSollzeit)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBindungTagesAZRegelVM)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPanelButtons)).BeginInit();
      this.mPanelButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mPanelName)).BeginInit();
      this.mPanelName.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mNumericProzent)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mTextName)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBindungTagesprogramm)).BeginInit();
      this.SuspendLayout();
      // 
      // mPanelZuschlägeToolbarUndGrid
      // 
      // 
      // mPanelZuschlägeToolbarUndGrid.ClientArea
      // 
      this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this.mDetailZuschläge);
      resources.ApplyResources(this.mPanelZuschlägeToolbarUndGrid, "mPanelZuschlägeToolbarUndGrid");
      this.mPanelZuschlägeToolbarUndGrid.Name = "mPanelZuschlägeToolbarUndGrid";
      // 
      // mDetailZuschläge
      // 
      resources.ApplyResources(this.mDetailZuschläge, "mDetailZuschläge");
      this.mDetailZuschläge.Name = "mDetailZuschläge";
      this.mDetailZuschläge._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mPanelDetails
      // 
      // 
      // mPanelDetails.ClientArea
      // 
      this.mPanelDetails.ClientArea.Controls.Add(this.mTabControl);
      resources.ApplyResources(this.mPanelDetails, "mPanelDetails");
      this.mPanelDetails.Name = "mPanelDetails";
      // 
      // mTabControl
      // 
      this.mTabControl.Controls.Add(this.ultraTabSharedControlsPage1);
      this.mTabControl.Controls.Add(this.mTabPageArbeitszeit);
      this.mTabControl.Controls.Add(this.mTabPageZuschläge);
      this.mTabControl.Controls.Add(this.mTabPageBlockzeiten);
      this.mTabControl.Controls.Add(this.mTabPageSperrzeiten);
      this.mTabControl.Controls.Add(this.mTabPageLimits);
      this.mTabControl.Controls.Add(this.mTabPagePausen);
      this.mTabControl.Controls.Add(this.mTabPageEigeneRegel);
      this.mTabControl.Controls.Add(this.mTabPageVorholzeit);
      this.mTabControl.Controls.Add(this.mTabPagePausenMax);
      resources.ApplyResources(this.mTabControl, "mTabControl");
      this.mTabControl.MaxVisibleTabRows = 2;
      this.mTabControl.Name = "mTabControl";
      this.mTabControl.SharedControlsPage = this.ultraTabSharedControlsPage1;
      this.mTabControl.ShowPartialTabs = Infragistics.Win.DefaultableBoolean.False;
      this.mTabControl.StyleSetName = "TSZ_Detail";
      this.mTabControl.TabLayoutStyle = (Infragistics.Win.UltraWinTabs.TabLayoutStyle)8;
      this.mTabControl.TabPadding = new System.Drawing.Size(5, 2);
      ultraTab1.Key = "Arbeitszeit";
      ultraTab1.TabPage = this.mTabPageArbeitszeit;
      resources.ApplyResources(ultraTab1, "ultraTab1");
      ultraTab1.ForceApplyResources = "";
      ultraTab2.Key = "Blockzeiten";
      ultraTab2.TabPage = this.mTabPageBlockzeiten;
      resources.ApplyResources(ultraTab2, "ultraTab2");
      ultraTab2.ForceApplyResources = "";
      ultraTab3.Key = "Sperrzeiten";
      ultraTab3.TabPage = this.mTabPageSperrzeiten;
      resources.ApplyResources(ultraTab3, "ultraTab3");
      ultraTab3.ForceApplyResources = "";
      ultraTab4.Key = "Zuschläge";
      ultraTab4.TabPage = this.mTabPageZuschläge;
      resources.ApplyResources(ultraTab4, "ultraTab4");
      ultraTab4.ForceApplyResources = "";
      ultraTab5.Key = "Pausen";
      ultraTab5.TabPage = this.mTabPagePausen;
      resources.ApplyResources(ultraTab5, "ultraTab5");
      ultraTab5.ForceApplyResources = "";
      ultraTab6.Key = "PausenBez";
      ultraTab6.TabPage = this.mTabPagePausenMax;
      resources.ApplyResources(ultraTab6, "ultraTab6");
      ultraTab6.ForceApplyResources = "";
      ultraTab7.Key = "Vorholzeit";
      ultraTab7.TabPage = this.mTabPageVorholzeit;
      resources.ApplyResources(ultraTab7, "ultraTab7");
      ultraTab7.ForceApplyResources = "";
      ultraTab8.Key = "Limiten";
      ultraTab8.TabPage = this.mTabPageLimits;
      resources.ApplyResources(ultraTab8, "ultraTab8");
      ultraTab8.ForceApplyResources = "";
      ultraTab9.Key = "Eigene Regel";
      ultraTab9.TabPage = this.mTabPageEigeneRegel;
      resources.ApplyResources(ultraTab9, "ultraTab9");
      ultraTab9.ForceApplyResources = "";
      this.mTabControl.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8,
            ultraTab9});
      // 
      // ultraTabSharedControlsPage1
      // 
      resources.ApplyResources(this.ultraTabSharedControlsPage1, "ultraTabSharedControlsPage1");
      this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
      // 
      // mTabPageArbeitszeit
      // 
      this.mTabPageArbeitszeit.Controls.Add(this.mDetailArbeitszeit);
      resources.ApplyResources(this.mTabPageArbeitszeit, "mTabPageArbeitszeit");
      this.mTabPageArbeitszeit.Name = "mTabPageArbeitszeit";
      // 
      // mDetailArbeitszeit
      // 
      resources.ApplyResources(this.mDetailArbeitszeit, "mDetailArbeitszeit");
      this.mDetailArbeitszeit.Name = "mDetailArbeitszeit";
      this.mDetailArbeitszeit._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mTabPageZuschläge
      // 
      this.mTabPageZuschläge.Controls.Add(this.mPanelZuschlägeToolbarUndGrid);
      resources.ApplyResources(this.mTabPageZuschläge, "mTabPageZuschläge");
      this.mTabPageZuschläge.Name = "mTabPageZuschläge";
      // 
      // mTabPageBlockzeiten
      // 
      this.mTabPageBlockzeiten.Controls.Add(this.mDetailBlockzeiten);
      resources.ApplyResources(this.mTabPageBlockzeiten, "mTabPageBlockzeiten");
      this.mTabPageBlockzeiten.Name = "mTabPageBlockzeiten";
      // 
      // mDetailBlockzeiten
      // 
      resources.ApplyResources(this.mDetailBlockzeiten, "mDetailBlockzeiten");
      this.mDetailBlockzeiten.Name = "mDetailBlockzeiten";
      this.mDetailBlockzeiten._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mTabPageSperrzeiten
      // 
      this.mTabPageSperrzeiten.Controls.Add(this.mDetailSperrzeiten);
      resources.ApplyResources(this.mTabPageSperrzeiten, "mTabPageSperrzeiten");
      this.mTabPageSperrzeiten.Name = "mTabPageSperrzeiten";
      // 
      // mDetailSperrzeiten
      // 
      resources.ApplyResources(this.mDetailSperrzeiten, "mDetailSperrzeiten");
      this.mDetailSperrzeiten.Name = "mDetailSperrzeiten";
      this.mDetailSperrzeiten._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mTabPageLimits
      // 
      this.mTabPageLimits.Controls.Add(this.mDetailLimits);
      resources.ApplyResources(this.mTabPageLimits, "mTabPageLimits");
      this.mTabPageLimits.Name = "mTabPageLimits";
      // 
      // mDetailLimits
      // 
      resources.ApplyResources(this.mDetailLimits, "mDetailLimits");
      this.mDetailLimits.Name = "mDetailLimits";
      this.mDetailLimits._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mTabPagePausen
      // 
      this.mTabPagePausen.Controls.Add(this.mDetailMindestpausen);
      resources.ApplyResources(this.mTabPagePausen, "mTabPagePausen");
      this.mTabPagePausen.Name = "mTabPagePausen";
      // 
      // mDetailMindestpausen
      // 
      resources.ApplyResources(this.mDetailMindestpausen, "mDetailMindestpausen");
      this.mDetailMindestpausen.Name = "mDetailMindestpausen";
      this.mDetailMindestpausen._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mTabPageEigeneRegel
      // 
      this.mTabPageEigeneRegel.Controls.Add(this.mDetailEigeneRegel);
      resources.ApplyResources(this.mTabPageEigeneRegel, "mTabPageEigeneRegel");
      this.mTabPageEigeneRegel.Name = "mTabPageEigeneRegel";
      // 
      // mDetailEigeneRegel
      // 
      resources.ApplyResources(this.mDetailEigeneRegel, "mDetailEigeneRegel");
      this.mDetailEigeneRegel.Name = "mDetailEigeneRegel";
      this.mDetailEigeneRegel._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mTabPageVorholzeit
      // 
      this.mTabPageVorholzeit.Controls.Add(this.mDetailVorholzeit);
      resources.ApplyResources(this.mTabPageVorholzeit, "mTabPageVorholzeit");
      this.mTabPageVorholzeit.Name = "mTabPageVorholzeit";
      // 
      // mDetailVorholzeit
      // 
      resources.ApplyResources(this.mDetailVorholzeit, "mDetailVorholzeit");
      this.mDetailVorholzeit.Name = "mDetailVorholzeit";
      this.mDetailVorholzeit._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mTabPagePausenMax
      // 
      this.mTabPagePausenMax.Controls.Add(this.mDetailBezahltePausen);
      resources.ApplyResources(this.mTabPagePausenMax, "mTabPagePausenMax");
      this.mTabPagePausenMax.Name = "mTabPagePausenMax";
      // 
      // mDetailBezahltePausen
      // 
      resources.ApplyResources(this.mDetailBezahltePausen, "mDetailBezahltePausen");
      this.mDetailBezahltePausen.Name = "mDetailBezahltePausen";
      this.mDetailBezahltePausen._DatenGeändert += new System.EventHandler(this.mDetail__DatenGeändert);
      // 
      // mButtonFarbeAuswählen
      // 
      resources.ApplyResources(this.mButtonFarbeAuswählen, "mButtonFarbeAuswählen");
      this.mButtonFarbeAuswählen.Name = "mButtonFarbeAuswählen";
      this.mButtonFarbeAuswählen.Click += new System.EventHandler(this.mButtonFarbeAuswählen_Click);
      // 
      // label4
      // 
      resources.ApplyResources(this.label4, "label4");
      this.label4.Name = "label4";
      // 
      // label9
      // 
      resources.ApplyResources(this.label9, "label9");
      this.label9.Name = "label9";
      // 
      // mTextSollzeit
      // 
      resources.ApplyResources(appearance1, "appearance1");
      this.mTextSollzeit.Appearance = appearance1;
      this.mTextSollzeit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTagesAZRegelVM, "SollZeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      resources.ApplyResources(this.mTextSollzeit, "mTextSollzeit");
      this.mTextSollzeit.MaxLength = 50;
      this.mTextSollzeit.Name = "mTextSollzeit";
      this.mTextSollzeit.Validating += new System.ComponentModel.CancelEventHandler(this.Textbox_Validating);
      // 
      // mBindungTagesAZRegelVM
      // 
      this.mBindungTagesAZRegelVM.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.TagesAZRegelVM);
      // 
      // mButtonAbbrechen
      // 
      resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
      this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.mButtonAbbrechen.Name = "mButtonAbbrechen";
      // 
      // mPanelButtons
      // 
      this.mPanelButtons.Controls.Add(this.mButtonOK);
      this.mPanelButtons.Controls.Add(this.mButtonAbbrechen);
      resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
      this.mPanelButtons.Name = "mPanelButtons";
      // 
      // mButtonOK
      // 
      resources.ApplyResources(this.mButtonOK, "mButtonOK");
      this.mButtonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.mButtonOK.Name = "mButtonOK";
      // 
      // mButtonFarbe2Auswählen
      // 
      resources.ApplyResources(this.mButtonFarbe2Auswählen, "mButtonFarbe2Auswählen");
      this.mButtonFarbe2Auswählen.Name = "mButtonFarbe2Auswählen";
      this.mButtonFarbe2Auswählen.Click += new System.EventHandler(this.mButtonFarbe2Auswählen_Click);
      // 
      // mPanelName
      // 
      this.mPanelName.Controls.Add(this.mKBTagesArbeitzeitRegeln);
      this.mPanelName.Controls.Add(this.mBild);
      this.mPanelName.Controls.Add(this.mButtonFarbe2Auswählen);
      this.mPanelName.Controls.Add(this.mNumericProzent);
      this.mPanelName.Controls.Add(this.mLabelEntspricht);
      this.mPanelName.Controls.Add(this.label3);
      this.mPanelName.Controls.Add(this.mButtonFarbeAuswählen);
      this.mPanelName.Controls.Add(this.mTextName);
      this.mPanelName.Controls.Add(this.label4);
      this.mPanelName.Controls.Add(this.label9);
      this.mPanelName.Controls.Add(this.mTextSollzeit);
      resources.ApplyResources(this.mPanelName, "mPanelName");
      this.mPanelName.Name = "mPanelName";
      // 
      // mKBTagesArbeitzeitRegeln
      // 
      this.mKBTagesArbeitzeitRegeln._SuchbegriffInKB = "TagesArbeitzeitRegeln";
      this.mKBTagesArbeitzeitRegeln.Cursor = System.Windows.Forms.Cursors.Hand;
      resources.ApplyResources(this.mKBTagesArbeitzeitRegeln, "mKBTagesArbeitzeitRegeln");
      this.mKBTagesArbeitzeitRegeln.Name = "mKBTagesArbeitzeitRegeln";
      this.mKBTagesArbeitzeitRegeln.TabStop = false;
      // 
      // mBild
      // 
      this.mBild.BorderShadowColor = System.Drawing.Color.Empty;
      this.mBild.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
      resources.ApplyResources(this.mBild, "mBild");
      this.mBild.Name = "mBild";
      // 
      // mNumericProzent
      // 
      resources.ApplyResources(appearance2, "appearance2");
      this.mNumericProzent.Appearance = appearance2;
      this.mNumericProzent.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTagesAZRegelVM, "Prozent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
      this.mNumericProzent.FormatString = "0.0\" %\"";
      resources.ApplyResources(this.mNumericProzent, "mNumericProzent");
      this.mNumericProzent.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
      this.mNumericProzent.MaskInput = "nnnn.n %";
      this.mNumericProzent.Name = "mNumericProzent";
      this.mNumericProzent.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
      this.mNumericProzent.PromptChar = ' ';
      this.mNumericProzent.Validated += new System.EventHandler(this.ProzentNochmalsAusrechnen);
      // 
      // mLabelEntspricht
      // 
      resources.ApplyResources(this.mLabelEntspricht, "mLabelEntspricht");
      this.mLabelEntspricht.Name = "mLabelEntspricht";
      // 
      // label3
      // 
      resources.ApplyResources(this.label3, "label3");
      this.label3.Name = "label3";
      // 
      // mTextName
      // 
      resources.ApplyResources(this.mTextName, "mTextName");
      this.mTextName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTagesprogramm, "Name", true));
      this.mTextName.MaxLength = 50;
      this.mTextName.Name = "mTextName";
      this.mTextName.Nullable = false;
      // 
      // mBindungTagesprogramm
      // 
      this.mBindungTagesprogramm.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm);
      // 
      // ultraExpandableGroupBoxPanel2
      // 
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
      this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
      // 
      // mFarbDialog
      // 
      this.mFarbDialog.AnyColor = true;
      // 
      // AZRegelTagDetail
      // 
      this.AcceptButton = this.mButtonOK;
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.mButtonAbbrechen;
      this.Controls.Add(this.mPanelDetails);
      this.Controls.Add(this.mPanelName);
      this.Controls.Add(this.mPanelButtons);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "AZRegelTagDetail";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TagesprogrammParameter_FormClosing);
      this.Load += new System.EventHandler(this.AZRegelTagDetail_Load);
      this.mPanelZuschlägeToolbarUndGrid.ClientArea.ResumeLayout(false);
      this.mPanelZuschlägeToolbarUndGrid.ResumeLayout(false);
      this.mPanelDetails.ClientArea.ResumeLayout(false);
      this.mPanelDetails.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).EndInit();
      this.mTabControl.ResumeLayout(false);
      this.mTabPageArbeitszeit.ResumeLayout(false);
      this.mTabPageZuschläge.ResumeLayout(false);
      this.mTabPageBlockzeiten.ResumeLayout(false);
      this.mTabPageSperrzeiten.ResumeLayout(false);
      this.mTabPageLimits.ResumeLayout(false);
      this.mTabPagePausen.ResumeLayout(false);
      this.mTabPageEigeneRegel.ResumeLayout(false);
      this.mTabPageVorholzeit.ResumeLayout(false);
      this.mTabPagePausenMax.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mTextSollzeit)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBindungTagesAZRegelVM)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPanelButtons)).EndInit();
      this.mPanelButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.mPanelName)).EndInit();
      this.mPanelName.ResumeLayout(false);
      this.mPanelName.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.mNumericProzent)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mTextName)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBindungTagesprogramm)).EndInit();
      this.ResumeLayout(false);

    }

    #endregion
    private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
    private Infragistics.Win.Misc.UltraGroupBox mPanelButtons;
    private Infragistics.Win.Misc.UltraButton mButtonOK;
    private System.Windows.Forms.BindingSource mBindungTagesprogramm;
    private Infragistics.Win.Misc.UltraPanel mPanelDetails;
    private Infragistics.Win.Misc.UltraLabel label9;
    private Infragistics.Win.UltraWinTabControl.UltraTabControl mTabControl;
    private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPageArbeitszeit;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPageZuschläge;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPageBlockzeiten;
    private Infragistics.Win.Misc.UltraGroupBox mPanelName;
    private Infragistics.Win.Misc.UltraLabel label3;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextName;
    private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSollzeit;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPageSperrzeiten;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPageLimits;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPagePausen;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPageEigeneRegel;
    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
    private Infragistics.Win.Misc.UltraLabel label4;
    private Infragistics.Win.Misc.UltraButton mButtonFarbeAuswählen;
    private System.Windows.Forms.ColorDialog mFarbDialog;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPageVorholzeit;
    private Infragistics.Win.UltraWinTabControl.UltraTabPageControl mTabPagePausenMax;
    private Infragistics.Win.Misc.UltraPanel mPanelZuschlägeToolbarUndGrid;
    private Infragistics.Win.Misc.UltraLabel mLabelEntspricht;
    private Infragistics.Win.UltraWinEditors.UltraNumericEditor mNumericProzent;
    private System.Windows.Forms.BindingSource mBindungTagesAZRegelVM;
    private Infragistics.Win.Misc.UltraButton mButtonFarbe2Auswählen;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox mBild;
    private TimeSafeKnowledgeBase mKBTagesArbeitzeitRegeln;
    private AZRegelTagDetailArbeitszeit mDetailArbeitszeit;
    private AZRegelTagDetailBlockzeiten mDetailBlockzeiten;
    private AZRegelTagDetailSperrzeiten mDetailSperrzeiten;
    private AZRegelTagDetailZuschläge mDetailZuschläge;
    private AZRegelTagDetailMindestpausen mDetailMindestpausen;
    private AZRegelTagDetailBezahltePausen mDetailBezahltePausen;
    private AZRegelTagDetailVorholzeit mDetailVorholzeit;
    private AZRegelTagDetailLimits mDetailLimits;
    private AZRegelTagDetailEigeneRegel mDetailEigeneRegel;
  }
}
