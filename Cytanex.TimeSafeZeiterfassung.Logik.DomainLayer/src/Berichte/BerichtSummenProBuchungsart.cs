/*
 * Builds a printable summary of bookings per booking type over a date range as an ActiveReports
 * section report. The constructor rejects an empty list, stores the period text, globals and
 * licence, loads the layout and paper size through BerichtsFunktionen, sorts the bookings and runs
 * the report. Bericht_ReportStart and SeitenFuss_Format take the report as an argument and read
 * the fields the constructor filled, so they only work after those assignments. DatenQuelle hands
 * out the data source of the attached sub-report.
 */
using GrapeCity.ActiveReports.Export.Pdf.Section;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    public class BerichtSummenProBuchungsart : GrapeCity.ActiveReports.SectionReport, IBericht
    {

        /// <summary>
        /// Supplies the customer name for the page footer; built from the licence key and the
        /// current clock time.
        /// </summary>
        public ILizenzInformation mLizenz;
        public string mZeitraum;
        /// <summary>
        /// Always points to this instance once the constructor has run; it is registered under the
        /// same name for the report script.
        /// </summary>
        private BerichtSummenProBuchungsart mReport;

        private List<TBuchung> mBuchungen;

        public GlobaleDaten mGlobaleDaten;
        public BerichtSummenProBuchungsart()
        {
            InitializeComponent();
        }
       
        /// <summary>
        /// An empty list throws FacException with BERICHT_LEER, and nothing else is set up or run
        /// in that case.
        /// </summary>
        public BerichtSummenProBuchungsart(List<TBuchung> pBuchungen, DateTime pVon, DateTime pBis, Konstanten.TAnzeigeFilter pBuchungsFilter, TBuchungsArt pBuchungsArt, GlobaleDaten pGlobaleDaten)
            : this()
        {
            if (pBuchungen.Count > 0)
            {
                mZeitraum = $"{pVon.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag)} - {pBis.ToString(Konstanten.DatumsFormat.VollesFormatMitWochenTag)}";               

                mGlobaleDaten = pGlobaleDaten;


                mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);


                Document.Name = "Summen pro Buchungsart";
                BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
                BerichtsFunktionen.SetzePapierGrösse(this);

                BerichtsFunktionen.AssembliesHinzufügen(this);

              
                mBuchungen = pBuchungen;
                // The caller's list is sorted in place, so its order changes too.
                mBuchungen.Sort(
                     delegate(TBuchung p1, TBuchung p2 )
                     {
                         // User name decides first and date breaks ties: for a name result of -1
                         // and a date result of +1, -1000 + 100 = -900, so the name order wins.
                         return 1000 * p1.TBenutzer._Name.CompareTo(p2.TBenutzer._Name) + 100 * p1.Datum.CompareTo(p2.Datum);
                     }
                );
                mReport = this;

                // Makes this instance reachable as "mReport" from the report's script, which is
                // loaded from resources.
                AddNamedItem("mReport", mReport);


                try
                {
                    // Any failure while running is rethrown as FacException BERICHT, keeping the
                    // original message and inner exception.
                    Run();
                }
                catch (Exception ex)
                {
                    throw new FacException(FacException.ExDetail.BERICHT, ex.Message, ex);
                }

            }
            else
            {
                throw new FacException(FacException.ExDetail.BERICHT_LEER, Name);
            }

        }

        public void Bericht_ReportStart(BerichtSummenProBuchungsart rpt)
        {
            ((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.ReportKopf.Controls["mLabelZeitraum"]).Text = rpt.mZeitraum;

            // Stretches the sub-report from the left edge across the full print width.
            rpt.ReportKopf.Controls["mUnterberichtSummenBuchungsart"].Left = 0;
            rpt.ReportKopf.Controls["mUnterberichtSummenBuchungsart"].Width = rpt.PrintWidth;

            // Zu Datenschutzzwecken wird hier kein Benutzer mitgegeben
            ((GrapeCity.ActiveReports.SectionReportModel.SubReport)rpt.ReportKopf.Controls["mUnterberichtSummenBuchungsart"]).Report = (GrapeCity.ActiveReports.SectionReport)FacBerichte.LiefereUnterBerichtSummenProBuchungsart(mBuchungen, null, mGlobaleDaten);
            ((GrapeCity.ActiveReports.SectionReportModel.SubReport)rpt.ReportKopf.Controls["mUnterberichtSummenBuchungsart"]).Report.PrintWidth = mUnterberichtSummenBuchungsart.Width;
        }

        public void SeitenFuss_Format(BerichtSummenProBuchungsart rpt )
        {
            // If no employee is logged in, the middle entry is null and is dropped below, so the
            // footer joins only customer name and time.
            List<string> Parts = new List<string>()
            {
                mReport.mLizenz.KundenName,
                mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name,
                mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm")
            };
            var Cleaned = string.Join(", ", Parts.Where(o => o != null));
           
            ((GrapeCity.ActiveReports.SectionReportModel.Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = Cleaned;
        }

        public System.Collections.IList DatenQuelle
        {
            get
            {
                // Works only after a sub-report that implements IBericht has been attached,
                // because the designer leaves Report null.
                return ((IBericht)((GrapeCity.ActiveReports.SectionReportModel.SubReport)this.ReportKopf.Controls["mUnterberichtSummenBuchungsart"]).Report).DatenQuelle;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }


        #region ActiveReport Designer generated code

        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelFuss;
        private GrapeCity.ActiveReports.SectionReportModel.Line line1;
        private GrapeCity.ActiveReports.SectionReportModel.Label lblMonth;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelZeitraum;
        private GrapeCity.ActiveReports.SectionReportModel.Label mLabelTitel;
        public GrapeCity.ActiveReports.SectionReportModel.Detail Detail;
        public GrapeCity.ActiveReports.SectionReportModel.ReportHeader ReportKopf;
        public GrapeCity.ActiveReports.SectionReportModel.ReportFooter ReportFuss;
        public GrapeCity.ActiveReports.SectionReportModel.PageHeader SeitenKopf;
        public GrapeCity.ActiveReports.SectionReportModel.PageFooter SeitenFuss;
        private GrapeCity.ActiveReports.SectionReportModel.SubReport mUnterberichtSummenBuchungsart;
        private GrapeCity.ActiveReports.SectionReportModel.TextBox mTextSeitenZahlen;
        private GrapeCity.ActiveReports.SectionReportModel.ReportInfo mSeitenZahlen;
        private GrapeCity.ActiveReports.SectionReportModel.Picture Logo;
        /// <summary>
        /// Designer layout: A4 portrait with a 7.086615-inch print width, sections added as report
        /// header, page header, detail, page footer and report footer.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtSummenProBuchungsart));
            this.mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.lblMonth = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mLabelZeitraum = new GrapeCity.ActiveReports.SectionReportModel.Label();
            this.mUnterberichtSummenBuchungsart = new GrapeCity.ActiveReports.SectionReportModel.SubReport();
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
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // mLabelTitel
            // 
            resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
            this.mLabelTitel.Name = "mLabelTitel";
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
            // mUnterberichtSummenBuchungsart
            // 
            this.mUnterberichtSummenBuchungsart.CanShrink = false;
            this.mUnterberichtSummenBuchungsart.CloseBorder = false;
            resources.ApplyResources(this.mUnterberichtSummenBuchungsart, "mUnterberichtSummenBuchungsart");
            this.mUnterberichtSummenBuchungsart.Name = "mUnterberichtSummenBuchungsart";
            this.mUnterberichtSummenBuchungsart.Report = null;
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
            this.line1.X2 = 7.086611f;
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
            this.Logo.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.Logo.Name = "Logo";
            this.Logo.PictureAlignment = GrapeCity.ActiveReports.SectionReportModel.PictureAlignment.TopLeft;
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
            this.ReportKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelTitel,
            this.lblMonth,
            this.mLabelZeitraum,
            this.mUnterberichtSummenBuchungsart,
            this.Logo});
            this.ReportKopf.Height = 2.0625F;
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
            // BerichtSummenProBuchungsart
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal" +
                        "; color: Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-s" +
                        "tyle: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelZeitraum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
    }
}
