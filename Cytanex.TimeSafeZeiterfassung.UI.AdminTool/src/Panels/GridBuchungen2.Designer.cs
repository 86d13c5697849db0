namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	partial class GridBuchungen2
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Vom Komponenten-Designer generierter Code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Datum");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Dauer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Erstellt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FehlerKommentar");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Geht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Kommt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LetzteAenderung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TBuchungsArt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TFehlerArt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn10 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TBenutzer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn11 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("VisiertDurch");
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TBuchung", -1);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridBuchungen2));
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DatumDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kommt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Geht");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dauer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Erstellt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FehlerArtID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BuchungsArtID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AbschlussID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FehlerKommentar");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FehlerQuittiertAm");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteÄnderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteÄderungUnterdrücken");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GelöschtDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Geloescht");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AntragsID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("visiert_durch");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("visierungs_status");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ArbeitsschrittID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuftragID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KostenstelleID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAbschlussDB");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Antrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TArbeitsschritt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAuftrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBenutzer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBuchungsArt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TFehlerArt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TKostenstelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Datum", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Descending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Originaldatum");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Dauer");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn34 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HatStartUndStop");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn35 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BerechneteDauer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn36 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Geht");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn37 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Kommt");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn38 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn39 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TAbschluss");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn40 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_BuchungsStatus");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn41 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Tagessumme");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn42 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VisierungsStatus");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn43 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VisiertDurch");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn44 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Auftrag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn45 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kostenstelle");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn46 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Arbeitsschritt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mitarbeiter");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AufArbKst");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zustand");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColBlockiert");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cMitarbeiter", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cBuchungsart");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cFehlerart");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cOrgeinheit");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn12 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Id");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn13 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("DatumDB");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn14 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Kommt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn15 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Geht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn16 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Dauer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn17 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Erstellt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn18 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BenutzerID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn19 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FehlerArtID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn20 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BuchungsArtID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn21 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AbschlussID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn22 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FehlerKommentar");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn23 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("FehlerQuittiertAm");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn24 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LetzteÄnderung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn25 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LetzteÄderungUnterdrücken");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn26 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("GelöschtDB");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn27 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Geloescht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn28 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AntragsID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn29 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("visiert_durch");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn30 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("visierungs_status");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn31 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ArbeitsschrittID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn32 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AuftragID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn33 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("KostenstelleID");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn34 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAbschlussDB");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn35 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Antrag");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn36 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TArbeitsschritt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn37 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAuftrag");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn38 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TBenutzer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn39 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TBuchungsArt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn40 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TFehlerArt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn41 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TKostenstelle");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn42 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Datum");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn43 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Originaldatum");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn44 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Dauer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn45 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("HatStartUndStop");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn46 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("BerechneteDauer");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn47 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Geht");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn48 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_Kommt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn49 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("LetzteAenderung");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn50 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("TAbschluss");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn51 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("_BuchungsStatus");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn52 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Tagessumme");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn53 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("VisierungsStatus");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn54 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("VisiertDurch");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn55 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Auftrag");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn56 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Kostenstelle");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn57 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Arbeitsschritt");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn58 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Mitarbeiter");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn59 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("AufArbKst");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn60 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Instanz");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn61 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Zustand");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn62 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ColBlockiert");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn63 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cMitarbeiter");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn64 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cBuchungsart");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn65 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cFehlerart");
			Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn66 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("cOrgeinheit");
			this.DataSourceFürDesign = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			this.mGridBuchungen = new UltraGridEx();
			this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.DataSourceFürDesign)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridBuchungen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
			this.SuspendLayout();
			// 
			// DataSourceFürDesign
			// 
			ultraDataColumn10.DataType = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBenutzer);
			this.DataSourceFürDesign.Band.Columns.AddRange(new object[] {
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
			ultraDataColumn11});
			this.DataSourceFürDesign.Band.Key = "TBuchung";
			// 
			// mGridBuchungen
			// 
			this.mGridBuchungen.DataSource = this.ultraDataSource1;
			ultraGridColumn1.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn1.Header.VisiblePosition = 3;
			ultraGridColumn1.Hidden = true;
			ultraGridColumn2.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Hidden = true;
			ultraGridColumn3.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn3.Header.VisiblePosition = 39;
			ultraGridColumn3.Hidden = true;
			ultraGridColumn4.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn4.Header.VisiblePosition = 28;
			ultraGridColumn4.Hidden = true;
			ultraGridColumn5.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn5.Header.VisiblePosition = 11;
			ultraGridColumn5.Hidden = true;
			ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn6.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			resources.ApplyResources(ultraGridColumn6, "ultraGridColumn7");
			resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn7.Header");
			ultraGridColumn6.Header.VisiblePosition = 38;
			ultraGridColumn6.MinWidth = 90;
			ultraGridColumn6.RowLayoutColumnInfo.OriginX = 20;
			ultraGridColumn6.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn6.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn6.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn6.Width = 90;
			ultraGridColumn6.ForceApplyResources = "|Header";
			ultraGridColumn7.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn7.Header.VisiblePosition = 46;
			ultraGridColumn7.Hidden = true;
			ultraGridColumn8.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn8.Header.VisiblePosition = 9;
			ultraGridColumn8.Hidden = true;
			ultraGridColumn9.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn9.Header.VisiblePosition = 47;
			ultraGridColumn9.Hidden = true;
			ultraGridColumn10.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn10.Header.VisiblePosition = 12;
			ultraGridColumn10.Hidden = true;
			ultraGridColumn11.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn11.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn12.Header");
			ultraGridColumn11.Header.VisiblePosition = 36;
			ultraGridColumn11.MinWidth = 25;
			ultraGridColumn11.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn11.Width = 200;
			ultraGridColumn11.ForceApplyResources = "Header";
			ultraGridColumn12.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn12.Header.VisiblePosition = 21;
			ultraGridColumn12.Hidden = true;
			ultraGridColumn13.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn13.Header.VisiblePosition = 16;
			ultraGridColumn13.Hidden = true;
			ultraGridColumn14.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn14.Header.VisiblePosition = 0;
			ultraGridColumn14.Hidden = true;
			ultraGridColumn15.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn15.Header.VisiblePosition = 19;
			ultraGridColumn15.Hidden = true;
			ultraGridColumn16.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn16.Header.VisiblePosition = 37;
			ultraGridColumn16.Hidden = true;
			ultraGridColumn17.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn17.Header.VisiblePosition = 22;
			ultraGridColumn17.Hidden = true;
			ultraGridColumn18.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn18.Header.VisiblePosition = 24;
			ultraGridColumn18.Hidden = true;
			ultraGridColumn19.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn19.Header.VisiblePosition = 26;
			ultraGridColumn19.Hidden = true;
			ultraGridColumn20.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn20.Header.VisiblePosition = 29;
			ultraGridColumn20.Hidden = true;
			ultraGridColumn21.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn21.Header.VisiblePosition = 30;
			ultraGridColumn21.Hidden = true;
			ultraGridColumn22.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn22.Header.VisiblePosition = 32;
			ultraGridColumn22.Hidden = true;
			ultraGridColumn23.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn23.Header.VisiblePosition = 34;
			ultraGridColumn23.Hidden = true;
			ultraGridColumn24.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(ultraGridColumn24.Header, "ultraGridColumn25.Header");
			ultraGridColumn24.Header.VisiblePosition = 49;
			ultraGridColumn24.Hidden = true;
			ultraGridColumn24.ForceApplyResources = "Header";
			ultraGridColumn25.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn25.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn25.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn25.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			ultraGridColumn25.Header.VisiblePosition = 54;
			ultraGridColumn25.Hidden = true;
			ultraGridColumn26.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn26.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn26.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn26.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			ultraGridColumn26.Header.VisiblePosition = 51;
			ultraGridColumn26.Hidden = true;
			ultraGridColumn27.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn27.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn27.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn27.Header, "ultraGridColumn28.Header");
			ultraGridColumn27.Header.VisiblePosition = 10;
			ultraGridColumn27.Hidden = true;
			ultraGridColumn27.MinWidth = 150;
			ultraGridColumn27.Width = 150;
			ultraGridColumn27.ForceApplyResources = "Header";
			ultraGridColumn28.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn28.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			resources.ApplyResources(ultraGridColumn28.Header, "ultraGridColumn29.Header");
			ultraGridColumn28.Header.VisiblePosition = 20;
			ultraGridColumn28.Hidden = true;
			ultraGridColumn28.MinWidth = 100;
			ultraGridColumn28.Width = 100;
			ultraGridColumn28.ForceApplyResources = "Header";
			ultraGridColumn29.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn29.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn29.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn29.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			resources.ApplyResources(ultraGridColumn29.Header, "ultraGridColumn30.Header");
			ultraGridColumn29.Header.VisiblePosition = 33;
			ultraGridColumn29.Hidden = true;
			ultraGridColumn29.MinWidth = 150;
			ultraGridColumn29.Width = 150;
			ultraGridColumn29.ForceApplyResources = "Header";
			ultraGridColumn30.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn30.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn30.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			ultraGridColumn30.Header.VisiblePosition = 41;
			ultraGridColumn30.Hidden = true;
			resources.ApplyResources(ultraGridColumn30.Header, "ultraGridColumn31.Header");
			ultraGridColumn30.ForceApplyResources = "Header";
			ultraGridColumn31.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn31.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn31, "ultraGridColumn32");
			resources.ApplyResources(ultraGridColumn31.Header, "ultraGridColumn32.Header");
			ultraGridColumn31.Header.VisiblePosition = 5;
			ultraGridColumn31.MinWidth = 90;
			ultraGridColumn31.RowLayoutColumnInfo.OriginX = 2;
			ultraGridColumn31.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn31.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn31.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn31.Width = 90;
			ultraGridColumn31.ForceApplyResources = "|Header";
			ultraGridColumn32.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn32.Header.VisiblePosition = 7;
			ultraGridColumn32.Hidden = true;
			ultraGridColumn33.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(appearance1, "appearance1");
			ultraGridColumn33.CellAppearance = appearance1;
			ultraGridColumn33.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridColumn33.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			resources.ApplyResources(appearance2, "appearance2");
			ultraGridColumn33.Header.Appearance = appearance2;
			resources.ApplyResources(ultraGridColumn33.Header, "ultraGridColumn34.Header");
			ultraGridColumn33.Header.VisiblePosition = 18;
			ultraGridColumn33.MinWidth = 55;
			ultraGridColumn33.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn33.RowLayoutColumnInfo.OriginX = 8;
			ultraGridColumn33.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn33.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn33.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn33.Width = 55;
			ultraGridColumn33.ForceApplyResources = "Header";
			ultraGridColumn34.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn34.Header.VisiblePosition = 8;
			ultraGridColumn34.Hidden = true;
			ultraGridColumn35.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn35.Header.VisiblePosition = 15;
			ultraGridColumn35.Hidden = true;
			ultraGridColumn36.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(appearance3, "appearance3");
			ultraGridColumn36.CellAppearance = appearance3;
			ultraGridColumn36.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridColumn36.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			resources.ApplyResources(appearance4, "appearance4");
			ultraGridColumn36.Header.Appearance = appearance4;
			resources.ApplyResources(ultraGridColumn36.Header, "ultraGridColumn37.Header");
			ultraGridColumn36.Header.VisiblePosition = 17;
			ultraGridColumn36.MinWidth = 55;
			ultraGridColumn36.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn36.RowLayoutColumnInfo.OriginX = 6;
			ultraGridColumn36.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn36.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn36.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn36.Width = 55;
			ultraGridColumn36.ForceApplyResources = "Header";
			ultraGridColumn37.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			resources.ApplyResources(appearance5, "appearance5");
			ultraGridColumn37.CellAppearance = appearance5;
			ultraGridColumn37.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			ultraGridColumn37.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Edit;
			resources.ApplyResources(appearance6, "appearance6");
			ultraGridColumn37.Header.Appearance = appearance6;
			resources.ApplyResources(ultraGridColumn37.Header, "ultraGridColumn38.Header");
			ultraGridColumn37.Header.VisiblePosition = 14;
			ultraGridColumn37.MinWidth = 55;
			ultraGridColumn37.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
			ultraGridColumn37.RowLayoutColumnInfo.OriginX = 4;
			ultraGridColumn37.RowLayoutColumnInfo.OriginY = 0;
			ultraGridColumn37.RowLayoutColumnInfo.SpanX = 2;
			ultraGridColumn37.RowLayoutColumnInfo.SpanY = 2;
			ultraGridColumn37.Width = 55;
			ultraGridColumn37.ForceApplyResources = "Header";
			ultraGridColumn38.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn38.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn38.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn38.Header, "ultraGridColumn39.Header");
			ultraGridColumn38.Header.VisiblePosition = 42;
			ultraGridColumn38.MinWidth = 100;
			ultraGridColumn38.ForceApplyResources = "Header";
			ultraGridColumn39.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn39.Header.VisiblePosition = 43;
			ultraGridColumn39.Hidden = true;
			ultraGridColumn40.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn40.Header.VisiblePosition = 45;
			ultraGridColumn40.Hidden = true;
			ultraGridColumn41.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn41.Header.VisiblePosition = 48;
			ultraGridColumn41.Hidden = true;
			ultraGridColumn42.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn42.Header.VisiblePosition = 50;
			ultraGridColumn42.Hidden = true;
			ultraGridColumn43.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn43.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn43.Header, "ultraGridColumn44.Header");
			ultraGridColumn43.Header.VisiblePosition = 40;
			ultraGridColumn43.MinWidth = 125;
			ultraGridColumn43.Width = 125;
			ultraGridColumn43.ForceApplyResources = "Header";
			ultraGridColumn44.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn44.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn44.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			resources.ApplyResources(ultraGridColumn44.Header, "ultraGridColumn45.Header");
			ultraGridColumn44.Header.VisiblePosition = 23;
			ultraGridColumn44.Hidden = true;
			ultraGridColumn44.ForceApplyResources = "Header";
			ultraGridColumn45.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn45.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn45.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			resources.ApplyResources(ultraGridColumn45.Header, "ultraGridColumn46.Header");
			ultraGridColumn45.Header.VisiblePosition = 27;
			ultraGridColumn45.Hidden = true;
			ultraGridColumn45.ForceApplyResources = "Header";
			ultraGridColumn46.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn46.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn46.CellDisplayStyle = Infragistics.Win.UltraWinGrid.CellDisplayStyle.PlainText;
			resources.ApplyResources(ultraGridColumn46.Header, "ultraGridColumn47.Header");
			ultraGridColumn46.Header.VisiblePosition = 25;
			ultraGridColumn46.Hidden = true;
			ultraGridColumn46.ForceApplyResources = "Header";
			ultraGridColumn47.Header.VisiblePosition = 52;
			ultraGridColumn47.Hidden = true;
			resources.ApplyResources(ultraGridColumn48.Header, "ultraGridColumn49.Header");
			ultraGridColumn48.Header.VisiblePosition = 53;
			ultraGridColumn48.Hidden = true;
			ultraGridColumn48.ForceApplyResources = "Header";
			ultraGridColumn49.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn49.Header.VisiblePosition = 44;
			ultraGridColumn49.Hidden = true;
			ultraGridColumn50.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn50.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance7.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn50.CellAppearance = appearance7;
			ultraGridColumn50.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn50.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.None;
			resources.ApplyResources(ultraGridColumn50.Header, "ultraGridColumn51.Header");
			ultraGridColumn50.Header.VisiblePosition = 2;
			ultraGridColumn50.MaxWidth = 40;
			ultraGridColumn50.MinWidth = 40;
			ultraGridColumn50.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.Image;
			ultraGridColumn50.ForceApplyResources = "Header";
			ultraGridColumn51.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn51.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			appearance8.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance8.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn51.CellAppearance = appearance8;
			ultraGridColumn51.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn51.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.None;
			resources.ApplyResources(ultraGridColumn51.Header, "ultraGridColumn52.Header");
			ultraGridColumn51.Header.VisiblePosition = 4;
			ultraGridColumn51.MaxWidth = 40;
			ultraGridColumn51.MinWidth = 40;
			ultraGridColumn51.ForceApplyResources = "Header";
			ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn52.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn52.Header, "ultraGridColumn53.Header");
			ultraGridColumn52.Header.VisiblePosition = 13;
			ultraGridColumn52.MinWidth = 150;
			ultraGridColumn52.Width = 180;
			ultraGridColumn52.ForceApplyResources = "Header";
			ultraGridColumn53.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn53.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn53.Header, "ultraGridColumn54.Header");
			ultraGridColumn53.Header.VisiblePosition = 31;
			ultraGridColumn53.MinWidth = 100;
			ultraGridColumn53.Width = 180;
			ultraGridColumn53.ForceApplyResources = "Header";
			ultraGridColumn54.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn54.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn54.CellMultiLine = Infragistics.Win.DefaultableBoolean.True;
			resources.ApplyResources(ultraGridColumn54.Header, "ultraGridColumn55.Header");
			ultraGridColumn54.Header.VisiblePosition = 35;
			ultraGridColumn54.MinWidth = 150;
			ultraGridColumn54.Width = 180;
			ultraGridColumn54.ForceApplyResources = "Header";
			ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
			ultraGridColumn55.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn55.Header, "ultraGridColumn86.Header");
			ultraGridColumn55.Header.VisiblePosition = 6;
			ultraGridColumn55.MinWidth = 40;
			ultraGridColumn55.Width = 80;
			ultraGridColumn55.ForceApplyResources = "Header";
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
			ultraGridColumn27,
			ultraGridColumn28,
			ultraGridColumn29,
			ultraGridColumn30,
			ultraGridColumn31,
			ultraGridColumn32,
			ultraGridColumn33,
			ultraGridColumn34,
			ultraGridColumn35,
			ultraGridColumn36,
			ultraGridColumn37,
			ultraGridColumn38,
			ultraGridColumn39,
			ultraGridColumn40,
			ultraGridColumn41,
			ultraGridColumn42,
			ultraGridColumn43,
			ultraGridColumn44,
			ultraGridColumn45,
			ultraGridColumn46,
			ultraGridColumn47,
			ultraGridColumn48,
			ultraGridColumn49,
			ultraGridColumn50,
			ultraGridColumn51,
			ultraGridColumn52,
			ultraGridColumn53,
			ultraGridColumn54,
			ultraGridColumn55});
			ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
			this.mGridBuchungen.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.mGridBuchungen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
			this.mGridBuchungen.DisplayLayout.GroupByBox.Style = Infragistics.Win.UltraWinGrid.GroupByBoxStyle.Compact;
			this.mGridBuchungen.DisplayLayout.InterBandSpacing = 10;
			this.mGridBuchungen.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridBuchungen.DisplayLayout.MaxBandDepth = 1;
			this.mGridBuchungen.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridBuchungen.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridBuchungen.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridBuchungen.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridBuchungen.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.mGridBuchungen.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridBuchungen.DisplayLayout.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.False;
			this.mGridBuchungen.DisplayLayout.Override.GroupByRowDescriptionMask = resources.GetString("resource.GroupByRowDescriptionMask");
			this.mGridBuchungen.DisplayLayout.Override.GroupByRowExpansionStyle = Infragistics.Win.UltraWinGrid.GroupByRowExpansionStyle.Disabled;
			this.mGridBuchungen.DisplayLayout.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
			this.mGridBuchungen.DisplayLayout.Override.GroupByRowPadding = 4;
			this.mGridBuchungen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.mGridBuchungen.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.mGridBuchungen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridBuchungen.DisplayLayout.Override.RowSelectorWidth = 15;
			this.mGridBuchungen.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.mGridBuchungen.DisplayLayout.Override.RowSizingAutoMaxLines = 1;
			this.mGridBuchungen.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.None;
			this.mGridBuchungen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.mGridBuchungen.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			this.mGridBuchungen.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
			resources.ApplyResources(this.mGridBuchungen, "mGridBuchungen");
			this.mGridBuchungen.Name = "mGridBuchungen";
			this.mGridBuchungen.SyncWithCurrencyManager = false;
			this.mGridBuchungen.AfterRowActivate += new System.EventHandler(this.mGridBuchungen_AfterRowActivate);
			this.mGridBuchungen.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridBuchungen_AfterRowUpdate);
			this.mGridBuchungen.BeforeCellActivate += new Infragistics.Win.UltraWinGrid.CancelableCellEventHandler(this.mGridBuchungen_BeforeCellActivate);
			this.mGridBuchungen.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGridBuchungen_BeforeEnterEditMode);
			this.mGridBuchungen.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
			this.mGridBuchungen.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridBuchungen_DoubleClickRow);
			this.mGridBuchungen.Click += new System.EventHandler(this.mGrid_Click);
			this.mGridBuchungen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mGridBuchungen_MouseDown);
			// 
			// ultraDataSource1
			// 
			this.ultraDataSource1.Band.Columns.AddRange(new object[] {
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
			ultraDataColumn29,
			ultraDataColumn30,
			ultraDataColumn31,
			ultraDataColumn32,
			ultraDataColumn33,
			ultraDataColumn34,
			ultraDataColumn35,
			ultraDataColumn36,
			ultraDataColumn37,
			ultraDataColumn38,
			ultraDataColumn39,
			ultraDataColumn40,
			ultraDataColumn41,
			ultraDataColumn42,
			ultraDataColumn43,
			ultraDataColumn44,
			ultraDataColumn45,
			ultraDataColumn46,
			ultraDataColumn47,
			ultraDataColumn48,
			ultraDataColumn49,
			ultraDataColumn50,
			ultraDataColumn51,
			ultraDataColumn52,
			ultraDataColumn53,
			ultraDataColumn54,
			ultraDataColumn55,
			ultraDataColumn56,
			ultraDataColumn57,
			ultraDataColumn58,
			ultraDataColumn59,
			ultraDataColumn60,
			ultraDataColumn61,
			ultraDataColumn62,
			ultraDataColumn63,
			ultraDataColumn64,
			ultraDataColumn65,
			ultraDataColumn66});
			this.ultraDataSource1.Band.Key = "TBuchung";
			// 
			// GridBuchungen2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mGridBuchungen);
			this.Name = "GridBuchungen2";
			((System.ComponentModel.ISupportInitialize)(this.DataSourceFürDesign)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridBuchungen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private Infragistics.Win.UltraWinDataSource.UltraDataSource DataSourceFürDesign;
		private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
		internal UltraGridEx mGridBuchungen;
	}
}
