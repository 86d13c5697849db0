
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
	partial class GridTagessummen2
	{
		private System.ComponentModel.IContainer components = null;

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
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TTagessumme", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn47 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Datum", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridTagessummen2));
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn48 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBenutzer");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn49 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SollZeit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn50 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_SollZeit");
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn51 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IstZeit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn52 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_IstZeit");
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn53 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Differenz");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn54 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Ruhezeit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn55 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Ruhezeit");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn56 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Buchungen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn57 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AktiveAuftragsbuchungen");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn58 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GleitzeitSaldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn59 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_GleitzeitSaldo");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn60 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bemerkung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn61 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TTagesprogramm");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn62 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TFeiertag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn63 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK3Saldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn64 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ÜberzeitSaldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn65 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ÜberzeitSaldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn66 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK4Saldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn67 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK5Saldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn68 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK6Saldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn69 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZK7Saldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn70 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK3Saldo");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn71 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK4Saldo");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn72 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK5Saldo");
			Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn73 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK6Saldo");
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn74 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_ZK7Saldo");
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn75 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_UrlaubsSaldo");
			Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn76 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_UrlaubsSaldo100Proz");
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn77 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TBenutzerAZModell");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn78 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FerienbezugAnDiesemTag");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn79 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FerienBezug");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn80 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FerienSaldo");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn81 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_AuftragszeitTotal");
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn82 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AuftragszeitTotal");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn83 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_BuchungsStatus");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn84 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn85 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn86 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BenutzerID");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn87 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cMitarbeiter", -1, null, 1, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn88 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("cOrgEinheit");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn89 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zustand");
			Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn90 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColAZModell");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn91 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("RegelprüfungIstErfolgt");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn92 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Plantag");
			this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.mGridTagessummen = new UltraGridEx();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridTagessummen)).BeginInit();
			this.SuspendLayout();
			// 
			// bindingSource1
			// 
			this.bindingSource1.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagessumme);
			// 
			// mGridTagessummen
			// 
			this.mGridTagessummen.DataSource = this.bindingSource1;
			ultraGridColumn47.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn47.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn47, "ultraGridColumn47");
			resources.ApplyResources(ultraGridColumn47.Header, "ultraGridColumn47.Header");
			ultraGridColumn47.Header.VisiblePosition = 1;
			ultraGridColumn47.MinWidth = 90;
			ultraGridColumn47.Width = 97;
			ultraGridColumn47.ForceApplyResources = "|Header";
			ultraGridColumn48.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn48.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn48.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn48.Header, "ultraGridColumn48.Header");
			ultraGridColumn48.Header.VisiblePosition = 3;
			ultraGridColumn48.Hidden = true;
			ultraGridColumn48.MinWidth = 150;
			ultraGridColumn48.Width = 150;
			ultraGridColumn48.ForceApplyResources = "Header";
			ultraGridColumn49.Header.VisiblePosition = 4;
			ultraGridColumn49.Hidden = true;
			ultraGridColumn50.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn50.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance1, "appearance1");
			ultraGridColumn50.CellAppearance = appearance1;
			ultraGridColumn50.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance2, "appearance2");
			ultraGridColumn50.Header.Appearance = appearance2;
			resources.ApplyResources(ultraGridColumn50.Header, "ultraGridColumn50.Header");
			ultraGridColumn50.Header.VisiblePosition = 6;
			ultraGridColumn50.MinWidth = 60;
			ultraGridColumn50.Width = 62;
			ultraGridColumn50.ForceApplyResources = "Header";
			ultraGridColumn51.Header.VisiblePosition = 7;
			ultraGridColumn51.Hidden = true;
			ultraGridColumn52.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn52.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance3, "appearance3");
			ultraGridColumn52.CellAppearance = appearance3;
			ultraGridColumn52.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance4, "appearance4");
			ultraGridColumn52.Header.Appearance = appearance4;
			resources.ApplyResources(ultraGridColumn52.Header, "ultraGridColumn52.Header");
			ultraGridColumn52.Header.VisiblePosition = 8;
			ultraGridColumn52.MinWidth = 60;
			ultraGridColumn52.Width = 62;
			ultraGridColumn52.ForceApplyResources = "Header";
			ultraGridColumn53.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn53.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance5, "appearance5");
			ultraGridColumn53.CellAppearance = appearance5;
			ultraGridColumn53.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance6, "appearance6");
			ultraGridColumn53.Header.Appearance = appearance6;
			resources.ApplyResources(ultraGridColumn53.Header, "ultraGridColumn53.Header");
			ultraGridColumn53.Header.VisiblePosition = 9;
			ultraGridColumn53.MinWidth = 60;
			ultraGridColumn53.Width = 62;
			ultraGridColumn53.ForceApplyResources = "Header";
			ultraGridColumn54.Header.VisiblePosition = 10;
			ultraGridColumn54.Hidden = true;
			ultraGridColumn55.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn55.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance7, "appearance7");
			ultraGridColumn55.CellAppearance = appearance7;
			ultraGridColumn55.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance8, "appearance8");
			ultraGridColumn55.Header.Appearance = appearance8;
			resources.ApplyResources(ultraGridColumn55.Header, "ultraGridColumn55.Header");
			ultraGridColumn55.Header.VisiblePosition = 24;
			ultraGridColumn55.MinWidth = 60;
			ultraGridColumn55.Width = 62;
			ultraGridColumn55.ForceApplyResources = "Header";
			ultraGridColumn56.Header.VisiblePosition = 44;
			ultraGridColumn56.Hidden = true;
			ultraGridColumn57.Header.VisiblePosition = 45;
			ultraGridColumn57.Hidden = true;
			ultraGridColumn58.Header.VisiblePosition = 16;
			ultraGridColumn58.Hidden = true;
			ultraGridColumn59.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn59.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance9, "appearance9");
			ultraGridColumn59.CellAppearance = appearance9;
			ultraGridColumn59.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance10, "appearance10");
			ultraGridColumn59.Header.Appearance = appearance10;
			resources.ApplyResources(ultraGridColumn59.Header, "ultraGridColumn59.Header");
			ultraGridColumn59.Header.VisiblePosition = 12;
			ultraGridColumn59.MinWidth = 60;
			ultraGridColumn59.Width = 62;
			ultraGridColumn59.ForceApplyResources = "Header";
			ultraGridColumn60.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn60.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(ultraGridColumn60.Header, "ultraGridColumn60.Header");
			ultraGridColumn60.Header.VisiblePosition = 26;
			ultraGridColumn60.MinWidth = 150;
			ultraGridColumn60.Width = 180;
			ultraGridColumn60.ForceApplyResources = "Header";
			ultraGridColumn61.Header.VisiblePosition = 22;
			ultraGridColumn61.Hidden = true;
			ultraGridColumn62.Header.VisiblePosition = 25;
			ultraGridColumn62.Hidden = true;
			ultraGridColumn63.Header.VisiblePosition = 27;
			ultraGridColumn63.Hidden = true;
			ultraGridColumn64.Header.VisiblePosition = 18;
			ultraGridColumn64.Hidden = true;
			ultraGridColumn65.Header.VisiblePosition = 20;
			ultraGridColumn65.Hidden = true;
			ultraGridColumn66.Header.VisiblePosition = 28;
			ultraGridColumn66.Hidden = true;
			ultraGridColumn67.Header.VisiblePosition = 30;
			ultraGridColumn67.Hidden = true;
			ultraGridColumn68.Header.VisiblePosition = 31;
			ultraGridColumn68.Hidden = true;
			ultraGridColumn69.Header.VisiblePosition = 32;
			ultraGridColumn69.Hidden = true;
			ultraGridColumn70.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance11, "appearance11");
			ultraGridColumn70.CellAppearance = appearance11;
			ultraGridColumn70.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance12, "appearance12");
			ultraGridColumn70.Header.Appearance = appearance12;
			ultraGridColumn70.Header.VisiblePosition = 15;
			ultraGridColumn70.Hidden = true;
			ultraGridColumn71.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance13, "appearance13");
			ultraGridColumn71.CellAppearance = appearance13;
			ultraGridColumn71.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance14, "appearance14");
			ultraGridColumn71.Header.Appearance = appearance14;
			ultraGridColumn71.Header.VisiblePosition = 17;
			ultraGridColumn71.Hidden = true;
			ultraGridColumn72.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance15, "appearance15");
			ultraGridColumn72.CellAppearance = appearance15;
			ultraGridColumn72.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance16, "appearance16");
			ultraGridColumn72.Header.Appearance = appearance16;
			ultraGridColumn72.Header.VisiblePosition = 19;
			ultraGridColumn72.Hidden = true;
			ultraGridColumn73.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance17, "appearance17");
			ultraGridColumn73.CellAppearance = appearance17;
			ultraGridColumn73.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance18, "appearance18");
			ultraGridColumn73.Header.Appearance = appearance18;
			ultraGridColumn73.Header.VisiblePosition = 21;
			ultraGridColumn73.Hidden = true;
			ultraGridColumn74.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance19, "appearance19");
			ultraGridColumn74.CellAppearance = appearance19;
			ultraGridColumn74.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance20, "appearance20");
			ultraGridColumn74.Header.Appearance = appearance20;
			ultraGridColumn74.Header.VisiblePosition = 23;
			ultraGridColumn74.Hidden = true;
			ultraGridColumn75.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn75.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance21, "appearance21");
			ultraGridColumn75.CellAppearance = appearance21;
			ultraGridColumn75.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance22, "appearance22");
			ultraGridColumn75.Header.Appearance = appearance22;
			resources.ApplyResources(ultraGridColumn75.Header, "ultraGridColumn75.Header");
			ultraGridColumn75.Header.VisiblePosition = 13;
			ultraGridColumn75.MinWidth = 90;
			ultraGridColumn75.Width = 90;
			ultraGridColumn75.ForceApplyResources = "Header";
			ultraGridColumn76.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn76.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance23, "appearance23");
			ultraGridColumn76.CellAppearance = appearance23;
			ultraGridColumn76.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance24, "appearance24");
			ultraGridColumn76.Header.Appearance = appearance24;
			resources.ApplyResources(ultraGridColumn76.Header, "ultraGridColumn76.Header");
			ultraGridColumn76.Header.VisiblePosition = 14;
			ultraGridColumn76.MinWidth = 90;
			ultraGridColumn76.Width = 90;
			ultraGridColumn76.ForceApplyResources = "Header";
			ultraGridColumn77.Header.VisiblePosition = 33;
			ultraGridColumn77.Hidden = true;
			ultraGridColumn78.Header.VisiblePosition = 34;
			ultraGridColumn78.Hidden = true;
			ultraGridColumn79.Header.VisiblePosition = 35;
			ultraGridColumn79.Hidden = true;
			ultraGridColumn80.Header.VisiblePosition = 36;
			ultraGridColumn80.Hidden = true;
			ultraGridColumn81.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn81.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			resources.ApplyResources(appearance25, "appearance25");
			ultraGridColumn81.CellAppearance = appearance25;
			ultraGridColumn81.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(appearance26, "appearance26");
			ultraGridColumn81.Header.Appearance = appearance26;
			resources.ApplyResources(ultraGridColumn81.Header, "ultraGridColumn81.Header");
			ultraGridColumn81.Header.VisiblePosition = 11;
			ultraGridColumn81.Hidden = true;
			ultraGridColumn81.MinWidth = 80;
			ultraGridColumn81.Width = 80;
			ultraGridColumn81.ForceApplyResources = "Header";
			ultraGridColumn82.Header.VisiblePosition = 37;
			ultraGridColumn82.Hidden = true;
			ultraGridColumn83.Header.VisiblePosition = 38;
			ultraGridColumn83.Hidden = true;
			ultraGridColumn84.Header.VisiblePosition = 39;
			ultraGridColumn84.Hidden = true;
			ultraGridColumn85.Header.VisiblePosition = 40;
			ultraGridColumn85.Hidden = true;
			ultraGridColumn86.Header.VisiblePosition = 41;
			ultraGridColumn86.Hidden = true;
			ultraGridColumn87.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn87.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn87.Header, "ultraGridColumn87.Header");
			ultraGridColumn87.Header.VisiblePosition = 5;
			ultraGridColumn87.MinWidth = 120;
			ultraGridColumn87.Width = 185;
			ultraGridColumn87.ForceApplyResources = "Header";
			ultraGridColumn88.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn88.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn88.Header, "ultraGridColumn88.Header");
			ultraGridColumn88.Header.VisiblePosition = 2;
			ultraGridColumn88.MinWidth = 80;
			ultraGridColumn88.Width = 104;
			ultraGridColumn88.ForceApplyResources = "Header";
			ultraGridColumn89.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			ultraGridColumn89.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			appearance27.ImageHAlign = Infragistics.Win.HAlign.Center;
			appearance27.ImageVAlign = Infragistics.Win.VAlign.Middle;
			ultraGridColumn89.CellAppearance = appearance27;
			ultraGridColumn89.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			ultraGridColumn89.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.None;
			resources.ApplyResources(ultraGridColumn89.Header, "ultraGridColumn89.Header");
			ultraGridColumn89.Header.VisiblePosition = 0;
			ultraGridColumn89.MinWidth = 40;
			ultraGridColumn89.Width = 40;
			ultraGridColumn89.ForceApplyResources = "Header";
			ultraGridColumn90.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
			ultraGridColumn90.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			resources.ApplyResources(ultraGridColumn90.Header, "ultraGridColumn90.Header");
			ultraGridColumn90.Header.VisiblePosition = 29;
			ultraGridColumn90.MinWidth = 120;
			ultraGridColumn90.Width = 180;
			ultraGridColumn90.ForceApplyResources = "Header";
			ultraGridColumn91.Header.VisiblePosition = 42;
			ultraGridColumn91.Hidden = true;
			ultraGridColumn92.Header.VisiblePosition = 43;
			ultraGridColumn92.Hidden = true;
			ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn47,
            ultraGridColumn48,
            ultraGridColumn49,
            ultraGridColumn50,
            ultraGridColumn51,
            ultraGridColumn52,
            ultraGridColumn53,
            ultraGridColumn54,
            ultraGridColumn55,
            ultraGridColumn56,
            ultraGridColumn57,
            ultraGridColumn58,
            ultraGridColumn59,
            ultraGridColumn60,
            ultraGridColumn61,
            ultraGridColumn62,
            ultraGridColumn63,
            ultraGridColumn64,
            ultraGridColumn65,
            ultraGridColumn66,
            ultraGridColumn67,
            ultraGridColumn68,
            ultraGridColumn69,
            ultraGridColumn70,
            ultraGridColumn71,
            ultraGridColumn72,
            ultraGridColumn73,
            ultraGridColumn74,
            ultraGridColumn75,
            ultraGridColumn76,
            ultraGridColumn77,
            ultraGridColumn78,
            ultraGridColumn79,
            ultraGridColumn80,
            ultraGridColumn81,
            ultraGridColumn82,
            ultraGridColumn83,
            ultraGridColumn84,
            ultraGridColumn85,
            ultraGridColumn86,
            ultraGridColumn87,
            ultraGridColumn88,
            ultraGridColumn89,
            ultraGridColumn90,
            ultraGridColumn91,
            ultraGridColumn92});
			ultraGridBand1.Expandable = false;
			ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
			ultraGridBand1.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.mGridTagessummen.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.mGridTagessummen.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.True;
			this.mGridTagessummen.DisplayLayout.InterBandSpacing = 10;
			this.mGridTagessummen.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
			this.mGridTagessummen.DisplayLayout.MaxBandDepth = 1;
			this.mGridTagessummen.DisplayLayout.MaxColScrollRegions = 1;
			this.mGridTagessummen.DisplayLayout.MaxRowScrollRegions = 1;
			this.mGridTagessummen.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
			this.mGridTagessummen.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
			this.mGridTagessummen.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.mGridTagessummen.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.mGridTagessummen.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
			this.mGridTagessummen.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
			this.mGridTagessummen.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
			this.mGridTagessummen.DisplayLayout.Override.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
			this.mGridTagessummen.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.UseColumnEditor;
			this.mGridTagessummen.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
			this.mGridTagessummen.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
			this.mGridTagessummen.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
			this.mGridTagessummen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.mGridTagessummen.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
			this.mGridTagessummen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
			this.mGridTagessummen.DisplayLayout.Override.RowSelectorWidth = 15;
			this.mGridTagessummen.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
			this.mGridTagessummen.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.mGridTagessummen.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
			this.mGridTagessummen.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
			this.mGridTagessummen.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
			this.mGridTagessummen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
			this.mGridTagessummen.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
			resources.ApplyResources(this.mGridTagessummen, "mGridTagessummen");
			this.mGridTagessummen.Name = "mGridTagessummen";
			this.mGridTagessummen._ZeileFormatieren += new UltraGridEx.ZeileFormatierenEventHandler(this.mGridTagessummen__ZeileFormatieren);
			this.mGridTagessummen.AfterRowActivate += new System.EventHandler(this.mGridTagessummen_AfterRowActivate);
			this.mGridTagessummen.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
			this.mGridTagessummen.Click += new System.EventHandler(this.mGrid_Click);
			this.mGridTagessummen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mGrid_MouseDown);
			// 
			// GridTagessummen2
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mGridTagessummen);
			this.Name = "GridTagessummen2";
			((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridTagessummen)).EndInit();
			this.ResumeLayout(false);

		}

		protected internal UltraGridEx mGridTagessummen;
		private System.Windows.Forms.BindingSource bindingSource1;
	}
}
