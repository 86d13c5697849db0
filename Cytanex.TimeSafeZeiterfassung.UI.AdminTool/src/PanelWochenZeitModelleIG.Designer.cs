namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    partial class PanelWochenZeitModelleIG
    {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                foreach (System.ComponentModel.Component c in components.Components)
                {
                    try { c.Dispose(); }
                    catch (System.Exception) { }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelWochenZeitModelleIG));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TWochenprogramm", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("WPParameter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerArbeitszeitModell");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_WPParameter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColMaxZeit", 0);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColEigeneRegel", 1);
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool _TBtnAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool _TBtnNeu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool _TBtnDuplizieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool _TBtnBearbeiten = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool _TBtnLoeschen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool _ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.mBindWochenprogramm = new System.Windows.Forms.BindingSource(this.components);
            this.mGridWochenprogramme = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindWochenprogramm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridWochenprogramme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            resources.ApplyResources(this.Details, "Details");
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.HeaderLine;
            this.Details.Controls.Add(this.mGridWochenprogramme);
            // 
            // mBindWochenprogramm
            // 
            this.mBindWochenprogramm.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TWochenprogramm);
            // 
            // mGridWochenprogramme
            // 
            resources.ApplyResources(this.mGridWochenprogramme, "mGridWochenprogramme");
            this.mGridWochenprogramme.DataSource = this.mBindWochenprogramm;
            this.mGridWochenprogramme.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.None;
            ultraGridColumn3.Header.VisiblePosition = 0;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn17.Header.VisiblePosition = 1;
            ultraGridColumn17.MinWidth = 100;
            ultraGridColumn17.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn17.Width = 180;
            resources.ApplyResources(ultraGridColumn17.Header, "ultraGridColumn17.Header");
            ultraGridColumn17.ForceApplyResources = "Header";
            ultraGridColumn2.Header.VisiblePosition = 4;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            resources.ApplyResources(ultraGridColumn16.Header, "ultraGridColumn16.Header");
            ultraGridColumn16.Header.VisiblePosition = 6;
            ultraGridColumn16.MinWidth = 75;
            ultraGridColumn16.Width = 291;
            ultraGridColumn16.ForceApplyResources = "Header";
            ultraGridColumn7.Header.VisiblePosition = 8;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 5;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 7;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn28.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn28.CellAppearance = appearance1;
            ultraGridColumn28.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn28.Header.Appearance = appearance2;
            resources.ApplyResources(ultraGridColumn28.Header, "ultraGridColumn28.Header");
            ultraGridColumn28.Header.VisiblePosition = 2;
            ultraGridColumn28.MaxWidth = 100;
            ultraGridColumn28.MinWidth = 100;
            ultraGridColumn28.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn28, "ultraGridColumn28");
            ultraGridColumn28.Width = 100;
            ultraGridColumn28.ForceApplyResources = "Header|";
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn1.CellAppearance = appearance3;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn1.Header.Appearance = appearance4;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn1.Header");
            ultraGridColumn1.Header.VisiblePosition = 3;
            ultraGridColumn1.MaxWidth = 100;
            ultraGridColumn1.MinWidth = 75;
            ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn1, "ultraGridColumn1");
            ultraGridColumn1.ForceApplyResources = "Header|";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn3,
            ultraGridColumn17,
            ultraGridColumn2,
            ultraGridColumn16,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn11,
            ultraGridColumn28,
            ultraGridColumn1});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            this.mGridWochenprogramme.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridWochenprogramme.DisplayLayout.InterBandSpacing = 10;
            this.mGridWochenprogramme.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridWochenprogramme.DisplayLayout.MaxBandDepth = 1;
            this.mGridWochenprogramme.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridWochenprogramme.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridWochenprogramme.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridWochenprogramme.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            appearance5.BackColor = System.Drawing.Color.LightGray;
            appearance5.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance5.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance5.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance5.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            resources.ApplyResources(appearance5, "appearance5");
            this.mGridWochenprogramme.DisplayLayout.Override.ActiveRowAppearance = appearance5;
            appearance6.BackColor = System.Drawing.Color.DarkGray;
            resources.ApplyResources(appearance6, "appearance6");
            this.mGridWochenprogramme.DisplayLayout.Override.AddRowAppearance = appearance6;
            this.mGridWochenprogramme.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.mGridWochenprogramme.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridWochenprogramme.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridWochenprogramme.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridWochenprogramme.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            appearance7.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(appearance7, "appearance7");
            this.mGridWochenprogramme.DisplayLayout.Override.CardAreaAppearance = appearance7;
            this.mGridWochenprogramme.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridWochenprogramme.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.mGridWochenprogramme.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.None;
            this.mGridWochenprogramme.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridWochenprogramme.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.mGridWochenprogramme.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.mGridWochenprogramme.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridWochenprogramme.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridWochenprogramme.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridWochenprogramme.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridWochenprogramme.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridWochenprogramme.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridWochenprogramme.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridWochenprogramme.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsAndRows;
            this.mGridWochenprogramme.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridWochenprogramme.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridWochenprogramme.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridWochenprogramme.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridWochenprogramme.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGridWochenprogramme.Name = "mGridWochenprogramme";
            this.mGridWochenprogramme.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridWochenprogramme_InitializeRow);
            this.mGridWochenprogramme.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
            this.mGridWochenprogramme.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridWochenprogramme_BeforeRowActivate);
            this.mGridWochenprogramme.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGridWochenprogramme.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridWochenprogramme_DoubleClickRow);
            this.mGridWochenprogramme.Click += new System.EventHandler(this.mGrid_Click);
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
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            _TBtnNeu.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _TBtnAktualisieren,
            _TBtnNeu,
            _TBtnDuplizieren,
            _TBtnBearbeiten,
            _TBtnLoeschen});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance8, "appearance8");
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisWord;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance8;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.InsideBeginning;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            resources.ApplyResources(appearance9, "appearance9");
            _ButtonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            resources.ApplyResources(_ButtonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            _ButtonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance10.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            resources.ApplyResources(appearance10, "appearance10");
            _ButtonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            resources.ApplyResources(_ButtonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            _ButtonTool7.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_add_32;
            resources.ApplyResources(appearance11, "appearance11");
            _ButtonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            resources.ApplyResources(_ButtonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            _ButtonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            resources.ApplyResources(appearance12, "appearance12");
            _ButtonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            resources.ApplyResources(_ButtonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            _ButtonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            resources.ApplyResources(appearance13, "appearance13");
            _ButtonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            resources.ApplyResources(_ButtonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            _ButtonTool10.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            _ButtonTool1,
            _ButtonTool7,
            _ButtonTool8,
            _ButtonTool9,
            _ButtonTool10});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(240)))));
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(240)))));
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(240)))));
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(244)))), ((int)(((byte)(240)))));
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // PanelWochenZeitModelleIG
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelWochenZeitModelleIG";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mBindWochenprogramm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridWochenprogramme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridWochenprogramme;
        private System.Windows.Forms.BindingSource mBindWochenprogramm;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
    }
}
