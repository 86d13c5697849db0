/*
 * Lists wage types (TLohnart) in an editable grid bound through a BindingSource, and runs refresh,
 * add, edit and delete from toolbar tools. DatenAktualisieren loads the list from
 * TSZDBEx.SucheLohnarten into the binding source, and Speichern writes changes after each
 * committed row, after a cell change that BcLohn accepts, after a deletion and when the panel is
 * deactivated. The grid layout is loaded on activation and stored on deactivation.
 * BeforeCellUpdate blocks null values in the number and description columns before they reach the
 * bound object.
 */
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public class PanelLohnarten : PanelBasis
    {
        /// <summary>
        /// Returns the same inherited TSZDB that the rest of the panel passes to the domain layer.
        /// </summary>
        internal TSZDB DB
        {
            get
            {
                return this.TSZDB;
            }
        }

        public PanelLohnarten()
        {
            InitializeComponent();
            // Binds an empty typed list at once so the grid has a valid source before data is
            // first loaded.
            mBindeLohnarten.DataSource = new List<TLohnart>();

            // Turns on multi-column sorting and the grid's row filter, and stops the toolbar from
            // showing its context menu.
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGrid);
            mGrid._AktiviereZeilenfilter();
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        public override void Aktivieren()
        {
            // The stored layout is applied before the base activation runs.
            mGrid._LayoutLaden();
            base.Aktivieren();
        }

        /// <summary>
        /// Order matters: the layout is stored first, then a pending cell edit is committed so the
        /// value still in the editor reaches the bound object before Speichern writes it.
        /// </summary>
        public override void DeAktivieren()
        {
            mGrid._LayoutSpeichern();
            mGrid.PerformAction(UltraGridAction.ExitEditMode);
            Speichern();

            base.DeAktivieren();
        }

        protected override void DatenAktualisieren()
        {
            // SetzeDaten fills the binding source with the wage types that SucheLohnarten finds in
            // TSZDB.
            FormHilfsfunktionen.SetzeDaten<TLohnart>(mBindeLohnarten, TSZDBEx.SucheLohnarten(TSZDB));
        }


        /// <summary>
        /// Runs when the grid commits a whole row, so a row is saved here even when AfterCellUpdate
        /// has already saved it.
        /// </summary>
        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            Speichern();
        }

        private void mGrid_Error(object sender, ErrorEventArgs e)
        {
            // Grid errors go to the shared exception display.
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            // The sender is cast to the grid and the arguments to mouse arguments before they are
            // passed to the shared click handling.
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        private void mGrid_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // The column key picks the check; cells in any other column are accepted unchanged.
            string colkey = e.Cell.Column.Key;

            switch (colkey)
            {
                case "Nummer":
                case "Beschreibung":
                    // Only null and DBNull count as empty here; an empty string passes this check.
                    if (e.NewValue == null || e.NewValue == DBNull.Value)
                    {
                        // The message text is filled with an empty string and the column key.
                        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, string.Format(Resources.WertFürFeldUngültig, string.Empty, colkey), Resources.Lohnarten, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Cancelling keeps the old cell value, so the row never holds an empty
                        // number or description.
                        e.Cancel = true;
                    }
                    break;
            }
        }

        private void mGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // A cell update can arrive with no active row, and then there is nothing to check or
            // save.
            if (mGrid.ActiveRow == null)
            {
                return;
            }

            // Saves after a single cell change only when BcLohn accepts the row; otherwise saving
            // waits for the row update or for leaving the panel.
            if (BcLohn.IstSpeichernMöglich((TLohnart)mGrid.ActiveRow.ListObject))
            {
                Speichern();
            }
        }


        private void mToolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Tool keys that match no case are ignored.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    DatenAktualisieren();
                    break;

                case "Neu":
                    ErstelleNeueLohnart();
                    break;

                case "Bearbeiten":
                    BearbeiteLohnart();
                    break;

                case "Löschen":
                    LöscheLohnart();
                    break;
            }
        }

        /// <summary>
        /// Adds a placeholder row with fixed default values and puts the new row straight into edit
        /// mode on its number cell.
        /// </summary>
        private void ErstelleNeueLohnart()
        {
            // Ends any edit pending on the current item before a new item is added to the binding
            // source.
            mBindeLohnarten.EndEdit();

            // BcLohn creates the object, and the placeholder description from the resources and
            // number "9999" are set before it enters the list.
            var neueLohnart = BcLohn.ErzeugeNeueLohnart(TSZDB);
            neueLohnart.Beschreibung = Resources.Neu;
            neueLohnart.Nummer = "9999";
            // The grid row is looked up by the list index returned by Add, so sorting does not
            // matter.
            int i = mBindeLohnarten.Add(neueLohnart);
            mGrid.ActiveRow = mGrid.Rows.GetRowWithListIndex(i);

            // After the grid is refreshed, BearbeiteLohnart selects the new row and opens its
            // number cell for editing.
            GridAktualisieren(mGrid);

            BearbeiteLohnart();
        }

        /// <summary>
        /// Does nothing when no data row is active.
        /// </summary>
        private void BearbeiteLohnart()
        {
            if (FormHilfsfunktionen.DatenObjektAusZeile<TLohnart>(mGrid.ActiveRow) == null)
            {
                return;
            }

            // The number cell is made active before EnterEditMode, because the grid opens the
            // editor on its active cell.
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGrid);
            mGrid.ActiveCell = mGrid.ActiveRow.Cells["Nummer"];
            mGrid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Order: the in-use check comes before the confirmation, so the user is never asked about
        /// a wage type that cannot be deleted.
        /// </summary>
        private void LöscheLohnart()
        {
            var l = FormHilfsfunktionen.DatenObjektAusZeile<TLohnart>(mGrid.ActiveRow);
            if (l == null)
            {
                return;
            }
            if (!BcLohn.IstLöschenMöglich(l))
            {
                Meldungen.ZeigeMeldungAn(this.ParentForm, Resources.LohnartLöschenNichtMöglich, Resources.Lohnarten, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The confirmation names the wage type by its _Beschreibung value; if the user
            // declines, nothing is removed.
            if (!Meldungen.WirklichLöschen(l._Beschreibung))
            {
                return;
            }

            // Removed in the domain layer first, then from the binding list, then saved and
            // reloaded so the grid shows the stored state.
            BcLohn.LöscheLohnart(TSZDB, l);
            mBindeLohnarten.Remove(l);
            Speichern();
            DatenAktualisieren();
            // The grid is initialised again after the reload so it matches the new list.
            GridInitialisieren(mGrid);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Each component is disposed on its own and its exception is swallowed, so one
                // failure does not stop the others or the base disposal.
                foreach (Component c in components.Components)
                {
                    try { c.Dispose(); }
                    catch (Exception) { }
                }
                // The container itself is disposed only after each of its components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows-Form-Designer generierter Code
        private IContainer components;
        /// <summary>
        /// Sits between the TLohnart list and the grid; the designer binds it to the type, and the
        /// constructor then replaces that with a list.
        /// </summary>
        private BindingSource mBindeLohnarten;
        private UltraGrid mGrid;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;

        /// <summary>
        /// Builds a single band with seven columns, of which Id, Aktiv, _Beschreibung and
        /// tBuchungsArten are hidden and Id and LetzteAenderung cannot be edited; Nummer is sorted
        /// ascending. UpdateMode OnCellChangeOrLostFocus commits a cell as soon as it changes,
        /// which is what makes AfterCellUpdate save after single edits. The toolbar manager defines
        /// the Aktualisieren, Neu, Bearbeiten and Löschen tools and sends their clicks to
        /// mToolbarManager_ToolClick.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            UltraGridBand ultraGridBand1 = new UltraGridBand("TLohnart", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelLohnarten));
            UltraGridColumn ultraGridColumn1 = new UltraGridColumn("Id");
            UltraGridColumn ultraGridColumn7 = new UltraGridColumn("Beschreibung");
            UltraGridColumn ultraGridColumn8 = new UltraGridColumn("Nummer", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            UltraGridColumn ultraGridColumn3 = new UltraGridColumn("Aktiv");
            UltraGridColumn ultraGridColumn4 = new UltraGridColumn("_Beschreibung");
            UltraGridColumn ultraGridColumn2 = new UltraGridColumn("LetzteAenderung");
            UltraGridColumn ultraGridColumn9 = new UltraGridColumn("tBuchungsArten");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.mGrid = new UltraGrid();
            this.mBindeLohnarten = new System.Windows.Forms.BindingSource(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindeLohnarten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            this.SuspendLayout();
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
            this.Details.Controls.Add(this.mGrid);
            resources.ApplyResources(this.Details, "Details");
            this.mGrid.DataSource = this.mBindeLohnarten;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn1.CellClickAction = CellClickAction.RowSelect;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn1.Width = 20;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            ultraGridColumn7.Width = 180;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn8.Header");
            ultraGridColumn7.ForceApplyResources = "Header";
            ultraGridColumn8.Header.VisiblePosition = 1;
            ultraGridColumn8.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            ultraGridColumn8.Width = 80;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn9.Header");
            ultraGridColumn8.ForceApplyResources = "Header";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn2.CellClickAction = CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 4;
            ultraGridColumn2.MinWidth = 100;
            ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn2.Width = 403;
            ultraGridColumn2.ForceApplyResources = "Header";
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn2,
            ultraGridColumn9});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGrid.DisplayLayout.InterBandSpacing = 10;
            this.mGrid.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGrid.DisplayLayout.MaxBandDepth = 1;
            this.mGrid.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.mGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.Default;
            this.mGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DisplayText;
            this.mGrid.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGrid.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGrid.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGrid.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGrid, "mGrid");
            this.mGrid.Name = "mGrid";
            this.mGrid.UpdateMode = Infragistics.Win.UltraWinGrid.UpdateMode.OnCellChangeOrLostFocus;
            this.mGrid.AfterCellUpdate += new CellEventHandler(this.mGrid_AfterCellUpdate);
            this.mGrid.AfterRowUpdate += new RowEventHandler(this.mGrid_AfterRowUpdate);
            this.mGrid.BeforeCellUpdate += new BeforeCellUpdateEventHandler(this.mGrid_BeforeCellUpdate);
            this.mGrid.Error += new ErrorEventHandler(this.mGrid_Error);
            this.mGrid.Click += new EventHandler(this.mGrid_Click);
            this.mBindeLohnarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TLohnart);
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool7,
            buttonTool9});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance1;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Center;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance36.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance36;
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool8,
            buttonTool11,
            buttonTool10,
            buttonTool12});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelLohnarten";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindeLohnarten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Creates one static logger for the declaring type.
        /// </summary>
        private static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

    }
}
