/*
 * Builds and immediately runs a section report that pages bookings by employee and prints, in each
 * employee's group footer, a sub-report of that employee's summed durations per booking type. The
 * constructor sorts the bookings, wraps them as rows, loads the layout, exposes itself to the
 * report script and runs the report. While the report runs, the group header records the current
 * employee and the group footer builds that employee's sub-report from the shared sorted list. The
 * page footer writes the licensee, the logged-in employee and the current time, and each
 * employee's footer starts a new page after it.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;

using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;

using DDCssLib;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

// ReSharper disable once CheckNamespace
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
	/// <summary>
	/// Summary description for BerichtSummenProBuchungsartGruppiert.
	/// </summary>
	public class BerichtSummenProBuchungsartGruppiertMA : SectionReport, IBericht
	{
		// ReSharper disable InconsistentNaming
		public ILizenzInformation mLizenz;
		public string mZeitraum;
		public TBenutzer mAktuellerBenutzer;
		public TBuchung mAktuelleBuchung;
		public TBuchung mLetzteBuchung;
		private BerichtSummenProBuchungsartGruppiertMA mReport;
		/// <summary>
		/// The sorted list is shared by the data source, every per-group sub-report and
		/// DatenQuelle.
		/// </summary>
		private List<TBuchung> mBuchungen;
		public GlobaleDaten mGlobaleDaten;
		private Label mLabelFuss;
		private Line line1;
		private Line line6;
		private Label lblMonth;
		private Label mLabelZeitraum;
		private Label mLabelTitel;
		private Label mLabelTitelBenutzerName;
		public Detail Detail;
		public ReportHeader ReportKopf;
		public ReportFooter ReportFuss;
		public PageHeader SeitenKopf;
		public PageFooter SeitenFuss;
		public GroupHeader GruppeMitarbeiterKopf;
		public GroupFooter GruppeMitarbeiterFuss;
		private Label mLabelPersNrTitel;
		private Label mLabelPersNr;

		public SubReport mUnterberichtSummenBuchungsart;
		private TextBox mTextSeitenZahlen;
		private ReportInfo mSeitenZahlen;
		private Picture Logo;
		// ReSharper restore InconsistentNaming

		/// <summary>
		/// Leerer Berichtskonstruktor
		/// </summary>
		public BerichtSummenProBuchungsartGruppiertMA()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Run is called inside the constructor, so a constructed instance is already rendered;
		/// pVon and pBis only feed the period text.
		/// </summary>
		public BerichtSummenProBuchungsartGruppiertMA(List<TBuchung> pBuchungen, DateTime pVon, DateTime pBis, GlobaleDaten pGlobaleDaten) : this()
		{
			// The period text, license and layout are only set up when there is at least one
			// booking.
			if (pBuchungen.Count > 0)
			{
				mZeitraum = string.Format("{0} - {1}", pVon.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag), pBis.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag));
				mGlobaleDaten = pGlobaleDaten;
				// The license object is read later by SeitenFuss_Format for the customer name in
				// the page footer.
				mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);

				Document.Name = "Summen pro Buchungsart nach Mitarbeiter";
				BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
				BerichtsFunktionen.SetzePapierGrösse(this);
				BerichtsFunktionen.AssembliesHinzufügen(this);

				// Sorting by user name first keeps each employee's bookings contiguous, which the
				// group header keyed on BenutzerID needs; otherwise one employee could start
				// several groups and pages.
				mBuchungen = pBuchungen.OrderBy(lBu => lBu.TBenutzer._Name).ThenBy(lBu => lBu.Datum).ThenBy(lBu => lBu.Kommt).ToList(); ;
				// Rows are wrapped so the report fields "Instanz" and "BenutzerID" resolve to
				// properties; the group break reads BenutzerID from the wrapper.
				DataSource = mBuchungen.Select(x => new Wrapper(x)).ToList();

				mReport = this;
				// Registering this instance as "mReport" makes it reachable from the report
				// script, which calls the *_Format handlers with it.
				AddNamedItem("mReport", mReport);

				try
				{
					Run();
				}
				catch (Exception e)
				{
					// A FacException wrapped by the report engine is rethrown unwrapped so callers
					// see the original detail; anything else becomes an export error.
					if (e.InnerException is FacException)
					{
						throw e.InnerException;
					}

					throw new FacException(FacException.ExDetail.RPX_Exportfehler, e.Message, e);
				}
			}
			else
			{
				// An empty booking list is rejected before any layout is loaded or run.
				throw new FacException(FacException.ExDetail.RPX_Datenquelle_Leer,  Name, null);
			}
		}

		/// <summary>
		/// The control is looked up by its name, which must match the Name given to it in
		/// InitializeComponent.
		/// </summary>
		public void mReportStart(BerichtSummenProBuchungsartGruppiertMA rpt)
		{
			rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"].Left = 0;
			// Stretches the sub-report over the full print width before the first group is laid
			// out.
			rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"].Width = rpt.PrintWidth;
		}

		public void Detail_Format(BerichtSummenProBuchungsartGruppiertMA rpt)
		{
			// Fields["Instanz"] resolves to the Wrapper's Instanz property, so the cast yields the
			// row's booking.
			mAktuelleBuchung = (TBuchung)Fields["Instanz"].Value;

			if (mLetzteBuchung == null)
			{
				mLetzteBuchung = mAktuelleBuchung;
			}
		}

		public void GruppeMitarbeiterKopf_Format(BerichtSummenProBuchungsartGruppiertMA rpt)
		{
			mAktuelleBuchung = (TBuchung)Fields["Instanz"].Value;
			// The group's employee is captured here so the footer can build the sub-report for the
			// same employee.
			mAktuellerBenutzer = mAktuelleBuchung.TBenutzer;
		}

		/// <summary>
		/// A new sub-report is built at every group footer, from the whole sorted list and the
		/// employee captured by the group header. Its print width is then set from the control
		/// width that mReportStart stretched to the full print width.
		/// </summary>
		public void GruppeMitarbeiterFuss_Format(BerichtSummenProBuchungsartGruppiertMA rpt)
		{
			((SubReport)rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"]).Report = (SectionReport)FacBerichte.LiefereUnterBerichtSummenProBuchungsart(mBuchungen, mAktuellerBenutzer, mGlobaleDaten);
			((SubReport)rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"]).Report.PrintWidth = mUnterberichtSummenBuchungsart.Width;
		}

		/// <summary>
		/// Recomputed on each read. GroupBy keeps first-seen order, so the entries follow the
		/// name-sorted order of mBuchungen.
		/// </summary>
		public IList DatenQuelle
		{
			get
			{
				// Sums BerechneteDauer per employee and booking type pair; three bookings of 30,
				// 45 and 15 for one pair give a single entry of 90.
				return mBuchungen.GroupBy(lBu => new { lBu.TBenutzer, lBu.TBuchungsArt }).Select(lGruppe => new SummeProBuchungsart(lGruppe.Key.TBenutzer, lGruppe.Key.TBuchungsArt, lGruppe.Sum(x => x.BerechneteDauer))).ToList();
			}
		}

		public void SeitenFuss_Format(BerichtSummenProBuchungsartGruppiertMA rpt)
		{
			// The time is formatted with the current culture's short weekday name, then day,
			// month, four-digit year and 24-hour time.
			var     lParts = new List<string> { mReport.mLizenz.KundenName, mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name, mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm") };
			// Null parts are dropped, so without a logged-in employee the footer shows only
			// licensee and time.
			var     lStr   = string.Join(", ", lParts.Where(o => o != null));

			((Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = lStr;
		}

		/// <summary>
		/// Groups are keyed by the employee's Guid, not by the name used for sorting.
		/// </summary>
		private class Wrapper
		{
			public Wrapper(TBuchung pInstanz) { Instanz = pInstanz; }

			public TBuchung Instanz { get; private set; }

			public Guid BenutzerID => Instanz.TBenutzer.Id;
		}

		/// <summary>
		/// Converts a minute count to display text through KonvertierFunktionen, with both of its
		/// flags passed as false.
		/// </summary>
		public string MinutenToString(int pMinuten)
		{
			return KonvertierFunktionen.MinutenToString(pMinuten, false, false);
		}

		public void Exportieren(IBerichtExport pExporter)
		{
			throw new Exception("The method or operation is not implemented.");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		#region ActiveReports Designer generated code
		/// <summary>
		/// Defines an A4 portrait layout, 8.267716 inches wide. Subtracting the two side margins of
		/// 0.5902778 leaves about 7.0866, which is the PrintWidth and also where the footer and
		/// header lines end. The group header breaks on BenutzerID, and NewPage.After on the group
		/// footer puts each employee on their own pages.
		/// </summary>
		private void InitializeComponent()
		{
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtSummenProBuchungsartGruppiertMA));
			this.mLabelFuss = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.lblMonth = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelZeitraum = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelTitelBenutzerName = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelPersNrTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelPersNr = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mUnterberichtSummenBuchungsart = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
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
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitelBenutzerName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNrTitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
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
			// line6
			// 
			resources.ApplyResources(this.line6, "line6");
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.X1 = 0F;
			this.line6.X2 = 7.086618F;
			this.line6.Y1 = 1.061811F;
			this.line6.Y2 = 1.061811F;
			// 
			// lblMonth
			// 
			resources.ApplyResources(this.lblMonth, "lblMonth");
			this.lblMonth.Name = "lblMonth";
			// 
			// mLabelZeitraum
			// 
			this.mLabelZeitraum.DataField = "ZeitraumVon";
			resources.ApplyResources(this.mLabelZeitraum, "mLabelZeitraum");
			this.mLabelZeitraum.Name = "mLabelZeitraum";
			// 
			// mLabelTitel
			// 
			resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
			this.mLabelTitel.Name = "mLabelTitel";
			// 
			// mLabelTitelBenutzerName
			// 
			resources.ApplyResources(this.mLabelTitelBenutzerName, "mLabelTitelBenutzerName");
			this.mLabelTitelBenutzerName.Name = "mLabelTitelBenutzerName";
			// 
			// mLabelPersNrTitel
			// 
			resources.ApplyResources(this.mLabelPersNrTitel, "mLabelPersNrTitel");
			this.mLabelPersNrTitel.Name = "mLabelPersNrTitel";
			// 
			// mLabelPersNr
			// 
			resources.ApplyResources(this.mLabelPersNr, "mLabelPersNr");
			this.mLabelPersNr.Name = "mLabelPersNr";
			// 
			// mUnterberichtSummenBuchungsart
			// 
			this.mUnterberichtSummenBuchungsart.CanShrink = false;
			this.mUnterberichtSummenBuchungsart.CloseBorder = false;
			resources.ApplyResources(this.mUnterberichtSummenBuchungsart, "mUnterberichtSummenBuchungsart");
			this.mUnterberichtSummenBuchungsart.Name = "mUnterberichtSummenBuchungsart";
			this.mUnterberichtSummenBuchungsart.Report = null;
			// 
			// mTextSeitenZahlen
			// 
			resources.ApplyResources(this.mTextSeitenZahlen, "mTextSeitenZahlen");
			this.mTextSeitenZahlen.Name = "mTextSeitenZahlen";
			this.mTextSeitenZahlen.Visible = false;
			// 
			// mSeitenZahlen
			// 
			this.mSeitenZahlen.FormatString = "Siehe mTextzSeitenzahlen";
			resources.ApplyResources(this.mSeitenZahlen, "mSeitenZahlen");
			this.mSeitenZahlen.Name = "mSeitenZahlen";
			// 
			// Logo
			// 
			resources.ApplyResources(this.Logo, "Logo");
			this.Logo.ImageBytes = null;
			this.Logo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.Logo.Name = "Logo";
			this.Logo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.Center;
			// 
			// Detail
			// 
			this.Detail.CanShrink = true;
			this.Detail.Height = 0F;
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
			this.SeitenFuss.Height = 0.1980315F;
			this.SeitenFuss.Name = "SeitenFuss";
			// 
			// GruppeMitarbeiterKopf
			// 
			this.GruppeMitarbeiterKopf.CanShrink = true;
			this.GruppeMitarbeiterKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.line6,
            this.lblMonth,
            this.mLabelZeitraum,
            this.mLabelTitel,
            this.mLabelTitelBenutzerName,
            this.mLabelPersNrTitel,
            this.mLabelPersNr,
            this.Logo});
			this.GruppeMitarbeiterKopf.DataField = "BenutzerID";
			this.GruppeMitarbeiterKopf.Height = 1.174803F;
			this.GruppeMitarbeiterKopf.KeepTogether = true;
			this.GruppeMitarbeiterKopf.Name = "GruppeMitarbeiterKopf";
			// 
			// GruppeMitarbeiterFuss
			// 
			this.GruppeMitarbeiterFuss.CanShrink = true;
			this.GruppeMitarbeiterFuss.ColumnLayout = false;
			this.GruppeMitarbeiterFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mUnterberichtSummenBuchungsart});
			this.GruppeMitarbeiterFuss.Height = 0.520866F;
			this.GruppeMitarbeiterFuss.KeepTogether = true;
			this.GruppeMitarbeiterFuss.Name = "GruppeMitarbeiterFuss";
			this.GruppeMitarbeiterFuss.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
			// 
			// BerichtSummenProBuchungsartGruppiert
			// 
			this.MasterReport = false;
			this.DataMember = "DataTableTagessummen";
			this.PageSettings.DefaultPaperSize = false;
			this.PageSettings.Margins.Bottom = 0.4333333F;
			this.PageSettings.Margins.Left = 0.5902778F;
			this.PageSettings.Margins.Right = 0.5902778F;
			this.PageSettings.Margins.Top = 0.4333333F;
			this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
			this.PageSettings.PaperHeight = 11.69291F;
			this.PageSettings.PaperKind = GrapeCity.ActiveReports.Printing.PaperKind.A4;
			this.PageSettings.PaperWidth = 8.267716F;
			this.PrintWidth = 7.086618F;
			this.Script = resources.GetString("$this.Script");
			this.Sections.Add(this.ReportKopf);
			this.Sections.Add(this.SeitenKopf);
			this.Sections.Add(this.GruppeMitarbeiterKopf);
			this.Sections.Add(this.Detail);
			this.Sections.Add(this.GruppeMitarbeiterFuss);
			this.Sections.Add(this.SeitenFuss);
			this.Sections.Add(this.ReportFuss);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; c" +
            "olor: Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ital" +
            "ic", "Heading2", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitelBenutzerName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNrTitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion
	}
}
