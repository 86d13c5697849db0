/*
 * Renders a list of employees as a paged A4 report. The data constructor checks the list, stores
 * the global data and license, and calls BerichtsFunktionen helpers with this report. It then
 * binds a flattened projection as DataSource, registers itself under a script name and runs the
 * report, so rendering happens during construction. SeitenFuss_Format fills the page footer from
 * mLizenz, mGlobaleDaten and mReport, so it relies on the data constructor having set them.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
	using Cytanex.TimeSafeZeiterfassung.Common.Daten;
	using System;
	using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
	using System.Linq;
	using System.Collections.Generic;
	using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
	using GrapeCity.ActiveReports;
	using GrapeCity.ActiveReports.SectionReportModel;
	using System.Drawing;
	using System.Collections;

	/// <summary>
	/// Summary description for MitarbeiterListe.
	/// </summary>
	public class BerichtMitarbeiter : GrapeCity.ActiveReports.SectionReport, IBericht
	{
		/// <summary>
		/// Built from the configured license key and the clock's current time, and read in the
		/// footer as the customer name source.
		/// </summary>
		public ILizenzInformation mLizenz;
		/// <summary>
		/// Keeps the caller's list unchanged for DatenQuelle.
		/// </summary>
		private List<TBenutzer> mDatasource;
		/// <summary>
		/// Points to this same instance and is set only by the data constructor, so it stays null
		/// after the parameterless constructor alone.
		/// </summary>
		private BerichtMitarbeiter mReport;
		public Cytanex.TimeSafeZeiterfassung.Common.GlobaleDaten mGlobaleDaten;

		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelName;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelFuss;
		private GrapeCity.ActiveReports.SectionReportModel.Line line1;
		private GrapeCity.ActiveReports.SectionReportModel.Label label5;
		private GrapeCity.ActiveReports.SectionReportModel.Line line6;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitel;
		public GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
		public GrapeCity.ActiveReports.SectionReportModel.ReportHeader ReportKopf;
		public GrapeCity.ActiveReports.SectionReportModel.ReportFooter ReportFuss;
		public GrapeCity.ActiveReports.SectionReportModel.PageHeader SeitenKopf;
		public GrapeCity.ActiveReports.SectionReportModel.PageFooter SeitenFuss;
		public GrapeCity.ActiveReports.SectionReportModel.GroupHeader GruppeMitarbeiterKopf;
		public GrapeCity.ActiveReports.SectionReportModel.GroupFooter GruppeMitarbeiterFuss;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mTextOrgEinheit;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mTextPersNr;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mTextRFID;
		private GrapeCity.ActiveReports.SectionReportModel.Label label1;
		private GrapeCity.ActiveReports.SectionReportModel.Label label2;
		private GrapeCity.ActiveReports.SectionReportModel.Label label3;
		/// <summary>
		/// Created hidden; the visible page count comes from mSeitenZahlen below.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mTextSeitenZahlen;
		/// <summary>
		/// Its format "{PageNumber} / {PageCount}" prints, for example, "2 / 5" on the second of
		/// five pages.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.ReportInfo mSeitenZahlen;
		private GrapeCity.ActiveReports.SectionReportModel.Picture Logo;

		/// <summary>
		/// Only builds sections and controls, and sets no data, license or global data.
		/// </summary>
		public BerichtMitarbeiter() : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Builds and runs the report at once, so a constructed instance is already rendered. An
		/// empty list throws ParameterFehlt, and any failure inside Run is rethrown as Grafikfehler
		/// with the original exception kept as the inner one.
		/// </summary>
		public BerichtMitarbeiter(List<TBenutzer> pMitarbeiter, Cytanex.TimeSafeZeiterfassung.Common.GlobaleDaten pGlobaleDaten) : this()
		{
			// A null list throws NullReferenceException here, and an empty one takes the else
			// branch.
			if (pMitarbeiter.Count > 0)
			{
				mGlobaleDaten = pGlobaleDaten;
				mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);

				this.Document.Name = "Mitarbeiter-Liste";

				BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
				
				//Bestimmung der Papiergröße 
				BerichtsFunktionen.SetzePapierGrösse(this);

				BerichtsFunktionen.AssembliesHinzufügen(this);
				
					// Flattens each employee so the detail fields can bind to plain member names
					// such as OrgEinheit. An employee whose TOrgEinheit is null gets an empty
					// OrgEinheit in this projection.
					var mitarbeiter = pMitarbeiter.Select(p => new
					{
						p,
						p._Name,
						p.PersonalNummer,
						OrgEinheit = p.TOrgEinheit?.Name,
						p.GeraeteKartenNr,
						p.GeraeteBenutzerNr
					});
				
				// ToList runs the projection once here instead of each time the report reads its
				// data.
				DataSource = mitarbeiter.ToList();

				mDatasource = pMitarbeiter;
				mReport = this;
				// Registered before Run so the report script can reach this instance under the
				// name "mReport" while pages are formatted.
				AddNamedItem("mReport", mReport);
				try
				{
					// Formats every page before the constructor returns, so all setup above must
					// come first.
					Run();
				}
				catch (System.Exception ex)
				{
					// The message of the caught exception is passed on so the caller can still see
					// the cause.
					throw new FacException(FacException.ExDetail.Grafikfehler, ex.Message, ex);
				}
			}
			else
			{
				throw new FacException(FacException.ExDetail.ParameterFehlt, Name, null);
			}
		}
	
	/// <summary>
	/// Writes into the label named mLabelFuss inside the passed report's page footer.
	/// </summary>
	public void SeitenFuss_Format(Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte.BerichtMitarbeiter rpt)
        {
			// Footer parts are the customer name, the logged-in employee and the current time.
			// Null parts are dropped before joining, so with no one logged in the text reads
			// "customer, time" and has no empty gap.
			List<string> lizenzInfo = new List<string>(){mReport.mLizenz.KundenName, mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name, mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm")};

			// For parts "K", null, "T" the result is "K, T".
			string footerText = String.Join(", ", lizenzInfo.Where(o => o != null));
			
			((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = footerText;
            
        }
        
		/// <summary>
		/// Returns the employee list as passed in, not the flattened rows bound to DataSource.
		/// </summary>
		public System.Collections.IList DatenQuelle
		{
			// Null when only the parameterless constructor ran.
			get { return mDatasource; }
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sections print in the order they are added. Print width 7.086615 plus both margins of
		/// 0.5902778 gives 8.267716, the A4 paper width set here. The group footer's NewPage.After
		/// starts a new page once the group ends.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtMitarbeiter));
			this.mLabelName = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mTextOrgEinheit = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mTextPersNr = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mTextRFID = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelFuss = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label2 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mTextSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
			this.Logo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
			this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.ReportKopf = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
			this.ReportFuss = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
			this.SeitenKopf = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
			this.SeitenFuss = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
			this.GruppeMitarbeiterKopf = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
			this.GruppeMitarbeiterFuss = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.mLabelName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextOrgEinheit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextPersNr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextRFID)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// mLabelName
			// 
			this.mLabelName.CanGrow = false;
			this.mLabelName.DataField = "_Name";
			resources.ApplyResources(this.mLabelName, "mLabelName");
			this.mLabelName.Name = "mLabelName";
			// 
			// mTextOrgEinheit
			// 
			this.mTextOrgEinheit.CanGrow = false;
			this.mTextOrgEinheit.DataField = "OrgEinheit";
			resources.ApplyResources(this.mTextOrgEinheit, "mTextOrgEinheit");
			this.mTextOrgEinheit.Name = "mTextOrgEinheit";
			// 
			// mTextPersNr
			// 
			this.mTextPersNr.CanGrow = false;
			this.mTextPersNr.DataField = "Personalnummer";
			resources.ApplyResources(this.mTextPersNr, "mTextPersNr");
			this.mTextPersNr.Name = "mTextPersNr";
			// 
			// mTextRFID
			// 
			this.mTextRFID.CanGrow = false;
			this.mTextRFID.DataField = "GeraeteKartenNr";
			resources.ApplyResources(this.mTextRFID, "mTextRFID");
			this.mTextRFID.Name = "mTextRFID";
			// 
			// mLabelFuss
			// 
			resources.ApplyResources(this.mLabelFuss, "mLabelFuss");
			this.mLabelFuss.Name = "mLabelFuss";
			// 
			// line1
			// 
			resources.ApplyResources(this.line1, "line1");
			this.line1.LineWeight = 1F;
			this.line1.Name = "line1";
			this.line1.X1 = 0F;
			this.line1.X2 = 7.086611F;
			this.line1.Y1 = 0F;
			this.line1.Y2 = 0F;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// line6
			// 
			resources.ApplyResources(this.line6, "line6");
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.X1 = 0.03937008F;
			this.line6.X2 = 7.086615F;
			this.line6.Y1 = 0.8661418F;
			this.line6.Y2 = 0.8661418F;
			// 
			// mLabelTitel
			// 
			resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
			this.mLabelTitel.Name = "mLabelTitel";
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// mTextSeitenZahlen
			// 
			resources.ApplyResources(this.mTextSeitenZahlen, "mTextSeitenZahlen");
			this.mTextSeitenZahlen.Name = "mTextSeitenZahlen";
			this.mTextSeitenZahlen.Visible = false;
			// 
			// mSeitenZahlen
			// 
			this.mSeitenZahlen.FormatString = "{PageNumber} / {PageCount}";
			resources.ApplyResources(this.mSeitenZahlen, "mSeitenZahlen");
			this.mSeitenZahlen.Name = "mSeitenZahlen";
			// 
			// Logo
			// 
			resources.ApplyResources(this.Logo, "Logo");
			this.Logo.ImageBytes = null;
			this.Logo.LineColor = System.Drawing.Color.FromArgb(255, 255, 255);
			this.Logo.Name = "Logo";
			this.Logo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
			// 
			// Detail
			// 
			this.Detail.CanShrink = true;
			this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelName,
            this.mTextOrgEinheit,
            this.mTextPersNr,
            this.mTextRFID});
			this.Detail.Height = 0.21875F;
			this.Detail.KeepTogether = true;
			this.Detail.Name = "Detail";
			// 
			// ReportKopf
			// 
			this.ReportKopf.Height = 0F;
			this.ReportKopf.Name = "ReportKopf";
			// 
			// ReportFuss
			// 
			this.ReportFuss.CanShrink = true;
			this.ReportFuss.Height = 0F;
			this.ReportFuss.Name = "ReportFuss";
			// 
			// SeitenKopf
			// 
			this.SeitenKopf.Height = 0F;
			this.SeitenKopf.Name = "SeitenKopf";
			// 
			// SeitenFuss
			// 
			this.SeitenFuss.CanShrink = true;
			this.SeitenFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelFuss,
            this.line1,
            this.mTextSeitenZahlen,
            this.mSeitenZahlen});
			this.SeitenFuss.Height = 0.1979167F;
			this.SeitenFuss.Name = "SeitenFuss";
			// 
			// GruppeMitarbeiterKopf
			// 
			this.GruppeMitarbeiterKopf.CanShrink = true;
			this.GruppeMitarbeiterKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label5,
            this.line6,
            this.mLabelTitel,
            this.label1,
            this.label2,
            this.label3,
            this.Logo});
			this.GruppeMitarbeiterKopf.Height = 0.90625F;
			this.GruppeMitarbeiterKopf.KeepTogether = true;
			this.GruppeMitarbeiterKopf.Name = "GruppeMitarbeiterKopf";
			// 
			// GruppeMitarbeiterFuss
			// 
			this.GruppeMitarbeiterFuss.ColumnLayout = false;
			this.GruppeMitarbeiterFuss.Height = 0F;
			this.GruppeMitarbeiterFuss.KeepTogether = true;
			this.GruppeMitarbeiterFuss.Name = "GruppeMitarbeiterFuss";
			this.GruppeMitarbeiterFuss.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
			// 
			// BerichtMitarbeiter
			// 
			this.MasterReport = false;
			this.PageSettings.DefaultPaperSize = false;
			this.PageSettings.Margins.Bottom = 0.4333333F;
			this.PageSettings.Margins.Left = 0.5902778F;
			this.PageSettings.Margins.Right = 0.5902778F;
			this.PageSettings.Margins.Top = 0.4333333F;
			this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
			this.PageSettings.PaperHeight = 11.69291F;
			this.PageSettings.PaperKind = GrapeCity.ActiveReports.Printing.PaperKind.A4;
			this.PageSettings.PaperWidth = 8.267716F;
			this.PrintWidth = 7.086615F;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(this.ReportKopf);
			this.Sections.Add(this.SeitenKopf);
			this.Sections.Add(this.GruppeMitarbeiterKopf);
			this.Sections.Add(this.Detail);
			this.Sections.Add(this.GruppeMitarbeiterFuss);
			this.Sections.Add(this.SeitenFuss);
			this.Sections.Add(this.ReportFuss);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; color: Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.mLabelName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextOrgEinheit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextPersNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextRFID)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}
	}
}
