using Infragistics.Win.Misc;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class AZRegelTagDetailVorholzeit
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailVorholzeit));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TBuchungsArt", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AnteilProz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SystemEintrag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GleitzeitFaktor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK3Faktor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK4Faktor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK5Faktor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK6Faktor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK7Faktor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FerienFaktor");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("kuerzel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("sichtbarimwebbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SichtbarImWeb");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("istzeitbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IstZeit");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InAnwesenheitUebersichtAnzeigenByte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("InAnwesenheitUebersichtAnzeigen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FarbCode");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aktivbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LohnartID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TLohnart");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tAntragsArt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBuchung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tStempelFunktion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kürzel");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("mAlsAnwesendAnzeigen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AlsAnwesendAnzeigen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColSelektiert", 0, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.mPanelZuschlägeToolbarUndGrid = new Infragistics.Win.Misc.UltraPanel();
            this.mGruppeVorholzeit = new Infragistics.Win.Misc.UltraGroupBox();
            this.mGridVorholzeitRelevanteBuchungsarten = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindeRelevanteBuchungsarten = new System.Windows.Forms.BindingSource(this.components);
            this.mCheckVorholzeit = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mTextVorholzeitMaximalwert = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextVorholzeitUntergrenze = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelVorholzeitMaximalwert = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelVorholzeitUntergrnze = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelVorholzeitBuchungsart = new Infragistics.Win.Misc.UltraLabel();
            this.mComboVorholzeitBuchungsart = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mLabelVorholzeitErklärung = new Infragistics.Win.Misc.UltraLabel();
            this._ClientArea_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.SuspendLayout();
            this.mPanelZuschlägeToolbarUndGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeVorholzeit)).BeginInit();
            this.mGruppeVorholzeit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridVorholzeitRelevanteBuchungsarten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindeRelevanteBuchungsarten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckVorholzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextVorholzeitMaximalwert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextVorholzeitUntergrenze)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboVorholzeitBuchungsart)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelZuschlägeToolbarUndGrid
            // 
            // 
            // mPanelZuschlägeToolbarUndGrid.ClientArea
            // 
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this.mGruppeVorholzeit);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Left);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Right);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Bottom);
            resources.ApplyResources(this.mPanelZuschlägeToolbarUndGrid, "mPanelZuschlägeToolbarUndGrid");
            this.mPanelZuschlägeToolbarUndGrid.Name = "mPanelZuschlägeToolbarUndGrid";
            // 
            // mGruppeVorholzeit
            // 
            this.mGruppeVorholzeit.Controls.Add(this.mGridVorholzeitRelevanteBuchungsarten);
            this.mGruppeVorholzeit.Controls.Add(this.mCheckVorholzeit);
            this.mGruppeVorholzeit.Controls.Add(this.mTextVorholzeitMaximalwert);
            this.mGruppeVorholzeit.Controls.Add(this.mTextVorholzeitUntergrenze);
            this.mGruppeVorholzeit.Controls.Add(this.label12);
            this.mGruppeVorholzeit.Controls.Add(this.label7);
            this.mGruppeVorholzeit.Controls.Add(this.mLabelVorholzeitMaximalwert);
            this.mGruppeVorholzeit.Controls.Add(this.mLabelVorholzeitUntergrnze);
            this.mGruppeVorholzeit.Controls.Add(this.mLabelVorholzeitBuchungsart);
            this.mGruppeVorholzeit.Controls.Add(this.mComboVorholzeitBuchungsart);
            this.mGruppeVorholzeit.Controls.Add(this.mLabelVorholzeitErklärung);
            resources.ApplyResources(this.mGruppeVorholzeit, "mGruppeVorholzeit");
            this.mGruppeVorholzeit.Name = "mGruppeVorholzeit";
            // 
            // mGridVorholzeitRelevanteBuchungsarten
            // 
            resources.ApplyResources(this.mGridVorholzeitRelevanteBuchungsarten, "mGridVorholzeitRelevanteBuchungsarten");
            this.mGridVorholzeitRelevanteBuchungsarten.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "Vorholzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mGridVorholzeitRelevanteBuchungsarten.DataSource = this.mBindeRelevanteBuchungsarten;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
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
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn3.Header.VisiblePosition = 10;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.MaxWidth = 80;
            ultraGridColumn3.MinWidth = 80;
            ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn3.Width = 80;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn4.Header.VisiblePosition = 14;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn4.Width = 17;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn5.Header.VisiblePosition = 24;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn6.Header.VisiblePosition = 17;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.MaxWidth = 80;
            ultraGridColumn6.MinWidth = 80;
            ultraGridColumn6.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn6.Width = 80;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 11;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 12;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 15;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn12.Header.VisiblePosition = 21;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.MaxWidth = 80;
            ultraGridColumn12.MinWidth = 80;
            ultraGridColumn12.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn12.Width = 80;
            ultraGridColumn13.Header.VisiblePosition = 13;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn14.Header.VisiblePosition = 16;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn15.Header.VisiblePosition = 9;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn15.Width = 69;
            ultraGridColumn16.Header.VisiblePosition = 19;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn17.Header.VisiblePosition = 7;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn17.MaxWidth = 80;
            ultraGridColumn17.MinWidth = 80;
            ultraGridColumn17.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn17.Width = 80;
            ultraGridColumn18.Header.VisiblePosition = 18;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 20;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn20.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn20.Header.VisiblePosition = 22;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn20.MaxWidth = 50;
            ultraGridColumn20.MinWidth = 50;
            ultraGridColumn20.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn20.Width = 50;
            ultraGridColumn21.Header.VisiblePosition = 26;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn22.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn22.Header.VisiblePosition = 2;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn22.MaxWidth = 50;
            ultraGridColumn22.MinWidth = 50;
            ultraGridColumn22.Width = 50;
            ultraGridColumn23.Header.VisiblePosition = 23;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 25;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 30;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 31;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 32;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn28.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn28.Header.VisiblePosition = 1;
            ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn29.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn29.Header.VisiblePosition = 3;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn29.Nullable = Infragistics.Win.UltraWinGrid.Nullable.EmptyString;
            ultraGridColumn29.Width = 112;
            ultraGridColumn30.Header.VisiblePosition = 28;
            ultraGridColumn30.Hidden = true;
            ultraGridColumn31.Header.VisiblePosition = 29;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn32.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn32.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn32.Header.VisiblePosition = 27;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
            ultraGridColumn33.DataType = typeof(bool);
            ultraGridColumn33.Header.VisiblePosition = 0;
            ultraGridColumn33.MaxWidth = 40;
            ultraGridColumn33.MinWidth = 40;
            ultraGridColumn33.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn33.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn33.Width = 40;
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
            ultraGridColumn33});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.InterBandSpacing = 10;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.MaxBandDepth = 1;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.RowSelectorWidth = 12;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Deferred;
            this.mGridVorholzeitRelevanteBuchungsarten.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGridVorholzeitRelevanteBuchungsarten.Name = "mGridVorholzeitRelevanteBuchungsarten";
            this.mGridVorholzeitRelevanteBuchungsarten.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mGridVorholzeitRelevanteBuchungsarten_AfterCellUpdate);
            this.mGridVorholzeitRelevanteBuchungsarten.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridVorholzeitRelevanteBuchungsarten_InitializeRow);
            // 
            // mBindeRelevanteBuchungsarten
            // 
            this.mBindeRelevanteBuchungsarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt);
            // 
            // mCheckVorholzeit
            // 
            resources.ApplyResources(this.mCheckVorholzeit, "mCheckVorholzeit");
            this.mCheckVorholzeit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckVorholzeit.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckVorholzeit.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "Vorholzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckVorholzeit.Name = "mCheckVorholzeit";
            // 
            // mTextVorholzeitMaximalwert
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mTextVorholzeitMaximalwert.Appearance = appearance1;
            this.mTextVorholzeitMaximalwert.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "VorholzeitMaximalwert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextVorholzeitMaximalwert.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "Vorholzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextVorholzeitMaximalwert, "mTextVorholzeitMaximalwert");
            this.mTextVorholzeitMaximalwert.MaxLength = 50;
            this.mTextVorholzeitMaximalwert.Name = "mTextVorholzeitMaximalwert";
            // 
            // mTextVorholzeitUntergrenze
            // 
            resources.ApplyResources(appearance2, "appearance2");
            this.mTextVorholzeitUntergrenze.Appearance = appearance2;
            this.mTextVorholzeitUntergrenze.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "VorholzeitUntergrenze", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextVorholzeitUntergrenze.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "Vorholzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextVorholzeitUntergrenze, "mTextVorholzeitUntergrenze");
            this.mTextVorholzeitUntergrenze.MaxLength = 50;
            this.mTextVorholzeitUntergrenze.Name = "mTextVorholzeitUntergrenze";
            // 
            // label12
            // 
            this.label12.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "Vorholzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // label7
            // 
            this.label7.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "Vorholzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // mLabelVorholzeitMaximalwert
            // 
            resources.ApplyResources(this.mLabelVorholzeitMaximalwert, "mLabelVorholzeitMaximalwert");
            this.mLabelVorholzeitMaximalwert.Name = "mLabelVorholzeitMaximalwert";
            // 
            // mLabelVorholzeitUntergrnze
            // 
            resources.ApplyResources(this.mLabelVorholzeitUntergrnze, "mLabelVorholzeitUntergrnze");
            this.mLabelVorholzeitUntergrnze.Name = "mLabelVorholzeitUntergrnze";
            // 
            // mLabelVorholzeitBuchungsart
            // 
            resources.ApplyResources(this.mLabelVorholzeitBuchungsart, "mLabelVorholzeitBuchungsart");
            this.mLabelVorholzeitBuchungsart.Name = "mLabelVorholzeitBuchungsart";
            // 
            // mComboVorholzeitBuchungsart
            // 
            this.mComboVorholzeitBuchungsart._NullIstErlaubt = false;
            this.mComboVorholzeitBuchungsart.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboVorholzeitBuchungsart.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboVorholzeitBuchungsart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "VorholzeitBuchungsArtID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboVorholzeitBuchungsart.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "Vorholzeit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboVorholzeitBuchungsart.DisplayMember = "_Name";
            this.mComboVorholzeitBuchungsart.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboVorholzeitBuchungsart, "mComboVorholzeitBuchungsart");
            this.mComboVorholzeitBuchungsart.Name = "mComboVorholzeitBuchungsart";
            this.mComboVorholzeitBuchungsart.Nullable = false;
            this.mComboVorholzeitBuchungsart.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboVorholzeitBuchungsart.ValueMember = "Id";
            // 
            // mLabelVorholzeitErklärung
            // 
            resources.ApplyResources(this.mLabelVorholzeitErklärung, "mLabelVorholzeitErklärung");
            this.mLabelVorholzeitErklärung.Name = "mLabelVorholzeitErklärung";
            // 
            // _ClientArea_Toolbars_Dock_Area_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Left, "_ClientArea_Toolbars_Dock_Area_Left");
            this._ClientArea_Toolbars_Dock_Area_Left.Name = "_ClientArea_Toolbars_Dock_Area_Left";
            // 
            // _ClientArea_Toolbars_Dock_Area_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Right, "_ClientArea_Toolbars_Dock_Area_Right");
            this._ClientArea_Toolbars_Dock_Area_Right.Name = "_ClientArea_Toolbars_Dock_Area_Right";
            // 
            // _ClientArea_Toolbars_Dock_Area_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Bottom, "_ClientArea_Toolbars_Dock_Area_Bottom");
            this._ClientArea_Toolbars_Dock_Area_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_Bottom";
            // 
            // AZRegelTagDetailVorholzeit
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelZuschlägeToolbarUndGrid);
            this.Name = "AZRegelTagDetailVorholzeit";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.ResumeLayout(false);
            this.mPanelZuschlägeToolbarUndGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeVorholzeit)).EndInit();
            this.mGruppeVorholzeit.ResumeLayout(false);
            this.mGruppeVorholzeit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridVorholzeitRelevanteBuchungsarten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindeRelevanteBuchungsarten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckVorholzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextVorholzeitMaximalwert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextVorholzeitUntergrenze)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboVorholzeitBuchungsart)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel mPanelZuschlägeToolbarUndGrid;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.Misc.UltraGroupBox mGruppeVorholzeit;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridVorholzeitRelevanteBuchungsarten;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckVorholzeit;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextVorholzeitMaximalwert;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextVorholzeitUntergrenze;
        private UltraLabel label12;
        private UltraLabel label7;
        private UltraLabel mLabelVorholzeitMaximalwert;
        private UltraLabel mLabelVorholzeitUntergrnze;
        private UltraLabel mLabelVorholzeitBuchungsart;
        private DropDown mComboVorholzeitBuchungsart;
        private UltraLabel mLabelVorholzeitErklärung;
        private System.Windows.Forms.BindingSource mBindeRelevanteBuchungsarten;
    }
}
