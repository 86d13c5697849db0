/*
 * Edits the surcharge settings of a day program: a grid of time-of-day surcharges, a booking-type
 * combo with an error flag, and a fixed percentage. Once SetzeTagesprogramm has bound the grid to
 * the parameters' surcharge list, the toolbar's Neu and Löschen buttons add or remove entries in
 * that list, rebind the grid and report a change. The other controls are bound in the designer to
 * mBindungTPParameter, and their Enabled state follows IstZuschlagDefiniert or FixerZuschlagAktiv.
 * SetzeBuchungsarten supplies the booking types the combo can offer.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public class AZRegelTagDetailZuschläge : AZRegelTagDetailBasis
    {
        public AZRegelTagDetailZuschläge()
        {
            InitializeComponent();

            mToolbarZuschläge.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            // Errors raised by the grid are passed to ExceptionBehandlung.Anzeigen.
            mGridZuschlägeNachTageszeit.Error += (o, e) =>
                                                     {
                                                         ExceptionBehandlung.Anzeigen(e);
                                                     };
        }

        public override void SetzeTagesprogramm( TTagesprogramm pTagesprogramm )
        {
            // The base call runs first because the binding below reads mParameter, which this
            // method does not set itself.
            base.SetzeTagesprogramm(pTagesprogramm);

            // The grid is bound straight to the parameters' surcharge list, so edits in the grid
            // change that list directly.
            mGridZuschlägeNachTageszeit.DataSource = mParameter.ZuschlägeProTageszeit;

            // The time columns hold strings such as "00:00", so a time sorter is needed to sort
            // them by time rather than as text.
            UltraGridEx.SetzeSortierer(mGridZuschlägeNachTageszeit, "_Von", UltraGridEx.NeuerZeitSortierer);
            UltraGridEx.SetzeSortierer(mGridZuschlägeNachTageszeit, "_Bis", UltraGridEx.NeuerZeitSortierer);

        }

        #region Ereignisbehandlung
        private void mToolbarZuschläge_ToolClick( object sender, ToolClickEventArgs e )
        {            
            // The keys match the ButtonTool keys created in InitializeComponent; the toolbar shows
            // only Neu and Löschen.
            switch (e.Tool.Key)
            {
                case "Neu":
                    ErstelleNeuenZuschlag();
                    break;
                case "Löschen":
                    LöscheZuschlag();
                    break;
            }

            // Reported after every tool click, including keys not handled above and a delete with
            // no active row.
            MeldeÄnderung();
        }

        private void ErstelleNeuenZuschlag()
        {
            var lZuschlag = new ZuschlagProTageszeit();

            // A new row defaults to 00:00–05:00 at 10 %. Times use the same "HH:mm" strings the
            // sorters expect.
            lZuschlag.Zeitbereich._Von = "00:00";
            lZuschlag.Zeitbereich._Bis = "05:00";
            lZuschlag.ProzZuschlag = 10;
            
            // The entry goes into the same list the grid is bound to, so it becomes part of the
            // parameters at once.
            mParameter.ZuschlägeProTageszeit.Add(lZuschlag);

            // The row is added to the list, not through the grid, so the grid is rebound to show
            // it.
            mGridZuschlägeNachTageszeit.DataBind();
        }

        private void LöscheZuschlag()
        {
             // The grid itself does not allow deletion, so the entry is removed from the list
             // directly. With no active row nothing happens.
             ZuschlagProTageszeit lZuschlag = mGridZuschlägeNachTageszeit.ActiveRow?.ListObject as ZuschlagProTageszeit;
             if (lZuschlag != null)
             {
                 mParameter.ZuschlägeProTageszeit.Remove(lZuschlag);
                 mGridZuschlägeNachTageszeit.DataBind();
             }
        }

        #endregion

        #region Hilfsmethoden

        /// <summary>
        /// The combo shows each entry's _Name and, through its designer binding, writes the
        /// selected Id into ZuschlagBuchungsArtID.
        /// </summary>
        internal void SetzeBuchungsarten( ValueList pValueListe )
        {
            mComboZuschlagsbuchung.ValueList = pValueListe;

            // When the bound booking type is not in the new list, the first entry is selected so
            // the combo has a value.
            if (mComboZuschlagsbuchung.SelectedIndex < 0) mComboZuschlagsbuchung.SelectedIndex = 0;
        }

        #endregion

        #region Vom Designer generierter Code

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The designer container owns the binding source and the toolbar manager, so disposing it
        /// releases both before the base cleanup.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Grid layout: _Von, _Bis and ProzZuschlag are visible at positions 1 to 3, while
        /// Zeitbereich and IntProzZuschlag are hidden. The booking group box is enabled by
        /// IstZuschlagDefiniert, and the fixed percentage editor by FixerZuschlagAktiv.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ZuschlagProTageszeit", -1);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailZuschläge));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zeitbereich");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Von", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Bis");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IntProzZuschlag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn93 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ProzZuschlag");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool46 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            this.mPanelZuschlägeToolbarUndGrid = new Infragistics.Win.Misc.UltraPanel();
            this.mGridZuschlägeNachTageszeit = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.zuschlagProTageszeitBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this._ClientArea_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mToolbarZuschläge = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._ClientArea_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._ClientArea_Toolbars_Dock_Area_1_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraGroupBox4 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mLabelBuchungsartZuschlag = new Infragistics.Win.Misc.UltraLabel();
            this.mComboZuschlagsbuchung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mCheckZuschlagsBuchungAlsFehler = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mCheckFixerZuschlag = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mTextZuschlag2 = new Infragistics.Win.UltraWinEditors.UltraNumericEditor();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.SuspendLayout();
            this.mPanelZuschlägeToolbarUndGrid.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridZuschlägeNachTageszeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zuschlagProTageszeitBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarZuschläge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).BeginInit();
            this.ultraGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mComboZuschlagsbuchung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckZuschlagsBuchungAlsFehler)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraPanel1)).BeginInit();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckFixerZuschlag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextZuschlag2)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelZuschlägeToolbarUndGrid.ClientArea
            // 
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this.mGridZuschlägeNachTageszeit);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Left);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Right);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Left);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Right);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Bottom);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Bottom);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_Top);
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.Controls.Add(this._ClientArea_Toolbars_Dock_Area_1_Top);
            resources.ApplyResources(this.mPanelZuschlägeToolbarUndGrid, "mPanelZuschlägeToolbarUndGrid");
            this.mPanelZuschlägeToolbarUndGrid.Name = "mPanelZuschlägeToolbarUndGrid";
            // 
            // mGridZuschlägeNachTageszeit
            // 
            this.mGridZuschlägeNachTageszeit.DataSource = this.zuschlagProTageszeitBindingSource;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 120;
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn2.CellAppearance = appearance1;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn2.Header.Appearance = appearance2;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn1.Header");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 120;
            ultraGridColumn2.ForceApplyResources = "Header";
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn3.CellAppearance = appearance3;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn3.Header.Appearance = appearance4;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn2.Header");
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Width = 120;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Width = 120;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn93.CellAppearance = appearance5;
            resources.ApplyResources(ultraGridColumn93, "ultraGridColumn93");
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn93.Header.Appearance = appearance6;
            resources.ApplyResources(ultraGridColumn93.Header, "ultraGridColumn93.Header");
            ultraGridColumn93.Header.VisiblePosition = 3;
            ultraGridColumn93.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            ultraGridColumn93.PromptChar = ' ';
            ultraGridColumn93.Width = 120;
            ultraGridColumn93.ForceApplyResources = "|Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn93});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridZuschlägeNachTageszeit.DisplayLayout.InterBandSpacing = 10;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.MaxBandDepth = 1;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DropDownList;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.RowSelectorWidth = 12;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridZuschlägeNachTageszeit.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridZuschlägeNachTageszeit, "mGridZuschlägeNachTageszeit");
            this.mGridZuschlägeNachTageszeit.Name = "mGridZuschlägeNachTageszeit";
            // 
            // zuschlagProTageszeitBindingSource
            // 
            this.zuschlagProTageszeitBindingSource.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.ZuschlagProTageszeit);
            // 
            // _ClientArea_Toolbars_Dock_Area_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Left, "_ClientArea_Toolbars_Dock_Area_Left");
            this._ClientArea_Toolbars_Dock_Area_Left.Name = "_ClientArea_Toolbars_Dock_Area_Left";
            this._ClientArea_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // mToolbarZuschläge
            // 
            this.mToolbarZuschläge.DesignerFlags = 1;
            this.mToolbarZuschläge.DockWithinContainer = this.mPanelZuschlägeToolbarUndGrid.ClientArea;
            this.mToolbarZuschläge.LockToolbars = true;
            this.mToolbarZuschläge.ShowFullMenusDelay = 500;
            this.mToolbarZuschläge.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool22.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool22,
            buttonTool24});
            this.mToolbarZuschläge.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarZuschläge.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarZuschläge.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarZuschläge.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarZuschläge.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarZuschläge.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarZuschläge.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarZuschläge.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance7, "appearance7");
            appearance7.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarZuschläge.ToolbarSettings.Appearance = appearance7;
            this.mToolbarZuschläge.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.TextOnRight;
            this.mToolbarZuschläge.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarZuschläge.ToolbarSettings.PaddingTop = 5;
            this.mToolbarZuschläge.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarZuschläge.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.mToolbarZuschläge.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarZuschläge.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            resources.ApplyResources(buttonTool44.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool44.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool45.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            buttonTool45.ForceApplyResources = "SharedPropsInternal";
            appearance10.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool46.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool46.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            buttonTool46.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarZuschläge.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool44,
            buttonTool45,
            buttonTool46});
            this.mToolbarZuschläge.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarZuschläge_ToolClick);
            // 
            // _ClientArea_Toolbars_Dock_Area_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Right, "_ClientArea_Toolbars_Dock_Area_Right");
            this._ClientArea_Toolbars_Dock_Area_Right.Name = "_ClientArea_Toolbars_Dock_Area_Right";
            this._ClientArea_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Left
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Left.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._ClientArea_Toolbars_Dock_Area_1_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Left, "_ClientArea_Toolbars_Dock_Area_1_Left");
            this._ClientArea_Toolbars_Dock_Area_1_Left.Name = "_ClientArea_Toolbars_Dock_Area_1_Left";
            this._ClientArea_Toolbars_Dock_Area_1_Left.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Right
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Right.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._ClientArea_Toolbars_Dock_Area_1_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Right, "_ClientArea_Toolbars_Dock_Area_1_Right");
            this._ClientArea_Toolbars_Dock_Area_1_Right.Name = "_ClientArea_Toolbars_Dock_Area_1_Right";
            this._ClientArea_Toolbars_Dock_Area_1_Right.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // _ClientArea_Toolbars_Dock_Area_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Bottom, "_ClientArea_Toolbars_Dock_Area_Bottom");
            this._ClientArea_Toolbars_Dock_Area_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_Bottom";
            this._ClientArea_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Bottom
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Bottom, "_ClientArea_Toolbars_Dock_Area_1_Bottom");
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.Name = "_ClientArea_Toolbars_Dock_Area_1_Bottom";
            this._ClientArea_Toolbars_Dock_Area_1_Bottom.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // _ClientArea_Toolbars_Dock_Area_Top
            // 
            this._ClientArea_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ClientArea_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_Top, "_ClientArea_Toolbars_Dock_Area_Top");
            this._ClientArea_Toolbars_Dock_Area_Top.Name = "_ClientArea_Toolbars_Dock_Area_Top";
            this._ClientArea_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // _ClientArea_Toolbars_Dock_Area_1_Top
            // 
            this._ClientArea_Toolbars_Dock_Area_1_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._ClientArea_Toolbars_Dock_Area_1_Top.BackColor = System.Drawing.SystemColors.Control;
            this._ClientArea_Toolbars_Dock_Area_1_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._ClientArea_Toolbars_Dock_Area_1_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._ClientArea_Toolbars_Dock_Area_1_Top, "_ClientArea_Toolbars_Dock_Area_1_Top");
            this._ClientArea_Toolbars_Dock_Area_1_Top.Name = "_ClientArea_Toolbars_Dock_Area_1_Top";
            this._ClientArea_Toolbars_Dock_Area_1_Top.ToolbarsManager = this.mToolbarZuschläge;
            // 
            // ultraGroupBox4
            // 
            this.ultraGroupBox4.Controls.Add(this.mLabelBuchungsartZuschlag);
            this.ultraGroupBox4.Controls.Add(this.mComboZuschlagsbuchung);
            this.ultraGroupBox4.Controls.Add(this.mCheckZuschlagsBuchungAlsFehler);
            this.ultraGroupBox4.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstZuschlagDefiniert", true));
            resources.ApplyResources(this.ultraGroupBox4, "ultraGroupBox4");
            this.ultraGroupBox4.Name = "ultraGroupBox4";
            // 
            // mLabelBuchungsartZuschlag
            // 
            this.mLabelBuchungsartZuschlag.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstZuschlagDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mLabelBuchungsartZuschlag, "mLabelBuchungsartZuschlag");
            this.mLabelBuchungsartZuschlag.Name = "mLabelBuchungsartZuschlag";
            // 
            // mComboZuschlagsbuchung
            // 
            this.mComboZuschlagsbuchung._NullIstErlaubt = false;
            this.mComboZuschlagsbuchung.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mComboZuschlagsbuchung.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboZuschlagsbuchung.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "ZuschlagBuchungsArtID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboZuschlagsbuchung.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstZuschlagDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboZuschlagsbuchung.DisplayMember = "_Name";
            this.mComboZuschlagsbuchung.DropDownListWidth = -1;
            resources.ApplyResources(this.mComboZuschlagsbuchung, "mComboZuschlagsbuchung");
            this.mComboZuschlagsbuchung.Name = "mComboZuschlagsbuchung";
            this.mComboZuschlagsbuchung.Nullable = false;
            this.mComboZuschlagsbuchung.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboZuschlagsbuchung.ValueMember = "Id";
            // 
            // mCheckZuschlagsBuchungAlsFehler
            // 
            this.mCheckZuschlagsBuchungAlsFehler.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.mCheckZuschlagsBuchungAlsFehler.BackColorInternal = System.Drawing.Color.FromArgb(246, 246, 246);
            this.mCheckZuschlagsBuchungAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "ZuschlagAlsFehlerMarkieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckZuschlagsBuchungAlsFehler.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "IstZuschlagDefiniert", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckZuschlagsBuchungAlsFehler, "mCheckZuschlagsBuchungAlsFehler");
            this.mCheckZuschlagsBuchungAlsFehler.Name = "mCheckZuschlagsBuchungAlsFehler";
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Controls.Add(this.mCheckFixerZuschlag);
            this.ultraPanel1.Controls.Add(this.mTextZuschlag2);
            resources.ApplyResources(this.ultraPanel1, "ultraPanel1");
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // mCheckFixerZuschlag
            // 
            this.mCheckFixerZuschlag.BackColor = System.Drawing.Color.FromArgb(246, 246, 246);
            this.mCheckFixerZuschlag.BackColorInternal = System.Drawing.Color.FromArgb(246, 246, 246);
            this.mCheckFixerZuschlag.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "FixerZuschlagAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckFixerZuschlag, "mCheckFixerZuschlag");
            this.mCheckFixerZuschlag.Name = "mCheckFixerZuschlag";
            // 
            // mTextZuschlag2
            // 
            appearance11.BackColor = System.Drawing.Color.White;
            resources.ApplyResources(appearance11, "appearance10");
            this.mTextZuschlag2.Appearance = appearance11;
            this.mTextZuschlag2.BackColor = System.Drawing.Color.White;
            this.mTextZuschlag2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "ProzZuschlag", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextZuschlag2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "FixerZuschlagAktiv", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mTextZuschlag2.FormatString = "0 \"%\"";
            resources.ApplyResources(this.mTextZuschlag2, "mTextZuschlag2");
            this.mTextZuschlag2.MaskDisplayMode = Infragistics.Win.UltraWinMaskedEdit.MaskMode.IncludeLiterals;
            this.mTextZuschlag2.MaskInput = "-nnn %";
            this.mTextZuschlag2.Name = "mTextZuschlag2";
            this.mTextZuschlag2.PromptChar = ' ';
            this.mTextZuschlag2.Value = 50;
            // 
            // AZRegelTagDetailZuschläge
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mPanelZuschlägeToolbarUndGrid);
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraGroupBox4);
            this.Name = "AZRegelTagDetailZuschläge";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            this.mPanelZuschlägeToolbarUndGrid.ClientArea.ResumeLayout(false);
            this.mPanelZuschlägeToolbarUndGrid.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGridZuschlägeNachTageszeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zuschlagProTageszeitBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarZuschläge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox4)).EndInit();
            this.ultraGroupBox4.ResumeLayout(false);
            this.ultraGroupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mComboZuschlagsbuchung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckZuschlagsBuchungAlsFehler)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraPanel1)).EndInit();
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckFixerZuschlag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextZuschlag2)).EndInit();
            this.ResumeLayout(false);

        }

        private Infragistics.Win.Misc.UltraPanel mPanelZuschlägeToolbarUndGrid;
        /// <summary>
        /// At design time this grid points at zuschlagProTageszeitBindingSource, and
        /// SetzeTagesprogramm later replaces that with the live surcharge list.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridZuschlägeNachTageszeit;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox4;
        private Infragistics.Win.Misc.UltraLabel mLabelBuchungsartZuschlag;
        /// <summary>
        /// Null is not allowed in this combo, which is why SetzeBuchungsarten selects index 0 when
        /// nothing matches.
        /// </summary>
        private Controls.DropDown mComboZuschlagsbuchung;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckZuschlagsBuchungAlsFehler;
        private Infragistics.Win.Misc.UltraGroupBox ultraPanel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckFixerZuschlag;
        /// <summary>
        /// Bound to ProzZuschlag; its format shows the whole number followed by a percent sign.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraNumericEditor mTextZuschlag2;
        /// <summary>
        /// Docks only inside the panel's client area, and customizing, floating, hiding and
        /// re-docking are all switched off.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarZuschläge;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ClientArea_Toolbars_Dock_Area_1_Top;
        /// <summary>
        /// Carries only the ZuschlagProTageszeit type, so the designer can lay out the columns.
        /// </summary>
        private BindingSource zuschlagProTageszeitBindingSource;

        #endregion
    }
}
