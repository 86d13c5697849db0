namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    partial class ADImportMitarbeiter
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ADImportMitarbeiter));
            Infragistics.Win.UltraWinGrid.UltraGridBand _ADImportMitarbeiter_Sizeable_Toolbars_0 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ADBenutzerVM", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ADImportMitarbeiter_Sizeable_Toolbars_1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Vorname");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ADImportMitarbeiter_Sizeable_Toolbars_2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nachname", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ADImportMitarbeiter_Sizeable_Toolbars_3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Email");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ADImportMitarbeiter_Sizeable_Toolbars_4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Anmeldename_UPN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ADImportMitarbeiter_Sizeable_Toolbars_5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Anmeldename_SAM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn _ADImportMitarbeiter_Sizeable_Toolbars_6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Rufnummer");
            this.mPanelOben = new Infragistics.Win.Misc.UltraPanel();
            this.mLabelName = new Infragistics.Win.Misc.UltraLabel();
            this.mTextSuche = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mButtonSuchen = new Infragistics.Win.Misc.UltraButton();
            this.mPanelUnten = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mButtonÜbernehmen = new Infragistics.Win.Misc.UltraButton();
            this.mPanelFill = new Infragistics.Win.Misc.UltraPanel();
            this.mGridActiveDirectory = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.aDBenutzerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.mPanelOben.ClientArea.SuspendLayout();
            this.mPanelOben.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSuche)).BeginInit();
            this.mPanelUnten.ClientArea.SuspendLayout();
            this.mPanelUnten.SuspendLayout();
            this.mPanelFill.ClientArea.SuspendLayout();
            this.mPanelFill.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridActiveDirectory)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aDBenutzerBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelOben
            // 
            // 
            // mPanelOben.ClientArea
            // 
            this.mPanelOben.ClientArea.Controls.Add(this.mLabelName);
            this.mPanelOben.ClientArea.Controls.Add(this.mTextSuche);
            this.mPanelOben.ClientArea.Controls.Add(this.mButtonSuchen);
            resources.ApplyResources(this.mPanelOben, "mPanelOben");
            this.mPanelOben.Name = "mPanelOben";
            // 
            // mLabelName
            // 
            resources.ApplyResources(this.mLabelName, "mLabelName");
            this.mLabelName.Name = "mLabelName";
            // 
            // mTextSuche
            // 
            resources.ApplyResources(this.mTextSuche, "mTextSuche");
            this.mTextSuche.Name = "mTextSuche";
            this.mTextSuche.TextChanged += new System.EventHandler(this.mTextSuche_TextChanged);
            this.mTextSuche.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mTextSuche_KeyDown);
            // 
            // mButtonSuchen
            // 
            resources.ApplyResources(this.mButtonSuchen, "mButtonSuchen");
            this.mButtonSuchen.Name = "mButtonSuchen";
            this.mButtonSuchen.Click += new System.EventHandler(this.mButtonSuchen_Click);
            // 
            // mPanelUnten
            // 
            // 
            // mPanelUnten.ClientArea
            // 
            this.mPanelUnten.ClientArea.Controls.Add(this.mButtonAbbrechen);
            this.mPanelUnten.ClientArea.Controls.Add(this.mButtonÜbernehmen);
            resources.ApplyResources(this.mPanelUnten, "mPanelUnten");
            this.mPanelUnten.Name = "mPanelUnten";
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // mButtonÜbernehmen
            // 
            resources.ApplyResources(this.mButtonÜbernehmen, "mButtonÜbernehmen");
            this.mButtonÜbernehmen.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.mButtonÜbernehmen.Name = "mButtonÜbernehmen";
            // 
            // mPanelFill
            // 
            // 
            // mPanelFill.ClientArea
            // 
            this.mPanelFill.ClientArea.Controls.Add(this.mGridActiveDirectory);
            resources.ApplyResources(this.mPanelFill, "mPanelFill");
            this.mPanelFill.Name = "mPanelFill";
            // 
            // mGridActiveDirectory
            // 
            this.mGridActiveDirectory.DataSource = this.aDBenutzerBindingSource;
            _ADImportMitarbeiter_Sizeable_Toolbars_1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ADImportMitarbeiter_Sizeable_Toolbars_1.Header.VisiblePosition = 1;
            _ADImportMitarbeiter_Sizeable_Toolbars_1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            resources.ApplyResources(_ADImportMitarbeiter_Sizeable_Toolbars_1.Header, "ultraGridColumn13.Header");
            _ADImportMitarbeiter_Sizeable_Toolbars_1.ForceApplyResources = "Header";
            _ADImportMitarbeiter_Sizeable_Toolbars_2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ADImportMitarbeiter_Sizeable_Toolbars_2.Header.VisiblePosition = 0;
            _ADImportMitarbeiter_Sizeable_Toolbars_2.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            resources.ApplyResources(_ADImportMitarbeiter_Sizeable_Toolbars_2.Header, "ultraGridColumn14.Header");
            _ADImportMitarbeiter_Sizeable_Toolbars_2.ForceApplyResources = "Header";
            _ADImportMitarbeiter_Sizeable_Toolbars_3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ADImportMitarbeiter_Sizeable_Toolbars_3.Header.VisiblePosition = 2;
            _ADImportMitarbeiter_Sizeable_Toolbars_3.Width = 126;
            resources.ApplyResources(_ADImportMitarbeiter_Sizeable_Toolbars_3.Header, "ultraGridColumn15.Header");
            _ADImportMitarbeiter_Sizeable_Toolbars_3.ForceApplyResources = "Header";
            _ADImportMitarbeiter_Sizeable_Toolbars_4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(_ADImportMitarbeiter_Sizeable_Toolbars_4.Header, "ultraGridColumn16.Header");
            _ADImportMitarbeiter_Sizeable_Toolbars_4.Header.VisiblePosition = 3;
            _ADImportMitarbeiter_Sizeable_Toolbars_4.ForceApplyResources = "Header";
            _ADImportMitarbeiter_Sizeable_Toolbars_5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(_ADImportMitarbeiter_Sizeable_Toolbars_5.Header, "ultraGridColumn17.Header");
            _ADImportMitarbeiter_Sizeable_Toolbars_5.Header.VisiblePosition = 4;
            _ADImportMitarbeiter_Sizeable_Toolbars_5.ForceApplyResources = "Header";
            _ADImportMitarbeiter_Sizeable_Toolbars_6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            _ADImportMitarbeiter_Sizeable_Toolbars_6.Header.VisiblePosition = 5;
            _ADImportMitarbeiter_Sizeable_Toolbars_6.Width = 126;
            resources.ApplyResources(_ADImportMitarbeiter_Sizeable_Toolbars_6.Header, "ultraGridColumn18.Header");
            _ADImportMitarbeiter_Sizeable_Toolbars_6.ForceApplyResources = "Header";
            _ADImportMitarbeiter_Sizeable_Toolbars_0.Columns.AddRange(new object[] {
            _ADImportMitarbeiter_Sizeable_Toolbars_1,
            _ADImportMitarbeiter_Sizeable_Toolbars_2,
            _ADImportMitarbeiter_Sizeable_Toolbars_3,
            _ADImportMitarbeiter_Sizeable_Toolbars_4,
            _ADImportMitarbeiter_Sizeable_Toolbars_5,
            _ADImportMitarbeiter_Sizeable_Toolbars_6});
            _ADImportMitarbeiter_Sizeable_Toolbars_0.Header.Caption = resources.GetString("resource.Caption");
            _ADImportMitarbeiter_Sizeable_Toolbars_0.HeaderVisible = true;
            _ADImportMitarbeiter_Sizeable_Toolbars_0.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            _ADImportMitarbeiter_Sizeable_Toolbars_0.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridActiveDirectory.DisplayLayout.BandsSerializer.Add(_ADImportMitarbeiter_Sizeable_Toolbars_0);
            this.mGridActiveDirectory.DisplayLayout.InterBandSpacing = 10;
            this.mGridActiveDirectory.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridActiveDirectory.DisplayLayout.MaxBandDepth = 1;
            this.mGridActiveDirectory.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridActiveDirectory.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridActiveDirectory.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridActiveDirectory.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridActiveDirectory.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.mGridActiveDirectory.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridActiveDirectory.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
            this.mGridActiveDirectory.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridActiveDirectory.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridActiveDirectory.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
            this.mGridActiveDirectory.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.mGridActiveDirectory.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridActiveDirectory.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridActiveDirectory.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridActiveDirectory.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridActiveDirectory.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridActiveDirectory.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridActiveDirectory.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridActiveDirectory.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridActiveDirectory.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridActiveDirectory.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridActiveDirectory.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridActiveDirectory.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridActiveDirectory.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridActiveDirectory.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridActiveDirectory.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridActiveDirectory.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridActiveDirectory, "mGridActiveDirectory");
            this.mGridActiveDirectory.Name = "mGridActiveDirectory";
            this.mGridActiveDirectory.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridActiveDirectory_DoubleClickRow);
            // 
            // aDBenutzerBindingSource
            // 
            this.aDBenutzerBindingSource.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.ADBenutzerVM);
            // 
            // ADImportMitarbeiter
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.mPanelFill);
            this.Controls.Add(this.mPanelUnten);
            this.Controls.Add(this.mPanelOben);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ADImportMitarbeiter";
            this.ShowIcon = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ADImportMitarbeiter_FormClosing);
            this.Shown += new System.EventHandler(this.ADImportMitarbeiter_Shown);
            this.mPanelOben.ClientArea.ResumeLayout(false);
            this.mPanelOben.ClientArea.PerformLayout();
            this.mPanelOben.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextSuche)).EndInit();
            this.mPanelUnten.ClientArea.ResumeLayout(false);
            this.mPanelUnten.ResumeLayout(false);
            this.mPanelFill.ClientArea.ResumeLayout(false);
            this.mPanelFill.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGridActiveDirectory)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aDBenutzerBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraButton mButtonSuchen;
        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraLabel mLabelName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor mTextSuche;
        private Infragistics.Win.Misc.UltraButton mButtonÜbernehmen;
        private Infragistics.Win.Misc.UltraPanel mPanelOben;
        private Infragistics.Win.Misc.UltraPanel mPanelUnten;
        private Infragistics.Win.Misc.UltraPanel mPanelFill;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridActiveDirectory;
        private System.Windows.Forms.BindingSource aDBenutzerBindingSource;
    }
}
