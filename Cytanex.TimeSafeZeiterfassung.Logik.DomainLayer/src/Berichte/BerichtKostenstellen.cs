/*
 * Builds and immediately renders a paginated A4 list report with one detail block per list item,
 * showing its Nummer and Bezeichnung and a Code 93 barcode of BarcodeNummer. The list constructor
 * sets global data and a licence object, loads the RPX layout, applies paper size and assemblies,
 * binds the list and registers the instance for the report script before calling Run.
 * SeitenFuss_Format reads mLizenz and mGlobaleDaten, so both must be set before rendering starts.
 */
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document.Drawing;
using GrapeCity.ActiveReports.SectionReportModel;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    public class BerichtKostenstellen : SectionReport, IBericht
    {
        public  ILizenzInformation mLizenz;
        public string mZeitraum;
        /// <summary>
        /// Always points to this instance; it is registered with the report script as "mReport".
        /// </summary>
        private  BerichtKostenstellen mReport;
        public GlobaleDaten mGlobaleDaten;
        private Label mLabelFuss;
        private Line line1;
        private ReportInfo mSeitenZahlen;
        private Label mLabelTitel;
        private Label mLabelKostenstellenBezeichnung;
        public Detail Detail;
        public ReportHeader ReportKopf;
        public ReportFooter ReportFuss;
        public PageHeader SeitenKopf;
        public PageFooter SeitenFuss;
        private Label mLabelKostenstellenNrTitel;
        private Label mLabelKostenstellenNr;
        private TextBox mTextSeitenZahlen;
        private Label mLabelKostenstellenBezeichnungTitel;
        private Barcode mLabelBarcode;
        private Line line2;
        private Picture Logo;

        public BerichtKostenstellen()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        public BerichtKostenstellen(List<TKostenstelle> pKostenstellen, GlobaleDaten pGlobaleDaten) : this()
        {
            // An empty list throws ListeOderObjektLeer before any layout is loaded or rendered.
            if (pKostenstellen.Count > 0)
            {
                mGlobaleDaten = pGlobaleDaten;
                // The licence is built from the stored key and the clock's current time, and
                // supplies the customer name for the footer.
                mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);
                Document.Name = "Kostenstellen";
                BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
                BerichtsFunktionen.SetzePapierGrösse(this);
                BerichtsFunktionen.AssembliesHinzufügen(this);
                DataSource = pKostenstellen;
                mReport = this;
                // AddNamedItem makes this object reachable from the report script under the name
                // "mReport", which gives the script access to this class's public members.
                AddNamedItem("mReport", mReport);

                try
                {
                    // Rendering happens synchronously inside the constructor, so a fully run
                    // report is returned to the caller.
                    Run();
                }
                catch (Exception e)
                {
                    // The original exception is kept as the inner exception, and its message is
                    // passed on.
                    throw new FacException(FacException.ExDetail.BerichtDrucken, e.Message, e);
                }
            }
            else
            {
                throw new FacException(FacException.ExDetail.ListeOderObjektLeer, Name, null);
            }
        }

        public void SeitenFuss_Format(BerichtKostenstellen rpt)
        {
            // Null entries are dropped before joining, so with no logged-in employee the footer is
            // just the customer name, a comma and the time; "ddd" gives the weekday name in the
            // current culture.
            var artikelListe = new List<string>() { mReport.mLizenz.KundenName, mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name, mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm") };
            var fusszeile = String.Join(", ", artikelListe.Where(o => o != null));
            ((Label)((Section)rpt.SeitenFuss).Controls["mLabelFuss"]).Text = fusszeile;
        }

        public string MinutenToString(int pMinuten)
        {
            // Passes false for both of the helper's flag parameters.
            return KonvertierFunktionen.MinutenToString(pMinuten, false, false);
        }

        public IList DatenQuelle
        {
            get
            {
                // This returns null when the data source is not an IList; the List passed to the
                // constructor always is one.
                return DataSource as IList;
            }
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region ActiveReport Designer generated code

        #region Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtKostenstellen));
            mLabelFuss = new GrapeCity.ActiveReports.SectionReportModel.Label();
            line1 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            mSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.ReportInfo();
            mLabelTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            mLabelKostenstellenBezeichnung = new GrapeCity.ActiveReports.SectionReportModel.Label();
            mLabelKostenstellenNrTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            mLabelKostenstellenNr = new GrapeCity.ActiveReports.SectionReportModel.Label();
            mTextSeitenZahlen = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            mLabelKostenstellenBezeichnungTitel = new GrapeCity.ActiveReports.SectionReportModel.Label();
            mLabelBarcode = new GrapeCity.ActiveReports.SectionReportModel.Barcode();
            line2 = new GrapeCity.ActiveReports.SectionReportModel.Line();
            Logo = new GrapeCity.ActiveReports.SectionReportModel.Picture();
            Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            ReportKopf = new GrapeCity.ActiveReports.SectionReportModel.ReportHeader();
            ReportFuss = new GrapeCity.ActiveReports.SectionReportModel.ReportFooter();
            SeitenKopf = new GrapeCity.ActiveReports.SectionReportModel.PageHeader();
            SeitenFuss = new GrapeCity.ActiveReports.SectionReportModel.PageFooter();
            ((System.ComponentModel.ISupportInitialize)(mLabelFuss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenBezeichnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenNrTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenNr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mTextSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenBezeichnungTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this).BeginInit();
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
            this.mSeitenZahlen.FormatString = "{PageNumber} / {PageCount}";
            resources.ApplyResources(this.mSeitenZahlen, "mSeitenZahlen");
            this.mSeitenZahlen.Name = "mSeitenZahlen";
            // 
            // mLabelTitel
            // 
            resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
            this.mLabelTitel.Name = "mLabelTitel";
            // 
            // mLabelKostenstellenBezeichnung
            // 
            this.mLabelKostenstellenBezeichnung.DataField = "Bezeichnung";
            resources.ApplyResources(this.mLabelKostenstellenBezeichnung, "mLabelKostenstellenBezeichnung");
            this.mLabelKostenstellenBezeichnung.Name = "mLabelKostenstellenBezeichnung";
            // 
            // mLabelKostenstellenNrTitel
            // 
            resources.ApplyResources(this.mLabelKostenstellenNrTitel, "mLabelKostenstellenNrTitel");
            this.mLabelKostenstellenNrTitel.Name = "mLabelKostenstellenNrTitel";
            // 
            // mLabelKostenstellenNr
            // 
            this.mLabelKostenstellenNr.DataField = "Nummer";
            resources.ApplyResources(this.mLabelKostenstellenNr, "mLabelKostenstellenNr");
            this.mLabelKostenstellenNr.Name = "mLabelKostenstellenNr";
            // 
            // mTextSeitenZahlen
            // 
            resources.ApplyResources(this.mTextSeitenZahlen, "mTextSeitenZahlen");
            this.mTextSeitenZahlen.Name = "mTextSeitenZahlen";
            this.mTextSeitenZahlen.Visible = false;
            // 
            // mLabelKostenstellenBezeichnungTitel
            // 
            resources.ApplyResources(this.mLabelKostenstellenBezeichnungTitel, "mLabelKostenstellenBezeichnungTitel");
            this.mLabelKostenstellenBezeichnungTitel.Name = "mLabelKostenstellenBezeichnungTitel";
            // 
            // mLabelBarcode
            // 
            this.mLabelBarcode.DataField = "BarcodeNummer";
            this.mLabelBarcode.Font = new GrapeCity.ActiveReports.Document.Drawing.Font("Courier New", 8F);
            resources.ApplyResources(this.mLabelBarcode, "mLabelBarcode");
            this.mLabelBarcode.Name = "mLabelBarcode";
            this.mLabelBarcode.QuietZoneBottom = 0F;
            this.mLabelBarcode.QuietZoneLeft = 0F;
            this.mLabelBarcode.QuietZoneRight = 0F;
            this.mLabelBarcode.QuietZoneTop = 0F;
            this.mLabelBarcode.Style = GrapeCity.ActiveReports.SectionReportModel.BarCodeStyle.Code_93;
            // 
            // line2
            // 
            resources.ApplyResources(this.line2, "line2");
            this.line2.LineWeight = 1F;
            this.line2.Name = "line2";
            this.line2.X1 = 0F;
            this.line2.X2 = 7.086611F;
            this.line2.Y1 = 0F;
            this.line2.Y2 = 0F;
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
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelKostenstellenNr,
            this.mLabelKostenstellenNrTitel,
            this.mLabelBarcode,
            this.mLabelKostenstellenBezeichnungTitel,
            this.mLabelKostenstellenBezeichnung,
            this.line2});
            this.Detail.Height = 0.8022639F;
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
            this.SeitenKopf.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mLabelTitel,
            this.Logo});
            this.SeitenKopf.Height = 0.7478675F;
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
            // BerichtKostenstellen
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
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; color" +
            ": Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: italic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));
            ((System.ComponentModel.ISupportInitialize)(mLabelFuss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenBezeichnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenNrTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenNr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mTextSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(mLabelKostenstellenBezeichnungTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }
        #endregion
        #endregion
    }
}
