/*
 * Renders a list of order bookings as an A4 section report: one detail row per booking, a
 * total-duration footer, and a block of four sub-reports with sums over all bookings. The data
 * constructor does all the work in order. It resolves the optional filter ids, formats the period
 * and builds the licence. It then loads the layout, binds the list, registers itself as "mReport"
 * and runs. The public methods taking rpt fill the header, the group total, the sub-reports and
 * the page footer from fields that constructor stored. An empty list ends in printNoData, and a
 * failed run ends in printError.
 */
using GrapeCity.ActiveReports.SectionReportModel;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    /// <summary>
    /// Section report over a list of order bookings. Creating it with the data constructor renders
    /// the whole document immediately.
    /// </summary>
    public class BerichtAuftragsbuchungen : GrapeCity.ActiveReports.SectionReport, IBericht
    {
        /// <summary>
        /// Built from the stored licence key and the application clock; SeitenFuss_Format reads its
        /// KundenName as the first footer entry.
        /// </summary>
        public ILizenzInformation mLizenz;
        public string mZeitraum;
        /// <summary>
        /// Set to this instance only by the data constructor; after the parameterless constructor
        /// it stays null, so GruppeAuftragsbuchungenFuss_Format and SeitenFuss_Format would fail
        /// with a NullReferenceException.
        /// </summary>
        BerichtAuftragsbuchungen mReport;
        /// <summary>
        /// Same list object as DataSource; GruppeSummenFuss_Format hands this whole list to every
        /// sums sub-report, so those sums span all bookings, not one group.
        /// </summary>
        public List<TBuchung> mAuftragsbuchungen;
        public GlobaleDaten mGlobaleDaten;
        public bool mMitAuftragsbuchungen;
        public bool mMitSummen;
        /// <summary>
        /// Filter entities for the header; null means either no filter was given or its id matched
        /// nothing, and ReportKopf_Format then leaves "&lt;Alle&gt;".
        /// </summary>
        public TKostenstelle mKostenstelle;
        public TAuftrag mAuftrag;
        public TArbeitsschritt mArbeitsschritt;

        /// <summary>
        /// Parameterless constructor only builds the controls. It sets no data and renders nothing.
        /// </summary>
        public BerichtAuftragsbuchungen()
            : base()
        {
            // Creates every control and section; the data constructor chains here first, so
            // controls exist before LadeRPX and Run touch them.
            InitializeComponent();
        }

        /// <summary>
        /// Precondition: pAuftragsbuchungen must not be null, since Count is read before any check.
        /// pDB is only queried for filters that are set, and pGlobaleDaten must supply
        /// SystemEinstellungen and Uhr.
        /// </summary>
        public BerichtAuftragsbuchungen(TSZDB pDB, List<TBuchung> pAuftragsbuchungen, DateTime pVon, DateTime pBis,
            Guid? pKostenstelle, Guid? pAuftrag, Guid? pArbeitsschritt, bool pMitAuftragsbuchungen, bool pMitSummen, GlobaleDaten pGlobaleDaten)
            : this()
        {
            // An empty booking list throws printNoData at once, so no lookups are made, no layout
            // is loaded and Run is never reached.
            if (pAuftragsbuchungen.Count > 0)
            {
                // Each filter is resolved to its entity for the report header. An id that matches
                // nothing leaves the field null, the same as passing no filter.
                if (pKostenstelle != null)
                    mKostenstelle = pDB.SucheKostenstellen(pKostenstelle).FirstOrDefault();
                else
                    mKostenstelle = null;
                if (pAuftrag != null)
                    mAuftrag = pDB.SucheAufträge(pID: pAuftrag).FirstOrDefault();
                else
                    mAuftrag = null;
                if (pArbeitsschritt != null)
                    mArbeitsschritt = pDB.SucheArbeitsschritte(pID: pArbeitsschritt).FirstOrDefault();
                else
                    mArbeitsschritt = null;

                // Both ends of the period use the same full date format with weekday.
                mZeitraum = $"{pVon.ToString(Cytanex.TimeSafeZeiterfassung.Common.Konstanten.DatumsFormat.VollesFormatMitWochenTag)} - {pBis.ToString(Cytanex.TimeSafeZeiterfassung.Common.Konstanten.DatumsFormat.VollesFormatMitWochenTag)}";
                mMitAuftragsbuchungen = pMitAuftragsbuchungen;
                mMitSummen = pMitSummen;
                // Kept for the footer time and the sub-reports, and passed to LadeRPX below.
                mGlobaleDaten = pGlobaleDaten;
                // The licence is evaluated against the application clock's current time, not the
                // system clock.
                mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);

                // Names the produced document; the printNoData branch instead reports this.Name,
                // the report's own name.
                this.Document.Name = "Auftragsbuchungen";
                // Layout, paper size and assemblies are set up before the data source is assigned
                // and the report is run.
                BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
                BerichtsFunktionen.SetzePapierGrösse(this);
                BerichtsFunktionen.AssembliesHinzufügen(this);

                //Report-Datenquelle setzen
                mAuftragsbuchungen = pAuftragsbuchungen;
                // Each booking in the list becomes one Detail row; DatenQuelle hands this same
                // list back as IList.
                this.DataSource = mAuftragsbuchungen;

                //mReport pro Erstellung neu anlegen und Namedgroup zuweisen, da Report in Konstruktor nicht erstellbar, sonst Schachtelung
                mReport = this;
                // Registers this instance under the name "mReport" so the report script can reach
                // its fields and helper methods. The script handlers below call back through
                // mReport for that reason.
                this.AddNamedItem("mReport", mReport);

                // Only Run is wrapped, so a failure in LadeRPX, SetzePapierGrösse,
                // AssembliesHinzufügen or the licence lookup propagates unchanged rather than as
                // printError.
                try
                {
                    // Runs synchronously inside the constructor, so every layout, data and script
                    // error surfaces here. Any such error is rethrown as a printError FacException
                    // carrying the original message and inner exception.
                    this.Run();
                }
                catch (Exception ex)
                {
                    // Keeps the original message as text and the original exception as inner
                    // exception, so the stack of the layout or script error is not lost.
                    throw new FacException(FacException.ExDetail.printError, ex.Message, ex);
                }
            }
            else
                throw new FacException(FacException.ExDetail.printNoData, this.Name);
        }

        /// <summary>
        /// Shows the chosen order, work step and cost centre by their list names in the header; a
        /// filter not chosen keeps the layout's "<Alle>".
        /// </summary>
        public void ReportKopf_Format(BerichtAuftragsbuchungen rpt)
        {
            if (mAuftrag != null) BerichtsFunktionen.SetzeControlText(rpt, "ReportKopf", "mLabelTitelAuftrag", mAuftrag.ListenBezeichnung);
            if (mArbeitsschritt != null) BerichtsFunktionen.SetzeControlText(rpt, "ReportKopf", "mLabelTitelArbeitsschritt", mArbeitsschritt.ListenBezeichnung);
            if (mKostenstelle != null) BerichtsFunktionen.SetzeControlText(rpt, "ReportKopf", "mLabelTitelKostenstelle", mKostenstelle.ListenBezeichnung);
        }

        /// <summary>
        /// Converts the group total into display text. mLabelSummeDauer is a hidden subtotal of
        /// BerechneteDauer over the group, read back here as a whole number of minutes. Example:
        /// bookings of 90 and 45 minutes give 135, which MinutenToString then formats. Text that
        /// does not parse as an int leaves the total at 0.
        /// </summary>
        public void GruppeAuftragsbuchungenFuss_Format(BerichtAuftragsbuchungen rpt)
        {
            int summe = 0;
            // The subtotal is read back from the control text with int.TryParse, so only plain
            // integer text parses; text with a decimal point or group separator fails and leaves
            // 0.
            int.TryParse(((TextBox)rpt.GruppeAuftragsbuchungenFuss.Controls["mLabelSummeDauer"]).Text, out summe);
            ((TextBox)rpt.GruppeAuftragsbuchungenFuss.Controls["mLabelDauerTotal"]).Text = mReport.MinutenToString(summe);
        }

        /// <summary>
        /// Gives each "Summen pro …" sub-report its sums over all bookings (0 cost centre, 1 employee,
        /// 2 order, 3 work step); employees are sorted by name, no setting asks for their number.
        /// </summary>
        public void GruppeSummenFuss_Format(BerichtAuftragsbuchungen rpt)
        {
            ((SubReport)rpt.GruppeSummenFuss.Controls["mUnterberichtSummenKostenstelle"]).Report = (GrapeCity.ActiveReports.SectionReport)FacBerichte.LiefereUnterBerichtSummenProGruppierungseinheit(mAuftragsbuchungen, 0, false, mGlobaleDaten);
            ((SubReport)rpt.GruppeSummenFuss.Controls["mUnterberichtSummenMitarbeiter"]).Report = (GrapeCity.ActiveReports.SectionReport)FacBerichte.LiefereUnterBerichtSummenProGruppierungseinheit(mAuftragsbuchungen, 1, false, mGlobaleDaten);
            ((SubReport)rpt.GruppeSummenFuss.Controls["mUnterberichtSummenAuftrag"]).Report = (GrapeCity.ActiveReports.SectionReport)FacBerichte.LiefereUnterBerichtSummenProGruppierungseinheit(mAuftragsbuchungen, 2, false, mGlobaleDaten);
            ((SubReport)rpt.GruppeSummenFuss.Controls["mUnterberichtSummenArbeitsschritt"]).Report = (GrapeCity.ActiveReports.SectionReport)FacBerichte.LiefereUnterBerichtSummenProGruppierungseinheit(mAuftragsbuchungen, 3, false, mGlobaleDaten);
        }

        /// <summary>
        /// Builds the footer as licensee, logged-in user and current time, joined by ", ". Null
        /// entries are dropped. With no logged-in user, only the licensee and time appear, without
        /// an empty slot between them.
        /// </summary>
        public void SeitenFuss_Format(BerichtAuftragsbuchungen rpt)
        {
            //Leere Einträge in der Liste werden ignoriert
            List<string> liste = new List<string>() { mReport.mLizenz.KundenName, mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name, mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm") };
            // Only null entries are dropped; an empty string is kept and yields ", , ". The time
            // entry already contains its own comma from the "ddd, " part, so a full footer reads
            // licensee, name, weekday, then date and time.
            string text = string.Join(", ", liste.Where(o => o != null));
            ((Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = text;
        }

        /// <summary>
        /// Thin wrapper that lets the report script format minutes through the mReport instance.
        /// </summary>
        public string MinutenToString(int pMinuten)
        {
            // Delegates to KonvertierFunktionen.MinutenToString with no change of input, so 135 is
            // formatted exactly as that helper formats it.
            return KonvertierFunktionen.MinutenToString(pMinuten);
        }

        /// <summary>
        /// Exposes the bound booking list as a non-generic IList.
        /// </summary>
        public IList DatenQuelle
        {
            get
            {
                // Returns null when the data source is not an IList, for example before the data
                // constructor has assigned one.
                return this.DataSource as IList;
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases nothing of its own; the stored list, licence and entities are only dropped
            // with the instance.
            base.Dispose(disposing);
        }

        #region ActiveReports Designer generated code
        /// <summary>
        /// mLabelDatum and mLabelTag are both bound to Datum; they differ only by the OutputFormat
        /// each loads from resources.
        /// </summary>
        private TextBox mLabelDatum;
        private TextBox mLabelStart;
        private TextBox mLabelTag;
        /// <summary>
        /// Bound to FehlerKommentar, the same field as mLabelAuftrag, but hidden and placed on the
        /// third line of the detail.
        /// </summary>
        private TextBox mLabelBemerkung;
        private TextBox mLabelStop;
        private TextBox mLabelDauer;
        private TextBox mLabelMitarbeiter;
        /// <summary>
        /// Despite its name this box shows FehlerKommentar under the "Bemerkungen" column title.
        /// </summary>
        private TextBox mLabelAuftrag;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelFuss;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        /// <summary>
        /// Prints "{PageNumber} / {PageCount}" in the page footer; the hidden mTextSeitenZahlen
        /// beside it carries white text and does not show.
        /// </summary>
        private ReportInfo mSeitenZahlen;
        public GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
        public GrapeCity.ActiveReports.SectionReportModel.ReportHeader ReportKopf;
        public GrapeCity.ActiveReports.SectionReportModel.ReportFooter ReportFuss;
        public GrapeCity.ActiveReports.SectionReportModel.PageHeader SeitenKopf;
        public GrapeCity.ActiveReports.SectionReportModel.PageFooter SeitenFuss;
        private TextBox mTextSeitenZahlen;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitel;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblZeitraum;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelZeitraum;
        private GrapeCity.ActiveReports.SectionReportModel.Label label10;
        private GrapeCity.ActiveReports.SectionReportModel.Line line6;
        private GrapeCity.ActiveReports.SectionReportModel.Label label12;
        private GrapeCity.ActiveReports.SectionReportModel.Label label5;
        private GrapeCity.ActiveReports.SectionReportModel.Label label13;
        private GrapeCity.ActiveReports.SectionReportModel.Label label15;
        private GrapeCity.ActiveReports.SectionReportModel.Label label14;
        private GrapeCity.ActiveReports.SectionReportModel.Label label3;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitelKostenstelle;
        private GrapeCity.ActiveReports.SectionReportModel.Label label4;
        private GrapeCity.ActiveReports.SectionReportModel.Label label6;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitelAuftrag;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitelArbeitsschritt;
        /// <summary>
        /// Bound to AufArbKst and hidden on the second detail line.
        /// </summary>
        private TextBox mLabelKostenstelle;
        /// <summary>
        /// Shows the Auftrag field under the "Auftrag" title. textBox1 shows Arbeitsschritt and
        /// textBox2 shows Kostenstelle, in that column order.
        /// </summary>
        private TextBox mLabelArbeitsschritt;
        private GrapeCity.ActiveReports.SectionReportModel.Label label7;
        /// <summary>
        /// RepeatStyle.OnPage reprints this header's column titles at the top of every page the
        /// group spans.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader GruppeAuftragsbuchungenKopf;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter GruppeAuftragsbuchungenFuss;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line3;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblTotalTitle;
        private TextBox mLabelDauerTotal;
        /// <summary>
        /// SummaryType SubTotal with SummaryGroup GruppeAuftragsbuchungenKopf, so the sum of
        /// BerechneteDauer restarts with each instance of that group and is only visible through
        /// mLabelDauerTotal.
        /// </summary>
        private TextBox mLabelSummeDauer;
        private GrapeCity.ActiveReports.SectionReportModel.Line Line5;
        /// <summary>
        /// Added to Sections before GruppeAuftragsbuchungenKopf, which makes it the outer group.
        /// Its hidden zero-height header prints nothing, and its footer with the four sub-reports
        /// follows the bookings total and is kept together on one page.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.GroupHeader GruppeSummenKopf;
        private GrapeCity.ActiveReports.SectionReportModel.GroupFooter GruppeSummenFuss;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport mUnterberichtSummenArbeitsschritt;
        private GrapeCity.ActiveReports.SectionReportModel.Label label18;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport mUnterberichtSummenAuftrag;
        private GrapeCity.ActiveReports.SectionReportModel.Label label16;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport mUnterberichtSummenMitarbeiter;
        private GrapeCity.ActiveReports.SectionReportModel.Label label9;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport mUnterberichtSummenKostenstelle;
        private GrapeCity.ActiveReports.SectionReportModel.Label label1;
        private TextBox textBox1;
        private TextBox textBox2;
        private GrapeCity.ActiveReports.SectionReportModel.Label label8;
        private GrapeCity.ActiveReports.SectionReportModel.Label label11;
        private GrapeCity.ActiveReports.SectionReportModel.Label label17;
        /// <summary>
        /// Starts with no image (ImageBytes is null), centred in the top right of the report
        /// header.
        /// </summary>
        private GrapeCity.ActiveReports.SectionReportModel.Picture Logo;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte.BerichtAuftragsbuchungen));
            this.mLabelDatum = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelStart = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelTag = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelBemerkung = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelStop = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelDauer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelMitarbeiter = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelAuftrag = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelFuss = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.mSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            this.mTextSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblZeitraum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZeitraum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label10 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.line6 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.label12 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label5 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label13 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label15 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label14 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label3 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelTitelKostenstelle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label4 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label6 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelTitelAuftrag = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelTitelArbeitsschritt = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label7 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelKostenstelle = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelArbeitsschritt = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Line3 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.lblTotalTitle = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelDauerTotal = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mLabelSummeDauer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Line5 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            this.mUnterberichtSummenArbeitsschritt = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label18 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mUnterberichtSummenAuftrag = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label16 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mUnterberichtSummenMitarbeiter = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label9 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mUnterberichtSummenKostenstelle = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
            this.label1 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label8 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label11 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.label17 = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.textBox2 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.Logo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.ReportKopf = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            this.ReportFuss = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            this.SeitenKopf = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            this.SeitenFuss = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            this.GruppeAuftragsbuchungenKopf = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.GruppeAuftragsbuchungenFuss = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            this.GruppeSummenKopf = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.GruppeSummenFuss = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelStart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelBemerkung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelStop)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDauer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelMitarbeiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelAuftrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZeitraum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelKostenstelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelAuftrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelArbeitsschritt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelKostenstelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelArbeitsschritt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDauerTotal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSummeDauer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // mLabelDatum
            // 
            this.mLabelDatum.CanGrow = false;
            this.mLabelDatum.DataField = "Datum";
            this.mLabelDatum.Height = 0.1968504F;
            this.mLabelDatum.Left = 0.2913386F;
            this.mLabelDatum.Name = "mLabelDatum";
            this.mLabelDatum.OutputFormat = resources.GetString("mLabelDatum.OutputFormat");
            this.mLabelDatum.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap";
            this.mLabelDatum.Text = "31.12.01";
            this.mLabelDatum.Top = 0F;
            this.mLabelDatum.Width = 0.5062993F;
            // 
            // mLabelStart
            // 
            this.mLabelStart.CanGrow = false;
            this.mLabelStart.DataField = "_Kommt";
            this.mLabelStart.Height = 0.1968504F;
            this.mLabelStart.Left = 2.051575F;
            this.mLabelStart.Name = "mLabelStart";
            this.mLabelStart.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap";
            this.mLabelStart.Text = "23:59";
            this.mLabelStart.Top = 0F;
            this.mLabelStart.Width = 0.3448818F;
            // 
            // mLabelTag
            // 
            this.mLabelTag.CanGrow = false;
            this.mLabelTag.DataField = "Datum";
            this.mLabelTag.Height = 0.1968504F;
            this.mLabelTag.Left = 0F;
            this.mLabelTag.Name = "mLabelTag";
            this.mLabelTag.OutputFormat = resources.GetString("mLabelTag.OutputFormat");
            this.mLabelTag.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap";
            this.mLabelTag.Text = "DDD";
            this.mLabelTag.Top = 0F;
            this.mLabelTag.Width = 0.2952756F;
            // 
            // mLabelBemerkung
            // 
            this.mLabelBemerkung.CanShrink = true;
            this.mLabelBemerkung.DataField = "FehlerKommentar";
            this.mLabelBemerkung.Height = 0.1968504F;
            this.mLabelBemerkung.Left = 0.5051181F;
            this.mLabelBemerkung.Name = "mLabelBemerkung";
            this.mLabelBemerkung.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: inherit" +
    "";
            this.mLabelBemerkung.Text = "Bemerkungen auf 3. Zeile";
            this.mLabelBemerkung.Top = 0.4456693F;
            this.mLabelBemerkung.Visible = false;
            this.mLabelBemerkung.Width = 6.52008F;
            // 
            // mLabelStop
            // 
            this.mLabelStop.CanGrow = false;
            this.mLabelStop.DataField = "_Geht";
            this.mLabelStop.Height = 0.1968504F;
            this.mLabelStop.Left = 2.396457F;
            this.mLabelStop.Name = "mLabelStop";
            this.mLabelStop.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap";
            this.mLabelStop.Text = "23:59";
            this.mLabelStop.Top = 0F;
            this.mLabelStop.Width = 0.3685038F;
            // 
            // mLabelDauer
            // 
            this.mLabelDauer.CanGrow = false;
            this.mLabelDauer.DataField = "_Dauer";
            this.mLabelDauer.Height = 0.1968504F;
            this.mLabelDauer.Left = 2.754725F;
            this.mLabelDauer.Name = "mLabelDauer";
            this.mLabelDauer.Style = "font-size: 8.25pt; text-align: right; vertical-align: middle; white-space: nowrap" +
    "";
            this.mLabelDauer.Text = "23:59";
            this.mLabelDauer.Top = 0F;
            this.mLabelDauer.Width = 0.4921262F;
            // 
            // mLabelMitarbeiter
            // 
            this.mLabelMitarbeiter.CanGrow = false;
            this.mLabelMitarbeiter.DataField = "Mitarbeiter";
            this.mLabelMitarbeiter.Height = 0.1968504F;
            this.mLabelMitarbeiter.Left = 0.8496063F;
            this.mLabelMitarbeiter.Name = "mLabelMitarbeiter";
            this.mLabelMitarbeiter.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap" +
    "";
            this.mLabelMitarbeiter.Text = "Mitarbeiter";
            this.mLabelMitarbeiter.Top = 0F;
            this.mLabelMitarbeiter.Width = 1.201969F;
            // 
            // mLabelAuftrag
            // 
            this.mLabelAuftrag.CanGrow = false;
            this.mLabelAuftrag.DataField = "FehlerKommentar";
            this.mLabelAuftrag.Height = 0.1968504F;
            this.mLabelAuftrag.Left = 5.905512F;
            this.mLabelAuftrag.Name = "mLabelAuftrag";
            this.mLabelAuftrag.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap" +
    "";
            this.mLabelAuftrag.Text = "Bemerkungen";
            this.mLabelAuftrag.Top = 0F;
            this.mLabelAuftrag.Width = 1.119685F;
            // 
            // mLabelFuss
            // 
            this.mLabelFuss.Height = 0.1968504F;
            this.mLabelFuss.HyperLink = null;
            this.mLabelFuss.Left = 0F;
            this.mLabelFuss.Name = "mLabelFuss";
            this.mLabelFuss.Style = "font-size: 8.25pt; font-weight: normal; vertical-align: middle";
            this.mLabelFuss.Text = "Firma, User, Datum";
            this.mLabelFuss.Top = 0F;
            this.mLabelFuss.Width = 3.444882F;
            // 
            // line1
            // 
            this.line1.Height = 0F;
            this.line1.Left = 0F;
            this.line1.LineWeight = 1F;
            this.line1.Name = "line1";
            this.line1.Top = 0F;
            this.line1.Width = 7.086611F;
            this.line1.X1 = 0F;
            this.line1.X2 = 7.086611F;
            this.line1.Y1 = 0F;
            this.line1.Y2 = 0F;
            // 
            // mSeitenZahlen
            // 
            this.mSeitenZahlen.FormatString = "{PageNumber} / {PageCount}";
            this.mSeitenZahlen.Height = 0.1968504F;
            this.mSeitenZahlen.Left = 5.38937F;
            this.mSeitenZahlen.Name = "mSeitenZahlen";
            this.mSeitenZahlen.Style = "font-size: 8.25pt; text-align: right; vertical-align: middle";
            this.mSeitenZahlen.Top = 0F;
            this.mSeitenZahlen.Width = 1.697244F;
            // 
            // mTextSeitenZahlen
            // 
            this.mTextSeitenZahlen.Height = 0.1968504F;
            this.mTextSeitenZahlen.Left = 5.216536F;
            this.mTextSeitenZahlen.Name = "mTextSeitenZahlen";
            this.mTextSeitenZahlen.Style = "color: White; font-size: 8.25pt; text-align: right; vertical-align: middle; whit" +
    "e-space: inherit";
            this.mTextSeitenZahlen.Text = "Seite: {PageNumber} / {PageCount}";
            this.mTextSeitenZahlen.Top = -8.149073E-10F;
            this.mTextSeitenZahlen.Visible = false;
            this.mTextSeitenZahlen.Width = 1.870079F;
            // 
            // mLabelTitel
            // 
            this.mLabelTitel.Height = 0.2952756F;
            this.mLabelTitel.HyperLink = null;
            this.mLabelTitel.Left = 0F;
            this.mLabelTitel.Name = "mLabelTitel";
            this.mLabelTitel.Style = "font-size: 14.25pt; font-weight: normal; text-align: left; vertical-align: bottom" +
    "";
            this.mLabelTitel.Text = "Auftragsbuchungen ";
            this.mLabelTitel.Top = 0.09842521F;
            this.mLabelTitel.Width = 1.968504F;
            // 
            // lblZeitraum
            // 
            this.lblZeitraum.Height = 0.1972222F;
            this.lblZeitraum.HyperLink = null;
            this.lblZeitraum.Left = 0F;
            this.lblZeitraum.Name = "lblZeitraum";
            this.lblZeitraum.Style = "font-size: 9pt; font-weight: bold";
            this.lblZeitraum.Text = "Zeitraum:";
            this.lblZeitraum.Top = 1.089665F;
            this.lblZeitraum.Width = 0.9413387F;
            // 
            // mLabelZeitraum
            // 
            this.mLabelZeitraum.Height = 0.1972222F;
            this.mLabelZeitraum.HyperLink = null;
            this.mLabelZeitraum.Left = 0.940945F;
            this.mLabelZeitraum.Name = "mLabelZeitraum";
            this.mLabelZeitraum.Style = "font-size: 9pt; font-weight: bold";
            this.mLabelZeitraum.Text = "Zeitraum...";
            this.mLabelZeitraum.Top = 1.088189F;
            this.mLabelZeitraum.Width = 6.084252F;
            // 
            // label10
            // 
            this.label10.Height = 0.1968504F;
            this.label10.HyperLink = null;
            this.label10.Left = 2.396457F;
            this.label10.Name = "label10";
            this.label10.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.label10.Text = "Stop";
            this.label10.Top = 0F;
            this.label10.Width = 0.3582675F;
            // 
            // line6
            // 
            this.line6.Height = 0F;
            this.line6.Left = 0F;
            this.line6.LineWeight = 1F;
            this.line6.Name = "line6";
            this.line6.Top = 0.1968504F;
            this.line6.Width = 7.086618F;
            this.line6.X1 = 0F;
            this.line6.X2 = 7.086618F;
            this.line6.Y1 = 0.1968504F;
            this.line6.Y2 = 0.1968504F;
            // 
            // label12
            // 
            this.label12.Height = 0.1968504F;
            this.label12.HyperLink = null;
            this.label12.Left = 0F;
            this.label12.Name = "label12";
            this.label12.Style = "font-size: 9pt; font-weight: bold; ddo-char-set: 0";
            this.label12.Text = "Tag";
            this.label12.Top = 0F;
            this.label12.Width = 0.2952756F;
            // 
            // label5
            // 
            this.label5.Height = 0.1968504F;
            this.label5.HyperLink = null;
            this.label5.Left = 0.2913385F;
            this.label5.Name = "label5";
            this.label5.Style = "font-size: 9pt; font-weight: bold; ddo-char-set: 0";
            this.label5.Text = "Datum";
            this.label5.Top = 0F;
            this.label5.Width = 0.5582678F;
            // 
            // label13
            // 
            this.label13.Height = 0.1968504F;
            this.label13.HyperLink = null;
            this.label13.Left = 2.051575F;
            this.label13.Name = "label13";
            this.label13.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.label13.Text = "Start";
            this.label13.Top = 0F;
            this.label13.Width = 0.344882F;
            // 
            // label15
            // 
            this.label15.Height = 0.1968504F;
            this.label15.HyperLink = null;
            this.label15.Left = 0.8496063F;
            this.label15.Name = "label15";
            this.label15.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.label15.Text = "Mitarbeiter";
            this.label15.Top = 0F;
            this.label15.Width = 1.201969F;
            // 
            // label14
            // 
            this.label14.Height = 0.1968504F;
            this.label14.HyperLink = null;
            this.label14.Left = 2.764961F;
            this.label14.Name = "label14";
            this.label14.Style = "font-size: 9pt; font-weight: bold; text-align: right; ddo-char-set: 0";
            this.label14.Text = "Dauer";
            this.label14.Top = 0F;
            this.label14.Width = 0.48189F;
            // 
            // label3
            // 
            this.label3.Height = 0.1972222F;
            this.label3.HyperLink = null;
            this.label3.Left = 3.418504F;
            this.label3.Name = "label3";
            this.label3.Style = "font-size: 9pt; font-weight: bold";
            this.label3.Text = "Kostenstelle:";
            this.label3.Top = 0.6920276F;
            this.label3.Width = 0.8425197F;
            // 
            // mLabelTitelKostenstelle
            // 
            this.mLabelTitelKostenstelle.Height = 0.1968504F;
            this.mLabelTitelKostenstelle.HyperLink = null;
            this.mLabelTitelKostenstelle.Left = 4.261417F;
            this.mLabelTitelKostenstelle.Name = "mLabelTitelKostenstelle";
            this.mLabelTitelKostenstelle.Style = "font-size: 9pt; font-weight: bold; text-align: left; white-space: nowrap";
            this.mLabelTitelKostenstelle.Text = "<Alle>";
            this.mLabelTitelKostenstelle.Top = 0.6913387F;
            this.mLabelTitelKostenstelle.Width = 2.76378F;
            // 
            // label4
            // 
            this.label4.Height = 0.1972222F;
            this.label4.HyperLink = null;
            this.label4.Left = 0F;
            this.label4.Name = "label4";
            this.label4.Style = "font-size: 9pt; font-weight: bold";
            this.label4.Text = "Auftrag:";
            this.label4.Top = 0.6937009F;
            this.label4.Width = 0.9409452F;
            // 
            // label6
            // 
            this.label6.Height = 0.1972222F;
            this.label6.HyperLink = null;
            this.label6.Left = 0F;
            this.label6.Name = "label6";
            this.label6.Style = "font-size: 9pt; font-weight: bold";
            this.label6.Text = "Arbeitsschritt:";
            this.label6.Top = 0.890945F;
            this.label6.Width = 0.9409452F;
            // 
            // mLabelTitelAuftrag
            // 
            this.mLabelTitelAuftrag.Height = 0.1968504F;
            this.mLabelTitelAuftrag.HyperLink = null;
            this.mLabelTitelAuftrag.Left = 0.9413388F;
            this.mLabelTitelAuftrag.Name = "mLabelTitelAuftrag";
            this.mLabelTitelAuftrag.Style = "font-size: 9pt; font-weight: bold; text-align: left; white-space: nowrap";
            this.mLabelTitelAuftrag.Text = "<Alle>";
            this.mLabelTitelAuftrag.Top = 0.6928145F;
            this.mLabelTitelAuftrag.Width = 2.311811F;
            // 
            // mLabelTitelArbeitsschritt
            // 
            this.mLabelTitelArbeitsschritt.Height = 0.1968504F;
            this.mLabelTitelArbeitsschritt.HyperLink = null;
            this.mLabelTitelArbeitsschritt.Left = 0.9409449F;
            this.mLabelTitelArbeitsschritt.Name = "mLabelTitelArbeitsschritt";
            this.mLabelTitelArbeitsschritt.Style = "font-size: 9pt; font-weight: bold; text-align: left; white-space: nowrap";
            this.mLabelTitelArbeitsschritt.Text = "<Alle>";
            this.mLabelTitelArbeitsschritt.Top = 0.8897639F;
            this.mLabelTitelArbeitsschritt.Width = 2.312205F;
            // 
            // label7
            // 
            this.label7.Height = 0.1968504F;
            this.label7.HyperLink = null;
            this.label7.Left = 3.31063F;
            this.label7.Name = "label7";
            this.label7.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.label7.Text = "Auftrag";
            this.label7.Top = 0F;
            this.label7.Width = 0.8696849F;
            // 
            // mLabelKostenstelle
            // 
            this.mLabelKostenstelle.DataField = "AufArbKst";
            this.mLabelKostenstelle.Height = 0.1968504F;
            this.mLabelKostenstelle.Left = 0.5051181F;
            this.mLabelKostenstelle.Name = "mLabelKostenstelle";
            this.mLabelKostenstelle.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: inherit" +
    "";
            this.mLabelKostenstelle.Text = "Auftragsdaten auf einer Zeile";
            this.mLabelKostenstelle.Top = 0.2488189F;
            this.mLabelKostenstelle.Visible = false;
            this.mLabelKostenstelle.Width = 6.520079F;
            // 
            // mLabelArbeitsschritt
            // 
            this.mLabelArbeitsschritt.CanGrow = false;
            this.mLabelArbeitsschritt.DataField = "Auftrag";
            this.mLabelArbeitsschritt.Height = 0.1968504F;
            this.mLabelArbeitsschritt.Left = 3.31063F;
            this.mLabelArbeitsschritt.Name = "mLabelArbeitsschritt";
            this.mLabelArbeitsschritt.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap" +
    "";
            this.mLabelArbeitsschritt.Text = "Auftrag";
            this.mLabelArbeitsschritt.Top = 0F;
            this.mLabelArbeitsschritt.Width = 0.8267716F;
            // 
            // Line3
            // 
            this.Line3.Height = 0F;
            this.Line3.Left = 0F;
            this.Line3.LineWeight = 1F;
            this.Line3.Name = "Line3";
            this.Line3.Top = 0F;
            this.Line3.Width = 7.086805F;
            this.Line3.X1 = 0F;
            this.Line3.X2 = 7.086805F;
            this.Line3.Y1 = 0F;
            this.Line3.Y2 = 0F;
            // 
            // lblTotalTitle
            // 
            this.lblTotalTitle.Height = 0.1972222F;
            this.lblTotalTitle.HyperLink = null;
            this.lblTotalTitle.Left = 0.007086605F;
            this.lblTotalTitle.Name = "lblTotalTitle";
            this.lblTotalTitle.Style = "font-size: 9pt; font-weight: bold; vertical-align: middle";
            this.lblTotalTitle.Text = "Total:";
            this.lblTotalTitle.Top = 0.09803151F;
            this.lblTotalTitle.Width = 1.082639F;
            // 
            // mLabelDauerTotal
            // 
            this.mLabelDauerTotal.CanGrow = false;
            this.mLabelDauerTotal.Height = 0.1968504F;
            this.mLabelDauerTotal.Left = 2.051575F;
            this.mLabelDauerTotal.Name = "mLabelDauerTotal";
            this.mLabelDauerTotal.Style = "font-size: 9pt; font-weight: bold; text-align: right; white-space: nowrap";
            this.mLabelDauerTotal.Text = "9923:59";
            this.mLabelDauerTotal.Top = 0.0984252F;
            this.mLabelDauerTotal.Width = 1.195276F;
            // 
            // mLabelSummeDauer
            // 
            this.mLabelSummeDauer.DataField = "BerechneteDauer";
            this.mLabelSummeDauer.Height = 0.1968504F;
            this.mLabelSummeDauer.Left = 5.905512F;
            this.mLabelSummeDauer.Name = "mLabelSummeDauer";
            this.mLabelSummeDauer.SummaryGroup = "GruppeAuftragsbuchungenKopf";
            this.mLabelSummeDauer.SummaryType = GrapeCity.ActiveReports.SectionReportModel.SummaryType.SubTotal;
            this.mLabelSummeDauer.Text = "SummeDauer";
            this.mLabelSummeDauer.Top = 0.09803151F;
            this.mLabelSummeDauer.Visible = false;
            this.mLabelSummeDauer.Width = 0.9842521F;
            // 
            // Line5
            // 
            this.Line5.Height = 0F;
            this.Line5.Left = 0F;
            this.Line5.LineWeight = 1F;
            this.Line5.Name = "Line5";
            this.Line5.Top = 0.364567F;
            this.Line5.Width = 7.086805F;
            this.Line5.X1 = 0F;
            this.Line5.X2 = 7.086805F;
            this.Line5.Y1 = 0.364567F;
            this.Line5.Y2 = 0.364567F;
            // 
            // mUnterberichtSummenArbeitsschritt
            // 
            this.mUnterberichtSummenArbeitsschritt.CloseBorder = false;
            this.mUnterberichtSummenArbeitsschritt.Height = 0.1889763F;
            this.mUnterberichtSummenArbeitsschritt.Left = 0F;
            this.mUnterberichtSummenArbeitsschritt.Name = "mUnterberichtSummenArbeitsschritt";
            this.mUnterberichtSummenArbeitsschritt.Report = null;
            this.mUnterberichtSummenArbeitsschritt.Top = 1.174409F;
            this.mUnterberichtSummenArbeitsschritt.Width = 6.889764F;
            // 
            // label18
            // 
            this.label18.Height = 0.1968504F;
            this.label18.HyperLink = null;
            this.label18.Left = 0.02125984F;
            this.label18.Name = "label18";
            this.label18.Style = "font-size: 9pt; font-weight: bold; text-align: left; white-space: nowrap";
            this.label18.Text = "Summen pro Arbeitsschritt";
            this.label18.Top = 0.9775591F;
            this.label18.Width = 3.149606F;
            // 
            // mUnterberichtSummenAuftrag
            // 
            this.mUnterberichtSummenAuftrag.CloseBorder = false;
            this.mUnterberichtSummenAuftrag.Height = 0.1574803F;
            this.mUnterberichtSummenAuftrag.Left = 0F;
            this.mUnterberichtSummenAuftrag.Name = "mUnterberichtSummenAuftrag";
            this.mUnterberichtSummenAuftrag.Report = null;
            this.mUnterberichtSummenAuftrag.Top = 0.6956688F;
            this.mUnterberichtSummenAuftrag.Width = 6.889764F;
            // 
            // label16
            // 
            this.label16.Height = 0.1968504F;
            this.label16.HyperLink = null;
            this.label16.Left = 0.01417323F;
            this.label16.Name = "label16";
            this.label16.Style = "font-size: 9pt; font-weight: bold; text-align: left; white-space: nowrap";
            this.label16.Text = "Summen pro Auftrag";
            this.label16.Top = 0.498819F;
            this.label16.Width = 3.149606F;
            // 
            // mUnterberichtSummenMitarbeiter
            // 
            this.mUnterberichtSummenMitarbeiter.CloseBorder = false;
            this.mUnterberichtSummenMitarbeiter.Height = 0.1472441F;
            this.mUnterberichtSummenMitarbeiter.Left = 0F;
            this.mUnterberichtSummenMitarbeiter.Name = "mUnterberichtSummenMitarbeiter";
            this.mUnterberichtSummenMitarbeiter.Report = null;
            this.mUnterberichtSummenMitarbeiter.Top = 0.2476384F;
            this.mUnterberichtSummenMitarbeiter.Width = 6.889764F;
            // 
            // label9
            // 
            this.label9.Height = 0.1968504F;
            this.label9.HyperLink = null;
            this.label9.Left = 0.01417323F;
            this.label9.Name = "label9";
            this.label9.Style = "font-size: 9pt; font-weight: bold; text-align: left; white-space: nowrap";
            this.label9.Text = "Summen pro Mitarbeiter";
            this.label9.Top = 0.05078739F;
            this.label9.Width = 3.149606F;
            // 
            // mUnterberichtSummenKostenstelle
            // 
            this.mUnterberichtSummenKostenstelle.CloseBorder = false;
            this.mUnterberichtSummenKostenstelle.Height = 0.2307086F;
            this.mUnterberichtSummenKostenstelle.Left = 0F;
            this.mUnterberichtSummenKostenstelle.Name = "mUnterberichtSummenKostenstelle";
            this.mUnterberichtSummenKostenstelle.Report = null;
            this.mUnterberichtSummenKostenstelle.Top = 1.685433F;
            this.mUnterberichtSummenKostenstelle.Width = 6.889764F;
            // 
            // label1
            // 
            this.label1.Height = 0.1968504F;
            this.label1.HyperLink = null;
            this.label1.Left = 0.00708662F;
            this.label1.Name = "label1";
            this.label1.Style = "font-size: 9pt; font-weight: bold; text-align: left; white-space: nowrap";
            this.label1.Text = "Summen pro Kostenstelle";
            this.label1.Top = 1.488583F;
            this.label1.Width = 3.149606F;
            // 
            // label8
            // 
            this.label8.Height = 0.1968504F;
            this.label8.HyperLink = null;
            this.label8.Left = 4.180315F;
            this.label8.Name = "label8";
            this.label8.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.label8.Text = "Arbeitsschritt";
            this.label8.Top = 0F;
            this.label8.Width = 0.8696847F;
            // 
            // label11
            // 
            this.label11.Height = 0.1968504F;
            this.label11.HyperLink = null;
            this.label11.Left = 5.035827F;
            this.label11.Name = "label11";
            this.label11.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.label11.Text = "Kostenstelle";
            this.label11.Top = 0F;
            this.label11.Width = 0.8696847F;
            // 
            // label17
            // 
            this.label17.Height = 0.1968504F;
            this.label17.HyperLink = null;
            this.label17.Left = 5.905512F;
            this.label17.Name = "label17";
            this.label17.Style = "font-size: 9pt; font-weight: bold; text-align: left; ddo-char-set: 0";
            this.label17.Text = "Bemerkungen";
            this.label17.Top = 0F;
            this.label17.Width = 1.119685F;
            // 
            // textBox1
            // 
            this.textBox1.CanGrow = false;
            this.textBox1.DataField = "Arbeitsschritt";
            this.textBox1.Height = 0.1968504F;
            this.textBox1.Left = 4.180315F;
            this.textBox1.Name = "textBox1";
            this.textBox1.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap" +
    "";
            this.textBox1.Text = "Arbeitsschritt";
            this.textBox1.Top = 0F;
            this.textBox1.Width = 0.8267716F;
            // 
            // textBox2
            // 
            this.textBox2.CanGrow = false;
            this.textBox2.DataField = "Kostenstelle";
            this.textBox2.Height = 0.1968504F;
            this.textBox2.Left = 5.035827F;
            this.textBox2.Name = "textBox2";
            this.textBox2.Style = "font-size: 8.25pt; text-align: left; vertical-align: middle; white-space: nowrap" +
    "";
            this.textBox2.Text = "Kostenstelle";
            this.textBox2.Top = 0F;
            this.textBox2.Width = 0.8267716F;
            // 
            // Logo
            // 
            this.Logo.Height = 0.472441F;
            this.Logo.HyperLink = null;
            this.Logo.ImageBytes = null;
            this.Logo.Left = 5.118111F;
            this.Logo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Logo.Name = "Logo";
            this.Logo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.Center;
            this.Logo.Top = 0F;
            this.Logo.Width = 1.968504F;
            // 
            // Detail
            // 
            this.Detail.CanShrink = true;
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelDatum,
            this.mLabelStart,
            this.mLabelTag,
            this.mLabelBemerkung,
            this.mLabelStop,
            this.mLabelDauer,
            this.mLabelMitarbeiter,
            this.mLabelAuftrag,
            this.mLabelKostenstelle,
            this.mLabelArbeitsschritt,
            this.textBox1,
            this.textBox2});
            this.Detail.Height = 1.050082F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            // 
            // ReportKopf
            // 
            this.ReportKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelTitel,
            this.lblZeitraum,
            this.mLabelZeitraum,
            this.label3,
            this.mLabelTitelKostenstelle,
            this.label4,
            this.label6,
            this.mLabelTitelAuftrag,
            this.mLabelTitelArbeitsschritt,
            this.Logo});
            this.ReportKopf.Height = 1.4375F;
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
            this.SeitenKopf.CanShrink = true;
            this.SeitenKopf.Height = 0F;
            this.SeitenKopf.Name = "SeitenKopf";
            this.SeitenKopf.Visible = false;
            // 
            // SeitenFuss
            // 
            this.SeitenFuss.CanShrink = true;
            this.SeitenFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mTextSeitenZahlen,
            this.mLabelFuss,
            this.mSeitenZahlen,
            this.line1});
            this.SeitenFuss.Height = 0.1980315F;
            this.SeitenFuss.Name = "SeitenFuss";
            // 
            // GruppeAuftragsbuchungenKopf
            // 
            this.GruppeAuftragsbuchungenKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.label15,
            this.label12,
            this.label5,
            this.label10,
            this.label14,
            this.label7,
            this.label13,
            this.label8,
            this.label11,
            this.label17,
            this.line6});
            this.GruppeAuftragsbuchungenKopf.Height = 0.2604166F;
            this.GruppeAuftragsbuchungenKopf.Name = "GruppeAuftragsbuchungenKopf";
            this.GruppeAuftragsbuchungenKopf.RepeatStyle = GrapeCity.ActiveReports.SectionReportModel.RepeatStyle.OnPage;
            // 
            // GruppeAuftragsbuchungenFuss
            // 
            this.GruppeAuftragsbuchungenFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.Line3,
            this.lblTotalTitle,
            this.mLabelDauerTotal,
            this.mLabelSummeDauer,
            this.Line5});
            this.GruppeAuftragsbuchungenFuss.Height = 0.6704607F;
            this.GruppeAuftragsbuchungenFuss.Name = "GruppeAuftragsbuchungenFuss";
            // 
            // GruppeSummenKopf
            // 
            this.GruppeSummenKopf.Height = 0F;
            this.GruppeSummenKopf.Name = "GruppeSummenKopf";
            this.GruppeSummenKopf.Visible = false;
            // 
            // GruppeSummenFuss
            // 
            this.GruppeSummenFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mUnterberichtSummenArbeitsschritt,
            this.label18,
            this.mUnterberichtSummenAuftrag,
            this.label16,
            this.mUnterberichtSummenMitarbeiter,
            this.label9,
            this.mUnterberichtSummenKostenstelle,
            this.label1});
            this.GruppeSummenFuss.Height = 1.999935F;
            this.GruppeSummenFuss.KeepTogether = true;
            this.GruppeSummenFuss.Name = "GruppeSummenFuss";
            // 
            // BerichtAuftragsbuchungen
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
            this.PrintWidth = 7.086805F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.ReportKopf);
            this.Sections.Add(this.SeitenKopf);
            this.Sections.Add(this.GruppeSummenKopf);
            this.Sections.Add(this.GruppeAuftragsbuchungenKopf);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.GruppeAuftragsbuchungenFuss);
            this.Sections.Add(this.GruppeSummenFuss);
            this.Sections.Add(this.SeitenFuss);
            this.Sections.Add(this.ReportFuss);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; color: B" +
            "lack; font-size: 9pt; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic" +
            "", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelStart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelBemerkung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelStop)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDauer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelMitarbeiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelAuftrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblZeitraum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label13)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label15)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label14)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelKostenstelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelAuftrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitelArbeitsschritt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelKostenstelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelArbeitsschritt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblTotalTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelDauerTotal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelSummeDauer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label18)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label17)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
