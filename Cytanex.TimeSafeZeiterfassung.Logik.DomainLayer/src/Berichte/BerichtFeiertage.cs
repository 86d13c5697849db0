/*
 * Builds and runs a printable list of one holiday calendar's entries for a single year, sorted by
 * date. The data constructor copies and filters the holidays, loads the layout and paper settings,
 * binds the sorted list, registers the instance as "mReport" and calls Run. The three handlers
 * each receive the report, look up their section's controls by name and overwrite the control
 * text. The footer reads mLizenz and mGlobaleDaten through mReport, and mAlternate carries the row
 * colour from one detail row to the next.
 */
using System.Linq;
using System.Drawing;
using GrapeCity.ActiveReports.SectionReportModel;
using System.Collections.Generic;
using System;
using System.ComponentModel;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using DDCssLib;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
	/// <summary>
	/// Printable list of one calendar's holidays for a single year, run as soon as it is
	/// constructed.
	/// </summary>
	public class BerichtFeiertage : GrapeCity.ActiveReports.SectionReport, IBericht
	{
		/// <summary>
		/// Built from the stored license key and the current clock time; the footer shows its
		/// KundenName.
		/// </summary>
		public ILizenzInformation mLizenz;
		/// <summary>
		/// Self-reference, set just before registration; SeitenFuss_Format reads the license and
		/// global data through it.
		/// </summary>
		public BerichtFeiertage mReport;
		public List<TFeiertag> mFeiertage;
		public GlobaleDaten mGlobaleDaten;
		public TFeiertagsKalender mKalender;
		public int mJahr;
		private bool mAlternate = true;
		/// <summary>
		/// Only creates the controls and sections; the calendar, year, license and data stay unset,
		/// and the handlers read those fields.
		/// </summary>
		public BerichtFeiertage()
		{
			InitializeComponent();
		}
		public BerichtFeiertage(TFeiertagsKalender pKalender, int pJahr, GlobaleDaten pGlobaleDaten)
			: this()
		{
			// The calendar's list is copied, so the filtering and sorting below leave
			// pKalender.Feiertage unchanged.
			mFeiertage = new List<TFeiertag>(pKalender.Feiertage);
			// Only holidays dated in the requested year are kept; an empty result raises
			// NixVorhanden instead of building a report.
			mFeiertage = mFeiertage.FindAll(p => p.Datum.Year == pJahr);
			if (mFeiertage.Count > 0)
			{
				mGlobaleDaten = pGlobaleDaten;
				mKalender = pKalender;
				mJahr = pJahr;
				mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);
				Document.Name = "Feiertage";
				BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
				BerichtsFunktionen.SetzePapierGrösse(this);
				BerichtsFunktionen.AssembliesHinzufügen(this);
				// Sorting must precede binding so the detail rows print in date order.
				mFeiertage.Sort((p1, p2) => p1.Datum.CompareTo(p2.Datum));
				DataSource = mFeiertage;
				mReport = this;
				// Registered under this name so the layout script can reach this instance and its
				// fields.
				AddNamedItem("mReport", mReport);
				try
				{
					// The report runs inside the constructor; any failure while running the layout
					// is rethrown as FehlerRPX with the original exception inside.
					Run();
				}
				catch (Exception ex)
				{
					throw new FacException(FacException.ExDetail.FehlerRPX, ex.Message, ex);
				}
			}
			else
			{
				// Name here is the component's own Name; Document.Name is set only in the other
				// branch.
				throw new FacException(FacException.ExDetail.NixVorhanden, Name, null);
			}
		}
		public void Bericht_ReportStart(BerichtFeiertage rpt)
		{
			// The title text from the layout is a format string; {0} receives the calendar name
			// and {1} the year.
			string s = ((GrapeCity.ActiveReports.SectionReportModel.Label)((Section)rpt.ReportKopf).Controls["mLabelTitel"]).Text;
			// For example, the text "Feiertage {0} {1}" with calendar "Bayern" and year 2024
			// becomes "Feiertage Bayern 2024"; a placeholder above {1} makes String.Format throw
			// FormatException.
			s = String.Format(s, rpt.mKalender.Name, rpt.mJahr);
			((GrapeCity.ActiveReports.SectionReportModel.Label)((Section)rpt.ReportKopf).Controls["mLabelTitel"]).Text = s;
		}
		/// <summary>
		/// The date box has no DataField, so this is its only source of text; the name box is bound
		/// to "Name", but its text is replaced here.
		/// </summary>
		public void Detail_Format(BerichtFeiertage rpt)
		{
			// Each data row carries the whole holiday object in the field "Instanz".
			TFeiertag lFeiertag = (TFeiertag)rpt.Fields["Instanz"].Value;
			((GrapeCity.ActiveReports.SectionReportModel.TextBox)((Section)rpt.Detail).Controls["mLabelDatum"]).Text = lFeiertag.Datum.ToString(DatumsFormat.VollesFormatMitWochenTag);
			string lName = lFeiertag.Name;
			// Only partly paid holidays get a suffix, e.g. ProzBezahlt 50 turns "Heiligabend" into
			// "Heiligabend (50%)"; 100 or more prints the bare name.
			if (lFeiertag.ProzBezahlt < 100)
			{
				lName = String.Format("{0} ({1}%)", lName, lFeiertag.ProzBezahlt);
			}
			((GrapeCity.ActiveReports.SectionReportModel.TextBox)((Section)rpt.Detail).Controls["mLabelName"]).Text = lName;
			// Backcolor setzen
			if (mAlternate)
			{
				((Section)rpt.Detail).BackColor = System.Drawing.Color.WhiteSmoke;
			}
			else
			{
				((Section)rpt.Detail).BackColor = System.Drawing.Color.White;
			}
			// The flag flips once per formatted detail row, so rows alternate WhiteSmoke and White
			// starting with WhiteSmoke.
			mAlternate = !mAlternate;
		}
		/// <summary>
		/// mReport is this instance, so mReport.mGlobaleDaten and mGlobaleDaten are the same
		/// object; the result reads like "customer, employee, weekday, date time".
		/// </summary>
		public void SeitenFuss_Format(BerichtFeiertage rpt)
		{
			List<String> lFusszeile = new List<String>();
			lFusszeile.Add(mReport.mLizenz.KundenName);
			lFusszeile.Add(mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name);
			lFusszeile.Add(mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm"));
			// Null entries, such as a missing signed-in employee, are dropped so the footer shows
			// no empty item between commas.
			var lFuss = string.Join(", ", lFusszeile.Where(o => o != null));
			((GrapeCity.ActiveReports.SectionReportModel.Label)((Section)rpt.SeitenFuss).Controls["mLabelFuss"]).Text = lFuss;
		}
		/// <summary>
		/// Returns the bound holiday list, or null when DataSource is not an IList.
		/// </summary>
		public System.Collections.IList DatenQuelle
		{
			get { return DataSource as System.Collections.IList; }
		}
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelName;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelDatum;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelFuss;
		private GrapeCity.ActiveReports.SectionReportModel.Line line1;
		private GrapeCity.ActiveReports.SectionReportModel.Label label5;
		private GrapeCity.ActiveReports.SectionReportModel.Label label12;
		private GrapeCity.ActiveReports.SectionReportModel.Line line6;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitel;
		/// <summary>
		/// Sections are public and reached as rpt.ReportKopf, rpt.Detail and rpt.SeitenFuss, and
		/// cast to Section to find controls by name.
		/// </summary>
		public GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
		public GrapeCity.ActiveReports.SectionReportModel.ReportHeader ReportKopf;
		public GrapeCity.ActiveReports.SectionReportModel.ReportFooter ReportFuss;
		public GrapeCity.ActiveReports.SectionReportModel.PageHeader SeitenKopf;
		public GrapeCity.ActiveReports.SectionReportModel.PageFooter SeitenFuss;
		/// <summary>
		/// Hidden at design time, so only mSeitenZahlen shows page numbers.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mTextSeitenZahlen;
		/// <summary>
		/// Prints "current / total", e.g. "2 / 5" on the second of five pages.
		/// </summary>
		private GrapeCity.ActiveReports.SectionReportModel.ReportInfo mSeitenZahlen;
		private GrapeCity.ActiveReports.SectionReportModel.Picture Logo;
		/// <summary>
		/// Sizes, positions and texts come from the resource file, which also supplies the layout
		/// script; sections are added in print order: report header, page header, detail, page
		/// footer, report footer.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtFeiertage));
			this.mLabelName = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelDatum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelFuss = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.mTextSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
			this.Logo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
			this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.ReportKopf = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
			this.ReportFuss = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
			this.SeitenKopf = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
			this.SeitenFuss = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
			((System.ComponentModel.ISupportInitialize)(this.mLabelName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// mLabelName
			// 
			this.mLabelName.CanGrow = false;
			this.mLabelName.DataField = "Name";
			resources.ApplyResources(this.mLabelName, "mLabelName");
			this.mLabelName.Name = "mLabelName";
			// 
			// mLabelDatum
			// 
			this.mLabelDatum.CanGrow = false;
			resources.ApplyResources(this.mLabelDatum, "mLabelDatum");
			this.mLabelDatum.Name = "mLabelDatum";
			// 
			// mLabelTitel
			// 
			resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
			this.mLabelTitel.Name = "mLabelTitel";
			// 
			// line6
			// 
			resources.ApplyResources(this.line6, "line6");
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.X1 = 0F;
			this.line6.X2 = 7.086614F;
			this.line6.Y1 = 0.8267717F;
			this.line6.Y2 = 0.8267717F;
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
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
			this.line1.X2 = 7.086614F;
			this.line1.Y1 = 0F;
			this.line1.Y2 = 0F;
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
			this.Logo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.Logo.Name = "Logo";
			this.Logo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
			// 
			// Detail
			// 
			this.Detail.CanShrink = true;
			this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelName,
            this.mLabelDatum});
			this.Detail.Height = 0.4583333F;
			this.Detail.KeepTogether = true;
			this.Detail.Name = "Detail";
			// 
			// ReportKopf
			// 
			this.ReportKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelTitel,
            this.line6,
            this.label5,
            this.label12,
            this.Logo});
			this.ReportKopf.Height = 0.84375F;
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
			// BerichtFeiertage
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
			this.Sections.Add(this.Detail);
			this.Sections.Add(this.SeitenFuss);
			this.Sections.Add(this.ReportFuss);
			this.ShowParameterUI = false;
			this.StyleSheet.Add(new StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; " +
                        "color: Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
			this.StyleSheet.Add(new StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
			this.StyleSheet.Add(new StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
			this.StyleSheet.Add(new StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
			this.StyleSheet.Add(new StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
			((System.ComponentModel.ISupportInitialize)(this.mLabelName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();

		}
	}
}
