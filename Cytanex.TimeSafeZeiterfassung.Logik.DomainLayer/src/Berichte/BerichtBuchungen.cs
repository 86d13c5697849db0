/*
 * Builds a printable booking report that starts a new group, with its own page, for each employee.
 * The constructor rejects an empty list, formats the period text, reads the licence, prepares the
 * layout, reorders the bookings by employee, registers itself for the report script and then calls
 * Run, so the whole report is produced during construction. While it runs, the group header stores
 * the current employee in mAktuellerBenutzer. The group footer then reads that employee to build a
 * subreport of sums per booking type. The page footer assembles customer, user and time from the
 * licence and the global data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using GrapeCity.ActiveReports;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
	public class BerichtBuchungen : SectionReport, IBericht
	{
		#region Felder

		/// <summary>
		/// Public and read through mReport in SeitenFuss_Format, so it must be set before Run.
		/// </summary>
		public ILizenzInformation mLizenz;
		/// <summary>
		/// The period as "from - to" text, both ends in the long date format with weekday.
		/// </summary>
		public String mZeitraum;
		/// <summary>
		/// Points at this instance itself; set just before the AddNamedItem call.
		/// </summary>
		private BerichtBuchungen mReport;
		/// <summary>
		/// The reordered bookings; both the data source and the input to each group's subreport.
		/// </summary>
		private List<TBuchung> mBuchungen;
		/// <summary>
		/// Shared between the two group handlers: written by GruppeMitarbeiterKopf_Format and read
		/// by GruppeMitarbeiterFuss_Format.
		/// </summary>
		private TBenutzer mAktuellerBenutzer;
		public GlobaleDaten mGlobaleDaten;

		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelDatum;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelKommen;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelTag;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelKommentar;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelGehen;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelDauer;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelBuchungsart;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mLabelInformation;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelFehlerVorhanden;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelFuss;
		private GrapeCity.ActiveReports.SectionReportModel.Line line1;
		private GrapeCity.ActiveReports.SectionReportModel.ReportInfo mSeitenZahlen;
		private GrapeCity.ActiveReports.SectionReportModel.Label label5;
		private GrapeCity.ActiveReports.SectionReportModel.Label label10;
		private GrapeCity.ActiveReports.SectionReportModel.Label label11;
		private GrapeCity.ActiveReports.SectionReportModel.Label label12;
		private GrapeCity.ActiveReports.SectionReportModel.Line line6;
		private GrapeCity.ActiveReports.SectionReportModel.Label label13;
		private GrapeCity.ActiveReports.SectionReportModel.Label label14;
		private GrapeCity.ActiveReports.SectionReportModel.Label label15;
		private GrapeCity.ActiveReports.SectionReportModel.Label lblMonth;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelZeitraum;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitel;
		private GrapeCity.ActiveReports.SectionReportModel.Label label17;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitelBenutzerName;
		public GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
		public GrapeCity.ActiveReports.SectionReportModel.ReportHeader ReportKopf;
		public GrapeCity.ActiveReports.SectionReportModel.ReportFooter ReportFuss;
		public GrapeCity.ActiveReports.SectionReportModel.PageHeader SeitenKopf;
		public GrapeCity.ActiveReports.SectionReportModel.PageFooter SeitenFuss;
		public GrapeCity.ActiveReports.SectionReportModel.GroupHeader GruppeMitarbeiterKopf;
		public GrapeCity.ActiveReports.SectionReportModel.GroupFooter GruppeMitarbeiterFuss;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelPersNrTitel;
		private GrapeCity.ActiveReports.SectionReportModel.Label mLabelPersNr;
		public GrapeCity.ActiveReports.SectionReportModel.SubReport mUnterberichtSummenBuchungsart;
		private GrapeCity.ActiveReports.SectionReportModel.Label label1;
		private GrapeCity.ActiveReports.SectionReportModel.Line Line5;
		private GrapeCity.ActiveReports.SectionReportModel.TextBox mTextSeitenZahlen;
		private GrapeCity.ActiveReports.SectionReportModel.Picture Logo;

		#endregion Felder

		#region Konstruktoren

		/// <summary>
		/// Builds only the designer layout; the full constructor chains here so all controls and
		/// sections exist before it loads and runs the report.
		/// </summary>
		public BerichtBuchungen()
		{
			InitializeComponent();
		}

		public BerichtBuchungen(List<TBuchung> pBuchungen,
									 DateTime pVon,
									 DateTime pBis,
									 TAnzeigeFilter pBuchungsFilter,
									 TBuchungsArt pBuchungsArt,
									 GlobaleDaten pGlobaleDaten) : this()
		{
            #region Parameter prüfen

            // An empty list is rejected before any layout or licence work is done.
            if (pBuchungen.Count <= 0)
                throw new FacException(FacException.ExDetail.BEI_BERICHT_NICHT_DARSTELLBAR, this.Name, null);

            #endregion Parameter prüfen

            this.mZeitraum = $"{pVon.ToString(DatumsFormat.VollesFormatMitWochenTag)} - {pBis.ToString(DatumsFormat.VollesFormatMitWochenTag)}";
			this.mGlobaleDaten = pGlobaleDaten;

			// The licence is read at construction time with the current clock time. The page
			// footer shows its KundenName.
			this.mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);
			// Set before LadeRPX and the page setup calls that receive this instance.
			this.Document.Name = "Buchungen";
			BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);

			BerichtsFunktionen.SetzePapierGrösse(this);
			BerichtsFunktionen.AssembliesHinzufügen(this);

			// The capacity is the input count, so the list need not grow while the employees'
			// bookings are added.
			mBuchungen = new List<TBuchung>(pBuchungen.Count);
			// Group the bookings by employee so each employee's bookings sit next to each other.
			// GruppeMitarbeiterKopf starts a new group whenever BenutzerID changes, so an unsorted
			// list would split one employee over several groups. Employees keep the order of their
			// first booking, and bookings keep their order within an employee. Example: A1, B1, A2
			// becomes A1, A2, B1.
			foreach (TBenutzer lMitarbeiter in pBuchungen.Select(lBu => lBu.TBenutzer).Distinct())
				mBuchungen.AddRange(pBuchungen.Where(lBu => lBu.BenutzerID == lMitarbeiter.Id));

            // The data source is the regrouped list, not the list that was passed in.
            this.DataSource = mBuchungen;
			// SeitenFuss_Format reads the licence and the global data through this reference.
			this.mReport = this;
			// Registers this instance under the name "mReport" so the report script can reach its
			// fields and the public methods below.
			this.AddNamedItem("mReport", this.mReport);

			try
			{
				// Run triggers the format handlers below, so DataSource, mLizenz and the named
				// item must all be in place before this call.
				Run();
			}
			catch (Exception lEx)
			{
				// Run wraps exceptions thrown while the report is built. A FacException from
				// inside is rethrown as it is, so the caller sees the original detail. Any other
				// error is wrapped as BEI_ERSTELLUNG_BERICHT.
				if (lEx.InnerException is FacException)
					throw lEx.InnerException;
				// The original message is passed on and the caught exception is kept as inner
				// exception.
				throw new FacException(FacException.ExDetail.BEI_ERSTELLUNG_BERICHT, lEx.Message, lEx);
			}
		}

		#endregion Konstruktoren

		#region Methoden

		/// <summary>
		/// Pins the subreport to the left edge and gives it the full print width, which
		/// InitializeComponent sets to 7.086615.
		/// </summary>
		public void BerichtTagessummen_ReportStart(BerichtBuchungen rpt)
		{
			((GrapeCity.ActiveReports.SectionReportModel.SubReport)rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"]).Left = 0;
			((GrapeCity.ActiveReports.SectionReportModel.SubReport)rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"]).Width = rpt.PrintWidth;
		}

		/// <summary>
		/// The cast expects the current row's Instanz field to hold a TBuchung.
		/// </summary>
		public void GruppeMitarbeiterKopf_Format(BerichtBuchungen pRep)
		{
			// The group header is formatted before its footer. This stores the employee of the
			// current group so GruppeMitarbeiterFuss_Format builds the subreport for the same
			// employee.
			mAktuellerBenutzer = ((TBuchung)this.Fields["Instanz"].Value).TBenutzer;
		}

		/// <summary>
		/// Passes the whole reordered list together with the stored employee, then copies the
		/// control's width into the subreport's print width, so the width set in
		/// BerichtTagessummen_ReportStart carries into the subreport layout.
		/// </summary>
		public void GruppeMitarbeiterFuss_Format(BerichtBuchungen rpt)
		{
			((GrapeCity.ActiveReports.SectionReportModel.SubReport)rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"]).Report = (GrapeCity.ActiveReports.SectionReport)FacBerichte.LiefereUnterBerichtSummenProBuchungsart(mBuchungen, mAktuellerBenutzer, mGlobaleDaten);
			((GrapeCity.ActiveReports.SectionReportModel.SubReport)rpt.GruppeMitarbeiterFuss.Controls["mUnterberichtSummenBuchungsart"]).Report.PrintWidth = this.mUnterberichtSummenBuchungsart.Width;
		}

		/// <summary>
		/// The time is read anew on each call, so every page shows the clock time at which its
		/// footer was formatted.
		/// </summary>
		public void SeitenFuss_Format(BerichtBuchungen rpt)
		{
			// The customer name, the logged-in user's name and the current time, in that order.
			// The user is null when nobody is logged in.
			List<String> lListe = new List<string> { mReport.mLizenz.KundenName, this.mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name, this.mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm") };
			// Null entries are dropped so that the footer shows no empty part between commas.
			// Without a user the footer reads "customer, time". The time part holds its own comma
			// after the weekday.
			String lZusammen = String.Join(", ", lListe.Where(o => o != null));
			((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = lZusammen;
		}

		/// <summary>
		/// Formats a minute count as text for use in the report layout.
		/// </summary>
		public String MinutenToString(int pMinuten)
		{
			return KonvertierFunktionen.MinutenToString(pMinuten, false, false);
		}

		#endregion Methoden

		#region Eigenschaften

		public System.Collections.IList DatenQuelle
		{
			get
			{
				// Returns a new list holding each booking's Instanz, in data source order. Before
				// DataSource is set, or if it holds another list type, the as cast gives null and
				// Select throws.
				List<TBuchung> lBuchungen = (this.DataSource as List<TBuchung>).Select(x => x.Instanz).ToList();
				return lBuchungen;
			}
		}

		#endregion Eigenschaften

		#region Designer

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		/// <summary>
		/// Detail fields bind to paths under "Instanz", and the employee group breaks on
		/// "BenutzerID". The group footer forces a new page after each employee. The page is A4
		/// portrait with side margins of 0.5902778, and the print width of 7.086615 is about the
		/// paper width of 8.267716 minus both margins. The horizontal lines end near that same
		/// width, so they span the printable area. The script text comes from the resources, and
		/// sections are added in print order from report header to report footer.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtBuchungen));
			this.mLabelDatum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelKommen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelTag = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelKommentar = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelGehen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelDauer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelBuchungsart = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelInformation = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.mLabelFehlerVorhanden = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelFuss = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.mSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
			this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.lblMonth = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelZeitraum = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.label17 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelTitelBenutzerName = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelPersNrTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mLabelPersNr = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.mUnterberichtSummenBuchungsart = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
			this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
			this.Line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
			this.mTextSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
			this.Logo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
			this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
			this.ReportKopf = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
			this.ReportFuss = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
			this.SeitenKopf = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
			this.SeitenFuss = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
			this.GruppeMitarbeiterKopf = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
			this.GruppeMitarbeiterFuss = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
			((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelKommen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTag)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelKommentar)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelGehen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelDauer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelBuchungsart)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelInformation)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFehlerVorhanden)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMonth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitelBenutzerName)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNrTitel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			// 
			// mLabelDatum
			// 
			resources.ApplyResources(this.mLabelDatum, "mLabelDatum");
			this.mLabelDatum.CanGrow = false;
			this.mLabelDatum.DataField = "Instanz.Datum";
			this.mLabelDatum.Name = "mLabelDatum";
			// 
			// mLabelKommen
			// 
			resources.ApplyResources(this.mLabelKommen, "mLabelKommen");
			this.mLabelKommen.CanGrow = false;
			this.mLabelKommen.DataField = "Instanz._Kommt";
			this.mLabelKommen.Name = "mLabelKommen";
			// 
			// mLabelTag
			// 
			resources.ApplyResources(this.mLabelTag, "mLabelTag");
			this.mLabelTag.CanGrow = false;
			this.mLabelTag.DataField = "Instanz.Datum";
			this.mLabelTag.Name = "mLabelTag";
			// 
			// mLabelKommentar
			// 
			resources.ApplyResources(this.mLabelKommentar, "mLabelKommentar");
			this.mLabelKommentar.DataField = "Instanz.FehlerKommentar";
			this.mLabelKommentar.Name = "mLabelKommentar";
			// 
			// mLabelGehen
			// 
			resources.ApplyResources(this.mLabelGehen, "mLabelGehen");
			this.mLabelGehen.CanGrow = false;
			this.mLabelGehen.DataField = "Instanz._Geht";
			this.mLabelGehen.Name = "mLabelGehen";
			// 
			// mLabelDauer
			// 
			resources.ApplyResources(this.mLabelDauer, "mLabelDauer");
			this.mLabelDauer.CanGrow = false;
			this.mLabelDauer.DataField = "Instanz._Dauer";
			this.mLabelDauer.Name = "mLabelDauer";
			// 
			// mLabelBuchungsart
			// 
			resources.ApplyResources(this.mLabelBuchungsart, "mLabelBuchungsart");
			this.mLabelBuchungsart.CanGrow = false;
			this.mLabelBuchungsart.DataField = "Instanz.TBuchungsArt._Name";
			this.mLabelBuchungsart.Name = "mLabelBuchungsart";
			// 
			// mLabelInformation
			// 
			resources.ApplyResources(this.mLabelInformation, "mLabelInformation");
			this.mLabelInformation.CanGrow = false;
			this.mLabelInformation.DataField = "Instanz.TFehlerArt.Beschreibung";
			this.mLabelInformation.Name = "mLabelInformation";
			// 
			// mLabelFehlerVorhanden
			// 
			resources.ApplyResources(this.mLabelFehlerVorhanden, "mLabelFehlerVorhanden");
			this.mLabelFehlerVorhanden.Name = "mLabelFehlerVorhanden";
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
			// mSeitenZahlen
			// 
			resources.ApplyResources(this.mSeitenZahlen, "mSeitenZahlen");
			this.mSeitenZahlen.FormatString = "siehe mTextSeitenzahlen";
			this.mSeitenZahlen.Name = "mSeitenZahlen";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// line6
			// 
			resources.ApplyResources(this.line6, "line6");
			this.line6.LineWeight = 1F;
			this.line6.Name = "line6";
			this.line6.X1 = 0F;
			this.line6.X2 = 7.086618F;
			this.line6.Y1 = 1.377953F;
			this.line6.Y2 = 1.377953F;
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// label14
			// 
			resources.ApplyResources(this.label14, "label14");
			this.label14.Name = "label14";
			// 
			// label15
			// 
			resources.ApplyResources(this.label15, "label15");
			this.label15.Name = "label15";
			// 
			// lblMonth
			// 
			resources.ApplyResources(this.lblMonth, "lblMonth");
			this.lblMonth.Name = "lblMonth";
			// 
			// mLabelZeitraum
			// 
			resources.ApplyResources(this.mLabelZeitraum, "mLabelZeitraum");
			this.mLabelZeitraum.DataField = "ZeitraumVon";
			this.mLabelZeitraum.Name = "mLabelZeitraum";
			// 
			// mLabelTitel
			// 
			resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
			this.mLabelTitel.Name = "mLabelTitel";
			// 
			// label17
			// 
			resources.ApplyResources(this.label17, "label17");
			this.label17.Name = "label17";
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
			this.mUnterberichtSummenBuchungsart.CloseBorder = false;
			resources.ApplyResources(this.mUnterberichtSummenBuchungsart, "mUnterberichtSummenBuchungsart");
			this.mUnterberichtSummenBuchungsart.Name = "mUnterberichtSummenBuchungsart";
			this.mUnterberichtSummenBuchungsart.Report = null;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// Line5
			// 
			resources.ApplyResources(this.Line5, "Line5");
			this.Line5.LineWeight = 1F;
			this.Line5.Name = "Line5";
			this.Line5.X1 = 0F;
			this.Line5.X2 = 7.086615F;
			this.Line5.Y1 = 0.0984252F;
			this.Line5.Y2 = 0.0984252F;
			// 
			// mTextSeitenZahlen
			// 
			resources.ApplyResources(this.mTextSeitenZahlen, "mTextSeitenZahlen");
			this.mTextSeitenZahlen.Name = "mTextSeitenZahlen";
			this.mTextSeitenZahlen.Visible = false;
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
				this.mLabelDatum,
				this.mLabelKommen,
				this.mLabelTag,
				this.mLabelKommentar,
				this.mLabelGehen,
				this.mLabelDauer,
				this.mLabelBuchungsart,
				this.mLabelInformation,
				this.mLabelFehlerVorhanden});
			this.Detail.Height = 0.3937008F;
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
				this.mTextSeitenZahlen,
				this.mLabelFuss,
				this.line1,
				this.mSeitenZahlen});
			this.SeitenFuss.Height = 0.1980315F;
			this.SeitenFuss.Name = "SeitenFuss";
			// 
			// GruppeMitarbeiterKopf
			// 
			this.GruppeMitarbeiterKopf.CanShrink = true;
			this.GruppeMitarbeiterKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
				this.label5,
				this.label10,
				this.label11,
				this.label12,
				this.line6,
				this.label13,
				this.label14,
				this.label15,
				this.lblMonth,
				this.mLabelZeitraum,
				this.mLabelTitel,
				this.label17,
				this.mLabelTitelBenutzerName,
				this.mLabelPersNrTitel,
				this.mLabelPersNr,
				this.Logo});
			this.GruppeMitarbeiterKopf.DataField = "BenutzerID";
			this.GruppeMitarbeiterKopf.Height = 1.384897F;
			this.GruppeMitarbeiterKopf.KeepTogether = true;
			this.GruppeMitarbeiterKopf.Name = "GruppeMitarbeiterKopf";
			// 
			// GruppeMitarbeiterFuss
			// 
			this.GruppeMitarbeiterFuss.ColumnLayout = false;
			this.GruppeMitarbeiterFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
				this.mUnterberichtSummenBuchungsart,
				this.label1,
				this.Line5});
			this.GruppeMitarbeiterFuss.Height = 1.291667F;
			this.GruppeMitarbeiterFuss.KeepTogether = true;
			this.GruppeMitarbeiterFuss.Name = "GruppeMitarbeiterFuss";
			this.GruppeMitarbeiterFuss.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
			// 
			// BerichtBuchungen
			// 
			this.MasterReport = false;
			resources.ApplyResources(this, "$this");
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
			((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelKommen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTag)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelKommentar)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelGehen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelDauer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelBuchungsart)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelInformation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFehlerVorhanden)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.lblMonth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelTitelBenutzerName)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNrTitel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		#endregion Designer

		/// <summary>
		/// Exposes a booking as Instanz, plus BenutzerID taken from the booking's user; these are
		/// the two names the layout binds to.
		/// </summary>
		private class Wrapper
		{
			public Wrapper(TBuchung pInstanz)
			{
				Instanz = pInstanz;
			}

			public TBuchung Instanz { get; private set; }

			public Guid BenutzerID => this.Instanz.TBenutzer.Id;
		}
	}
}
