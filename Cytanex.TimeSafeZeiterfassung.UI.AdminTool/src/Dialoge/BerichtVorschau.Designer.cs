using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;


namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{   
	partial class BerichtVorschau
	{

        #region Windows Form Designer generated code
        [System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		
		private System.ComponentModel.IContainer components;
        private GrapeCity.ActiveReports.Viewer.Win.Viewer mReportViewer;
        private System.Windows.Forms.SaveFileDialog mDateiDialog;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;

        //Hinweis: Die folgende Prozedur ist für den Windows Form-Designer erforderlich
        //Sie kann mit dem Windows Form-Designer modifiziert werden.  Verwenden Sie zum Ändern
        //nicht den Code-Editor.
        [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtVorschau));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Drucken");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("RTFExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("CSVExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDFExport");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("KBArtikel");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Schliessen");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3_SharedProps = new Infragistics.Win.UltraWinToolbars.ButtonTool("CSVExport");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4_SharedProps = new Infragistics.Win.UltraWinToolbars.ButtonTool("Drucken");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7_SharedProps = new Infragistics.Win.UltraWinToolbars.ButtonTool("RTFExport");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8_SharedProps = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDFExport");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9_SharedProps = new Infragistics.Win.UltraWinToolbars.ButtonTool("Schliessen");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1_SharedProps = new Infragistics.Win.UltraWinToolbars.ButtonTool("KBArtikel");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            mReportViewer = new GrapeCity.ActiveReports.Viewer.Win.Viewer();
            mDateiDialog = new System.Windows.Forms.SaveFileDialog();
            mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            _PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(mToolbarManager)).BeginInit();
            this.SuspendLayout();
            this.mReportViewer.BackColor = System.Drawing.SystemColors.Control;
            this.mReportViewer.CurrentPage = 0;
            resources.ApplyResources(this.mReportViewer, "mReportViewer");
            this.mReportViewer.MultiplePageCols = 2;
            this.mReportViewer.MultiplePageRows = 1;
            this.mReportViewer.Name = "mReportViewer";
            this.mReportViewer.PreviewPages = 0;
            this.mReportViewer.RepositionPage = true;
            this.mReportViewer.Sidebar.ParametersPanel.ContextMenu = null;
            this.mReportViewer.Sidebar.ParametersPanel.Width = 200;
            this.mReportViewer.Sidebar.SearchPanel.ContextMenu = null;
            this.mReportViewer.Sidebar.SearchPanel.Width = 200;
            this.mReportViewer.Sidebar.ThumbnailsPanel.ContextMenu = null;
            this.mReportViewer.Sidebar.ThumbnailsPanel.Width = 200;
            this.mReportViewer.Sidebar.ThumbnailsPanel.Zoom = 0.1;
            this.mReportViewer.Sidebar.TocPanel.ContextMenu = null;
            this.mReportViewer.Sidebar.TocPanel.Enabled = false;
            this.mReportViewer.Sidebar.TocPanel.Expanded = true;
            this.mReportViewer.Sidebar.TocPanel.Text = "Table Of Contents";
            this.mReportViewer.Sidebar.TocPanel.Width = 200;
            this.mReportViewer.Sidebar.Width = 200;
            this.mReportViewer.ViewType = GrapeCity.Viewer.Common.Model.ViewType.Continuous;
            // 
            // mDateiDialog
            // 
            this.mDateiDialog.RestoreDirectory = true;
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool5,
            buttonTool6,
            buttonTool10,
            buttonTool3,
            buttonTool1});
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
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
            buttonTool3_SharedProps.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            resources.ApplyResources(buttonTool3_SharedProps.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3_SharedProps.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.print_32;
            buttonTool4_SharedProps.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources(buttonTool4_SharedProps.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4_SharedProps.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.word;
            buttonTool7_SharedProps.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool7_SharedProps.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7_SharedProps.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.pdf;
            buttonTool8_SharedProps.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            resources.ApplyResources(buttonTool8_SharedProps.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8_SharedProps.ForceApplyResources = "SharedPropsInternal";
            appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.door_32;
            buttonTool9_SharedProps.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            resources.ApplyResources(buttonTool9_SharedProps.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9_SharedProps.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.web_info_32;
            buttonTool1_SharedProps.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            resources.ApplyResources(buttonTool1_SharedProps.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1_SharedProps.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3_SharedProps,
            buttonTool4_SharedProps,
            buttonTool7_SharedProps,
            buttonTool8_SharedProps,
            buttonTool9_SharedProps,
            buttonTool1_SharedProps});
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
            // BerichtVorschau
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mReportViewer);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.MinimizeBox = false;
            this.Name = "BerichtVorschau";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.BerichtVorschau_FormClosing);
            this.Load += new System.EventHandler(this.BerichtVorschau_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion 
    }
}
