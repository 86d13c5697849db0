/*
 * Shows the clocking functions in an editable grid and lets the user create, edit, delete, export
 * and print them. Aktivieren creates the drop-down value lists for the behaviour, booking type,
 * order, work step and cost centre columns. DatenAktualisieren loads the functions that match the
 * active/inactive/all filter, refills those lists and binds the result to the grid through the
 * binding source, so the lists must exist before it runs. Editing is gated by a flag: the
 * Bearbeiten button or a double-click sets it, and activating another row clears it. Each
 * committed cell change raises a row update, which makes the booking type fit the behaviour and
 * then saves.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>
	/// Admin panel built on PanelBasis, which supplies the Details group box, TSZDB, Speichern,
	/// LöscheCache and GridAktualisieren used below.
	/// </summary>
	public class PanelStempelFunktionen : PanelBasis
	{
		private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Booking type list for the Buchungsart column, rebuilt on each DatenAktualisieren;
		/// AfterRowUpdate takes its entry 0 as the default booking type.
		/// </summary>
		private ValueList mAuswahllisteBuchungsart;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					// Each component is disposed on its own so one failure does not stop the rest
					// from being released.
					foreach (System.ComponentModel.Component l in components.Components)
					{
						try
						{
							l.Dispose();
						}
						catch (Exception)
						{

							// ignore any further difficulties in disposing of these objects
						}
					}

					components.Dispose();
				}
			}

			base.Dispose(disposing);
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Behaviour list with five fixed enum entries, filled once per Aktivieren.
		/// </summary>
		private ValueList mAuswahllisteVerhalten;

		/// <summary>
		/// The designer binds this to the TStempelFunktion type only for the column schema;
		/// DatenAktualisieren replaces it with the loaded list.
		/// </summary>
		private BindingSource mBindStempelFunktionen;
		private UltraGrid mGrid;
		private UltraToolbarsManager mToolbarManager;
		private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
		private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
		private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
		private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
		/// <summary>
		/// Order, work step and cost centre lists each start with a null "none" entry, followed by
		/// the search results.
		/// </summary>
		private ValueList mAuswahllisteAuftrag;
		private ValueList mAuswahllisteArbeitsschritt;
		private ValueList mAuswahllisteKostenstelle;
		/// <summary>
		/// Three-item filter whose selected index picks active (0), inactive (1) or all functions
		/// in DatenAktualisieren.
		/// </summary>
		private Controls.DropDown mDropDownAnzeigeFilter;
		/// <summary>
		/// Edit gate checked in BeforeCellActivate and BeforeEnterEditMode;
		/// BearbeiteStempelfunktion sets it and BeforeRowActivate clears it.
		/// </summary>
		private bool mBearbeitenAktiv = false;

		/// <summary>
		/// Builds the grid band, toolbar, dock areas and filter drop-down and subscribes the grid
		/// and toolbar handlers; the column keys and tool keys set here are the strings matched in
		/// the switch statements and value list names below.
		/// </summary>
		[System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TStempelFunktion", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BezeichnungDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bezeichnung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("buchungsartID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FunktionsNummer");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("verhaltenDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBuchungsArt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tZeiteintrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Verhalten");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Buchungsart");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("iconbytes");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Icon");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArbeitsschrittID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TArbeitsschritt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuftragID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAuftrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KostenstelleID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TKostenstelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IconModifiziertAm");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aktiv");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuftragZwingend");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArbeitsschrittZwingend");
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.UltraWinToolbars.ControlContainerTool mDropDownAnzeigeFilterUltraWinToolbars = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("AnzeigeFilter");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("Aktive");
			Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
			Infragistics.Win.UltraWinToolbars.ControlContainerTool ultraTool21 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("AnzeigeFilter");
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelStempelFunktionen));
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			this.mGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.mBindStempelFunktionen = new System.Windows.Forms.BindingSource(this.components);
			this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
			this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			this.mDropDownAnzeigeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			((System.ComponentModel.ISupportInitialize)(Details)).BeginInit();
			Details.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBindStempelFunktionen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).BeginInit();
			this.SuspendLayout();
			// 
			// Details
			// 
			Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Etched;
			Details.Controls.Add(this.mDropDownAnzeigeFilter);
			Details.Controls.Add(this.mGrid);
			resources.ApplyResources(Details, "Details");
			// 
			// mGrid
			// 
			this.mGrid.DataSource = this.mBindStempelFunktionen;
			ultraGridColumn3.Header.VisiblePosition = 2;
			resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
			ultraGridColumn3.ForceApplyResources = "Header";
			ultraGridColumn22.Header.VisiblePosition = 3;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.Header.VisiblePosition = 5;
			ultraGridColumn23.Hidden = true;
			resources.ApplyResources(appearance1, "appearance1");
			ultraGridColumn24.CellAppearance = appearance1;
			resources.ApplyResources(appearance2, "appearance2");
			ultraGridColumn24.FilterCellAppearance = appearance2;
			resources.ApplyResources(ultraGridColumn24, "ultraGridColumn24");
			resources.ApplyResources(appearance3, "appearance3");
			ultraGridColumn24.Header.Appearance = appearance3;
			ultraGridColumn24.Header.VisiblePosition = 1;
			resources.ApplyResources(ultraGridColumn24.Header, "ultraGridColumn24.Header");
			ultraGridColumn24.Width = 36;
			ultraGridColumn24.ForceApplyResources = "|Header";
			ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn25.Header.VisiblePosition = 12;
			resources.ApplyResources(ultraGridColumn25.Header, "ultraGridColumn25.Header");
			ultraGridColumn25.ForceApplyResources = "Header";
			ultraGridColumn26.Header.VisiblePosition = 14;
			ultraGridColumn26.Hidden = true;
			ultraGridColumn27.Header.VisiblePosition = 16;
			ultraGridColumn27.Hidden = true;
			ultraGridColumn28.Header.VisiblePosition = 22;
			ultraGridColumn28.Hidden = true;
			resources.ApplyResources(appearance4, "appearance4");
			ultraGridColumn29.CellAppearance = appearance4;
			resources.ApplyResources(appearance5, "appearance5");
			ultraGridColumn29.Header.Appearance = appearance5;
			ultraGridColumn29.Header.VisiblePosition = 4;
			ultraGridColumn29.MinWidth = 150;
			ultraGridColumn29.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
			ultraGridColumn29.Width = 185;
			resources.ApplyResources(appearance6, "appearance6");
			ultraGridColumn30.CellAppearance = appearance6;
			resources.ApplyResources(appearance7, "appearance7");
			ultraGridColumn30.Header.Appearance = appearance7;
			ultraGridColumn30.Header.VisiblePosition = 6;
			ultraGridColumn30.MinWidth = 150;
			ultraGridColumn30.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn30.Width = 150;
			ultraGridColumn31.Header.VisiblePosition = 15;
			ultraGridColumn31.Hidden = true;
			ultraGridColumn32.Header.VisiblePosition = 17;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.AutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.None;
			appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance8.ImageVAlign = Infragistics.Win.VAlign.Top;
			ultraGridColumn33.CellAppearance = appearance8;
			ultraGridColumn33.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.None;
			ultraGridColumn33.Header.VisiblePosition = 0;
			resources.ApplyResources(ultraGridColumn33.Header, "ultraGridColumn34.Header");
			ultraGridColumn33.LockedWidth = true;
			ultraGridColumn33.MaxWidth = 28;
			ultraGridColumn33.MinWidth = 28;
			ultraGridColumn33.Width = 28;
			ultraGridColumn33.ForceApplyResources = "Header";
			ultraGridColumn34.Header.VisiblePosition = 18;
			ultraGridColumn34.Hidden = true;
			ultraGridColumn35.Header.VisiblePosition = 8;
			resources.ApplyResources(ultraGridColumn35.Header, "ultraGridColumn36.Header");
			ultraGridColumn35.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn35.Width = 180;
			ultraGridColumn35.ForceApplyResources = "Header";
			ultraGridColumn36.Header.VisiblePosition = 13;
			ultraGridColumn36.Hidden = true;
			ultraGridColumn36.Width = 250;
			ultraGridColumn37.Header.VisiblePosition = 7;
			resources.ApplyResources(ultraGridColumn37.Header, "ultraGridColumn38.Header");
			ultraGridColumn37.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn37.Width = 180;
			ultraGridColumn37.ForceApplyResources = "Header";
			ultraGridColumn38.Header.VisiblePosition = 19;
			ultraGridColumn38.Hidden = true;
			ultraGridColumn39.Header.VisiblePosition = 9;
			resources.ApplyResources(ultraGridColumn39.Header, "ultraGridColumn40.Header");
			ultraGridColumn39.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn39.Width = 180;
			ultraGridColumn39.ForceApplyResources = "Header";
			ultraGridColumn40.Header.VisiblePosition = 20;
			ultraGridColumn40.Hidden = true;
			ultraGridColumn41.Header.VisiblePosition = 21;
			ultraGridColumn41.Hidden = true;
			ultraGridColumn42.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.Edit;
			ultraGridColumn42.Header.VisiblePosition = 10;
			resources.ApplyResources(ultraGridColumn42.Header, "ultraGridColumn5.Header");
			ultraGridColumn42.ForceApplyResources = "Header";
			ultraGridColumn43.Header.VisiblePosition = 11;
			resources.ApplyResources(ultraGridColumn43.Header, "ultraGridColumn6.Header");
			ultraGridColumn43.ForceApplyResources = "Header";
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3,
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
            ultraGridColumn43});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGrid.DisplayLayout.InterBandSpacing = 10;
            this.mGrid.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGrid.DisplayLayout.MaxBandDepth = 1;
            this.mGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.mGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGrid.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.mGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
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
            this.mGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            this.mGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGrid.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGrid, "mGrid");
            this.mGrid.Name = "mGrid";
            this.mGrid.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mGrid_AfterCellUpdate);
            this.mGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGrid_InitializeRow);
            this.mGrid.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
            this.mGrid.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_BeforeRowActivate);
            this.mGrid.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.mGrid_BeforeCellActivate);
            this.mGrid.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGrid_BeforeEnterEditMode);
            this.mGrid.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGrid_DoubleClickRow);
            this.mGrid.Click += new System.EventHandler(this.mGrid_Click);
            // 
            // mBindStempelFunktionen
            // 
            this.mBindStempelFunktionen.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TStempelFunktion);
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool22.InstanceProps.IsFirstInGroup = true;
            buttonTool21.InstanceProps.RecentlyUsed = false;
            mDropDownAnzeigeFilterUltraWinToolbars.CanSetWidth = true;
            mDropDownAnzeigeFilterUltraWinToolbars.ControlName = "mDropDownAnzeigeFilter";
            mDropDownAnzeigeFilterUltraWinToolbars.InstanceProps.IsFirstInGroup = true;
            mDropDownAnzeigeFilterUltraWinToolbars.InstanceProps.Width = 150;
            buttonTool20.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            buttonTool22,
            buttonTool21,
            buttonTool23,
            mDropDownAnzeigeFilterUltraWinToolbars,
            buttonTool20,
            buttonTool19});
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
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance9;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.RightOfImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance10.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.print_32;
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool26.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            buttonTool27.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            resources.ApplyResources(buttonTool27.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool27.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool28.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            resources.ApplyResources(buttonTool28.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool28.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            resources.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            buttonTool24.ForceApplyResources = "SharedPropsInternal";
            comboBoxTool2.ValueList = valueList1;
            resources.ApplyResources(comboBoxTool2.SharedPropsInternal, "comboBoxTool2.SharedPropsInternal");
            comboBoxTool2.ForceApplyResources = "SharedPropsInternal";
            ultraTool21.CanSetWidth = true;
            ultraTool21.ControlName = "mDropDownAnzeigeFilter";
            ultraTool21.SharedPropsInternal.Width = 150;
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool26,
            buttonTool27,
            buttonTool28,
            buttonTool24,
            comboBoxTool2,
            ultraTool21});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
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
            // mDropDownAnzeigeFilter
            // 
            this.mDropDownAnzeigeFilter._NullIstErlaubt = false;
            this.mDropDownAnzeigeFilter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownAnzeigeFilter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownAnzeigeFilter.DropDownListWidth = -1;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.mDropDownAnzeigeFilter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            resources.ApplyResources(this.mDropDownAnzeigeFilter, "mDropDownAnzeigeFilter");
            this.mDropDownAnzeigeFilter.Name = "mDropDownAnzeigeFilter";
            this.mDropDownAnzeigeFilter.Nullable = false;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelStempelFunktionen";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(Details, 0);
            ((System.ComponentModel.ISupportInitialize)(Details)).EndInit();
            Details.ResumeLayout(false);
            Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindStempelFunktionen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).EndInit();
            this.ResumeLayout(false);

		}

		/// <summary>
		/// Runs the designer setup first, because every later step uses controls it creates.
		/// </summary>
		public PanelStempelFunktionen() : base()
		{

			//This call is required by the Windows Form Designer.
			this.InitializeComponent();

			// Add any initialization after the InitializeComponent() call

			FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGrid);
			// Row filtering is switched on here even though the designer layout sets
			// AllowRowFiltering to False.
			mGrid._AktiviereZeilenfilter();

			// The index is set before the handler is attached, so this initial choice of "active
			// only" does not trigger a reload.
			mDropDownAnzeigeFilter.SelectedIndex = 0;
			mDropDownAnzeigeFilter.SelectionChanged += mDropDownAnzeigeFilter_SelectionChanged;

			// Stops the toolbar list drop-down from showing its context menu.
			mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
		}

		/// <summary>
		/// A filter change reloads the functions with the new filter and then refreshes the grid.
		/// </summary>
		private void mDropDownAnzeigeFilter_SelectionChanged(System.Object sender, System.EventArgs e)
		{
			DatenAktualisieren();
			GridAktualisieren(mGrid);
		}

		/// <summary>
		/// Creates a value list named after a column key and attaches it to the band-0 column with
		/// that key, so the list name and the column key must be identical.
		/// </summary>
		private ValueList BereiteValueListVor(string pSpaltenName)
		{
			// An existing value list with this name is removed first, so Aktivieren may run more
			// than once without adding duplicates.
			if (mGrid.DisplayLayout.Bands.Layout.ValueLists.IndexOf(pSpaltenName) >= 0)
			{
				// remove the object if it already exists, to allow this function to be be called twice
				mGrid.DisplayLayout.Bands.Layout.ValueLists.Remove(pSpaltenName);
			}

			// Adding a list to the layout also registers it under that name, which is what the
			// removal check above looks for next time.
			ValueList ValueList = mGrid.DisplayLayout.Bands.Layout.ValueLists.Add(pSpaltenName);
			mGrid.DisplayLayout.Bands[0].Columns[pSpaltenName].ValueList = ValueList;
			// Entries are displayed in ascending order, not in the order they were added.
			ValueList.SortStyle = ValueListSortStyle.Ascending;
			// DropDownValidate only accepts values that are in the list, which is why
			// DatenAktualisieren appends entries still referenced by rows.
			mGrid.DisplayLayout.Bands[0].Columns[pSpaltenName].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownValidate;

			return ValueList;
		}

		/// <summary>
		/// Restores the saved grid layout first, then creates fresh value lists, so each activation
		/// starts with new list objects.
		/// </summary>
		public override void Aktivieren()
		{
			mGrid._LayoutLaden();

			// Each entry stores the enum value as data and a resource text for display, so the
			// grid reads and writes the enum directly.
			mAuswahllisteVerhalten = BereiteValueListVor("Verhalten");
			mAuswahllisteVerhalten.ValueListItems.Add(TStempelFunktion.EnVerhalten.AutoBuchung, Properties.Resources.AutoBuchung); // Stempelfunktion.
			mAuswahllisteVerhalten.ValueListItems.Add(TStempelFunktion.EnVerhalten.Beginn, Properties.Resources.BeginnBuchung); // Stempelfunktion.
			mAuswahllisteVerhalten.ValueListItems.Add(TStempelFunktion.EnVerhalten.Ende, Properties.Resources.EndeBuchung); // Stempelfunktion.
			mAuswahllisteVerhalten.ValueListItems.Add(TStempelFunktion.EnVerhalten.Nicht, Properties.Resources.Ausblenden); // Stempelfunktion.
			mAuswahllisteVerhalten.ValueListItems.Add(TStempelFunktion.EnVerhalten.AnzeigenUndIgnorieren, Properties.Resources.AnzeigenUndIgnorieren);

			// The remaining lists start empty; DatenAktualisieren fills them.
			mAuswahllisteBuchungsart = BereiteValueListVor("Buchungsart");

			mAuswahllisteAuftrag = BereiteValueListVor("TAuftrag");

			mAuswahllisteArbeitsschritt = BereiteValueListVor("TArbeitsschritt");

			mAuswahllisteKostenstelle = BereiteValueListVor("TKostenstelle");

			// Called only after all five lists exist, so data loaded from here on finds them.
			base.Aktivieren();
		}

		public override void DeAktivieren()
		{
			// Stores the current grid layout so the next Aktivieren can restore it.
			mGrid._LayoutSpeichern();
			base.DeAktivieren();
		}

		protected override void DatenAktualisieren()
		{
			// A null value means no filter on the active flag in the search.
			bool? lAnzeigeart;
			// Filter index 0 shows active functions, 1 inactive, and anything else all of them.
			switch (mDropDownAnzeigeFilter.SelectedIndex)
			{
				case 0:
					lAnzeigeart = true; // nur aktive
					break;
				case 1:
					lAnzeigeart = false; // nur inaktive
					break;
				default:
					// Fall case 2
					lAnzeigeart = null; // alle
					break;
			}

			// Loads the functions with the chosen active filter; the two other criteria are left
			// null.
			System.Collections.Generic.List<TStempelFunktion> lStempelfunktionen = TSZDBEx.SucheStempelFunktionen(TSZDB, null, null, lAnzeigeart);

			// Loads the booking types offered for new choices; those still referenced by functions
			// are added below.
			List<TBuchungsArt> lBuchungsarten = TSZDBEx.SucheBuchungsarten(TSZDB, null, true, null, null);
			// Booking types already referenced by a listed function but not returned by the search
			// are appended, so an existing row's value still finds a matching drop-down entry
			// instead of showing blank or failing validation.
			var lFehlendeBuchungsarten = (from lSF in lStempelfunktionen where !lBuchungsarten.Contains(lSF.Buchungsart) && lSF.buchungsartID.HasValue select lSF.Buchungsart).Distinct().ToList();
			// Example: the search returns types A and B, and the functions use B, C, C and none.
			// Only C is missing, Distinct keeps a single copy, so the list becomes A, B, C.
			lBuchungsarten.AddRange(lFehlendeBuchungsarten);
			// The list is cleared before it is refilled, so repeated reloads never duplicate
			// entries.
			mAuswahllisteBuchungsart.ValueListItems.Clear();
			foreach (TBuchungsArt lBA in lBuchungsarten)
				mAuswahllisteBuchungsart.ValueListItems.Add(lBA, lBA._Name);

			// Cost centre search; its result goes through the same missing-reference step as
			// booking types.
			List<TKostenstelle> lKostenstellen = TSZDBEx.SucheKostenstellen(TSZDB, null, null, true, true, null);
			// Same rule for cost centres: any cost centre still assigned to a listed function is
			// kept in the list even if the search leaves it out; null assignments are skipped
			// because the "none" entry covers them.
			var lFehlendeKostenstellen = (from lSF in lStempelfunktionen where !lKostenstellen.Contains(lSF.TKostenstelle) && lSF.TKostenstelle != null select lSF.TKostenstelle).Distinct().ToList();
			lKostenstellen.AddRange(lFehlendeKostenstellen);
			mAuswahllisteKostenstelle.ValueListItems.Clear();
			// The "none" entry with a null data value is inserted first so a function can have its
			// cost centre cleared.
			mAuswahllisteKostenstelle.ValueListItems.Insert(0, null, Properties.Resources.Keine);
			foreach (TKostenstelle lKostenstelle in lKostenstellen)
				mAuswahllisteKostenstelle.ValueListItems.Add(lKostenstelle, lKostenstelle.Bezeichnung);

			// The order and work step columns and their lists are only filled when the order-time
			// module is licensed; otherwise the columns are hidden and their lists keep their
			// earlier contents.
			if (Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten)
			{
				// Both columns are shown again in case an earlier load hid them.
				mGrid.DisplayLayout.Bands[0].Columns["TAuftrag"].Hidden = false;
				mGrid.DisplayLayout.Bands[0].Columns["TArbeitsschritt"].Hidden = false;

				// Orders and work steps follow the same steps as cost centres: search, append
				// missing referenced items, clear, insert "none", add the rest.
				List<TAuftrag> lAuftraege = TSZDBEx.SucheAufträge(TSZDB, true, null, null, null);
				var lFehlendeAufträge = (from lSF in lStempelfunktionen where !lAuftraege.Contains(lSF.TAuftrag) && lSF.TAuftrag != null select lSF.TAuftrag).Distinct().ToList();
				lAuftraege.AddRange(lFehlendeAufträge);
				mAuswahllisteAuftrag.ValueListItems.Clear();
				mAuswahllisteAuftrag.ValueListItems.Insert(0, null, Properties.Resources.Keine);
				foreach (TAuftrag lAuftrag in lAuftraege)
					mAuswahllisteAuftrag.ValueListItems.Add(lAuftrag, lAuftrag.Bezeichnung);

				List<TArbeitsschritt> lArbeitsschritte = TSZDBEx.SucheArbeitsschritte(TSZDB, true, null, null, null);
				var lFehlendeArbeitsschritte = (from lSF in lStempelfunktionen where !lArbeitsschritte.Contains(lSF.TArbeitsschritt) && lSF.TArbeitsschritt != null select lSF.TArbeitsschritt).Distinct().ToList();
				lArbeitsschritte.AddRange(lFehlendeArbeitsschritte);
				mAuswahllisteArbeitsschritt.ValueListItems.Clear();
				mAuswahllisteArbeitsschritt.ValueListItems.Insert(0, null, Properties.Resources.Keine);
				foreach (TArbeitsschritt lArbeitsschritt in lArbeitsschritte)
					mAuswahllisteArbeitsschritt.ValueListItems.Add(lArbeitsschritt, lArbeitsschritt.Bezeichnung);
			}
			else
			{
				// Without the module only the columns are hidden; the data they hold is left as it
				// is.
				mGrid.DisplayLayout.Bands[0].Columns["TAuftrag"].Hidden = true;
				mGrid.DisplayLayout.Bands[0].Columns["TArbeitsschritt"].Hidden = true;
			}

			// The data source is set last so the grid binds only after every value list it looks
			// up is filled.
			mBindStempelFunktionen.DataSource = lStempelfunktionen;
		}

		/// <summary>
		/// The base save runs first, so terminals are only marked after the changes have been
		/// stored.
		/// </summary>
		protected override void Speichern()
		{
			base.Speichern();

			// Every save marks all terminals as modified so they pick up the changed clocking
			// functions.
			BcGeräte.MarkiereAlleGerätAlsModifiziert(Programm.GlobaleDaten);
		}

		private void mGrid_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// Gets the function object bound to the updated row.
			TStempelFunktion lSF = FormHilfsfunktionen.DatenObjektAusZeile<TStempelFunktion>(e.Row);

			// Ende, Nicht and AnzeigenUndIgnorieren never carry a booking type; AutoBuchung and
			// Beginn get the first list entry when none is set. This runs before saving so the
			// stored row always follows that rule.
			switch (lSF.Verhalten)
			{
				case TStempelFunktion.EnVerhalten.Nicht:
				case TStempelFunktion.EnVerhalten.AnzeigenUndIgnorieren:
					// These behaviours hide or ignore the function, so a booking type has no use.
					lSF.Buchungsart = null;
					break;
				case TStempelFunktion.EnVerhalten.Ende:
					lSF.Buchungsart = null;
					break;
				case TStempelFunktion.EnVerhalten.AutoBuchung:
					if (lSF.Buchungsart == null)
					{
						// If the booking type list is empty, indexing entry 0 throws; the list is
						// filled in DatenAktualisieren before rows can be edited.
						mAuswahllisteBuchungsart.SelectedIndex = 0;
						// Uses whatever the first list entry currently holds; with the list A, B,
						// C a function set to AutoBuchung without a type gets A.
						lSF.Buchungsart = mAuswahllisteBuchungsart.ValueListItems[0].DataValue as TBuchungsArt;
					}

                    break;
				case TStempelFunktion.EnVerhalten.Beginn:
					// Same default as AutoBuchung, but the list's selected index is left
					// unchanged.
					if (lSF.Buchungsart == null)
						lSF.Buchungsart = mAuswahllisteBuchungsart.ValueListItems[0].DataValue as TBuchungsArt;
                    break;
			}

			// A null name is left as null; any other name is trimmed before the save.
			lSF.BezeichnungDB = lSF.BezeichnungDB?.Trim();

			// Runs on every row update, so each committed edit is stored immediately.
			Speichern();
		}

		private void mGrid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
		{
			// Grid data errors are shown to the user through the shared exception display.
			ExceptionBehandlung.Anzeigen(e);
		}

		private void mGrid_Click(object sender, System.EventArgs e)
		{
			// Passes the click to a shared helper, which expects mouse event arguments.
			FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
		}

		private void mGrid_BeforeRowActivate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
		{
			// Before a data row becomes active its object is refreshed from the database, and edit
			// mode is switched off so the user must start editing again for each row.
			if (!e.Row.IsDataRow) return;
			TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);
			mBearbeitenAktiv = false;
		}

		/// <summary>
		/// Decides for each column key whether a cell may become active; setting Cancel to true
		/// keeps the cell locked.
		/// </summary>
		private void mGrid_BeforeCellActivate(object sender, Infragistics.Win.UltraWinGrid.CancelableCellEventArgs e)
		{
			TStempelFunktion lStempelfunktion = (TStempelFunktion)e.Cell.Row.ListObject;
			// A null column key becomes an empty string and falls to the read-only default case.
			switch (e.Cell.Column.Key ?? "")
			{
				case "BezeichnungDB":
				case "Verhalten":
					// Name and behaviour are editable only while edit mode is on.
					e.Cancel = !mBearbeitenAktiv;
					break;
				case "Buchungsart":
					// The booking type cell stays locked for behaviours that clear it on row
					// update, so a value entered there would be discarded anyway.
					e.Cancel = (!mBearbeitenAktiv || lStempelfunktion.Verhalten == TStempelFunktion.EnVerhalten.Ende || lStempelfunktion.Verhalten == TStempelFunktion.EnVerhalten.AnzeigenUndIgnorieren || lStempelfunktion.Verhalten == TStempelFunktion.EnVerhalten.Nicht);
					break;
				case "Icon":
					if (!mBearbeitenAktiv)
					{
						e.Cancel = true;
						break;
					}

					// Activating the icon cell opens a file picker instead of an editor; the
					// chosen image is stored and saved at once, and the modification time is taken
					// from the program clock.
					using (var lFD = new OpenFileDialog())
					{
						lFD.CheckFileExists = true;
						lFD.Filter = "PNG, JPG, BMP | *.png; *.jpg; *.bmp";
						// Cancelling the dialog leaves the icon and its time unchanged.
						if (lFD.ShowDialog(ParentForm) == DialogResult.OK)
						{
							using (var lBM = new System.Drawing.Bitmap(lFD.FileName))
							{
								// The bitmap is cloned because the one loaded from file is
								// disposed at the end of the using block, and a bitmap built from
								// a file keeps that file locked while it lives.
								lStempelfunktion.Icon = (lBM.Clone() as System.Drawing.Bitmap);
								lStempelfunktion.IconModifiziertAm = Programm.GlobaleDaten.Uhr.AktuelleZeit;
                                // Saves at once because the icon is set on the object directly,
                                // not through a grid cell edit.
                                Speichern();
                            }
						}
					}

                    // Cancel stays false on this path, so the icon cell becomes active whether or
                    // not a file was chosen.
                    break;
                case "TKostenstelle":
				case "TAuftrag":
				case "TArbeitsschritt":
				case "AuftragZwingend":
				case "ArbeitsschrittZwingend":
					// Cost centre, order, work step and the two required flags are editable only
					// in edit mode.
					e.Cancel = !mBearbeitenAktiv;
					break;
				// Every column not listed above is read-only in the grid.
				default:
					e.Cancel = true;
					break;
			}
		}

		private void mGrid_AfterCellUpdate(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Each cell change is committed to the row at once, which raises AfterRowUpdate and
			// saves.
			mGrid.UpdateData();
		}

		private void mGrid_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only data rows are restricted; the add-row and filter row can still enter edit mode.
			if (mGrid.ActiveRow.IsDataRow)
			{
				// Outside edit mode a data row cannot enter the editor, even if the cell itself
				// was activated.
				e.Cancel = !mBearbeitenAktiv;
			}
		}

		private void mGrid_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			// A double-click has the same effect as the Bearbeiten button.
			BearbeiteStempelfunktion();
		}

		private void mToolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			// Dispatches on the tool key set in the designer; a null key or any unknown key does
			// nothing.
			switch (e.Tool.Key ?? "")
			{
				// Pending changes are saved before the cache is cleared and the data reloaded, so
				// unsaved edits are not lost on refresh.
				case "Aktualisieren":
					Speichern();
					LöscheCache();
					GridAktualisieren(mGrid);
					DatenAktualisieren();
					break;
				case "Bearbeiten":
					BearbeiteStempelfunktion();
					break;
				case "Exportieren":
					{
						// Exports the grid as shown, using the grid's own columns and rows.
						var localGridDrucker = new FormHilfsfunktionen.GridDrucker(mGrid);
						localGridDrucker.ExportiereInExcel(null, true, null);
						break;
					}

				case "Druckvorschau":
					{
						// Opens the print preview for the grid.
						var localGridDrucker1 = new FormHilfsfunktionen.GridDrucker(mGrid);
						localGridDrucker1.Drucke(true, false);
						break;
					}

				case "Neu":
					// Creates, saves and selects a new function and opens it for editing.
					NeueStempelfunktion();
					break;
				case "Löschen":
					// Works on the active row only; nothing happens when there is none.
					LöscheStempelfunktion();
					break;
				default:
					break;
			}
		}

		private void LöscheStempelfunktion()
		{
			// With no active row, or an active row that is not a function, the method returns at
			// once.
			TStempelFunktion lStempelfunktion = mGrid.ActiveRow?.ListObject as TStempelFunktion;
			if (lStempelfunktion == null) return;

			// Functions numbered 15 or lower are never deleted; instead they are hidden (Verhalten
			// Nicht) with no booking type and saved, so a delete request on them still takes
			// effect.
			if (lStempelfunktion.FunktionsNummer <= 15)
			{
				// The user is told the function cannot be deleted before it is hidden.
				Dialoge.Meldungen.ZeigeMeldungAn(ParentForm, Properties.Resources.StempelfunktionKannNichtGelöschtWerden, Properties.Resources.StempelfunktionKannNichtGelöschtWerdenTitel, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, null);
				lStempelfunktion.Verhalten = TStempelFunktion.EnVerhalten.Nicht;
				lStempelfunktion.Buchungsart = null;
				Speichern();
			}
			else
			{
				// The confirmation gets the name and active flag of the function being deleted.
				if (Dialoge.Meldungen.WirklichLöschen(lStempelfunktion.Bezeichnung, lStempelfunktion.aktiv))
				{
					// After the delete the panel saves, clears its cache and reloads, so the
					// removed row leaves the grid.
					BcStempelFunktion.LöscheStempelfunktion(TSZDB, lStempelfunktion);
					Speichern();
					LöscheCache();
					GridAktualisieren(mGrid);
					DatenAktualisieren();
				}
			}
		}

		private void BearbeiteStempelfunktion()
		{
			var withBlock = mGrid.ActiveRow;
			// Editing is enabled before the row check, so even with no row the flag stays set
			// until the next row activation resets it.
			mBearbeitenAktiv = true;
			if (FormHilfsfunktionen.DatenObjektAusZeile<TStempelFunktion>(withBlock) != null)
			{
				// Selects the active row so it is marked while it is edited.
				FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGrid);
				mGrid.ActiveCell = mGrid.ActiveRow.Cells["Bezeichnung"];
				// Puts the chosen cell into the editor right away, so the user can type without
				// clicking first.
				mGrid.PerformAction(UltraGridAction.EnterEditMode);
			}
		}

		private void NeueStempelfunktion()
		{
			// The new function is created through the business layer, then given a default name
			// and icon before it is saved.
			TStempelFunktion lStempelfunktion = BcStempelFunktion.ErzeugeNeueStempelfunktion(TSZDB);
			lStempelfunktion.BezeichnungDB = Properties.Resources.Neu;
			lStempelfunktion.Icon = Properties.Resources.stempelfunktion12;
			Speichern();
			// The new function is saved first, then added to the binding source; the grid row is
			// looked up by the list index returned by Add, so sorting or filtering does not matter.
			int lNeueID = mBindStempelFunktionen.Add(lStempelfunktion); // Neues Objekt hinzufügen
            // The list index returned by Add finds the row whatever sort order the grid uses.
            mGrid.ActiveRow = mGrid.Rows.GetRowWithListIndex(lNeueID);   // Neue Zeile selektieren
			// Opens the new row in edit mode, just as the Bearbeiten button would.
			BearbeiteStempelfunktion();
		}

		private void mGrid_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			// Rows without a function object, such as the add-row, keep their appearance.
			TStempelFunktion lStempelfunktion = e.Row.ListObject as TStempelFunktion;
			if (lStempelfunktion == null)
				return;
			// A null aktiv value counts as inactive and is shown with the inactive appearance.
			if (lStempelfunktion.aktiv.GetValueOrDefault())
				e.Row.Appearance.Reset();
			else
				FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);
		}
	}
}
