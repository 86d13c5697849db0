/*
 * Provides the editor for a day program's blocked time ranges (Sperrzeiten). SetzeTagesprogramm
 * hands the program to the base class and then binds the grid to mParameter.Sperrzeiten, so it
 * must run before the toolbar is used. The toolbar's add and delete actions edit that list
 * directly, rebind the grid and then report a change to the owner. The check boxes and the combo
 * are bound in the designer to properties of mBindungTPParameter. The whole group box is enabled
 * only while SperrzeitenVorhanden is true.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinGrid;
using Cytanex.TimeSafeZeiterfassung.Common;
using Infragistics.Win;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Tagesprogrammtyp "Sperrzeiten"
    /// </summary>
    public class AZRegelTagDetailSperrzeiten : AZRegelTagDetailBasis
    {
        public AZRegelTagDetailSperrzeiten() : base() 
        {
            // Creates every control, so it must run before the handlers below are attached;
            // otherwise those fields would still be null.
            InitializeComponent();

            // Suppresses the toolbar's built-in context menu so the layout stays fixed.
            mToolbarSperrzeit.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            // Grid errors are shown to the user instead of being left unhandled.
            mGridSperrzeiten.Error += (o, e) => ExceptionBehandlung.Anzeigen(e);
        }

        #region Funktionsmethoden

        #region Überschriebene Methoden

        //================================================================
        public override void SetzeTagesprogramm(TTagesprogramm pTagesprogramm)
        {
            base.SetzeTagesprogramm(pTagesprogramm);

            // mParameter is set by the base call above, so this binding must come after it.
            mGridSperrzeiten.DataSource = mParameter.Sperrzeiten;
            // The grid stores times as strings such as "06:00", so a plain text sort would
            // misorder values; both time columns get the time comparer after every rebind.
            UltraGridEx.SetzeSortierer(mGridSperrzeiten, "_Von", UltraGridEx.NeuerZeitSortierer);
            UltraGridEx.SetzeSortierer(mGridSperrzeiten, "_Bis", UltraGridEx.NeuerZeitSortierer);
        }

        #endregion Überschriebene Methoden

        #endregion Funktionsmethoden

        #region Ereignisbehandlungsroutinen

        //========================================================================
        private void mToolbarSperrzeit_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys are the names given to the ButtonTool instances in InitializeComponent, so
            // renaming a tool there silently stops its action here.
            switch (e.Tool.Key)
            {
                case "Neu": FügeSperrzeitHinzu(); break;
                case "Löschen": LöscheSperrzeit(); break;
            }

            // Runs after every tool click, including a delete with no active row and the unused
            // "Bearbeiten" tool, so the owner is told of a change even when nothing changed.
            MeldeÄnderung();
        }

        //========================================================================
        private void FügeSperrzeitHinzu()
        {
            Zeitbereich tZeitbereich = new Zeitbereich();
            tZeitbereich._Von = "00:00";
            tZeitbereich._Bis = "06:00";

            // New rows default to 00:00–06:00; the list is edited directly, so DataBind is needed
            // for the grid to show the added row.
            mParameter.Sperrzeiten.Add(tZeitbereich);
            mGridSperrzeiten.DataBind();
        }

        //========================================================================
        private void LöscheSperrzeit()
        {
            // The grid itself does not allow deletion, so the entry is removed from the list directly;
            // with no active row nothing happens.
            Zeitbereich tZeitbereich = mGridSperrzeiten.ActiveRow?.ListObject as Zeitbereich;
            if (tZeitbereich != null)
            {
                // Removes the object taken from the active row, not an index. The correct entry
                // goes even when the grid is sorted differently from the list order.
                mParameter.Sperrzeiten.Remove(tZeitbereich);
                mGridSperrzeiten.DataBind();
            }
        }

        #endregion Ereignisbehandlungsroutinen

        #region Weitere Ereignisse
        /// <summary>
        /// The correction combo has no list of its own and stays empty until the owner supplies the
        /// booking types here.
        /// </summary>
        internal void SetzeBuchungsarten(ValueList pValueListe)
        {
            // The combo's Value is bound to SperrzeitBuchungsArtID, so a stored ID can be shown as
            // its matching entry only once a list containing it is assigned.
            this.mComboBuchungsartKorrekturSperrzeiten.ValueList = pValueListe;
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container's components are released only on an explicit dispose; base.Dispose
            // runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Zeitbereich", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IntVon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Von", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IntBis");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Bis");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dauer");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AZRegelTagDetailSperrzeiten));
            this.mToolbarSperrzeit = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.panel2 = new Infragistics.Win.Misc.UltraGroupBox();
            this.ultraCheckEditor1 = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckSperrzeitVerletzungAlsFehlerhaft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mComboBuchungsartKorrekturSperrzeiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mCheckSperrzeitKorrektur = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckSperrzeitKorrekturAlsFehlerhaft = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mGridSperrzeiten = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.zeitbereichBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarSperrzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckSperrzeitVerletzungAlsFehlerhaft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartKorrekturSperrzeiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckSperrzeitKorrektur)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckSperrzeitKorrekturAlsFehlerhaft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridSperrzeiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeitbereichBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mToolbarSperrzeit
            // 
            this.mToolbarSperrzeit.DesignerFlags = 1;
            this.mToolbarSperrzeit.DockWithinContainer = this;
            this.mToolbarSperrzeit.LockToolbars = true;
            this.mToolbarSperrzeit.ShowFullMenusDelay = 500;
            this.mToolbarSperrzeit.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            buttonTool1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2});
            this.mToolbarSperrzeit.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarSperrzeit.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarSperrzeit.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarSperrzeit.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarSperrzeit.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarSperrzeit.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarSperrzeit.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarSperrzeit.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarSperrzeit.ToolbarSettings.Appearance = appearance5;
            this.mToolbarSperrzeit.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Center;
            this.mToolbarSperrzeit.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarSperrzeit.ToolbarSettings.PaddingTop = 5;
            this.mToolbarSperrzeit.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarSperrzeit.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarSperrzeit.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarSperrzeit.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.False;
            appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            resources.ApplyResources(appearance6, "appearance6");
            buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            resources.ApplyResources(appearance7, "appearance7");
            buttonTool18.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarSperrzeit.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool16,
            buttonTool17,
            buttonTool18});
            this.mToolbarSperrzeit.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarSperrzeit_ToolClick);
            // 
            // _mTabPageSperrzeiten_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top, "_mTabPageSperrzeiten_Toolbars_Dock_Area_Top");
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top.Name = "_mTabPageSperrzeiten_Toolbars_Dock_Area_Top";
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarSperrzeit;
            // 
            // _mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom, "_mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom");
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom.Name = "_mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom";
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarSperrzeit;
            // 
            // _mTabPageSperrzeiten_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left, "_mTabPageSperrzeiten_Toolbars_Dock_Area_Left");
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left.Name = "_mTabPageSperrzeiten_Toolbars_Dock_Area_Left";
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarSperrzeit;
            // 
            // _mTabPageSperrzeiten_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right, "_mTabPageSperrzeiten_Toolbars_Dock_Area_Right");
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right.Name = "_mTabPageSperrzeiten_Toolbars_Dock_Area_Right";
            this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarSperrzeit;
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Controls.Add(this.ultraCheckEditor1);
            this.panel2.Controls.Add(this.mCheckSperrzeitVerletzungAlsFehlerhaft);
            this.panel2.Controls.Add(this.mComboBuchungsartKorrekturSperrzeiten);
            this.panel2.Controls.Add(this.mCheckSperrzeitKorrektur);
            this.panel2.Controls.Add(this.mCheckSperrzeitKorrekturAlsFehlerhaft);
            this.panel2.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "SperrzeitenVorhanden", true));
            this.panel2.Name = "panel2";
            // 
            // ultraCheckEditor1
            // 
            resources.ApplyResources(this.ultraCheckEditor1, "ultraCheckEditor1");
            this.ultraCheckEditor1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ultraCheckEditor1.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.ultraCheckEditor1.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "SperrzeitBuchungAufSperrzeitKorrigieren", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraCheckEditor1.Name = "ultraCheckEditor1";
            // 
            // mCheckSperrzeitVerletzungAlsFehlerhaft
            // 
            resources.ApplyResources(this.mCheckSperrzeitVerletzungAlsFehlerhaft, "mCheckSperrzeitVerletzungAlsFehlerhaft");
            this.mCheckSperrzeitVerletzungAlsFehlerhaft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckSperrzeitVerletzungAlsFehlerhaft.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckSperrzeitVerletzungAlsFehlerhaft.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "SperrzeitVerletzungAlsFehlerhaft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckSperrzeitVerletzungAlsFehlerhaft.Name = "mCheckSperrzeitVerletzungAlsFehlerhaft";
            // 
            // mComboBuchungsartKorrekturSperrzeiten
            // 
            this.mComboBuchungsartKorrekturSperrzeiten._NullIstErlaubt = false;
            resources.ApplyResources(this.mComboBuchungsartKorrekturSperrzeiten, "mComboBuchungsartKorrekturSperrzeiten");
            this.mComboBuchungsartKorrekturSperrzeiten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.Suggest;
            this.mComboBuchungsartKorrekturSperrzeiten.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mComboBuchungsartKorrekturSperrzeiten.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungTPParameter, "SperrzeitBuchungsArtID", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartKorrekturSperrzeiten.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "SperrzeitVerletzungAutoKorrektur", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboBuchungsartKorrekturSperrzeiten.DisplayMember = "_Name";
            this.mComboBuchungsartKorrekturSperrzeiten.DropDownListWidth = -1;
            this.mComboBuchungsartKorrekturSperrzeiten.Name = "mComboBuchungsartKorrekturSperrzeiten";
            this.mComboBuchungsartKorrekturSperrzeiten.Nullable = false;
            this.mComboBuchungsartKorrekturSperrzeiten.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mComboBuchungsartKorrekturSperrzeiten.ValueMember = "Id";
            // 
            // mCheckSperrzeitKorrektur
            // 
            resources.ApplyResources(this.mCheckSperrzeitKorrektur, "mCheckSperrzeitKorrektur");
            this.mCheckSperrzeitKorrektur.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckSperrzeitKorrektur.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckSperrzeitKorrektur.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "SperrzeitVerletzungAutoKorrektur", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckSperrzeitKorrektur.Name = "mCheckSperrzeitKorrektur";
            // 
            // mCheckSperrzeitKorrekturAlsFehlerhaft
            // 
            resources.ApplyResources(this.mCheckSperrzeitKorrekturAlsFehlerhaft, "mCheckSperrzeitKorrekturAlsFehlerhaft");
            this.mCheckSperrzeitKorrekturAlsFehlerhaft.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckSperrzeitKorrekturAlsFehlerhaft.BackColorInternal = System.Drawing.Color.FromArgb(((int)(((byte)(246)))), ((int)(((byte)(246)))), ((int)(((byte)(246)))));
            this.mCheckSperrzeitKorrekturAlsFehlerhaft.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.mBindungTPParameter, "SperrzeitAutoKorrekturAlsFehlerhaft", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckSperrzeitKorrekturAlsFehlerhaft.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungTPParameter, "SperrzeitVerletzungAutoKorrektur", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mCheckSperrzeitKorrekturAlsFehlerhaft.Name = "mCheckSperrzeitKorrekturAlsFehlerhaft";
            // 
            // mGridSperrzeiten
            // 
            resources.ApplyResources(this.mGridSperrzeiten, "mGridSperrzeiten");
            this.mGridSperrzeiten.DataSource = this.zeitbereichBindingSource;
            ultraGridColumn27.Header.VisiblePosition = 0;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn27.Width = 120;
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn1.CellAppearance = appearance1;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn1.Header.Appearance = appearance2;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn2.Header");
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Width = 120;
            ultraGridColumn1.ForceApplyResources = "Header";
            ultraGridColumn28.Header.VisiblePosition = 2;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn28.Width = 120;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn5.CellAppearance = appearance3;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn5.Header.Appearance = appearance4;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn6.Header");
            ultraGridColumn5.Header.VisiblePosition = 3;
            ultraGridColumn5.Width = 120;
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn31.Header.VisiblePosition = 4;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn31.Width = 120;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn27,
            ultraGridColumn1,
            ultraGridColumn28,
            ultraGridColumn5,
            ultraGridColumn31});
            this.mGridSperrzeiten.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridSperrzeiten.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.PreloadRows;
            this.mGridSperrzeiten.DisplayLayout.MaxBandDepth = 1;
            this.mGridSperrzeiten.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridSperrzeiten.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridSperrzeiten.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridSperrzeiten.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridSperrzeiten.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.mGridSperrzeiten.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGridSperrzeiten.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridSperrzeiten.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridSperrzeiten.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridSperrzeiten.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.mGridSperrzeiten.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
            this.mGridSperrzeiten.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridSperrzeiten.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            this.mGridSperrzeiten.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridSperrzeiten.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.mGridSperrzeiten.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGridSperrzeiten.DisplayLayout.Override.RowSelectorWidth = 12;
            this.mGridSperrzeiten.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.mGridSperrzeiten.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this.mGridSperrzeiten.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.SingleAutoDrag;
            this.mGridSperrzeiten.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridSperrzeiten.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.CellsOnly;
            this.mGridSperrzeiten.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.mGridSperrzeiten.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridSperrzeiten.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridSperrzeiten.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGridSperrzeiten.Name = "mGridSperrzeiten";
            // 
            // zeitbereichBindingSource
            // 
            this.zeitbereichBindingSource.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Zeitbereich);
            // 
            // AZRegelTagDetailSperrzeiten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.mGridSperrzeiten);
            this.Controls.Add(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._mTabPageSperrzeiten_Toolbars_Dock_Area_Top);
            this.Name = "AZRegelTagDetailSperrzeiten";
            ((System.ComponentModel.ISupportInitialize)(this.mBindungTPParameter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarSperrzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel2)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraCheckEditor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckSperrzeitVerletzungAlsFehlerhaft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboBuchungsartKorrekturSperrzeiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckSperrzeitKorrektur)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckSperrzeitKorrekturAlsFehlerhaft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridSperrzeiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.zeitbereichBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Owns the toolbar manager and the binding source, and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private UltraToolbarsManager mToolbarSperrzeit;
        private UltraToolbarsDockArea _mTabPageSperrzeiten_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _mTabPageSperrzeiten_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _mTabPageSperrzeiten_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _mTabPageSperrzeiten_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraGroupBox panel2;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckSperrzeitVerletzungAlsFehlerhaft;
        /// <summary>
        /// Enabled only while SperrzeitVerletzungAutoKorrektur is true, like
        /// mCheckSperrzeitKorrekturAlsFehlerhaft, so both follow mCheckSperrzeitKorrektur.
        /// </summary>
        private Controls.DropDown mComboBuchungsartKorrekturSperrzeiten;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckSperrzeitKorrektur;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckSperrzeitKorrekturAlsFehlerhaft;
        /// <summary>
        /// The designer binds it to zeitbereichBindingSource for the column layout;
        /// SetzeTagesprogramm replaces that with the live list.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridSperrzeiten;
        /// <summary>
        /// Its DataSource is only the Zeitbereich type, which gives the grid its columns at design
        /// time and holds no rows.
        /// </summary>
        private BindingSource zeitbereichBindingSource;
        /// <summary>
        /// Bound to SperrzeitBuchungAufSperrzeitKorrigieren. Unlike the combo and
        /// mCheckSperrzeitKorrekturAlsFehlerhaft, its Enabled state does not follow the
        /// auto-correction flag.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor ultraCheckEditor1;
    }
}
