using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Formular: Admintool - Zeiteinträge
    /// </summary>
    public partial class PanelZeiteinträge
    {

        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                foreach (System.ComponentModel.Component lComponent in components.Components)
                {
                    try
                    {
                        lComponent.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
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
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelZeiteinträge));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenu;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonExport;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1;
            Infragistics.Win.Appearance appearance1;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3;
            Infragistics.Win.Appearance appearance3;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4;
            Infragistics.Win.Appearance appearance4;
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2;
            Infragistics.Win.Appearance appearance7;
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7;
            Infragistics.Win.Appearance appearance9;
            this.mGruppeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.GroupBoxFürFilter();
            this.mFilterDatumsbereich = new Panels.FilterDatumsbereich();
            this.mFilterMitarbeiter = new Panels.FilterMitarbeiter();
            this.mGridZeiteinträge = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.GridZeiteinträge2();
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).BeginInit();
            this.mGruppeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = GroupBoxBorderStyle.Etched;
            this.Details.Controls.Add(this.mGridZeiteinträge);
            this.Details.Controls.Add(this.mGruppeFilter);
            resources.ApplyResources(this.Details, "Details");
            // 
            // mGruppeFilter
            // 
            this.mGruppeFilter.ContentPadding.Bottom = 5;
            this.mGruppeFilter.ContentPadding.Left = 5;
            this.mGruppeFilter.ContentPadding.Right = 5;
            this.mGruppeFilter.ContentPadding.Top = 5;
            this.mGruppeFilter.Controls.Add(this.mFilterDatumsbereich);
            this.mGruppeFilter.Controls.Add(this.mFilterMitarbeiter);
            resources.ApplyResources(this.mGruppeFilter, "mGruppeFilter");
            this.mGruppeFilter.Name = "mGruppeFilter";
            // 
            // mFilterDatumsbereich
            // 
            resources.ApplyResources(this.mFilterDatumsbereich, "mFilterDatumsbereich");
            this.mFilterDatumsbereich.Name = "mFilterDatumsbereich";
            this.mFilterDatumsbereich.Geändert += new Panels.FilterDatumsbereich.GeändertEventHandler<Panels.FilterDatumsbereich.GeändertEventArgs>(this.mFilterDatumsbereich_Geändert);
            // 
            // mFilterMitarbeiter
            // 
            this.mFilterMitarbeiter._NurAktiveMitarbeiter = true;
            this.mFilterMitarbeiter._Verwendung = Dialoge.AuswahlMitarbeiter.AnwendungWert.FilterZeitkontrolle;
            resources.ApplyResources(this.mFilterMitarbeiter, "mFilterMitarbeiter");
            this.mFilterMitarbeiter.Name = "mFilterMitarbeiter";
            this.mFilterMitarbeiter.Geändert += new Panels.FilterMitarbeiter.GeändertEventHandler(this.mFilterMitarbeiter_Geändert);
            // 
            // mGridZeiteinträge
            // 
            resources.ApplyResources(this.mGridZeiteinträge, "mGridZeiteinträge");
            this.mGridZeiteinträge.MitarbeiterAnzeigen = true;
            this.mGridZeiteinträge.Name = "mGridZeiteinträge";
            this.mGridZeiteinträge.DoppelKlick += new Panels.GridZeiteinträge2.DoppelKlickEventHandler<Panels.GridZeiteinträge2.DoppelKlickEventArgs>(this.mGridZeiteinträge_DoppelKlick);
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            // 
            // ultraToolbar
            // 
            ultraToolbar.DockedColumn = 0;
            ultraToolbar.DockedRow = 0;
            ultraToolbar.IsMainMenuBar = true;
            ultraToolbar.IsStockToolbar = false;
            buttonTool = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            popupMenu = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Berichte");
            popupMenu.InstanceProps.IsFirstInGroup = true;
            popupMenu.InstanceProps.RecentlyUsed = false;
            buttonExport = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            buttonExport.InstanceProps.IsFirstInGroup = true;
            ultraToolbar.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool,
            popupMenu,
            buttonExport,
            new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren")});
            resources.ApplyResources(ultraToolbar, "ultraToolbar1");
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = DefaultableBoolean.False;
            appearance2.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance2;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = DefaultableBoolean.True;
            buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            appearance1 = new Infragistics.Win.Appearance();
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            appearance3 = new Infragistics.Win.Appearance();
            appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            appearance4 = new Infragistics.Win.Appearance();
            appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.print_32;
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Berichte");
            popupMenuTool2.DropDownArrowStyle = Infragistics.Win.UltraWinToolbars.DropDownArrowStyle.Segmented;
            appearance7 = new Infragistics.Win.Appearance();
            appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.notes_32;
            popupMenuTool2.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            resources.ApplyResources(popupMenuTool2.SharedPropsInternal, "popupMenuTool2.SharedPropsInternal");
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            new Infragistics.Win.UltraWinToolbars.ButtonTool("BerichtBIZeiteinträge")});
            popupMenuTool2.ForceApplyResources = "SharedPropsInternal";
            buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("BerichtBIZeiteinträge");
            appearance9 = new Infragistics.Win.Appearance();
            appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
            buttonTool7.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool4,
            popupMenuTool2,
            buttonTool7});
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
            // PanelZeiteinträge
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelZeiteinträge";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).EndInit();
            this.mGruppeFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panels.FilterMitarbeiter mFilterMitarbeiter;
        private Panels.GridZeiteinträge2 mGridZeiteinträge;
        private Panels.FilterDatumsbereich mFilterDatumsbereich;
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.GroupBoxFürFilter mGruppeFilter;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
		private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
    }
}
