using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
	public class AZRegelTagDetailBezahltePausen : AZRegelTagDetailBasis
	{
		private IContainer components;

		private UltraGroupBox mGruppeBezPausenBuchungsarten;

		private UltraCheckEditor mCheckMaxPausenabzugAlsFehler;

		private UltraLabel ultraLabel2;

		private DropDown mDropDownBABezPauseGutschrift;

		private UltraLabel ultraLabel3;

		private DropDown mDropDownBABezPause;

		private Infragistics.Win.UltraWinGrid.UltraGrid mGridBezPausen;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarBezPausen;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Left;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Right;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Bottom;

		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Top;

		public AZRegelTagDetailBezahltePausen()
		{
			InitializeComponent();
			mGridBezPausen.Error += delegate(object _, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
			{
				ExceptionBehandlung.Anzeigen(e);
			};
		}

		public override void SetzeTagesprogramm(Common.Daten.TTagesprogramm pTagesprogramm)
		{
			base.SetzeTagesprogramm(pTagesprogramm);
			mGridBezPausen.DataSource = mParameter.BezPausen;
			UltraGridEx.SetzeSortierer(mGridBezPausen, "_Von", UltraGridEx.NeuerZeitSortierer);
			UltraGridEx.SetzeSortierer(mGridBezPausen, "_Bis", UltraGridEx.NeuerZeitSortierer);
			UltraGridEx.SetzeSortierer(mGridBezPausen, "_Dauer", UltraGridEx.NeuerZeitSortierer);
		}

		internal void SetzeBuchungsarten(ValueList pValueListe)
		{
			mDropDownBABezPause.ValueList = pValueListe;
			mDropDownBABezPauseGutschrift.ValueList = pValueListe;
		}

		private void mToolbarBezPausen_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
		{
			switch (e.Tool.Key)
			{
			case "Neu":
				ErstelleNeueBezPause();
				break;
			case "Löschen":
				LöscheBezPause();
				break;
			}
			MeldeÄnderung();
		}

		private void ErstelleNeueBezPause()
		{
			Common.PflichtPause pflichtPause = new Common.PflichtPause();
			pflichtPause._Von = "09:00";
			pflichtPause._Bis = "10:00";
			pflichtPause._Dauer = "00:15";
			mParameter.BezPausen.Add(pflichtPause);
			mGridBezPausen.DataBind();
			MeldeÄnderung();
		}

		private void LöscheBezPause()
		{
			mGridBezPausen.ActiveRow?.Delete(displayPrompt: false);
			MeldeÄnderung();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AZRegelTagDetailBezahltePausen));
			Infragistics.Win.UltraWinGrid.UltraGridBand band = new Infragistics.Win.UltraWinGrid.UltraGridBand("BezahltePausen", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Von", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, isGroupByColumn: false);
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Bis");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Dauer");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			mGruppeBezPausenBuchungsarten = new Infragistics.Win.Misc.UltraGroupBox();
			mCheckMaxPausenabzugAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			mDropDownBABezPauseGutschrift = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			mDropDownBABezPause = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
			mGridBezPausen = new Infragistics.Win.UltraWinGrid.UltraGrid();
			mToolbarBezPausen = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
			_mTabPagePausenMax_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_mTabPagePausenMax_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_mTabPagePausenMax_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			_mTabPagePausenMax_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
			((System.ComponentModel.ISupportInitialize)mBindungTPParameter).BeginInit();
			((System.ComponentModel.ISupportInitialize)mGruppeBezPausenBuchungsarten).BeginInit();
			mGruppeBezPausenBuchungsarten.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)mCheckMaxPausenabzugAlsFehler).BeginInit();
			((System.ComponentModel.ISupportInitialize)mDropDownBABezPauseGutschrift).BeginInit();
			((System.ComponentModel.ISupportInitialize)mDropDownBABezPause).BeginInit();
			((System.ComponentModel.ISupportInitialize)mGridBezPausen).BeginInit();
			((System.ComponentModel.ISupportInitialize)mToolbarBezPausen).BeginInit();
			SuspendLayout();
			mGruppeBezPausenBuchungsarten.Controls.Add(mCheckMaxPausenabzugAlsFehler);
			mGruppeBezPausenBuchungsarten.Controls.Add(ultraLabel2);
			mGruppeBezPausenBuchungsarten.Controls.Add(mDropDownBABezPauseGutschrift);
			mGruppeBezPausenBuchungsarten.Controls.Add(ultraLabel3);
			mGruppeBezPausenBuchungsarten.Controls.Add(mDropDownBABezPause);
			mGruppeBezPausenBuchungsarten.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", mBindungTPParameter, "IstBezPauseDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(mGruppeBezPausenBuchungsarten, "mGruppeBezPausenBuchungsarten");
			mGruppeBezPausenBuchungsarten.Name = "mGruppeBezPausenBuchungsarten";
			resources.ApplyResources(mCheckMaxPausenabzugAlsFehler, "mCheckMaxPausenabzugAlsFehler");
			mCheckMaxPausenabzugAlsFehler.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
			mCheckMaxPausenabzugAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(246, 246, 246);
			mCheckMaxPausenabzugAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", mBindungTPParameter, "BezPausenabzugAlsFehler", true));
			mCheckMaxPausenabzugAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", mBindungTPParameter, "IstBezPauseDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			mCheckMaxPausenabzugAlsFehler.Name = "mCheckMaxPausenabzugAlsFehler";
			resources.ApplyResources(ultraLabel2, "ultraLabel2");
			ultraLabel2.Name = "ultraLabel2";
			mDropDownBABezPauseGutschrift._NullIstErlaubt = false;
			mDropDownBABezPauseGutschrift.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			mDropDownBABezPauseGutschrift.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			mDropDownBABezPauseGutschrift.DataBindings.Add(new System.Windows.Forms.Binding("Value", mBindungTPParameter, "BezPausenAbzugBuchungsartID", true));
			mDropDownBABezPauseGutschrift.DisplayMember = "_Name";
			mDropDownBABezPauseGutschrift.DropDownListWidth = -1;
			resources.ApplyResources(mDropDownBABezPauseGutschrift, "mDropDownBABezPauseGutschrift");
			mDropDownBABezPauseGutschrift.Name = "mDropDownBABezPauseGutschrift";
			mDropDownBABezPauseGutschrift.Nullable = false;
			mDropDownBABezPauseGutschrift.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			mDropDownBABezPauseGutschrift.ValueMember = "Id";
			resources.ApplyResources(ultraLabel3, "ultraLabel3");
			ultraLabel3.Name = "ultraLabel3";
			mDropDownBABezPause._NullIstErlaubt = false;
			mDropDownBABezPause.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
			mDropDownBABezPause.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
			mDropDownBABezPause.DataBindings.Add(new System.Windows.Forms.Binding("Value", mBindungTPParameter, "BezPausenBuchungsartID", true));
			mDropDownBABezPause.DisplayMember = "_Name";
			mDropDownBABezPause.DropDownListWidth = -1;
			resources.ApplyResources(mDropDownBABezPause, "mDropDownBABezPause");
			mDropDownBABezPause.Name = "mDropDownBABezPause";
			mDropDownBABezPause.Nullable = false;
			mDropDownBABezPause.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
			mDropDownBABezPause.ValueMember = "Id";
			resources.ApplyResources(appearance, "appearance1");
			ultraGridColumn.CellAppearance = appearance;
			resources.ApplyResources(appearance2, "appearance2");
			ultraGridColumn.Header.Appearance = appearance2;
			resources.ApplyResources(ultraGridColumn.Header, "ultraGridColumn1.Header");
			ultraGridColumn.Header.VisiblePosition = 0;
			ultraGridColumn.Width = 120;
			ultraGridColumn.ForceApplyResources = "Header";
			resources.ApplyResources(appearance3, "appearance3");
			ultraGridColumn2.CellAppearance = appearance3;
			resources.ApplyResources(appearance4, "appearance4");
			ultraGridColumn2.Header.Appearance = appearance4;
			resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 120;
			ultraGridColumn2.ForceApplyResources = "Header";
			resources.ApplyResources(appearance5, "appearance5");
			ultraGridColumn3.CellAppearance = appearance5;
			resources.ApplyResources(appearance6, "appearance6");
			ultraGridColumn3.Header.Appearance = appearance6;
			resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Width = 120;
			ultraGridColumn3.ForceApplyResources = "Header";
			band.Columns.AddRange(new object[3] { ultraGridColumn, ultraGridColumn2, ultraGridColumn3 });
			band.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			band.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			mGridBezPausen.DisplayLayout.BandsSerializer.Add(band);
			mGridBezPausen.DisplayLayout.InterBandSpacing = 10;
			mGridBezPausen.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			mGridBezPausen.DisplayLayout.MaxBandDepth = 1;
			mGridBezPausen.DisplayLayout.MaxColScrollRegions = 1;
			mGridBezPausen.DisplayLayout.MaxRowScrollRegions = 1;
			mGridBezPausen.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			mGridBezPausen.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			mGridBezPausen.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
			mGridBezPausen.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			mGridBezPausen.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			mGridBezPausen.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			mGridBezPausen.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			mGridBezPausen.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			mGridBezPausen.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
			mGridBezPausen.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			mGridBezPausen.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			mGridBezPausen.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			mGridBezPausen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
			mGridBezPausen.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
			mGridBezPausen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			mGridBezPausen.DisplayLayout.Override.RowSelectorWidth = 12;
			mGridBezPausen.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			mGridBezPausen.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
			mGridBezPausen.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			mGridBezPausen.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
			mGridBezPausen.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			mGridBezPausen.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			mGridBezPausen.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
			mGridBezPausen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			mGridBezPausen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			mGridBezPausen.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(mGridBezPausen, "mGridBezPausen");
			mGridBezPausen.Name = "mGridBezPausen";
			mToolbarBezPausen.DesignerFlags = 1;
			mToolbarBezPausen.DockWithinContainer = this;
			mToolbarBezPausen.LockToolbars = true;
			mToolbarBezPausen.ShowFullMenusDelay = 500;
			mToolbarBezPausen.ShowQuickCustomizeButton = false;
			ultraToolbar.DockedColumn = 0;
			ultraToolbar.DockedRow = 0;
			ultraToolbar.IsMainMenuBar = true;
			ultraToolbar.IsStockToolbar = false;
			buttonTool.InstanceProps.IsFirstInGroup = true;
			ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[2] { buttonTool, buttonTool2 });
			resources.ApplyResources(ultraToolbar, "ultraToolbar1");
			mToolbarBezPausen.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[1] { ultraToolbar });
			mToolbarBezPausen.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			mToolbarBezPausen.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			mToolbarBezPausen.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			mToolbarBezPausen.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
			mToolbarBezPausen.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
			mToolbarBezPausen.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			mToolbarBezPausen.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			mToolbarBezPausen.ToolbarSettings.Appearance = appearance7;
			mToolbarBezPausen.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
			mToolbarBezPausen.ToolbarSettings.PaddingBottom = 5;
			mToolbarBezPausen.ToolbarSettings.PaddingTop = 5;
			mToolbarBezPausen.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
			mToolbarBezPausen.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			mToolbarBezPausen.ToolbarSettings.ToolSpacing = 5;
			mToolbarBezPausen.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
			appearance8.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
			buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
			buttonTool3.ForceApplyResources = "SharedPropsInternal";
			appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
			buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
			buttonTool4.ForceApplyResources = "SharedPropsInternal";
			mToolbarBezPausen.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[2] { buttonTool3, buttonTool4 });
			mToolbarBezPausen.ToolClick += mToolbarBezPausen_ToolClick;
			_mTabPagePausenMax_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_mTabPagePausenMax_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
			_mTabPagePausenMax_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			_mTabPagePausenMax_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(_mTabPagePausenMax_Toolbars_Dock_Area_Top, "_mTabPagePausenMax_Toolbars_Dock_Area_Top");
			_mTabPagePausenMax_Toolbars_Dock_Area_Top.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Top";
			_mTabPagePausenMax_Toolbars_Dock_Area_Top.ToolbarsManager = mToolbarBezPausen;
			_mTabPagePausenMax_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_mTabPagePausenMax_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
			_mTabPagePausenMax_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			_mTabPagePausenMax_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(_mTabPagePausenMax_Toolbars_Dock_Area_Bottom, "_mTabPagePausenMax_Toolbars_Dock_Area_Bottom");
			_mTabPagePausenMax_Toolbars_Dock_Area_Bottom.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Bottom";
			_mTabPagePausenMax_Toolbars_Dock_Area_Bottom.ToolbarsManager = mToolbarBezPausen;
			_mTabPagePausenMax_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_mTabPagePausenMax_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
			_mTabPagePausenMax_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			_mTabPagePausenMax_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(_mTabPagePausenMax_Toolbars_Dock_Area_Left, "_mTabPagePausenMax_Toolbars_Dock_Area_Left");
			_mTabPagePausenMax_Toolbars_Dock_Area_Left.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Left";
			_mTabPagePausenMax_Toolbars_Dock_Area_Left.ToolbarsManager = mToolbarBezPausen;
			_mTabPagePausenMax_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			_mTabPagePausenMax_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
			_mTabPagePausenMax_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			_mTabPagePausenMax_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			resources.ApplyResources(_mTabPagePausenMax_Toolbars_Dock_Area_Right, "_mTabPagePausenMax_Toolbars_Dock_Area_Right");
			_mTabPagePausenMax_Toolbars_Dock_Area_Right.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Right";
			_mTabPagePausenMax_Toolbars_Dock_Area_Right.ToolbarsManager = mToolbarBezPausen;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			base.Controls.Add(mGridBezPausen);
			base.Controls.Add(mGruppeBezPausenBuchungsarten);
			base.Controls.Add(_mTabPagePausenMax_Toolbars_Dock_Area_Left);
			base.Controls.Add(_mTabPagePausenMax_Toolbars_Dock_Area_Right);
			base.Controls.Add(_mTabPagePausenMax_Toolbars_Dock_Area_Bottom);
			base.Controls.Add(_mTabPagePausenMax_Toolbars_Dock_Area_Top);
			base.Name = "AZRegelTagDetailBezahltePausen";
			((System.ComponentModel.ISupportInitialize)mBindungTPParameter).EndInit();
			((System.ComponentModel.ISupportInitialize)mGruppeBezPausenBuchungsarten).EndInit();
			mGruppeBezPausenBuchungsarten.ResumeLayout(false);
			mGruppeBezPausenBuchungsarten.PerformLayout();
			((System.ComponentModel.ISupportInitialize)mCheckMaxPausenabzugAlsFehler).EndInit();
			((System.ComponentModel.ISupportInitialize)mDropDownBABezPauseGutschrift).EndInit();
			((System.ComponentModel.ISupportInitialize)mDropDownBABezPause).EndInit();
			((System.ComponentModel.ISupportInitialize)mGridBezPausen).EndInit();
			((System.ComponentModel.ISupportInitialize)mToolbarBezPausen).EndInit();
			ResumeLayout(false);
		}
	}
}
