namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class AZRegelTagDetailMindestpausen
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Designer-Unterstützung - Ändern Sie den Inhalt der Methode nicht mit dem Code-Editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailMindestpausen));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Mindestpause", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Von");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Bis");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Dauer");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Arbeitsdauer", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            this.panel4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextPauseMindestLänge = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mCheckPausenVerletzungKorrigieren = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mComboBuchungsartKorrekturPausen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mCheckPausenVerletzungAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mGridPflichtPausen = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mToolbarPausen = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._mTabPagePausenMax_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPagePausenMax_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPagePausenMax_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPauseMindestLänge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckPausenVerletzungKorrigieren)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartKorrekturPausen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckPausenVerletzungAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridPflichtPausen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarPausen)).BeginInit();
            this.SuspendLayout();
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ultraLabel1);
            this.panel4.Controls.Add(this.label5);
            this.panel4.Controls.Add(this.mTextPauseMindestLänge);
            this.panel4.Controls.Add(this.mCheckPausenVerletzungKorrigieren);
            this.panel4.Controls.Add(this.mComboBuchungsartKorrekturPausen);
            this.panel4.Controls.Add(this.mCheckPausenVerletzungAlsFehler);
            this.panel4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstPflichtPauseDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // label5
            // 
            this.label5.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstPflichtPauseDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // mTextPauseMindestLänge
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mTextPauseMindestLänge.Appearance = appearance1;
            this.mTextPauseMindestLänge.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungTPParameter, "PausenMindestDauer", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextPauseMindestLänge.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstPflichtPauseDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mTextPauseMindestLänge, "mTextPauseMindestLänge");
            this.mTextPauseMindestLänge.MaxLength = 50;
            this.mTextPauseMindestLänge.Name = "mTextPauseMindestLänge";
            // 
            // mCheckPausenVerletzungKorrigieren
            // 
            this.mCheckPausenVerletzungKorrigieren.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckPausenVerletzungKorrigieren.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckPausenVerletzungKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "PausenVerletzungKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckPausenVerletzungKorrigieren.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstPflichtPauseDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckPausenVerletzungKorrigieren, "mCheckPausenVerletzungKorrigieren");
            this.mCheckPausenVerletzungKorrigieren.Name = "mCheckPausenVerletzungKorrigieren";
            // 
            // mComboBuchungsartKorrekturPausen
            // 
            this.mComboBuchungsartKorrekturPausen._NullIstErlaubt = false;
            this.mComboBuchungsartKorrekturPausen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.mComboBuchungsartKorrekturPausen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBuchungsartKorrekturPausen.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "PausenKorrekturBuchungsartID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartKorrekturPausen.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstPausenKorrekturMöglich", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartKorrekturPausen.DisplayMember = "_Name";
            this.mComboBuchungsartKorrekturPausen.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboBuchungsartKorrekturPausen, "mComboBuchungsartKorrekturPausen");
            this.mComboBuchungsartKorrekturPausen.Name = "mComboBuchungsartKorrekturPausen";
            this.mComboBuchungsartKorrekturPausen.Nullable = false;
            this.mComboBuchungsartKorrekturPausen.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboBuchungsartKorrekturPausen.ValueMember = "Id";
            // 
            // mCheckPausenVerletzungAlsFehler
            // 
            resources.ApplyResources(this.mCheckPausenVerletzungAlsFehler, "mCheckPausenVerletzungAlsFehler");
            this.mCheckPausenVerletzungAlsFehler.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckPausenVerletzungAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckPausenVerletzungAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "PausenKorrekturAlsFehler", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckPausenVerletzungAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "PausenVerletzungKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckPausenVerletzungAlsFehler.Name = "mCheckPausenVerletzungAlsFehler";
            // 
            // ultraGridColumn1
            // 
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn1.CellAppearance = appearance2;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn1.Header.Appearance = appearance3;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn1.Header");
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 120;
            ultraGridColumn1.ForceApplyResources = "Header";
            // 
            // ultraGridColumn2
            // 
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn2.CellAppearance = appearance4;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn2.Header.Appearance = appearance5;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 120;
            ultraGridColumn2.ForceApplyResources = "Header";
            // 
            // ultraGridColumn3
            // 
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn3.CellAppearance = appearance6;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn3.Header.Appearance = appearance7;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 120;
            ultraGridColumn3.ForceApplyResources = "Header";
            // 
            // ultraGridColumn4
            // 
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridColumn4.CellAppearance = appearance8;
            resources.ApplyResources(appearance9, "appearance9");
            ultraGridColumn4.Header.Appearance = appearance9;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.Header.VisiblePosition = 0;
            ultraGridColumn4.Width = 120;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridPflichtPausen.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridPflichtPausen.DisplayLayout.InterBandSpacing = 10;
            this.mGridPflichtPausen.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridPflichtPausen.DisplayLayout.MaxBandDepth = 1;
            this.mGridPflichtPausen.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridPflichtPausen.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridPflichtPausen.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridPflichtPausen.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridPflichtPausen.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnTop;
            this.mGridPflichtPausen.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridPflichtPausen.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridPflichtPausen.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridPflichtPausen.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridPflichtPausen.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Merged;
            this.mGridPflichtPausen.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.mGridPflichtPausen.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            this.mGridPflichtPausen.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridPflichtPausen.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridPflichtPausen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridPflichtPausen.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridPflichtPausen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridPflichtPausen.DisplayLayout.Override.RowSelectorWidth = 12;
            this.mGridPflichtPausen.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridPflichtPausen.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridPflichtPausen.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridPflichtPausen.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridPflichtPausen.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridPflichtPausen.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridPflichtPausen.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridPflichtPausen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridPflichtPausen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridPflichtPausen.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridPflichtPausen, "mGridPflichtPausen");
            this.mGridPflichtPausen.Name = "mGridPflichtPausen";
            // 
            // mToolbarPausen
            // 
            this.mToolbarPausen.DesignerFlags = 1;
            this.mToolbarPausen.DockWithinContainer = this;
            this.mToolbarPausen.LockToolbars = true;
            this.mToolbarPausen.ShowFullMenusDelay = 500;
            this.mToolbarPausen.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool28.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool28,
            buttonTool29});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.mToolbarPausen.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarPausen.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarPausen.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarPausen.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarPausen.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarPausen.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarPausen.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarPausen.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
            this.mToolbarPausen.ToolbarSettings.Appearance = appearance10;
            this.mToolbarPausen.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Right;
            this.mToolbarPausen.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarPausen.ToolbarSettings.PaddingTop = 5;
            this.mToolbarPausen.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarPausen.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndTextOnRight;
            this.mToolbarPausen.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarPausen.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance11.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool30.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            resources.ApplyResources(buttonTool30.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            buttonTool30.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool31.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            buttonTool31.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool32.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            buttonTool32.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarPausen.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool30,
            buttonTool31,
            buttonTool32});
            this.mToolbarPausen.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarPausen_ToolClick);
            // 
            // _mTabPagePausenMax_Toolbars_Dock_Area_Top
            // 
            this._mTabPagePausenMax_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPagePausenMax_Toolbars_Dock_Area_Top, "_mTabPagePausenMax_Toolbars_Dock_Area_Top");
            this._mTabPagePausenMax_Toolbars_Dock_Area_Top.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Top";
            this._mTabPagePausenMax_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarPausen;
            // 
            // _mTabPagePausenMax_Toolbars_Dock_Area_Bottom
            // 
            this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom, "_mTabPagePausenMax_Toolbars_Dock_Area_Bottom");
            this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Bottom";
            this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarPausen;
            // 
            // _mTabPagePausenMax_Toolbars_Dock_Area_Left
            // 
            this._mTabPagePausenMax_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPagePausenMax_Toolbars_Dock_Area_Left, "_mTabPagePausenMax_Toolbars_Dock_Area_Left");
            this._mTabPagePausenMax_Toolbars_Dock_Area_Left.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Left";
            this._mTabPagePausenMax_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarPausen;
            // 
            // _mTabPagePausenMax_Toolbars_Dock_Area_Right
            // 
            this._mTabPagePausenMax_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._mTabPagePausenMax_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPagePausenMax_Toolbars_Dock_Area_Right, "_mTabPagePausenMax_Toolbars_Dock_Area_Right");
            this._mTabPagePausenMax_Toolbars_Dock_Area_Right.Name = "_mTabPagePausenMax_Toolbars_Dock_Area_Right";
            this._mTabPagePausenMax_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarPausen;
            // 
            // AZRegelTagDetailMindestpausen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGridPflichtPausen);
            this.Controls.Add(this.panel4);
            this.Controls.Add(this._mTabPagePausenMax_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._mTabPagePausenMax_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._mTabPagePausenMax_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._mTabPagePausenMax_Toolbars_Dock_Area_Top);
            this.Name = "AZRegelTagDetailMindestpausen";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel4)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextPauseMindestLänge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckPausenVerletzungKorrigieren)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartKorrekturPausen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckPausenVerletzungAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridPflichtPausen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarPausen)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraGroupBox panel4;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel label5;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextPauseMindestLänge;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckPausenVerletzungKorrigieren;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mComboBuchungsartKorrekturPausen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckPausenVerletzungAlsFehler;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridPflichtPausen;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarPausen;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPagePausenMax_Toolbars_Dock_Area_Top;
    }
}
