
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	partial class GridZeiteinträge2
	{
		private System.ComponentModel.IContainer components;
		protected internal UltraGridEx mGridZeiteinträge;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TZeiteintrag", -1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridZeiteinträge2));
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zeitpunkt", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FunktionDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GerätID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BuchungsID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArbeitsschrittID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuftragID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KostenstelleID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TerminalInfo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TArbeitsschritt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAuftrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBenutzer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBuchung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TGeraet");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TKostenstelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Funktion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Funktion");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Terminal");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Gerät");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Auftrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kostenstelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Arbeitsschritt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Mitarbeiter", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_OrgEinheit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Geodaten");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kommentar");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GeoDatenAdresse", 0);
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Id");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Zeitpunkt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FunktionDB");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GerätID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BenutzerID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BuchungsID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ArbeitsschrittID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AuftragID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KostenstelleID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TerminalInfo");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TArbeitsschritt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAuftrag");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TBenutzer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TBuchung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TGeraet");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TKostenstelle");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Funktion");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Funktion");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Terminal");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Gerät");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Auftrag");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Kostenstelle");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Arbeitsschritt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Instanz");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LetzteAenderung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Mitarbeiter");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_OrgEinheit");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Geodaten");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Kommentar");
			this.mGridZeiteinträge = new UltraGridEx();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mGridZeiteinträge)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// mGridZeiteinträge
			// 
			this.mGridZeiteinträge.DataSource = this.ultraDataSource1;
			ultraGridColumn1.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn2, "ultraGridColumn2");
			resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.MinWidth = 120;
			ultraGridColumn2.Width = 150;
			ultraGridColumn2.ForceApplyResources = "|Header";
			ultraGridColumn3.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn3.Header.VisiblePosition = 2;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn4.Header.VisiblePosition = 4;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn5.Header.VisiblePosition = 6;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn6.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn6.Header.VisiblePosition = 10;
			ultraGridColumn6.Hidden = true;
			ultraGridColumn7.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn7.Header.VisiblePosition = 12;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn8.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn8.Header.VisiblePosition = 14;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn9.Header.VisiblePosition = 16;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
			ultraGridColumn10.Header.VisiblePosition = 17;
			ultraGridColumn10.Width = 140;
			ultraGridColumn10.ForceApplyResources = "Header";
			ultraGridColumn11.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn11.Header");
			ultraGridColumn11.Header.VisiblePosition = 25;
			ultraGridColumn11.Hidden = true;
			ultraGridColumn11.MinWidth = 150;
			ultraGridColumn11.ForceApplyResources = "Header";
			ultraGridColumn12.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn12.Header");
			ultraGridColumn12.Header.VisiblePosition = 20;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn12.MinWidth = 150;
			ultraGridColumn12.ForceApplyResources = "Header";
			ultraGridColumn13.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn13.Header.VisiblePosition = 11;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn14.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn14.Header.VisiblePosition = 18;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn15.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn15.Header.VisiblePosition = 19;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn16.Header, "ultraGridColumn16.Header");
			ultraGridColumn16.Header.VisiblePosition = 24;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn16.MinWidth = 150;
			ultraGridColumn16.ForceApplyResources = "Header";
			ultraGridColumn17.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn17.Header.VisiblePosition = 3;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn18.Header");
			ultraGridColumn18.Header.VisiblePosition = 5;
			ultraGridColumn18.MinWidth = 120;
			ultraGridColumn18.ForceApplyResources = "Header";
			ultraGridColumn19.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn19.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn19.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn19.Header, "ultraGridColumn19.Header");
			ultraGridColumn19.Header.VisiblePosition = 15;
			ultraGridColumn19.Width = 140;
			ultraGridColumn19.ForceApplyResources = "Header";
			ultraGridColumn20.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn20.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn20.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn20.Header, "ultraGridColumn20.Header");
			ultraGridColumn20.Header.VisiblePosition = 13;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn20.MinWidth = 120;
			ultraGridColumn20.ForceApplyResources = "Header";
			ultraGridColumn21.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn21.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn21.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn21.Header.VisiblePosition = 21;
			ultraGridColumn21.MinWidth = 150;
			resources.ApplyResources(ultraGridColumn21.Header, "ultraGridColumn21.Header");
			ultraGridColumn21.ForceApplyResources = "Header";
			ultraGridColumn22.AllowGroupBy = Infragistics.Win.DefaultableBoolean.True;
			ultraGridColumn22.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn22.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn22.Header.VisiblePosition = 23;
			ultraGridColumn22.MinWidth = 150;
			resources.ApplyResources(ultraGridColumn22.Header, "ultraGridColumn22.Header");
			ultraGridColumn22.ForceApplyResources = "Header";
			ultraGridColumn23.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn23.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn23.Header.VisiblePosition = 22;
			ultraGridColumn23.MinWidth = 150;
			resources.ApplyResources(ultraGridColumn23.Header, "ultraGridColumn23.Header");
			ultraGridColumn23.ForceApplyResources = "Header";
			ultraGridColumn24.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn24.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn24.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn24.Header.VisiblePosition = 26;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn25.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn25.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn25.Header.VisiblePosition = 27;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn26.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn26.Header, "ultraGridColumn26.Header");
			ultraGridColumn26.Header.VisiblePosition = 8;
			ultraGridColumn26.MinWidth = 120;
			ultraGridColumn26.Width = 150;
			ultraGridColumn26.ForceApplyResources = "Header";
			resources.ApplyResources(ultraGridColumn28.Header, "ultraGridColumn28.Header");
			ultraGridColumn28.Header.VisiblePosition = 7;
			ultraGridColumn28.Width = 80;
			ultraGridColumn28.ForceApplyResources = "Header";
			ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance1.ForeColor = System.Drawing.Color.SlateBlue;
			ultraGridColumn29.CellAppearance = appearance1;
			resources.ApplyResources(ultraGridColumn29.Header, "ultraGridColumn29.Header");
			ultraGridColumn29.Header.VisiblePosition = 28;
			ultraGridColumn29.ForceApplyResources = "Header";
			ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn27.Header.VisiblePosition = 9;
			ultraGridColumn27.Width = 153;
			ultraGridColumn30.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn30.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn30.Header, "ultraGridColumn30.Header");
			ultraGridColumn30.Header.VisiblePosition = 29;
			ultraGridColumn30.Hidden = true;
			ultraGridColumn30.Width = 250;
			ultraGridColumn30.ForceApplyResources = "Header";
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn28,
            ultraGridColumn29,
            ultraGridColumn27,
            ultraGridColumn30});
			ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
			this.mGridZeiteinträge.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.mGridZeiteinträge.DisplayLayout.InterBandSpacing = 10;
			this.mGridZeiteinträge.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridZeiteinträge.DisplayLayout.MaxBandDepth = 1;
			this.mGridZeiteinträge.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridZeiteinträge.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridZeiteinträge.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridZeiteinträge.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridZeiteinträge.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridZeiteinträge.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.mGridZeiteinträge.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.mGridZeiteinträge.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridZeiteinträge.DisplayLayout.Override.RowSelectorWidth = 15;
			this.mGridZeiteinträge.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.mGridZeiteinträge.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.mGridZeiteinträge.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(this.mGridZeiteinträge, "mGridZeiteinträge");
			this.mGridZeiteinträge.Name = "mGridZeiteinträge";
			this.mGridZeiteinträge.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridZeiteinträge_InitializeRow);
			this.mGridZeiteinträge.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
			this.mGridZeiteinträge.ClickCell += new Infragistics.Win.UltraWinGrid.ClickCellEventHandler(this.mGridZeiteinträge_ClickCell);
			this.mGridZeiteinträge.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridZeiteinträge_DoubleClickRow);
			this.mGridZeiteinträge.Click += new System.EventHandler(this.mGrid_Click);
			this.mGridZeiteinträge.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mGrid_MouseDown);
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9,
            ultraDataColumn10,
            ultraDataColumn11,
            ultraDataColumn12,
            ultraDataColumn13,
            ultraDataColumn14,
            ultraDataColumn15,
            ultraDataColumn16,
            ultraDataColumn17,
            ultraDataColumn18,
            ultraDataColumn19,
            ultraDataColumn20,
            ultraDataColumn21,
            ultraDataColumn22,
            ultraDataColumn23,
            ultraDataColumn24,
            ultraDataColumn25,
            ultraDataColumn26,
            ultraDataColumn27,
            ultraDataColumn28,
            ultraDataColumn29});
			this.ultraDataSource1.Band.Key = "TZeiteintrag";
			// 
			// GridZeiteinträge2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mGridZeiteinträge);
			this.Name = "GridZeiteinträge2";
			((System.ComponentModel.ISupportInitialize)(this.mGridZeiteinträge)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
