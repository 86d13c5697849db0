/*
 * Builds and immediately renders a daily-totals section report for a list of daily-total rows
 * covering several employees. The main constructor validates the input and reads settings and the
 * license from the global data. It applies the layout helpers, regroups the rows so each
 * employee's rows are contiguous, binds them as data source and runs the report. While it runs,
 * the group header stores the current employee in a field and the detail handler stores the
 * current row. The group footer then uses that employee to build the per-booking-type sub report
 * and to query the opening and year-end balances. The page footer assembles the customer, user and
 * time line.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.SectionReportModel;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Formatierung;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    /// <summary>
    /// Section report of daily totals, one group per employee. The constructor loads the layout,
    /// fills the data and runs the report at once, so a constructed instance is already rendered.
    /// </summary>
    public class BerichtTagessummen : SectionReport, IBericht
    {
        #region Felder

        /// <summary>
        /// Created in the constructor from the license key in the system settings and the current
        /// clock time; the page footer reads its customer name through mReport.
        /// </summary>
        public ILizenzInformation mLizenz;
        /// <summary>
        /// Built once in the constructor as "start - end", both dates with weekday.
        /// </summary>
        public string mZeitraum;
        /// <summary>
        /// Always this same instance once the main constructor has run.
        /// </summary>
        private BerichtTagessummen mReport;
        /// <summary>
        /// The input rows regrouped by employee. This list is the data source, is searched by the
        /// group footer for each employee's last row, and is handed to the sub report.
        /// </summary>
        private List<TTagessumme> mTagessummen;
        /// <summary>
        /// Start of the period; the group footer derives the day of the opening balance from it.
        /// </summary>
        public DateTime mVon;
        /// <summary>
        /// Set in each group header and read by the following group footer, so the footer always
        /// refers to the employee whose rows were just printed.
        /// </summary>
        public TBenutzer mAktuellerBenutzer;
        /// <summary>
        /// The row most recently handed to the detail or group-header handler.
        /// </summary>
        public TTagessumme mAktuelleTagessumme;
        public TTagessumme mLetzteTagessumme;
        public Boolean AuftragszeitAnzeigen;
        public SystemEinstellungen SystemEinstellungen;
        /// <summary>
        /// Stored row of the day before the period, or null when none exists; recomputed in every
        /// group footer.
        /// </summary>
        public TTagessumme mTagessummeVorAnfang;
        /// <summary>
        /// The employee's row with the latest date inside the report data.
        /// </summary>
        public TTagessumme mTagessummeAmEnde;
        /// <summary>
        /// Stored row at the year end or exit date; it is only reassigned when an end row exists.
        /// </summary>
        public TTagessumme mTagessummeUnverplant;
        /// <summary>
        /// Formatted differences between the end and opening balances, overwritten member by member
        /// for each employee.
        /// </summary>
        public DifferenzWerte mDifferenzWerte;
        public GlobaleDaten mGlobaleDaten;


        /// <summary>
        /// Layout controls; InitializeComponent creates them and places each in one section.
        /// </summary>
        private Label mLabelFehlerVorhanden;
        private TextBox mLabelDatum;
        private TextBox mLabelSollzeit;
        private TextBox mLabelIstzeit;
        private TextBox mLabelDifferenz;
        private TextBox mLabelGZSaldoDetail;
        private TextBox mLabelZK3SaldoDetail;
        private TextBox mLabelUrlSaldoDetail;
        private Label mLabelNeuesBenutzerAZModell;
        private TextBox mTextBemerkungenDetail;
        private Label mLabelFuss;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private TextBox mTextSeitenZahlen;
        private ReportInfo mSeitenZahlen;
        private Label mLabelTitelSummenProBuchungsart;
        private SubReport mUnterberichtSummenBuchungsart;
        private Label label5;
        private Label label10;
        private Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private Label label13;
        private Label label14;
        private Label mLabelHeaderGZ;
        private Label lblMonth;
        private Label mLabelZeitraum;
        private Label mLabelTitel;
        private Label mLabelZK3Header;
        private Label mLabelHeaderUrlaub;
        private Label mLabelTitelBenutzerName;
        private Picture Logo;
        private Label mLabelPersNrTitel;
        private Label mLabelPersNr;
        private TextBox mLabelDatumTag;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line3;
        private Label mLabelGZSaldoLabel;
        private Label mLabelUrlSaldoLabel;
        private Label mLabelGZSaldo;
        private Label lblTotalTitle;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line5;
        private TextBox mLabelSummeSollzeit;
        private TextBox mLabelSollzeitTotal;
        private TextBox mLabelIstzeitTotal;
        private TextBox mLabelDifferenzTotal;
        private TextBox mLabelSummeIstzeit;
        private Label mLabelZK3SaldoLabel;
        private Label mLabelZK3SaldoWert;
        private Label mLabelUrlaubsSaldo;
        private Label label8;
        private Label mLabelSaldoPerDatum;
        private GrapeCity.ActiveReports.SectionReportModel.Line line2;
        private Label mLabelFerienbezugWert;
        private TextBox mSummeFerienbezug;
        private Label mLabelFerienbezug;
        /// <summary>
        /// Sections print in the order they are added in InitializeComponent: report header, page
        /// header, the outer and inner group headers, detail, the inner and outer group footers,
        /// page footer, report footer.
        /// </summary>
        public PageFooter SeitenFuss;
        public Detail Detail;
        public ReportHeader ReportKopf;
        public ReportFooter ReportFuss;
        public PageHeader SeitenKopf;
        /// <summary>
        /// Outer group with a hidden, zero-height header that also breaks on BenutzerID. Its footer
        /// holds the sub report and starts a new page after it, so each employee's block ends its
        /// page.
        /// </summary>
        public GroupHeader mGruppeSummenProBuchungsartKopf;
        public GroupFooter mGruppeSummenProBuchungsartFuss;
        /// <summary>
        /// Inner group keyed on BenutzerID; its header and footer frame one employee's detail rows.
        /// </summary>
        public GroupHeader GruppeMitarbeiterKopf;
        public GroupFooter GruppeMitarbeiterFuss;
        private Label mLabelGZSaldoVorAnfang;
        private Label mLabelZK3SaldoWertVorAnfang;
        private Label mLabelUrlaubsSaldoVorAnfang;
        private Label mLabelSaldoPerDatumVorAnfang;
        private Label mLabelGZSaldoDifferenz;
        private Label mLabelZK3SaldoWertDifferenz;
        private Label mLabelUrlaubsSaldoDifferenz;
        private Label mLabelSaldoDifferenz;
        private Label mLabelZK4SaldoLabel;
        private Label mLabelZK4SaldoWert;
        private Label mLabelZK4SaldoWertVorAnfang;
        private Label mLabelZK4SaldoWertDifferenz;
        private Label mLabelZK5SaldoLabel;
        private Label mLabelZK5SaldoWert;
        private Label mLabelZK5SaldoWertVorAnfang;
        private Label mLabelZK5SaldoWertDifferenz;
        private Label mLabelZK6SaldoLabel;
        private Label mLabelZK6SaldoWert;
        private Label mLabelZK6SaldoWertVorAnfang;
        private Label mLabelZK6SaldoWertDifferenz;
        private Label mLabelZK7SaldoLabel;
        private Label mLabelZK7SaldoWert;
        private Label mLabelZK7SaldoWertVorAnfang;
        private Label mLabelZK7SaldoWertDifferenz;
        private Label mLabelUrlSaldoLabel100Proz;
        private Label mLabelUrlaubsSaldo100Proz;
        private Label mLabelUrlaubsSaldoVorAnfang100Proz;
        private Label mLabelUrlaubsSaldoDifferenz100Proz;
        private Label label1;
        private Label mLabelUrlaubsSaldoUnverplant;
        private Label mLabelUrlaubsSaldoUnverplant100Proz;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Only builds the designer layout; no data is bound and nothing is run.
        /// </summary>
        public BerichtTagessummen()
        {
            InitializeComponent();
        }
        /// <summary>
        /// A null list fails on Count, and null global data fails when its settings are read, both
        /// before any layout helper is called.
        /// </summary>
        public BerichtTagessummen(List<TTagessumme> pTagessummen, DateTime pVon, DateTime pBis, Boolean pMitAuftragszeit, GlobaleDaten pGlobaleDaten)
            : this()
        {
            // An empty list stops here with KeineDatenGefunden, before any layout is loaded or any
            // query is run.
            if (!(pTagessummen.Count > 0))
                throw new FacException(FacException.ExDetail.KeineDatenGefunden, this.Name);

            // Both ends of the period are shown in the full format with weekday.
            this.mZeitraum = String.Format("{0} - {1}",
                                           pVon.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag),
                                           pBis.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag));

            // The time part is kept here; the footer drops it only after subtracting a day.
            mVon                  = pVon;
            this.mGlobaleDaten    = pGlobaleDaten;
            // Kept for the switch that allows the 100 % vacation line.
            this.SystemEinstellungen = pGlobaleDaten.SystemEinstellungen;
            // The license supplies the customer name printed in the page footer.
            this.mLizenz             = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);


            AuftragszeitAnzeigen = pMitAuftragszeit;

            this.Document.Name = "Tagessummen";
            // These layout steps run on the sections built by InitializeComponent, before any data
            // is attached.
            BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
            BerichtsFunktionen.SetzePapierGrösse(this);
            BerichtsFunktionen.AssembliesHinzufügen(this);

            // The capacity is the input count.
            this.mTagessummen = new List<TTagessumme>(pTagessummen.Count);

            //Gruppiere nach Mitarbeiter
            foreach (TBenutzer lMitarbeiter in pTagessummen.Select(lTS => lTS.TBenutzer).Distinct())
            {
                // Rows are regrouped so each employee's rows are contiguous. GruppeMitarbeiterKopf
                // breaks on every change of BenutzerID, so without this an employee split across
                // the input would get several sections. Employees keep the order of their first
                // appearance, and each employee's rows keep their input order.
                this.mTagessummen.AddRange(pTagessummen.Where(lBu => lBu.BenutzerID == lMitarbeiter.Id));
            }

            // DatenQuelle exposes this same list afterwards.
            this.DataSource = this.mTagessummen;
            this.mReport = this;
            // The report is registered under the name "mReport" for the report script loaded from
            // the resources.
            this.AddNamedItem("mReport", this.mReport);

            try
            {
                // The format handlers run during this call, so an exception thrown in them
                // surfaces in this catch.
                this.Run();
            }
            catch (Exception e)
            {
                // A FacException wrapped by the reporting engine is rethrown unwrapped, so the
                // caller sees its detail rather than the generic ReportExportFehler.
                if (e.InnerException is FacException) throw e.InnerException;

                // Every other failure becomes ReportExportFehler, carrying the original message
                // and the original exception as its inner exception.
                throw new FacException(FacException.ExDetail.ReportExportFehler, e.Message, e);
            }
        }

        /// <summary>
        /// The sub report is stretched over the full print width, starting at the left edge.
        /// </summary>
        public void BerichtTagessummen_ReportStart(BerichtTagessummen rpt)
        {
            //Die Breite des Unterberichts auf die des mGruppeSummenProBuchungsartFuss setzen
            ((SubReport) rpt.mGruppeSummenProBuchungsartFuss.Controls["mUnterberichtSummenBuchungsart"]).Left = 0f;
            ((SubReport)rpt.mGruppeSummenProBuchungsartFuss.Controls["mUnterberichtSummenBuchungsart"]).Width = rpt.PrintWidth;
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Called for each data row.
        /// </summary>
        public void Detail_Format(BerichtTagessummen rpt)
        {
            // The row being formatted is read from the field "Instanz".
            this.mAktuelleTagessumme = (TTagessumme)this.Fields["Instanz"].Value;

            // This keeps the first formatted row. It is only set while it is still null.
            if (this.mLetzteTagessumme == null)
            {
                this.mLetzteTagessumme = this.mAktuelleTagessumme;
            }
        }

        public void GruppeMitarbeiterKopf_Format(BerichtTagessummen rpt)
        {
            // A group header formats before the detail rows of its group, so this is the first row
            // of the new employee.
            this.mAktuelleTagessumme = (TTagessumme)this.Fields["Instanz"].Value;
            // The current employee is set at each group start. The footer uses it to pick the
            // employee's rows and balances.
            this.mAktuellerBenutzer = this.mAktuelleTagessumme.TBenutzer;
        }

        /// <summary>
        /// Builds the totals per booking type and computes the opening, end and difference balances
        /// for the current employee.
        /// </summary>
        public void GruppeMitarbeiterFuss_Format(BerichtTagessummen rpt)
        {
            ((SubReport)rpt.mGruppeSummenProBuchungsartFuss.Controls["mUnterberichtSummenBuchungsart"]).Report = (GrapeCity.ActiveReports.SectionReport)FacBerichte.LiefereUnterBerichtSummenProBuchungsart(this.mTagessummen, this.mAktuellerBenutzer, this.mGlobaleDaten);
            ((SubReport)rpt.mGruppeSummenProBuchungsartFuss.Controls["mUnterberichtSummenBuchungsart"]).Report.PrintWidth = this.mUnterberichtSummenBuchungsart.Width;

            // The row with the latest date is the employee's balance at the end of the period. It
            // is searched in the full list and not taken from the current row.
            this.mTagessummeAmEnde = this.mTagessummen.Where(lTS => lTS.BenutzerID == this.mAktuellerBenutzer.Id).OrderByDescending(lTS => lTS.Datum).FirstOrDefault();

            DateTime? lJahresEnde = null;
            if (this.mTagessummeAmEnde != null)
            {
                DateTime lBisDatum = this.mTagessummeAmEnde.Datum;
                // Unplanned vacation is read at the end of the year of the last row, or earlier if
                // the employee leaves before then. For example, a last row on 10.05.2023 gives
                // 31.12.2023, and an exit date of 30.09.2023 gives 30.09.2023. A null exit date
                // compares false, so the year end stays.
                lJahresEnde = new DateTime(lBisDatum.Year, 12, 31);
                DateTime? lAustrittsDatum = mTagessummeAmEnde.TBenutzer.AustrittsDatumDB;
                if (lAustrittsDatum < lJahresEnde)
                    lJahresEnde = lAustrittsDatum;
            }

            BcTagessummen.TSStatus lTsStatus;
            // One database context serves both single-day queries and is disposed right after
            // them. The difference calculation below works only on rows already in memory.
            using (var lTSZDB = this.mGlobaleDaten.NeueTSZDB)
            {
                // Both searches are limited to this single employee and a one-day range.
                var lBenutzerIDs             = new List<Guid> { this.mAktuellerBenutzer.Id };
                // The opening balance is the stored daily total of the day before the period
                // starts. For example, a start on 01.03.2024 reads 29.02.2024.
                DateTime lDatumVorVon        = this.mVon.AddDays(-1).Date;
                // FirstOrDefault yields null when no row is stored for that day, and the branch
                // below depends on that null.
                this.mTagessummeVorAnfang    = BcTagessummen.SucheTagessummen(lTSZDB, lBenutzerIDs, lDatumVorVon, lDatumVorVon, this.mGlobaleDaten, false, out lTsStatus).FirstOrDefault();
                if (lJahresEnde != null)
                {
                    // The year-end row is only queried when an end row exists. It stays unchanged
                    // otherwise.
                    this.mTagessummeUnverplant   = BcTagessummen.SucheTagessummen(lTSZDB, lBenutzerIDs, (DateTime)lJahresEnde, (DateTime)lJahresEnde, this.mGlobaleDaten, false, out lTsStatus).FirstOrDefault();
                }
            }
        
            // With no row before the start, the opening balance counts as zero, so the difference
            // is the end balance itself, taken from its already formatted string.
            if (this.mTagessummeVorAnfang == null)
            {
                this.mDifferenzWerte.GleitzeitSaldo = this.mTagessummeAmEnde._GleitzeitSaldo;
                this.mDifferenzWerte.ZK3Saldo = this.mTagessummeAmEnde._ZK3Saldo;
                this.mDifferenzWerte.ZK4Saldo = this.mTagessummeAmEnde._ZK4Saldo;
                this.mDifferenzWerte.ZK5Saldo = this.mTagessummeAmEnde._ZK5Saldo;
                this.mDifferenzWerte.ZK6Saldo = this.mTagessummeAmEnde._ZK6Saldo;
                this.mDifferenzWerte.ZK7Saldo = this.mTagessummeAmEnde._ZK7Saldo;
                this.mDifferenzWerte.UrlaubsSaldo = this.mTagessummeAmEnde._UrlaubsSaldo;
                this.mDifferenzWerte.UrlaubsSaldo100Proz = this.mTagessummeAmEnde._UrlaubsSaldo100Proz;

                // The 100 % vacation line is shown only when the minutes per vacation day differ
                // from a 100 % vacation day. They must also be non-zero, and the system setting
                // must allow it.
                this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen = this.mTagessummeAmEnde.TBenutzerAZModell.AnzMinutenProUrlaubstag != Urlaubsanspruch.DauerEines100ProzFerientags.GetValueOrDefault();
                // The three conditions are chained with &&, so each later step can only clear the
                // flag. When DauerEines100ProzFerientags has no value, GetValueOrDefault gives 0,
                // so every model with non-zero minutes per vacation day passes the first two
                // checks.
                this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen = this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen && this.mTagessummeAmEnde.TBenutzerAZModell.AnzMinutenProUrlaubstag != 0;
                this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen = this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen && this.SystemEinstellungen.ZK2Referenz100ProzAnzeigen;
            }
            else
            {
                // Balances are in minutes. For example, an end balance of 600 and an opening
                // balance of 480 give 120, formatted as a difference with a sign.
                int lGZDifferenz = this.mTagessummeAmEnde.GleitzeitSaldo - this.mTagessummeVorAnfang.GleitzeitSaldo;
                // The same flags as DifferenzMinutenToString, so negative differences keep their
                // sign.
                this.mDifferenzWerte.GleitzeitSaldo = KonvertierFunktionen.MinutenToString(lGZDifferenz, false, true);
                int lZK3Differenz = this.mTagessummeAmEnde.ZK3Saldo - this.mTagessummeVorAnfang.ZK3Saldo;
                this.mDifferenzWerte.ZK3Saldo = KonvertierFunktionen.MinutenToString(lZK3Differenz, false, true);
                int lZK4Differenz = this.mTagessummeAmEnde.ZK4Saldo - this.mTagessummeVorAnfang.ZK4Saldo;
                this.mDifferenzWerte.ZK4Saldo = KonvertierFunktionen.MinutenToString(lZK4Differenz, false, true); ;
                int lZK5Differenz = this.mTagessummeAmEnde.ZK5Saldo - this.mTagessummeVorAnfang.ZK5Saldo;
                this.mDifferenzWerte.ZK5Saldo = KonvertierFunktionen.MinutenToString(lZK5Differenz, false, true);
                int lZK6Differenz = this.mTagessummeAmEnde.ZK6Saldo - this.mTagessummeVorAnfang.ZK6Saldo;
                this.mDifferenzWerte.ZK6Saldo = KonvertierFunktionen.MinutenToString(lZK6Differenz, false, true);
                int lZK7Differenz = this.mTagessummeAmEnde.ZK7Saldo - this.mTagessummeVorAnfang.ZK7Saldo;
                this.mDifferenzWerte.ZK7Saldo = KonvertierFunktionen.MinutenToString(lZK7Differenz, false, true);

                // The vacation difference is taken in minutes. For example, an end balance of 2400
                // and an opening balance of 1920 give 480 minutes, which is then expressed once
                // per model vacation day and once per 100 % day.
                int lFerienDifferenz = this.mTagessummeAmEnde.FerienSaldo - this.mTagessummeVorAnfang.FerienSaldo;
                // The same minute difference is shown twice: in vacation days of the end row's
                // working-time model, and in 100 % vacation days.
                this.mDifferenzWerte.UrlaubsSaldo = KonvertierFunktionen.FormatiereUrlaubsAnspruch(lFerienDifferenz, this.mTagessummeAmEnde.TBenutzerAZModell.AnzMinutenProUrlaubstag);
                this.mDifferenzWerte.UrlaubsSaldo100Proz = KonvertierFunktionen.FormatiereUrlaubsAnspruch(lFerienDifferenz,
                                                                                                          Urlaubsanspruch.DauerEines100ProzFerientags.GetValueOrDefault());

                // Here the 100 % line is also shown when the minutes per vacation day changed
                // within the period. In that case the two balances were counted in different day
                // lengths.
                this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen = mTagessummeAmEnde.TBenutzerAZModell.AnzMinutenProUrlaubstag != this.mTagessummeVorAnfang.TBenutzerAZModell.AnzMinutenProUrlaubstag
                                                                   || this.mTagessummeAmEnde.TBenutzerAZModell.AnzMinutenProUrlaubstag != Urlaubsanspruch.DauerEines100ProzFerientags.GetValueOrDefault();
                // Zero minutes per vacation day on the end model hides the line, even when the day
                // length changed.
                this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen = this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen && this.mTagessummeAmEnde.TBenutzerAZModell.AnzMinutenProUrlaubstag != 0;
                // The system switch is checked last and can hide the line in every case.
                this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen = this.mDifferenzWerte.UrlaubsSaldo100ProzAnzeigen && this.SystemEinstellungen.ZK2Referenz100ProzAnzeigen;
            }
        }

        /// <summary>
        /// The clock is read again for each page footer, so the printed time is the time that page
        /// was formatted.
        /// </summary>
        public void SeitenFuss_Format(BerichtTagessummen rpt)
        {
            // The entries are the customer name, the logged-in employee's name (null when nobody
            // is logged in, because of the null-conditional access) and the current time as short
            // weekday, date and hours:minutes.
            var lSeitenFusstexte = new List<String>
             {
                 this.mReport.mLizenz.KundenName,
                 this.mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name,
                 this.mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm")
             };

            // Null entries are left out, for example when no employee is logged in, so no empty
            // item appears between commas.
            String lText = String.Join(", ", lSeitenFusstexte.Where(o => o != null));

            ((Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = lText;
        }
        
        /// <summary>
        /// Both helpers wrap KonvertierFunktionen.MinutenToString with fixed flags, so callers pass
        /// only a minute count.
        /// </summary>
        public String MinutenToString(Int32 pMinuten)
        {
            // Plain duration without a sign, for balances and times.
            return KonvertierFunktionen.MinutenToString(pMinuten, false, false);
        }


        public String DifferenzMinutenToString(Int32 pMinuten)
        {
            // Same format with the difference flag set, for values that can be positive or
            // negative.
            return KonvertierFunktionen.MinutenToString(pMinuten, false, true);
        }

        #endregion

        #region IBericht Member

        public void Exportieren(IBerichtExport pExporter)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// After the main constructor this is the regrouped employee list.
        /// </summary>
        public IList DatenQuelle
        {
            // Null when the data source is not an IList.
            get { return this.DataSource as IList; }
        }

        #endregion

        #region IDisposable Member

        /// <summary>
        /// Adds nothing to the disposal done by the base class.
        /// </summary>
        protected override void Dispose(Boolean disposing)
        {
            base.Dispose(disposing);
        }

        #endregion
        
        #region Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode kann nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtTagessummen));
            this.mLabelNeuesBenutzerAZModell = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelFehlerVorhanden = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelDatum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelSollzeit = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelIstzeit = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelDifferenz = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelGZSaldoDetail = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelZK3SaldoDetail = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelUrlSaldoDetail = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mTextBemerkungenDetail = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelDatumTag = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelFuss = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.mTextSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.mLabelTitelSummenProBuchungsart = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mUnterberichtSummenBuchungsart = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelHeaderGZ = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMonth = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZeitraum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK3Header = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelHeaderUrlaub = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelTitelBenutzerName = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Logo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.mLabelPersNrTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelPersNr = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.mLabelGZSaldoLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlSaldoLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelGZSaldo = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblTotalTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.mLabelSummeSollzeit = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelSollzeitTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelIstzeitTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelDifferenzTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelSummeIstzeit = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelZK3SaldoLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK3SaldoWert = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldo = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelSaldoPerDatum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.mLabelFerienbezugWert = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mSummeFerienbezug = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelFerienbezug = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelGZSaldoVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK3SaldoWertVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldoVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelSaldoPerDatumVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelGZSaldoDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK3SaldoWertDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldoDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelSaldoDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK4SaldoLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK4SaldoWert = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK4SaldoWertVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK4SaldoWertDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK5SaldoLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK5SaldoWert = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK5SaldoWertVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK5SaldoWertDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK6SaldoLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK6SaldoWert = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK6SaldoWertVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK6SaldoWertDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK7SaldoLabel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK7SaldoWert = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK7SaldoWertVorAnfang = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZK7SaldoWertDifferenz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlSaldoLabel100Proz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldo100Proz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldoVorAnfang100Proz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldoDifferenz100Proz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldoUnverplant = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelUrlaubsSaldoUnverplant100Proz = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.ReportKopf = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.ReportFuss = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.SeitenKopf = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.SeitenFuss = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.mGruppeSummenProBuchungsartKopf = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.mGruppeSummenProBuchungsartFuss = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.GruppeMitarbeiterKopf = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.GruppeMitarbeiterFuss = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelNeuesBenutzerAZModell)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFehlerVorhanden)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSollzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelIstzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlSaldoDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBemerkungenDetail)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDatumTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelSummenProBuchungsart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelHeaderGZ)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3Header)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelHeaderUrlaub)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelBenutzerName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelPersNrTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlSaldoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSummeSollzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSollzeitTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelIstzeitTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDifferenzTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSummeIstzeit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoWert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSaldoPerDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFerienbezugWert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSummeFerienbezug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFerienbezug)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoWertVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSaldoPerDatumVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoWertDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSaldoDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoWert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoWertVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoWertDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoWert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoWertVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoWertDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoWert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoWertVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoWertDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoLabel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoWert)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoWertVorAnfang)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoWertDifferenz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlSaldoLabel100Proz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldo100Proz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoVorAnfang100Proz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoDifferenz100Proz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoUnverplant)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoUnverplant100Proz)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // mLabelNeuesBenutzerAZModell
            // 
            resources.ApplyResources(this.mLabelNeuesBenutzerAZModell, "mLabelNeuesBenutzerAZModell");
            this.mLabelNeuesBenutzerAZModell.Name = "mLabelNeuesBenutzerAZModell";
            this.mLabelNeuesBenutzerAZModell.Visible = false;
            // 
            // mLabelFehlerVorhanden
            // 
            resources.ApplyResources(this.mLabelFehlerVorhanden, "mLabelFehlerVorhanden");
            this.mLabelFehlerVorhanden.Name = "mLabelFehlerVorhanden";
            // 
            // mLabelDatum
            // 
            this.mLabelDatum.CanGrow = false;
            this.mLabelDatum.DataField = "Datum";
            resources.ApplyResources(this.mLabelDatum, "mLabelDatum");
            this.mLabelDatum.Name = "mLabelDatum";
            // 
            // mLabelSollzeit
            // 
            this.mLabelSollzeit.CanGrow = false;
            resources.ApplyResources(this.mLabelSollzeit, "mLabelSollzeit");
            this.mLabelSollzeit.Name = "mLabelSollzeit";
            // 
            // mLabelIstzeit
            // 
            this.mLabelIstzeit.CanGrow = false;
            resources.ApplyResources(this.mLabelIstzeit, "mLabelIstzeit");
            this.mLabelIstzeit.Name = "mLabelIstzeit";
            // 
            // mLabelDifferenz
            // 
            this.mLabelDifferenz.CanGrow = false;
            resources.ApplyResources(this.mLabelDifferenz, "mLabelDifferenz");
            this.mLabelDifferenz.Name = "mLabelDifferenz";
            // 
            // mLabelGZSaldoDetail
            // 
            this.mLabelGZSaldoDetail.CanGrow = false;
            resources.ApplyResources(this.mLabelGZSaldoDetail, "mLabelGZSaldoDetail");
            this.mLabelGZSaldoDetail.Name = "mLabelGZSaldoDetail";
            // 
            // mLabelZK3SaldoDetail
            // 
            this.mLabelZK3SaldoDetail.CanGrow = false;
            this.mLabelZK3SaldoDetail.DataField = "_ZK3Saldo";
            resources.ApplyResources(this.mLabelZK3SaldoDetail, "mLabelZK3SaldoDetail");
            this.mLabelZK3SaldoDetail.Name = "mLabelZK3SaldoDetail";
            // 
            // mLabelUrlSaldoDetail
            // 
            this.mLabelUrlSaldoDetail.CanGrow = false;
            resources.ApplyResources(this.mLabelUrlSaldoDetail, "mLabelUrlSaldoDetail");
            this.mLabelUrlSaldoDetail.Name = "mLabelUrlSaldoDetail";
            // 
            // mTextBemerkungenDetail
            // 
            this.mTextBemerkungenDetail.DataField = "Bemerkung";
            resources.ApplyResources(this.mTextBemerkungenDetail, "mTextBemerkungenDetail");
            this.mTextBemerkungenDetail.Name = "mTextBemerkungenDetail";
            // 
            // mLabelDatumTag
            // 
            this.mLabelDatumTag.CanGrow = false;
            this.mLabelDatumTag.DataField = "Datum";
            resources.ApplyResources(this.mLabelDatumTag, "mLabelDatumTag");
            this.mLabelDatumTag.Name = "mLabelDatumTag";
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
            // mLabelTitelSummenProBuchungsart
            // 
            resources.ApplyResources(this.mLabelTitelSummenProBuchungsart, "mLabelTitelSummenProBuchungsart");
            this.mLabelTitelSummenProBuchungsart.Name = "mLabelTitelSummenProBuchungsart";
            // 
            // mUnterberichtSummenBuchungsart
            // 
            this.mUnterberichtSummenBuchungsart.CanShrink = false;
            this.mUnterberichtSummenBuchungsart.CloseBorder = false;
            resources.ApplyResources(this.mUnterberichtSummenBuchungsart, "mUnterberichtSummenBuchungsart");
            this.mUnterberichtSummenBuchungsart.Name = "mUnterberichtSummenBuchungsart";
            this.mUnterberichtSummenBuchungsart.Report = null;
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
            // line6
            // 
            resources.ApplyResources(this.line6, "line6");
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.X1 = 0F;
            this.line6.X2 = 7.086618F;
            this.line6.Y1 = 1.248426F;
            this.line6.Y2 = 1.248426F;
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
            // mLabelHeaderGZ
            // 
            resources.ApplyResources(this.mLabelHeaderGZ, "mLabelHeaderGZ");
            this.mLabelHeaderGZ.Name = "mLabelHeaderGZ";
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
            // mLabelZK3Header
            // 
            resources.ApplyResources(this.mLabelZK3Header, "mLabelZK3Header");
            this.mLabelZK3Header.Name = "mLabelZK3Header";
            // 
            // mLabelHeaderUrlaub
            // 
            resources.ApplyResources(this.mLabelHeaderUrlaub, "mLabelHeaderUrlaub");
            this.mLabelHeaderUrlaub.Name = "mLabelHeaderUrlaub";
            // 
            // mLabelTitelBenutzerName
            // 
            resources.ApplyResources(this.mLabelTitelBenutzerName, "mLabelTitelBenutzerName");
            this.mLabelTitelBenutzerName.Name = "mLabelTitelBenutzerName";
            // 
            // Logo
            // 
            resources.ApplyResources(this.Logo, "Logo");
            this.Logo.ImageBase64String = resources.GetString("Logo.ImageBase64String");
            this.Logo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Logo.Name = "Logo";
            this.Logo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopRight;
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
            // Line3
            // 
            resources.ApplyResources(this.Line3, "Line3");
            this.Line3.LineWeight = 1F;
            this.Line3.Name = "Line3";
            this.Line3.X1 = 0F;
            this.Line3.X2 = 7.086805F;
            this.Line3.Y1 = 0.05215441F;
            this.Line3.Y2 = 0.05215441F;
            // 
            // mLabelGZSaldoLabel
            // 
            resources.ApplyResources(this.mLabelGZSaldoLabel, "mLabelGZSaldoLabel");
            this.mLabelGZSaldoLabel.Name = "mLabelGZSaldoLabel";
            // 
            // mLabelUrlSaldoLabel
            // 
            resources.ApplyResources(this.mLabelUrlSaldoLabel, "mLabelUrlSaldoLabel");
            this.mLabelUrlSaldoLabel.Name = "mLabelUrlSaldoLabel";
            // 
            // mLabelGZSaldo
            // 
            resources.ApplyResources(this.mLabelGZSaldo, "mLabelGZSaldo");
            this.mLabelGZSaldo.Name = "mLabelGZSaldo";
            // 
            // lblTotalTitle
            // 
            resources.ApplyResources(this.lblTotalTitle, "lblTotalTitle");
            this.lblTotalTitle.Name = "lblTotalTitle";
            // 
            // Line5
            // 
            resources.ApplyResources(this.Line5, "Line5");
            this.Line5.LineWeight = 1F;
            this.Line5.Name = "Line5";
            this.Line5.X1 = 0F;
            this.Line5.X2 = 7.086805F;
            this.Line5.Y1 = 0.4459045F;
            this.Line5.Y2 = 0.4459045F;
            // 
            // mLabelSummeSollzeit
            // 
            this.mLabelSummeSollzeit.DataField = "Sollzeit";
            resources.ApplyResources(this.mLabelSummeSollzeit, "mLabelSummeSollzeit");
            this.mLabelSummeSollzeit.Name = "mLabelSummeSollzeit";
            this.mLabelSummeSollzeit.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.mLabelSummeSollzeit.Visible = false;
            // 
            // mLabelSollzeitTotal
            // 
            this.mLabelSollzeitTotal.CanGrow = false;
            resources.ApplyResources(this.mLabelSollzeitTotal, "mLabelSollzeitTotal");
            this.mLabelSollzeitTotal.Name = "mLabelSollzeitTotal";
            // 
            // mLabelIstzeitTotal
            // 
            this.mLabelIstzeitTotal.CanGrow = false;
            resources.ApplyResources(this.mLabelIstzeitTotal, "mLabelIstzeitTotal");
            this.mLabelIstzeitTotal.Name = "mLabelIstzeitTotal";
            // 
            // mLabelDifferenzTotal
            // 
            this.mLabelDifferenzTotal.CanGrow = false;
            resources.ApplyResources(this.mLabelDifferenzTotal, "mLabelDifferenzTotal");
            this.mLabelDifferenzTotal.Name = "mLabelDifferenzTotal";
            // 
            // mLabelSummeIstzeit
            // 
            this.mLabelSummeIstzeit.DataField = "Istzeit";
            resources.ApplyResources(this.mLabelSummeIstzeit, "mLabelSummeIstzeit");
            this.mLabelSummeIstzeit.Name = "mLabelSummeIstzeit";
            this.mLabelSummeIstzeit.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.mLabelSummeIstzeit.Visible = false;
            // 
            // mLabelZK3SaldoLabel
            // 
            this.mLabelZK3SaldoLabel.DataField = "";
            resources.ApplyResources(this.mLabelZK3SaldoLabel, "mLabelZK3SaldoLabel");
            this.mLabelZK3SaldoLabel.Name = "mLabelZK3SaldoLabel";
            // 
            // mLabelZK3SaldoWert
            // 
            resources.ApplyResources(this.mLabelZK3SaldoWert, "mLabelZK3SaldoWert");
            this.mLabelZK3SaldoWert.Name = "mLabelZK3SaldoWert";
            // 
            // mLabelUrlaubsSaldo
            // 
            resources.ApplyResources(this.mLabelUrlaubsSaldo, "mLabelUrlaubsSaldo");
            this.mLabelUrlaubsSaldo.Name = "mLabelUrlaubsSaldo";
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // mLabelSaldoPerDatum
            // 
            resources.ApplyResources(this.mLabelSaldoPerDatum, "mLabelSaldoPerDatum");
            this.mLabelSaldoPerDatum.Name = "mLabelSaldoPerDatum";
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0F;
            this.line2.X2 = 7.125985F;
            this.line2.Y1 = 0.03937008F;
            this.line2.Y2 = 0.03937008F;
            // 
            // mLabelFerienbezugWert
            // 
            resources.ApplyResources(this.mLabelFerienbezugWert, "mLabelFerienbezugWert");
            this.mLabelFerienbezugWert.Name = "mLabelFerienbezugWert";
            // 
            // mSummeFerienbezug
            // 
            this.mSummeFerienbezug.DataField = "FerienbezugAnDiesemTag";
            resources.ApplyResources(this.mSummeFerienbezug, "mSummeFerienbezug");
            this.mSummeFerienbezug.Name = "mSummeFerienbezug";
            this.mSummeFerienbezug.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.PageCount;
            this.mSummeFerienbezug.Visible = false;
            // 
            // mLabelFerienbezug
            // 
            resources.ApplyResources(this.mLabelFerienbezug, "mLabelFerienbezug");
            this.mLabelFerienbezug.Name = "mLabelFerienbezug";
            // 
            // mLabelGZSaldoVorAnfang
            // 
            resources.ApplyResources(this.mLabelGZSaldoVorAnfang, "mLabelGZSaldoVorAnfang");
            this.mLabelGZSaldoVorAnfang.Name = "mLabelGZSaldoVorAnfang";
            // 
            // mLabelZK3SaldoWertVorAnfang
            // 
            resources.ApplyResources(this.mLabelZK3SaldoWertVorAnfang, "mLabelZK3SaldoWertVorAnfang");
            this.mLabelZK3SaldoWertVorAnfang.Name = "mLabelZK3SaldoWertVorAnfang";
            // 
            // mLabelUrlaubsSaldoVorAnfang
            // 
            resources.ApplyResources(this.mLabelUrlaubsSaldoVorAnfang, "mLabelUrlaubsSaldoVorAnfang");
            this.mLabelUrlaubsSaldoVorAnfang.Name = "mLabelUrlaubsSaldoVorAnfang";
            // 
            // mLabelSaldoPerDatumVorAnfang
            // 
            resources.ApplyResources(this.mLabelSaldoPerDatumVorAnfang, "mLabelSaldoPerDatumVorAnfang");
            this.mLabelSaldoPerDatumVorAnfang.Name = "mLabelSaldoPerDatumVorAnfang";
            // 
            // mLabelGZSaldoDifferenz
            // 
            resources.ApplyResources(this.mLabelGZSaldoDifferenz, "mLabelGZSaldoDifferenz");
            this.mLabelGZSaldoDifferenz.Name = "mLabelGZSaldoDifferenz";
            // 
            // mLabelZK3SaldoWertDifferenz
            // 
            resources.ApplyResources(this.mLabelZK3SaldoWertDifferenz, "mLabelZK3SaldoWertDifferenz");
            this.mLabelZK3SaldoWertDifferenz.Name = "mLabelZK3SaldoWertDifferenz";
            // 
            // mLabelUrlaubsSaldoDifferenz
            // 
            resources.ApplyResources(this.mLabelUrlaubsSaldoDifferenz, "mLabelUrlaubsSaldoDifferenz");
            this.mLabelUrlaubsSaldoDifferenz.Name = "mLabelUrlaubsSaldoDifferenz";
            // 
            // mLabelSaldoDifferenz
            // 
            resources.ApplyResources(this.mLabelSaldoDifferenz, "mLabelSaldoDifferenz");
            this.mLabelSaldoDifferenz.Name = "mLabelSaldoDifferenz";
            // 
            // mLabelZK4SaldoLabel
            // 
            this.mLabelZK4SaldoLabel.DataField = "";
            resources.ApplyResources(this.mLabelZK4SaldoLabel, "mLabelZK4SaldoLabel");
            this.mLabelZK4SaldoLabel.Name = "mLabelZK4SaldoLabel";
            // 
            // mLabelZK4SaldoWert
            // 
            this.mLabelZK4SaldoWert.DataField = "";
            resources.ApplyResources(this.mLabelZK4SaldoWert, "mLabelZK4SaldoWert");
            this.mLabelZK4SaldoWert.Name = "mLabelZK4SaldoWert";
            // 
            // mLabelZK4SaldoWertVorAnfang
            // 
            this.mLabelZK4SaldoWertVorAnfang.DataField = "";
            resources.ApplyResources(this.mLabelZK4SaldoWertVorAnfang, "mLabelZK4SaldoWertVorAnfang");
            this.mLabelZK4SaldoWertVorAnfang.Name = "mLabelZK4SaldoWertVorAnfang";
            // 
            // mLabelZK4SaldoWertDifferenz
            // 
            this.mLabelZK4SaldoWertDifferenz.DataField = "";
            resources.ApplyResources(this.mLabelZK4SaldoWertDifferenz, "mLabelZK4SaldoWertDifferenz");
            this.mLabelZK4SaldoWertDifferenz.Name = "mLabelZK4SaldoWertDifferenz";
            // 
            // mLabelZK5SaldoLabel
            // 
            this.mLabelZK5SaldoLabel.DataField = "";
            resources.ApplyResources(this.mLabelZK5SaldoLabel, "mLabelZK5SaldoLabel");
            this.mLabelZK5SaldoLabel.Name = "mLabelZK5SaldoLabel";
            // 
            // mLabelZK5SaldoWert
            // 
            this.mLabelZK5SaldoWert.DataField = "";
            resources.ApplyResources(this.mLabelZK5SaldoWert, "mLabelZK5SaldoWert");
            this.mLabelZK5SaldoWert.Name = "mLabelZK5SaldoWert";
            // 
            // mLabelZK5SaldoWertVorAnfang
            // 
            this.mLabelZK5SaldoWertVorAnfang.DataField = "";
            resources.ApplyResources(this.mLabelZK5SaldoWertVorAnfang, "mLabelZK5SaldoWertVorAnfang");
            this.mLabelZK5SaldoWertVorAnfang.Name = "mLabelZK5SaldoWertVorAnfang";
            // 
            // mLabelZK5SaldoWertDifferenz
            // 
            this.mLabelZK5SaldoWertDifferenz.DataField = "";
            resources.ApplyResources(this.mLabelZK5SaldoWertDifferenz, "mLabelZK5SaldoWertDifferenz");
            this.mLabelZK5SaldoWertDifferenz.Name = "mLabelZK5SaldoWertDifferenz";
            // 
            // mLabelZK6SaldoLabel
            // 
            this.mLabelZK6SaldoLabel.DataField = "";
            resources.ApplyResources(this.mLabelZK6SaldoLabel, "mLabelZK6SaldoLabel");
            this.mLabelZK6SaldoLabel.Name = "mLabelZK6SaldoLabel";
            // 
            // mLabelZK6SaldoWert
            // 
            this.mLabelZK6SaldoWert.DataField = "";
            resources.ApplyResources(this.mLabelZK6SaldoWert, "mLabelZK6SaldoWert");
            this.mLabelZK6SaldoWert.Name = "mLabelZK6SaldoWert";
            // 
            // mLabelZK6SaldoWertVorAnfang
            // 
            this.mLabelZK6SaldoWertVorAnfang.DataField = "";
            resources.ApplyResources(this.mLabelZK6SaldoWertVorAnfang, "mLabelZK6SaldoWertVorAnfang");
            this.mLabelZK6SaldoWertVorAnfang.Name = "mLabelZK6SaldoWertVorAnfang";
            // 
            // mLabelZK6SaldoWertDifferenz
            // 
            this.mLabelZK6SaldoWertDifferenz.DataField = "";
            resources.ApplyResources(this.mLabelZK6SaldoWertDifferenz, "mLabelZK6SaldoWertDifferenz");
            this.mLabelZK6SaldoWertDifferenz.Name = "mLabelZK6SaldoWertDifferenz";
            // 
            // mLabelZK7SaldoLabel
            // 
            this.mLabelZK7SaldoLabel.DataField = "";
            resources.ApplyResources(this.mLabelZK7SaldoLabel, "mLabelZK7SaldoLabel");
            this.mLabelZK7SaldoLabel.Name = "mLabelZK7SaldoLabel";
            // 
            // mLabelZK7SaldoWert
            // 
            this.mLabelZK7SaldoWert.DataField = "";
            resources.ApplyResources(this.mLabelZK7SaldoWert, "mLabelZK7SaldoWert");
            this.mLabelZK7SaldoWert.Name = "mLabelZK7SaldoWert";
            // 
            // mLabelZK7SaldoWertVorAnfang
            // 
            this.mLabelZK7SaldoWertVorAnfang.DataField = "";
            resources.ApplyResources(this.mLabelZK7SaldoWertVorAnfang, "mLabelZK7SaldoWertVorAnfang");
            this.mLabelZK7SaldoWertVorAnfang.Name = "mLabelZK7SaldoWertVorAnfang";
            // 
            // mLabelZK7SaldoWertDifferenz
            // 
            this.mLabelZK7SaldoWertDifferenz.DataField = "";
            resources.ApplyResources(this.mLabelZK7SaldoWertDifferenz, "mLabelZK7SaldoWertDifferenz");
            this.mLabelZK7SaldoWertDifferenz.Name = "mLabelZK7SaldoWertDifferenz";
            // 
            // mLabelUrlSaldoLabel100Proz
            // 
            this.mLabelUrlSaldoLabel100Proz.DataField = "";
            resources.ApplyResources(this.mLabelUrlSaldoLabel100Proz, "mLabelUrlSaldoLabel100Proz");
            this.mLabelUrlSaldoLabel100Proz.Name = "mLabelUrlSaldoLabel100Proz";
            // 
            // mLabelUrlaubsSaldo100Proz
            // 
            this.mLabelUrlaubsSaldo100Proz.DataField = "";
            resources.ApplyResources(this.mLabelUrlaubsSaldo100Proz, "mLabelUrlaubsSaldo100Proz");
            this.mLabelUrlaubsSaldo100Proz.Name = "mLabelUrlaubsSaldo100Proz";
            // 
            // mLabelUrlaubsSaldoVorAnfang100Proz
            // 
            this.mLabelUrlaubsSaldoVorAnfang100Proz.DataField = "";
            resources.ApplyResources(this.mLabelUrlaubsSaldoVorAnfang100Proz, "mLabelUrlaubsSaldoVorAnfang100Proz");
            this.mLabelUrlaubsSaldoVorAnfang100Proz.Name = "mLabelUrlaubsSaldoVorAnfang100Proz";
            // 
            // mLabelUrlaubsSaldoDifferenz100Proz
            // 
            this.mLabelUrlaubsSaldoDifferenz100Proz.DataField = "";
            resources.ApplyResources(this.mLabelUrlaubsSaldoDifferenz100Proz, "mLabelUrlaubsSaldoDifferenz100Proz");
            this.mLabelUrlaubsSaldoDifferenz100Proz.Name = "mLabelUrlaubsSaldoDifferenz100Proz";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // mLabelUrlaubsSaldoUnverplant
            // 
            resources.ApplyResources(this.mLabelUrlaubsSaldoUnverplant, "mLabelUrlaubsSaldoUnverplant");
            this.mLabelUrlaubsSaldoUnverplant.Name = "mLabelUrlaubsSaldoUnverplant";
            // 
            // mLabelUrlaubsSaldoUnverplant100Proz
            // 
            resources.ApplyResources(this.mLabelUrlaubsSaldoUnverplant100Proz, "mLabelUrlaubsSaldoUnverplant100Proz");
            this.mLabelUrlaubsSaldoUnverplant100Proz.Name = "mLabelUrlaubsSaldoUnverplant100Proz";
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelNeuesBenutzerAZModell,
            this.mLabelFehlerVorhanden,
            this.mLabelDatum,
            this.mLabelSollzeit,
            this.mLabelIstzeit,
            this.mLabelDifferenz,
            this.mLabelGZSaldoDetail,
            this.mLabelZK3SaldoDetail,
            this.mLabelUrlSaldoDetail,
            this.mTextBemerkungenDetail,
            this.mLabelDatumTag});
            this.Detail.Height = 0.4937007F;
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
            // mGruppeSummenProBuchungsartKopf
            // 
            this.mGruppeSummenProBuchungsartKopf.DataField = "BenutzerID";
            this.mGruppeSummenProBuchungsartKopf.Height = 0F;
            this.mGruppeSummenProBuchungsartKopf.Name = "mGruppeSummenProBuchungsartKopf";
            this.mGruppeSummenProBuchungsartKopf.Visible = false;
            // 
            // mGruppeSummenProBuchungsartFuss
            // 
            this.mGruppeSummenProBuchungsartFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelTitelSummenProBuchungsart,
            this.mUnterberichtSummenBuchungsart,
            this.line2});
            this.mGruppeSummenProBuchungsartFuss.Height = 0.854692F;
            this.mGruppeSummenProBuchungsartFuss.KeepTogether = true;
            this.mGruppeSummenProBuchungsartFuss.Name = "mGruppeSummenProBuchungsartFuss";
            this.mGruppeSummenProBuchungsartFuss.NewPage = GrapeCity.ActiveReports.SectionReportModel.NewPage.After;
            // 
            // GruppeMitarbeiterKopf
            // 
            this.GruppeMitarbeiterKopf.CanShrink = true;
            this.GruppeMitarbeiterKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label5,
            this.label10,
            this.label11,
            this.line6,
            this.label13,
            this.label14,
            this.mLabelHeaderGZ,
            this.lblMonth,
            this.mLabelZeitraum,
            this.mLabelTitel,
            this.mLabelZK3Header,
            this.mLabelHeaderUrlaub,
            this.mLabelTitelBenutzerName,
            this.Logo,
            this.mLabelPersNrTitel,
            this.mLabelPersNr});
            this.GruppeMitarbeiterKopf.DataField = "BenutzerID";
            this.GruppeMitarbeiterKopf.Height = 1.258136F;
            this.GruppeMitarbeiterKopf.KeepTogether = true;
            this.GruppeMitarbeiterKopf.Name = "GruppeMitarbeiterKopf";
            // 
            // GruppeMitarbeiterFuss
            // 
            this.GruppeMitarbeiterFuss.CanShrink = true;
            this.GruppeMitarbeiterFuss.ColumnLayout = false;
            this.GruppeMitarbeiterFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Line3,
            this.mLabelGZSaldoLabel,
            this.mLabelUrlSaldoLabel,
            this.mLabelGZSaldo,
            this.lblTotalTitle,
            this.Line5,
            this.mLabelSummeSollzeit,
            this.mLabelSollzeitTotal,
            this.mLabelIstzeitTotal,
            this.mLabelDifferenzTotal,
            this.mLabelSummeIstzeit,
            this.mLabelZK3SaldoLabel,
            this.mLabelZK3SaldoWert,
            this.mLabelUrlaubsSaldo,
            this.label8,
            this.mLabelSaldoPerDatum,
            this.mLabelFerienbezugWert,
            this.mSummeFerienbezug,
            this.mLabelFerienbezug,
            this.mLabelGZSaldoVorAnfang,
            this.mLabelZK3SaldoWertVorAnfang,
            this.mLabelUrlaubsSaldoVorAnfang,
            this.mLabelSaldoPerDatumVorAnfang,
            this.mLabelGZSaldoDifferenz,
            this.mLabelZK3SaldoWertDifferenz,
            this.mLabelUrlaubsSaldoDifferenz,
            this.mLabelSaldoDifferenz,
            this.mLabelZK4SaldoLabel,
            this.mLabelZK4SaldoWert,
            this.mLabelZK4SaldoWertVorAnfang,
            this.mLabelZK4SaldoWertDifferenz,
            this.mLabelZK5SaldoLabel,
            this.mLabelZK5SaldoWert,
            this.mLabelZK5SaldoWertVorAnfang,
            this.mLabelZK5SaldoWertDifferenz,
            this.mLabelZK6SaldoLabel,
            this.mLabelZK6SaldoWert,
            this.mLabelZK6SaldoWertVorAnfang,
            this.mLabelZK6SaldoWertDifferenz,
            this.mLabelZK7SaldoLabel,
            this.mLabelZK7SaldoWert,
            this.mLabelZK7SaldoWertVorAnfang,
            this.mLabelZK7SaldoWertDifferenz,
            this.mLabelUrlSaldoLabel100Proz,
            this.mLabelUrlaubsSaldo100Proz,
            this.mLabelUrlaubsSaldoVorAnfang100Proz,
            this.mLabelUrlaubsSaldoDifferenz100Proz,
            this.label1,
            this.mLabelUrlaubsSaldoUnverplant,
            this.mLabelUrlaubsSaldoUnverplant100Proz});
            this.GruppeMitarbeiterFuss.Height = 2.677252F;
            this.GruppeMitarbeiterFuss.KeepTogether = true;
            this.GruppeMitarbeiterFuss.Name = "GruppeMitarbeiterFuss";
            // 
            // BerichtTagessummen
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
            this.PageSettings.PaperWidth = 8.268056F;
            this.PrintWidth = 7.094738F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.ReportKopf);
            this.Sections.Add(this.SeitenKopf);
            this.Sections.Add(this.mGruppeSummenProBuchungsartKopf);
            this.Sections.Add(this.GruppeMitarbeiterKopf);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.GruppeMitarbeiterFuss);
            this.Sections.Add(this.mGruppeSummenProBuchungsartFuss);
            this.Sections.Add(this.SeitenFuss);
            this.Sections.Add(this.ReportFuss);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; color: Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.mLabelNeuesBenutzerAZModell)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFehlerVorhanden)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSollzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelIstzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlSaldoDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBemerkungenDetail)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDatumTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelSummenProBuchungsart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelHeaderGZ)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3Header)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelHeaderUrlaub)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelBenutzerName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelPersNrTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelPersNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlSaldoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSummeSollzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSollzeitTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelIstzeitTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDifferenzTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSummeIstzeit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoWert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSaldoPerDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFerienbezugWert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSummeFerienbezug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFerienbezug)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoWertVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSaldoPerDatumVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelGZSaldoDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK3SaldoWertDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSaldoDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoWert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoWertVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK4SaldoWertDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoWert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoWertVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK5SaldoWertDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoWert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoWertVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK6SaldoWertDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoLabel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoWert)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoWertVorAnfang)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZK7SaldoWertDifferenz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlSaldoLabel100Proz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldo100Proz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoVorAnfang100Proz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoDifferenz100Proz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoUnverplant)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelUrlaubsSaldoUnverplant100Proz)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
