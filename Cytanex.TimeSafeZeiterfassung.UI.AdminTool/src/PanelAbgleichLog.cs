/*
 * Lists TAbgleichEreignis entries in an Infragistics grid, filtered by an event type from a
 * drop-down and by free search text. OnLoad fills the drop-down with every event type and selects
 * the first one. After that, a selection change, the toolbar button and a 300 ms typing pause all
 * run DatenAktualisieren, which clears the cache, deletes old events, searches and rebinds the
 * grid. Aktivieren restores the saved grid layout, and DeAktivieren saves it and empties the data.
 * While a row is formatted, the localized type text and icon are written into its entity.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinGrid;
    using Infragistics.Win.UltraWinToolbars;
    using Cytanex4.Common;
    using Cytanex4.Common.Logging;
    using System.Collections.Generic;
    /// <summary>
    /// PanelBasis supplies the Details group box, TSZDB and the Aktivieren, DeAktivieren and
    /// DatenAktualisieren hooks that this class overrides.
    /// </summary>
    public class PanelAbgleichLog : PanelBasis {
        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.BindingSource mBindAbgleichEreignisse;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.UltraGridEx mGridEreignisse;
        private System.Windows.Forms.Timer mTimerAutoSuche;
        private UltraToolbarsManager mToolbarManager;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownEreignisart;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextBoxSuche;

        public PanelAbgleichLog() {
            // The code below uses the grid and the toolbar manager, which exist only after
            // InitializeComponent has run, so this call must come first.
            this.InitializeComponent();
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(this.mGridEreignisse);
            this.mToolbarManager.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken);
        }

        public override void Aktivieren() {
            // The layout is restored on every activation and saved in DeAktivieren, so the user's
            // column changes persist between visits to the panel.
            Panels.UltraGridExtensions._LayoutLaden(this.mGridEreignisse);
            base.Aktivieren();
        }

        public override void DeAktivieren() {
            Panels.UltraGridExtensions._LayoutSpeichern(this.mGridEreignisse);
            // The layout is saved before the data is replaced with an empty list, which leaves the
            // grid empty until the next refresh.
            this.mBindAbgleichEreignisse.DataSource = new List<TAbgleichEreignis>();
            base.DeAktivieren();
        }

        protected override void OnLoad(EventArgs e) {
            base.OnLoad(e);
            // At design time nothing below runs, so the designer shows only the layout from
            // InitializeComponent.
            if (this.DesignMode == true) { return; }
            // This empty list replaces the type-only DataSource set in InitializeComponent, so the
            // grid stays empty until the first search.
            this.mBindAbgleichEreignisse.DataSource = new List<TAbgleichEreignis>();
            ValueList cob = new ValueList();
            // Distinct leaves one item per underlying value, because Enum.GetValues returns a
            // value once for each name that shares it.
            foreach (TAbgleichEreignis.AbgleichEreignisArtWert ereignisart in Enum.GetValues(typeof(TAbgleichEreignis.AbgleichEreignisArtWert)).Cast<TAbgleichEreignis.AbgleichEreignisArtWert>().Distinct()) {
                ComboEreignisArt eintrag = new ComboEreignisArt(ereignisart);
                // Each item stores the enum value as its data and the localized text for display,
                // so the box shows names while its Value yields the enum.
                ValueListItem item = cob.ValueListItems.Add(eintrag.Art, eintrag.Text);
                item.Appearance.Image = ereignisart.Icon();
            }
            // The list is sorted by display text, so index 0 is the alphabetically first localized
            // name, not necessarily the first enum value.
            cob.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownEreignisart.ValueList = cob;
            // This gives the drop-down a value before any search reads and casts it.
            this.mDropDownEreignisart.SelectedIndex = 0;
            // This is subscribed only after SelectedIndex is set to 0, so choosing the initial
            // entry does not start a query while the panel loads.
            this.mDropDownEreignisart.SelectionChanged += new System.EventHandler(this.mDropDownEreignisart_SelectionChanged);
        }
        private void mButtonRefresh_Click(object sender, EventArgs e) {
            this.DatenAktualisieren();
        }

        protected override void DatenAktualisieren() {
            try {
                this.Cursor = Cursors.WaitCursor;
                LöscheCache();
                // Old entries are deleted before the search, so the result never lists events that
                // were just removed.
                BcAbgleichLog.LöscheAlteEreignisse(TSZDB, Programm.GlobaleDaten);

                // The cast relies on every value list item holding an AbgleichEreignisArtWert as
                // its data value, and on the drop-down never being null.
                TAbgleichEreignis.AbgleichEreignisArtWert ereignisArt = (TAbgleichEreignis.AbgleichEreignisArtWert)this.mDropDownEreignisart.Value;
                string such = this.mTextBoxSuche.Text;
                this.mBindAbgleichEreignisse.SuspendBinding();
                // The free text and the selected type go into the same call, so both filters apply
                // to the same result list.
                List<TAbgleichEreignis> entities = TSZDBEx.SucheAbgleichEreignisse(TSZDB, such, ereignisArt);
                this.mBindAbgleichEreignisse.DataSource = entities;
                // The argument is false because only the items change, not the columns of
                // TAbgleichEreignis.
                this.mBindAbgleichEreignisse.ResetBindings(false);
            } finally {
                // The cursor is restored even if deletion or search throws; the exception still
                // propagates.
                this.Cursor = Cursors.Default;
            }
        }

        // ***********************
        // Grid-Zeile formatieren
        // ***********************
        private void mGridEreignisse__ZeileFormatieren(UltraGridEx pQuelle, UltraGridEx.ZeileFormatierenEventArgs pParameter) {
            // If no entity comes back for the row, it is left unchanged.
            TAbgleichEreignis entity = FormHilfsfunktionen.DatenObjektAusZeile<TAbgleichEreignis>(pParameter.Zeile);
            if (entity == null) {
                return;
            }
            // The localized text and icon are written into the entity itself, because the grid
            // shows _Art and Icon while Art stays hidden.
            entity._Art = Resx.String(entity.Art);
            entity.Icon = entity.Art.Icon();
        }

        private void mGrid_Error(object sender, ErrorEventArgs e) {
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_MouseDown(object sender, MouseEventArgs e) {
            PanelBasis.mGrid_MouseDownSelektiereZeile((UltraGrid)sender, e);
        }

        private void mGrid_Click(object sender, EventArgs e) {
            // The cast relies on the Click event arriving with MouseEventArgs.
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        private void mTimerAutoSuche_Tick(object sender, EventArgs e) {
            // The timer is stopped first so that each pause in typing triggers exactly one
            // refresh.
            this.mTimerAutoSuche.Enabled = false;
            this.DatenAktualisieren();
        }

        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e) {
            // These keys must match the ButtonTool keys created in InitializeComponent; any other
            // key is ignored.
            switch (e.Tool.Key) {
            case "Aktualisieren":
                this.DatenAktualisieren();
                break;
            case "ExcelExport":
                // Export and print each build a new GridDrucker over the current grid, so they
                // work on the rows the grid holds at that moment.
                new FormHilfsfunktionen.GridDrucker(this.mGridEreignisse).ExportiereInExcel(null, true, null);
                break;
            case "Drucken":
                new FormHilfsfunktionen.GridDrucker(this.mGridEreignisse).Drucke(true, false);
                break;
            }
        }
        private void mDropDownEreignisart_SelectionChanged(object sender, EventArgs e) {
            // A change of event type starts a search at once, without the typing delay that
            // applies to the text box.
            this.DatenAktualisieren();
        }

        private void mTextBoxSuche_KeyDown(object sender, KeyEventArgs e) {
            // Turning the timer off and on restarts its 300 ms interval, so the search runs only
            // after typing pauses for 300 ms, not once per key.
            this.mTimerAutoSuche.Enabled = false;
            this.mTimerAutoSuche.Enabled = true;
        }
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                foreach (Component comp in components.Components) {
                    // Exceptions are swallowed so that one failing component does not stop the
                    // rest, or the base class, from being disposed.
                    try {
                        comp.Dispose();
                    } catch (Exception) { }

                }
                // The container is disposed only after the loop has tried to dispose each of its
                // components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TAbgleichEreignis", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Information");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zeitpunkt", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Gerät");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mitarbeiter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Server");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("artID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Art");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Icon");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Art");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar funktionen = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool ucc01 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool ucc06 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Drucken");
            Infragistics.Win.UltraWinToolbars.ButtonTool ptExcelExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelExport");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ucc4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool ucc5 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Inhalt");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Inhalt");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ExcelExport");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Drucken");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAbgleichLog));
            this.mGridEreignisse = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.UltraGridEx();
            this.mBindAbgleichEreignisse = new System.Windows.Forms.BindingSource(this.components);
            this.mTimerAutoSuche = new System.Windows.Forms.Timer(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mDropDownEreignisart = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mTextBoxSuche = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridEreignisse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindAbgleichEreignisse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownEreignisart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBoxSuche)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderlessFlatLine;
            this.Details.Controls.Add(this.mTextBoxSuche);
            this.Details.Controls.Add(this.mDropDownEreignisart);
            this.Details.Controls.Add(this.mGridEreignisse);
            resources.ApplyResources(this.Details, "Details");
            // 
            // mGridEreignisse
            // 
            this.mGridEreignisse.DataSource = this.mBindAbgleichEreignisse;
            this.mGridEreignisse.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn6.Header.Caption = resources.GetString("resource.Caption");
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Empty;
            ultraGridColumn6.Width = 8;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn3.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
            ultraGridColumn3.Header.Caption = resources.GetString("resource.Caption1");
            ultraGridColumn3.Header.VisiblePosition = 9;
            ultraGridColumn3.MinWidth = 100;
            ultraGridColumn3.Width = 156;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            resources.ApplyResources(ultraGridColumn4, "ultraGridColumn3");
            ultraGridColumn4.Header.Caption = resources.GetString("resource.Caption2");
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.MinWidth = 120;
            ultraGridColumn4.Width = 120;
            ultraGridColumn4.ForceApplyResources = "";
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn7.Header.Caption = resources.GetString("resource.Caption3");
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MinWidth = 100;
            ultraGridColumn7.Width = 217;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn1.Header.Caption = resources.GetString("resource.Caption4");
            ultraGridColumn1.Header.VisiblePosition = 8;
            ultraGridColumn1.MinWidth = 100;
            ultraGridColumn1.Width = 203;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn8.Header.Caption = resources.GetString("resource.Caption5");
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.MinWidth = 100;
            ultraGridColumn8.Width = 166;
            ultraGridColumn9.Header.VisiblePosition = 7;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn10.Header.Caption = resources.GetString("resource.Caption6");
            ultraGridColumn10.Header.VisiblePosition = 3;
            ultraGridColumn10.MinWidth = 100;
            ultraGridColumn10.Width = 171;
            ultraGridColumn2.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
            appearance1.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance1.ImageVAlign = Infragistics.Win.VAlign.Top;
            ultraGridColumn2.CellAppearance = appearance1;
            ultraGridColumn2.Header.Caption = resources.GetString("resource.Caption7");
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.LockedWidth = true;
            ultraGridColumn2.MaxWidth = 24;
            ultraGridColumn2.MinWidth = 24;
            ultraGridColumn2.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
            ultraGridColumn2.Width = 24;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance2.ImageHAlign = Infragistics.Win.HAlign.Left;
            ultraGridColumn12.CellAppearance = appearance2;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn12.Header.Caption = resources.GetString("resource.Caption8");
            ultraGridColumn12.Header.VisiblePosition = 2;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.MinWidth = 100;
            ultraGridColumn12.Width = 149;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn7,
            ultraGridColumn1,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn2,
            ultraGridColumn12});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption9");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridEreignisse.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridEreignisse.DisplayLayout.InterBandSpacing = 10;
            this.mGridEreignisse.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridEreignisse.DisplayLayout.MaxBandDepth = 1;
            this.mGridEreignisse.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridEreignisse.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridEreignisse.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridEreignisse.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridEreignisse.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridEreignisse.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridEreignisse.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.mGridEreignisse.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridEreignisse.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridEreignisse.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.mGridEreignisse.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridEreignisse.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridEreignisse.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridEreignisse.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.mGridEreignisse.DisplayLayout.Override.RowFilterAction = Infragistics.Win.UltraWinGrid.RowFilterAction.ApplyFilters;
            this.mGridEreignisse.DisplayLayout.Override.RowFilterMode = Infragistics.Win.UltraWinGrid.RowFilterMode.AllRowsInBand;
            this.mGridEreignisse.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridEreignisse.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridEreignisse.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridEreignisse.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.mGridEreignisse.DisplayLayout.Override.RowSizingAutoMaxLines = 3;
            this.mGridEreignisse.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridEreignisse.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridEreignisse.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridEreignisse.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsOnly;
            this.mGridEreignisse.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridEreignisse.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridEreignisse.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridEreignisse.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridEreignisse.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridEreignisse, "mGridEreignisse");
            this.mGridEreignisse.Name = "mGridEreignisse";
            this.mGridEreignisse._ZeileFormatieren += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.UltraGridEx.ZeileFormatierenEventHandler(this.mGridEreignisse__ZeileFormatieren);
            this.mGridEreignisse.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGridEreignisse.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mGrid_MouseDown);
            this.mGridEreignisse.Click += new System.EventHandler(this.mGrid_Click);
            // 
            // mBindAbgleichEreignisse
            // 
            this.mBindAbgleichEreignisse.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAbgleichEreignis);
            // 
            // mTimerAutoSuche
            // 
            this.mTimerAutoSuche.Interval = 300;
            this.mTimerAutoSuche.Tick += new System.EventHandler(this.mTimerAutoSuche_Tick);
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            funktionen.DockedColumn = 0;
            funktionen.DockedRow = 0;
            funktionen.IsMainMenuBar = true;
            funktionen.IsStockToolbar = false;
            ucc4.ControlName = "mDropDownEreignisart";
            ucc4.InstanceProps.IsFirstInGroup = true;
            ucc5.ControlName = "mTextBoxSuche";
            funktionen.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ucc01,
            ucc06,
            ptExcelExport,
            ucc4,
            ucc5});
            resources.ApplyResources(funktionen, "ultraToolbar1");
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            funktionen});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance7;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance10.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool2.ControlName = "mDropDownEreignisart";
            resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool4.ControlName = "mTextBoxSuche";
            resources.ApplyResources(controlContainerTool4.SharedPropsInternal, "controlContainerTool4.SharedPropsInternal");
            controlContainerTool4.ForceApplyResources = "SharedPropsInternal";
            appearance8.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.print_32;
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            controlContainerTool2,
            controlContainerTool4,
            buttonTool5,
            buttonTool6});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // mDropDownEreignisart
            // 
            this.mDropDownEreignisart._NullIstErlaubt = false;
            this.mDropDownEreignisart.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownEreignisart.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownEreignisart.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownEreignisart, "mDropDownEreignisart");
            this.mDropDownEreignisart.Name = "mDropDownEreignisart";
            this.mDropDownEreignisart.Nullable = false;
            this.mDropDownEreignisart.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            // 
            // mTextBoxSuche
            // 
            resources.ApplyResources(this.mTextBoxSuche, "mTextBoxSuche");
            this.mTextBoxSuche.Name = "mTextBoxSuche";
            this.mTextBoxSuche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mTextBoxSuche_KeyDown);
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelAbgleichLog";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridEreignisse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindAbgleichEreignisse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownEreignisart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBoxSuche)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// This pairs an event type, used as the item's data value, with its localized display
        /// text.
        /// </summary>
        private class ComboEreignisArt {

            /// <summary>
            /// Both fields are set once in the constructor and are only read after that.
            /// </summary>
            private string mText;
            private TAbgleichEreignis.AbgleichEreignisArtWert mArt;

            public ComboEreignisArt(TAbgleichEreignis.AbgleichEreignisArtWert pArt) {
                this.mArt = pArt;
                // The display text is looked up once through Resx.String, the same call the row
                // formatter uses for _Art, so the drop-down and the grid show the same wording.
                this.mText = Resx.String(pArt);
            }
            public TAbgleichEreignis.AbgleichEreignisArtWert Art {
                get {return this.mArt; }
            }

            public string Text {
                get { return this.mText; }
            }
        }
    }
}
