/*
 * Builds a printable report that lists stamp functions as one row each, sorted by function number.
 * The constructor rejects an empty list, loads the layout and paper size, binds the sorted list as
 * the data source, and exposes itself to the report script as "mReport". It then runs the report
 * at once and wraps any failure in a FacException. Detail_Format fills each row from the current
 * record, and SeitenFuss_Format builds the footer text from the licence and the shared
 * GlobaleDaten. InitializeComponent has to run first, because it creates the controls that these
 * handlers look up by name.
 */
using System;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    using GrapeCity.ActiveReports;
    using GrapeCity.ActiveReports.SectionReportModel;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;

    public class BerichtStempelFunktionen : SectionReport, IBericht
    {
        public ILizenzInformation mLizenz;
        private BerichtStempelFunktionen mReport;
        private List<TStempelFunktion> mStempelFunktionen = null;
        public GlobaleDaten mGlobaleDaten = null;

        private TextBox mLabelFunktion;
        private TextBox mLabelFunktionsnummer;
        private Label mLabelFuss;
        private Line line1;
        private Label label5;
        private Label label12;
        private Line line6;
        private Label mLabelTitel;
        public Detail Detail;
        public ReportHeader ReportKopf;
        public ReportFooter ReportFuss;
        public PageHeader SeitenKopf;
        public PageFooter SeitenFuss;
        public GroupHeader GruppeMitarbeiterKopf;
        public GroupFooter GruppeMitarbeiterFuss;
        private TextBox mTextSeitenZahlen;
        private ReportInfo mSeitenZahlen;
        private Picture Logo;

        public BerichtStempelFunktionen()
        {
            //
            // Erforderlich für die Windows.Forms-Klassenzusammensetzungs-Designerunterstützung.
            //
            InitializeComponent();
        }

        public BerichtStempelFunktionen(
            List<Common.Daten.TStempelFunktion> pStempelFunktionen,
            GlobaleDaten pGlobaleDaten)
            : this()
        {
            // A null list throws a NullReferenceException here; an empty list takes the else
            // branch and raises the missing-data error.
            if (pStempelFunktionen.Count > 0)
            {
                this.mGlobaleDaten = pGlobaleDaten;
                this.mLizenz = new BcLizenzKey(pGlobaleDaten.SystemEinstellungen.LizenzKey, pGlobaleDaten.Uhr.AktuelleZeit);
                Document.Name = "Stempel-Funktionen";
                BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
                BerichtsFunktionen.SetzePapierGrösse(this);
                BerichtsFunktionen.AssembliesHinzufügen(this);
                mStempelFunktionen = pStempelFunktionen;
                // The sort works in place and so reorders the caller's list: numbers 5, 1, 3 end
                // up as 1, 3, 5.
                mStempelFunktionen.Sort((p1,p2) => p1.FunktionsNummer.CompareTo(p2.FunktionsNummer));
                DataSource = mStempelFunktionen;
                // mReport must be set before Run, because SeitenFuss_Format dereferences
                // mReport.mLizenz while the report renders.
                mReport = this;
                AddNamedItem("mReport", mReport);
                try
                {
                    // Rendering happens inside the constructor, so a report object only exists if
                    // the run succeeded.
                    Run();
                }
                catch (Exception pFehler)
                {
                    throw new FacException(FacException.ExDetail.REPORTER_FEHLER, pFehler.Message, pFehler);
                }
            }
            else // Keine Stempel Funktionen
            {
                throw new FacException(FacException.ExDetail.REPORTER_FEHLER_VICHTIGE_DATEN_FEHLEN, Name, null);
            }
        }

        public void Bericht_ReportStart(BerichtStempelFunktionen rpt)
        {
        }

        // Detail_Format _______________________________________________________
        //
        public void Detail_Format(BerichtStempelFunktionen rpt)
        {
            // The "Instanz" field must hold a TStempelFunktion, or the cast throws. The "00"
            // format pads the number, so 7 prints as "07" and 123 prints as "123".
            TStempelFunktion lInstanz = ((TStempelFunktion)Fields["Instanz"].Value);
            (rpt.Detail.Controls["mLabelFunktionsnummer"] as TextBox).Text = lInstanz.FunktionsNummer.ToString("00");
            (rpt.Detail.Controls["mLabelFunktion"] as TextBox).Text = lInstanz.Bezeichnung;
        }

        // SeitenFuss_Format ___________________________________________________________
        //
        public void SeitenFuss_Format(BerichtStempelFunktionen rpt)
        {
            // If no employee is logged in, that entry is null and the Where below drops it, so the
            // footer reads "customer, date" with no empty slot.
            var lQuellen = new List<string>
            {
                mReport.mLizenz.KundenName,
                mReport.mGlobaleDaten.AngemeldeterMitarbeiter?._Name,
                mGlobaleDaten.Uhr.AktuelleZeit.ToString("ddd, dd.MM.yyyy HH:mm")
            };
            var lFusszeile = string.Join(", ", lQuellen.Where(o => o != null));
            (rpt.SeitenFuss.Controls["mLabelFuss"] as Label).Text = lFusszeile;
        }

        // Eigene Member ________________________________________________________

        /// <summary>
        /// Die Datenquelle des Berichts als Business Objekt Liste
        /// </summary>
        /// <value>Business Objekt Liste</value>
        public System.Collections.IList DatenQuelle
        {
            get
            {
                // The constructor sets DataSource to a List, so this returns that list; any
                // non-IList source yields null.
                return this.DataSource as System.Collections.IList;
            }
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sections are added in layout order. The group header breaks on "BenutzerID", and the
        /// group footer's NewPage.After starts a new page after each group. The page is A4 in
        /// inches (8.27 × 11.69).
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(BerichtStempelFunktionen));
            this.mLabelFunktion = new TextBox();
            this.mLabelFunktionsnummer = new TextBox();
            this.mLabelFuss = new Label();
            this.line1 = new Line();
            this.label5 = new Label();
            this.label12 = new Label();
            this.line6 = new Line();
            this.mLabelTitel = new Label();
            this.mTextSeitenZahlen = new TextBox();
            this.mSeitenZahlen = new ReportInfo();
            this.Logo = new Picture();
            this.Detail = new Detail();
            this.ReportKopf = new ReportHeader();
            this.ReportFuss = new ReportFooter();
            this.SeitenKopf = new PageHeader();
            this.SeitenFuss = new PageFooter();
            this.GruppeMitarbeiterKopf = new GroupHeader();
            this.GruppeMitarbeiterFuss = new GroupFooter();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFunktion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFunktionsnummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            //
            // mLabelFunktion
            //
            this.mLabelFunktion.CanGrow = false;
            this.mLabelFunktion.DataField = "Datum";
            resources.ApplyResources(this.mLabelFunktion, "mLabelFunktion");
            this.mLabelFunktion.Name = "mLabelFunktion";
            //
            // mLabelFunktionsnummer
            //
            this.mLabelFunktionsnummer.CanGrow = false;
            this.mLabelFunktionsnummer.DataField = "Datum";
            resources.ApplyResources(this.mLabelFunktionsnummer, "mLabelFunktionsnummer");
            this.mLabelFunktionsnummer.Name = "mLabelFunktionsnummer";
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
            this.line6.X1 = 0.03937008F;
            this.line6.X2 = 7.125984F;
            this.line6.Y1 = 0.8661418F;
            this.line6.Y2 = 0.8661418F;
            //
            // mLabelTitel
            //
            resources.ApplyResources(this.mLabelTitel, "mLabelTitel");
            this.mLabelTitel.Name = "mLabelTitel";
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
            this.Logo.LineColor = Color.FromArgb(255, 255, 255);
            this.Logo.Name = "Logo";
            this.Logo.PictureAlignment = PictureAlignment.TopRight;
            //
            // Detail
            //
            this.Detail.CanShrink = true;
            this.Detail.Controls.AddRange(new ARControl[] {
                this.mLabelFunktion,
                this.mLabelFunktionsnummer});
            this.Detail.Height = 0.2395833F;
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
            this.SeitenFuss.Controls.AddRange(new ARControl[] {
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
            this.GruppeMitarbeiterKopf.Controls.AddRange(new ARControl[] {
                this.label5,
                this.label12,
                this.line6,
                this.mLabelTitel,
                this.Logo});
            this.GruppeMitarbeiterKopf.DataField = "BenutzerID";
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
            this.GruppeMitarbeiterFuss.NewPage = NewPage.After;
            //
            // BerichtStempelFunktionen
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
            this.PrintWidth = 7.125985F;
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
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFunktion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFunktionsnummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelFuss)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.label12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLabelTitel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSeitenZahlen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Logo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }
    }
}
