/*
 * Builds and runs a printed list of work steps: each detail row shows the number, the description
 * and a Code 93 barcode of the step's BarcodeNummer. The data constructor checks the list, sets up
 * the license and the layout, binds the list as the data source and renders the report at once.
 * The report script calls SeitenFuss_Format for each page footer through the named item mReport,
 * which fills in the footer text.
 */
using GrapeCity.ActiveReports;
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
    /// List of work steps: number and description with the step barcode to scan at the terminal.
    /// Laid out like BerichtKostenstellen: title and logo on every page, the license holder, the
    /// signed-in employee and the time in the footer.
    /// </summary>
    public class BerichtArbeitsschritte : SectionReport, IBericht
    {
        public ILizenzInformation mLizenz;
        public GlobaleDaten mGlobaleDaten;
        private BerichtArbeitsschritte mReport;
        private Label mLabelFuss;
        private ReportInfo mSeitenZahlen;
        private Label mLabelTitel;
        private Label mLabelNrTitel;
        private Label mLabelNr;
        private Label mLabelBezeichnungTitel;
        private Label mLabelBezeichnung;
        private Barcode mLabelBarcode;
        private Line line1;
        private Line line2;
        private Picture Logo;
        public Detail Detail;
        public PageHeader SeitenKopf;
        public PageFooter SeitenFuss;

        public BerichtArbeitsschritte()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rendering happens at construction: Run is called here and any error is rethrown as a
        /// FacException for report printing.
        /// </summary>
        public BerichtArbeitsschritte(List<TArbeitsschritt> pDaten, GlobaleDaten pGlobaleDaten) : this()
        {
            // An empty list is refused like in the other list reports.
            if (pDaten.Count == 0)
            {
                throw new FacException(FacException.ExDetail.ListeOderObjektLeer, Name, null);
            }
            mGlobaleDaten = pGlobaleDaten;
            mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);
            Document.Name = "Arbeitsschritte";
            BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
            BerichtsFunktionen.SetzePapierGrösse(this);
            BerichtsFunktionen.AssembliesHinzufügen(this);
            DataSource = pDaten;
            mReport = this;
            // Registers the report under the name the script uses, so the script's
            // mReport.SeitenFuss_Format call reaches the method below.
            AddNamedItem("mReport", mReport);
            try
            {
                Run();
            }
            catch (Exception e)
            {
                throw new FacException(FacException.ExDetail.BerichtDrucken, e.Message, e);
            }
        }

        /// <summary>
        /// Null entries are dropped before joining, so with no signed-in employee the footer shows
        /// only the customer name and the time, separated by commas.
        /// </summary>
        public void SeitenFuss_Format(BerichtArbeitsschritte rpt)
        {
            var lFusszeile = new List<string>() { mReport.mLizenz.KundenName, mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name, mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm") };
            ((Label)rpt.SeitenFuss.Controls["mLabelFuss"]).Text = String.Join(", ", lFusszeile.Where(o => o != null));
        }

        public IList DatenQuelle
        {
            // Null when the data source is not an IList.
            get { return DataSource as IList; }
        }

        /// <summary>
        /// Sizes are in inches: A4 is 8.267716 inches wide, and minus two margins of 0.5902778 that
        /// leaves the print width of about 7.0866, which the separator lines also span.
        /// </summary>
        private void InitializeComponent()
        {
            mLabelFuss = new Label { Name = "mLabelFuss", Left = 0F, Top = 0.05F, Width = 5.5F, Height = 0.15F };
            mSeitenZahlen = new ReportInfo { Name = "mSeitenZahlen", FormatString = "{PageNumber} / {PageCount}", Left = 6.1F, Top = 0.05F, Width = 1F, Height = 0.15F };
            mLabelTitel = new Label { Name = "mLabelTitel", Text = "Arbeitsschritte", Style = "font-size: 16pt; font-weight: bold", Left = 0F, Top = 0.1F, Width = 5F, Height = 0.35F };
            mLabelNrTitel = new Label { Name = "mLabelNrTitel", Text = "Nummer:", Left = 0F, Top = 0.1F, Width = 1.2F, Height = 0.2F };
            mLabelNr = new Label { Name = "mLabelNr", DataField = "Nummer", Left = 1.3F, Top = 0.1F, Width = 2.5F, Height = 0.2F };
            mLabelBezeichnungTitel = new Label { Name = "mLabelBezeichnungTitel", Text = "Bezeichnung:", Left = 0F, Top = 0.35F, Width = 1.2F, Height = 0.2F };
            mLabelBezeichnung = new Label { Name = "mLabelBezeichnung", DataField = "Bezeichnung", Left = 1.3F, Top = 0.35F, Width = 2.5F, Height = 0.2F };
            mLabelBarcode = new Barcode { Name = "mLabelBarcode", DataField = "BarcodeNummer", Style = BarCodeStyle.Code_93, Font = new GrapeCity.ActiveReports.Document.Drawing.Font("Courier New", 8F), Left = 4.2F, Top = 0.1F, Width = 2.8F, Height = 0.5F };
            line1 = new Line { Name = "line1", X1 = 0F, X2 = 7.086611F, Y1 = 0F, Y2 = 0F };
            line2 = new Line { Name = "line2", X1 = 0F, X2 = 7.086611F, Y1 = 0.75F, Y2 = 0.75F };
            Logo = new Picture { Name = "Logo", PictureAlignment = PictureAlignment.TopLeft, Left = 5.5F, Top = 0F, Width = 1.5F, Height = 0.6F };
            Detail = new Detail { Name = "Detail", Height = 0.8F, KeepTogether = true };
            Detail.Controls.AddRange(new ARControl[] { mLabelNrTitel, mLabelNr, mLabelBezeichnungTitel, mLabelBezeichnung, mLabelBarcode, line2 });
            SeitenKopf = new PageHeader { Name = "SeitenKopf", Height = 0.75F };
            SeitenKopf.Controls.AddRange(new ARControl[] { mLabelTitel, Logo });
            SeitenFuss = new PageFooter { Name = "SeitenFuss", Height = 0.2F, CanShrink = true };
            SeitenFuss.Controls.AddRange(new ARControl[] { line1, mLabelFuss, mSeitenZahlen });
            MasterReport = false;
            PageSettings.DefaultPaperSize = false;
            PageSettings.Margins.Bottom = 0.4333333F;
            PageSettings.Margins.Left = 0.5902778F;
            PageSettings.Margins.Right = 0.5902778F;
            PageSettings.Margins.Top = 0.4333333F;
            PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            PageSettings.PaperHeight = 11.69291F;
            PageSettings.PaperKind = GrapeCity.ActiveReports.Printing.PaperKind.A4;
            PageSettings.PaperWidth = 8.267716F;
            PrintWidth = 7.086615F;
            Script = "public void SeitenFuss_Format() { mReport.SeitenFuss_Format(rpt); }";
            Sections.Add(SeitenKopf);
            Sections.Add(Detail);
            Sections.Add(SeitenFuss);
            ShowParameterUI = false;
            StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; color: Black; font-size: 9pt", "Normal"));
        }
    }
}
