using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public class AZRegelTagDetailBlockzeiten : AZRegelTagDetailBasis
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarBlockzeit;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageBlockzeiten_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageBlockzeiten_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _mTabPageBlockzeiten_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridBlockzeiten;
        private Infragistics.Win.Misc.UltraGroupBox panel1;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckBlockzeitVerletzungAlsFehlerhaft;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckFehlerErzeugenWennKeineBuchungVorhandenIst;
        public AZRegelTagDetailBlockzeiten()
        {
            InitializeComponent();
            mToolbarBlockzeit.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;            
            mGridBlockzeiten.Error += (o, e) => ExceptionBehandlung.Anzeigen(e);

        }

        public override void SetzeTagesprogramm(TTagesprogramm pTagesprogramm)
        {
            base.SetzeTagesprogramm(pTagesprogramm);

            mGridBlockzeiten.DataSource = mParameter.Blockzeiten;

            Panels.UltraGridEx.SetzeSortierer(mGridBlockzeiten, "_Von", Panels.UltraGridEx.NeuerZeitSortierer);
            Panels.UltraGridEx.SetzeSortierer(mGridBlockzeiten, "_Bis", Panels.UltraGridEx.NeuerZeitSortierer);
        }

        private void mToolbarBlockzeit_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Neu": FügeBlockzeitHinzu(); break;
                case "Löschen": LöscheBlockzeit(); break;

            }

            MeldeÄnderung();

        }

        private void FügeBlockzeitHinzu()
        {
            var lNeuerZeitbereich = new Zeitbereich
            {
                _Von = "09:00",
                _Bis = "11:00"
            };

            mParameter.Blockzeiten.Add(lNeuerZeitbereich);
            mGridBlockzeiten.DataBind();

        }

        private void LöscheBlockzeit()
        {
            mGridBlockzeiten.ActiveRow?.Delete(false);
        }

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

        #region Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Blockzeiten", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Von", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Bis");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailBlockzeiten));
            this.mToolbarBlockzeit = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mGridBlockzeiten = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panel1 = new Infragistics.Win.Misc.UltraGroupBox();
            this.mCheckBlockzeitVerletzungAlsFehlerhaft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarBlockzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridBlockzeiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckBlockzeitVerletzungAlsFehlerhaft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst)).BeginInit();
            this.SuspendLayout();
            // 
            // mToolbarBlockzeit
            // 
            this.mToolbarBlockzeit.DesignerFlags = 1;
            this.mToolbarBlockzeit.DockWithinContainer = this;
            this.mToolbarBlockzeit.LockToolbars = true;
            this.mToolbarBlockzeit.ShowFullMenusDelay = 500;
            this.mToolbarBlockzeit.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.mToolbarBlockzeit.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarBlockzeit.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarBlockzeit.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarBlockzeit.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarBlockzeit.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarBlockzeit.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarBlockzeit.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarBlockzeit.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarBlockzeit.ToolbarSettings.Appearance = appearance5;
            this.mToolbarBlockzeit.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Center;
            this.mToolbarBlockzeit.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarBlockzeit.ToolbarSettings.PaddingTop = 5;
            this.mToolbarBlockzeit.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarBlockzeit.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarBlockzeit.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarBlockzeit.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance11.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool6.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool6.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarBlockzeit.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.mToolbarBlockzeit.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarBlockzeit_ToolClick);
            // 
            // _mTabPageBlockzeiten_Toolbars_Dock_Area_Top
            // 
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top, "_mTabPageBlockzeiten_Toolbars_Dock_Area_Top");
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top.Name = "_mTabPageBlockzeiten_Toolbars_Dock_Area_Top";
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarBlockzeit;
            // 
            // _mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom
            // 
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom, "_mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom");
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom.Name = "_mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom";
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarBlockzeit;
            // 
            // _mTabPageBlockzeiten_Toolbars_Dock_Area_Left
            // 
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left, "_mTabPageBlockzeiten_Toolbars_Dock_Area_Left");
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left.Name = "_mTabPageBlockzeiten_Toolbars_Dock_Area_Left";
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarBlockzeit;
            // 
            // _mTabPageBlockzeiten_Toolbars_Dock_Area_Right
            // 
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right, "_mTabPageBlockzeiten_Toolbars_Dock_Area_Right");
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right.Name = "_mTabPageBlockzeiten_Toolbars_Dock_Area_Right";
            this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarBlockzeit;
            // 
            // mGridBlockzeiten
            // 
            resources.ApplyResources(appearance13, "appearance1");
            ultraGridColumn1.CellAppearance = appearance13;
            resources.ApplyResources(appearance14, "appearance2");
            ultraGridColumn1.Header.Appearance = appearance14;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn1.Header");
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 120;
            ultraGridColumn1.ForceApplyResources = "Header";
            resources.ApplyResources(appearance15, "appearance3");
            ultraGridColumn2.CellAppearance = appearance15;
            resources.ApplyResources(appearance16, "appearance4");
            ultraGridColumn2.Header.Appearance = appearance16;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 120;
            ultraGridColumn2.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2});
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridBlockzeiten.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridBlockzeiten.DisplayLayout.InterBandSpacing = 10;
            this.mGridBlockzeiten.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridBlockzeiten.DisplayLayout.MaxBandDepth = 1;
            this.mGridBlockzeiten.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridBlockzeiten.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridBlockzeiten.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridBlockzeiten.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridBlockzeiten.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.mGridBlockzeiten.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.WithinBand;
            this.mGridBlockzeiten.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridBlockzeiten.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridBlockzeiten.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridBlockzeiten.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.CellLeft;
            this.mGridBlockzeiten.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DisplayItemsAndCustom;
            this.mGridBlockzeiten.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            this.mGridBlockzeiten.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridBlockzeiten.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.HeaderIcons;
            this.mGridBlockzeiten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridBlockzeiten.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridBlockzeiten.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridBlockzeiten.DisplayLayout.Override.RowSelectorWidth = 12;
            this.mGridBlockzeiten.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridBlockzeiten.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridBlockzeiten.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridBlockzeiten.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridBlockzeiten.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridBlockzeiten.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridBlockzeiten.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridBlockzeiten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridBlockzeiten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridBlockzeiten.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridBlockzeiten, "mGridBlockzeiten");
            this.mGridBlockzeiten.Name = "mGridBlockzeiten";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.mCheckBlockzeitVerletzungAlsFehlerhaft);
            this.panel1.Controls.Add(this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst);
            this.panel1.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "BlockzeitenVorhanden", true));
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // mCheckBlockzeitVerletzungAlsFehlerhaft
            // 
            this.mCheckBlockzeitVerletzungAlsFehlerhaft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckBlockzeitVerletzungAlsFehlerhaft.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckBlockzeitVerletzungAlsFehlerhaft.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "BlockzeitVerletzungAlsFehlerhaft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.mCheckBlockzeitVerletzungAlsFehlerhaft, "mCheckBlockzeitVerletzungAlsFehlerhaft");
            this.mCheckBlockzeitVerletzungAlsFehlerhaft.Name = "mCheckBlockzeitVerletzungAlsFehlerhaft";
            // 
            // mCheckFehlerErzeugenWennKeineBuchungVorhandenIst
            // 
            this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "FehlerErzeugenWennKeineBuchungInBlockzeitVorhandenIst", true));
            resources.ApplyResources(this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst, "mCheckFehlerErzeugenWennKeineBuchungVorhandenIst");
            this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst.Name = "mCheckFehlerErzeugenWennKeineBuchungVorhandenIst";
            // 
            // AZRegelTagDetailBlockzeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGridBlockzeiten);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._mTabPageBlockzeiten_Toolbars_Dock_Area_Top);
            this.Name = "AZRegelTagDetailBlockzeiten";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarBlockzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridBlockzeiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCheckBlockzeitVerletzungAlsFehlerhaft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckFehlerErzeugenWennKeineBuchungVorhandenIst)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
