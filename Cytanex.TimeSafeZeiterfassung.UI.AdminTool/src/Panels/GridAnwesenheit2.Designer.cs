namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    partial class GridAnwesenheit2
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TAnwesenheit", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mitarbeiter");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridAnwesenheit2));
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Anwesend");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zeitpunkt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Funktion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Buchungsart");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AntragVon");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AntragBis");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Antragsart");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColInformationen", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12_0 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColMitarbeiter", 1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            this.mBindAnwesenheit = new System.Windows.Forms.BindingSource(this.components);
            this.mGridAnwesenheit = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.UltraGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.mBindAnwesenheit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridAnwesenheit)).BeginInit();
            this.SuspendLayout();
            // 
            // mBindAnwesenheit
            // 
            this.mBindAnwesenheit.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAnwesenheit);
            // 
            // mGridAnwesenheit
            // 
            this.mGridAnwesenheit.DataSource = this.mBindAnwesenheit;
            this.mGridAnwesenheit.DisplayLayout.BandsSerializer.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridBand[] {
            ultraGridBand1});
            this.mGridAnwesenheit.DisplayLayout.InterBandSpacing = 10;
            this.mGridAnwesenheit.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridAnwesenheit.DisplayLayout.MaxBandDepth = 1;
            this.mGridAnwesenheit.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridAnwesenheit.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridAnwesenheit.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridAnwesenheit.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridAnwesenheit.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridAnwesenheit.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridAnwesenheit.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridAnwesenheit.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.mGridAnwesenheit.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.SortIndicator;
            this.mGridAnwesenheit.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.TextualRepresentation;
            this.mGridAnwesenheit.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridAnwesenheit.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridAnwesenheit.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridAnwesenheit.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridAnwesenheit.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridAnwesenheit.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridAnwesenheit.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridAnwesenheit.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridAnwesenheit.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridAnwesenheit.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.mGridAnwesenheit.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridAnwesenheit.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsOnly;
            this.mGridAnwesenheit.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridAnwesenheit.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridAnwesenheit.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridAnwesenheit.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridAnwesenheit.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridAnwesenheit, "mGridAnwesenheit");
            this.mGridAnwesenheit.Name = "mGridAnwesenheit";
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn7.Header");
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.Hidden = true;
            ultraGridColumn7.MinWidth = 180;
            ultraGridColumn7.ForceApplyResources = "Header";
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn8.ForceApplyResources = "Header";
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn9, "ultraGridColumn9");
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.Header.VisiblePosition = 6;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn9.MinWidth = 120;
            ultraGridColumn9.Width = 206;
            ultraGridColumn9.ForceApplyResources = "|Header";
            ultraGridColumn10.Header.VisiblePosition = 4;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn1.Header, "ultraGridColumn10.Header");
            ultraGridColumn1.Header.VisiblePosition = 5;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.ForceApplyResources = "Header";
            ultraGridColumn2.Header.VisiblePosition = 7;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 8;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 9;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn11_0.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn11_0.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn11_0.Header, "ultraGridColumn11.Header");
            ultraGridColumn11_0.Header.VisiblePosition = 1;
            ultraGridColumn11_0.MinWidth = 180;
            ultraGridColumn11_0.Width = 429;
            ultraGridColumn11_0.ForceApplyResources = "Header";
            ultraGridColumn12_0.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn12_0.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn12_0.Header, "ultraGridColumn12.Header");
            ultraGridColumn12_0.Header.VisiblePosition = 0;
            ultraGridColumn12_0.MinWidth = 180;
            ultraGridColumn12_0.Width = 180;
            ultraGridColumn12_0.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn11_0,
            ultraGridColumn12_0});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridAnwesenheit.StyleSetName = "GridOhneHottracking";
            this.mGridAnwesenheit._ZeileFormatieren += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.UltraGridEx.ZeileFormatierenEventHandler(this.mGridAnwesenheit__ZeileFormatieren);
            this.mGridAnwesenheit.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.mGrid_AfterSelectChange);
            this.mGridAnwesenheit.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGridAnwesenheit.Click += new System.EventHandler(this.mGrid_Click);
            this.mGridAnwesenheit.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mGrid_MouseDown);
            // 
            // GridAnwesenheit2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mGridAnwesenheit);
            this.Name = "GridAnwesenheit2";
            ((System.ComponentModel.ISupportInitialize)(this.mBindAnwesenheit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridAnwesenheit)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        internal System.Windows.Forms.BindingSource mBindAnwesenheit;
        internal UltraGridEx mGridAnwesenheit;
    }
}
