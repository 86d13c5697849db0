/*
 * Builds a subreport that prints one line per group of time bookings, showing the group's number,
 * name and summed duration. The data constructor sorts the bookings by the chosen grouping key,
 * binds the group header to the matching field and exposes the report to its script as mReport.
 * Header and detail sections are hidden, so only the footer prints. The header format method
 * resets the sum and takes number and name from the group's first booking, the detail method adds
 * each booking's duration, and the footer method writes the collected values into its text boxes.
 * These methods share instance fields and so depend on running in that order for each group.
 */
#region Usings

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using GrapeCity.ActiveReports;
using GrapeCity.ActiveReports.Document;
using GrapeCity.ActiveReports.SectionReportModel;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;

#endregion

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte
{
    #region Klasse UnterBerichtSummenProGruppierungseinheit

    /// <summary>
    /// Dieser Bericht beinhaltet die summierten Auftragszeiten pro Gruppierungseinheit.
    /// </summary>
    public class UnterBerichtSummenProGruppierungseinheit : SectionReport, IBericht
    {
        #region Felder

        /// <summary>
        /// Nachfolgende Wert entsprechen den Wert in der Auswahlliste des ComboFilters für die Berichte (ohne Dateiübergabe).
        /// Die Werte sind informativ. Eine Aenderung hat keinen Einfluss auf die Funktion.
        /// TKostenstelle = 0
        /// TBenutzer = 1
        /// TAuftrag = 2
        /// TArbeitsschritt = 3
        /// </summary>
        private int mGruppierungseinheit;

        /// <summary>
        /// Set once by the data constructor; each Format method checks it on the report passed in
        /// and returns early when the source list was empty.
        /// </summary>
        public bool mKeineDaten;
        /// <summary>
        /// Self reference, registered with AddNamedItem so the report script can reach this
        /// instance by the name mReport.
        /// </summary>
        private UnterBerichtSummenProGruppierungseinheit mReport;
        private string mGruppierungselementBezeichnung;
        private string mGruppierungselementNummer;
        /// <summary>
        /// Running total in minutes for the current group: reset to 0 in the header, increased per
        /// detail row, printed in the footer.
        /// </summary>
        private int mSummeInMinutenProEinheit;

        #endregion

        #region Die Designer Sections

        public Detail Detail;
        public GroupFooter GruppeFuss;
        private TextBox mTextSumme;
        private TextBox mTextBezeichnung;
        /// <summary>
        /// Only control of the Detail section, which is hidden, so it never appears in the output.
        /// </summary>
        private TextBox textBox1;
        public GroupHeader GruppeKopf;
        private TextBox mTextNummer;

        #endregion

        #region Konstruktoren

        /// <summary>
        /// Um eine instanz von dem Designer 'Double-Clicken'
        /// </summary>
        public UnterBerichtSummenProGruppierungseinheit()
        {
            // Creates the sections and text boxes; the data constructor chains here so GruppeKopf
            // exists before its DataField is set.
            InitializeComponent();
        }

        #endregion

        #region Methoden
         
        /// <summary>
        /// Grouping value 0 to 3 selects the sort key and the header field; any other value leaves
        /// the list unsorted and the DataField unchanged.
        /// </summary>
        public UnterBerichtSummenProGruppierungseinheit(List<TBuchung> pAuftragsbuchungen, int pGruppierungseinheit, bool pSortiertNachNummer, GlobaleDaten pGlobaleDaten)
            : this()
        {
            mGruppierungseinheit = pGruppierungseinheit;

            //Hinweis: Nachfolgende Funktion muss am Anfang kommen, ansonsten funktionieren Farben etc. nicht mehr!
            BerichtsFunktionen.LadeRPX(this, pGlobaleDaten);
            
            // Einstellungen des Papierformats (5. Feld der Einstellungen)
            BerichtsFunktionen.SetzePapierGrösse(this);

            // für fortgeschrittene Formeln
            BerichtsFunktionen.AssembliesHinzufügen(this);

            // The report starts a new group whenever the header field's value changes, so equal
            // keys must be adjacent; unsorted A, B, A would print three footer lines instead of
            // two.
            switch (pGruppierungseinheit)
            {
                case 0:
                    pAuftragsbuchungen =
                        pAuftragsbuchungen.OrderBy(x => x.Kostenstelle).ToList();
                    GruppeKopf.DataField = "Kostenstelle";
                    break;
                case 1:
                    if (pSortiertNachNummer)
                    {
                        // Id breaks ties, so two users with the same number and name still form
                        // separate, contiguous runs.
                        pAuftragsbuchungen =
                            pAuftragsbuchungen.OrderBy(x => x.TBenutzer.PersonalNummerDB)
                                               .ThenBy(x => x.TBenutzer._Name)
                                               .ThenBy(x => x.TBenutzer.Id)
                                               .ToList();
                    }
                    else
                    {
                        pAuftragsbuchungen =
                            pAuftragsbuchungen.OrderBy(x => x.TBenutzer._Name).ThenBy(x => x.TBenutzer.Id).ToList();
                    }
                    GruppeKopf.DataField = "Mitarbeiter";
                    break;
                case 2:
                    pAuftragsbuchungen =
                        pAuftragsbuchungen.OrderBy(x => x.Auftrag).ToList();
                    GruppeKopf.DataField = "Auftrag";
                    break;
                case 3:
                    pAuftragsbuchungen =
                        pAuftragsbuchungen.OrderBy(x => x.Arbeitsschritt).ToList();
                    GruppeKopf.DataField = "Arbeitsschritt";
                    break;
            }

            #region Überprüfung, ob überhaupt Daten da sind

            // (Diese Abfrage muss da drin sein, ansonsten wird der Bericht nicht ausgeführt!)
            if (pAuftragsbuchungen.Count > 0)
            {
                mKeineDaten = false;
            }
            else
            {
                mKeineDaten = true;
            }

            #endregion

            // The sorted list comes from ToList, so the caller's list keeps its original order.
            DataSource = pAuftragsbuchungen;
            mReport = this;
            AddNamedItem("mReport", mReport);
        }

        /// <summary>
        /// Runs at the start of each group, while the current record is the group's first booking.
        /// </summary>
        public void GruppeKopf_Format(UnterBerichtSummenProGruppierungseinheit rpt)
        {
            if (rpt.mKeineDaten == true)
            {
                return;
            }

            // Without this reset, each group's total would include the minutes of all earlier
            // groups.
            mSummeInMinutenProEinheit = 0;
            // The field Instanz holds the booking object itself; the cast fails if it holds
            // anything else.
            TBuchung aktuellerZeitenerfassungssatz = (TBuchung)Fields["Instanz"].Value;
            switch (mGruppierungseinheit)
            {
                case 0:
                    // A booking without a cost centre is shown with an empty number and the name
                    // <ohne>; cases 2 and 3 handle a missing order or work step the same way.
                    if (aktuellerZeitenerfassungssatz.TKostenstelle == null)
                    {
                        mGruppierungselementNummer = "";
                        mGruppierungselementBezeichnung = "<ohne>";
                    }
                    else
                    {
                        mGruppierungselementNummer = aktuellerZeitenerfassungssatz.TKostenstelle.Nummer;
                        mGruppierungselementBezeichnung = aktuellerZeitenerfassungssatz.TKostenstelle.Bezeichnung;
                    }
                    break;
                case 1:
                    mGruppierungselementNummer = aktuellerZeitenerfassungssatz.TBenutzer.PersonalNummerDB;
                    mGruppierungselementBezeichnung = aktuellerZeitenerfassungssatz.TBenutzer._Name;
                    break;
                case 2:
                    if (aktuellerZeitenerfassungssatz.TAuftrag == null)
                    {
                        mGruppierungselementNummer = "";
                        mGruppierungselementBezeichnung = "<ohne>";
                    }
                    else
                    {
                        mGruppierungselementNummer = aktuellerZeitenerfassungssatz.TAuftrag.Auftragsnummer;
                        mGruppierungselementBezeichnung = aktuellerZeitenerfassungssatz.TAuftrag.Bezeichnung;
                    }
                    break;
                case 3:
                    if (aktuellerZeitenerfassungssatz.TArbeitsschritt == null)
                    {
                        mGruppierungselementNummer = "";
                        mGruppierungselementBezeichnung = "<ohne>";
                    }
                    else
                    {
                        mGruppierungselementNummer = aktuellerZeitenerfassungssatz.TArbeitsschritt.Nummer;
                        mGruppierungselementBezeichnung = aktuellerZeitenerfassungssatz.TArbeitsschritt.Bezeichnung;
                    }
                    break;
            }
        }

        /// <summary>
        /// Runs once per booking, after the header and before the footer of its group.
        /// </summary>
        public void Detail_Format(UnterBerichtSummenProGruppierungseinheit rpt, bool pMitFormatierung)
        {
            // muss am Anfang stehen! 
            if (rpt.mKeineDaten == true)
            {
                return;
            }
            TBuchung aktuellerZeitenerfassungssatz = (TBuchung)Fields["Instanz"].Value;
            // A missing duration counts as 0; for bookings of 30, null and 45 minutes the group
            // total becomes 75.
            mSummeInMinutenProEinheit += aktuellerZeitenerfassungssatz.BerechneteDauer ?? 0;
         
        }

        /// <summary>
        /// Runs after the last booking of a group and fills the three footer text boxes from the
        /// values gathered by the header and detail methods.
        /// </summary>
        public void GruppeFuss_Format(UnterBerichtSummenProGruppierungseinheit rpt)
        {
            // With no data, the boxes are cleared so that the designer's default text does not
            // print.
            if (rpt.mKeineDaten == true)
            {
                ((TextBox)(rpt.GruppeFuss.Controls["mTextNummer"])).Text = "";
                ((TextBox)(rpt.GruppeFuss.Controls["mTextBezeichnung"])).Text = "";
                ((TextBox)(rpt.GruppeFuss.Controls["mTextSumme"])).Text = "";
                return;
            }
            ((TextBox)(rpt.GruppeFuss.Controls["mTextNummer"])).Text = mGruppierungselementNummer;
            ((TextBox)(rpt.GruppeFuss.Controls["mTextBezeichnung"])).Text = mGruppierungselementBezeichnung;
            ((TextBox)(rpt.GruppeFuss.Controls["mTextSumme"])).Text = MinutenToString(mSummeInMinutenProEinheit);
        }
        /// <summary>
        /// Formats the minute total for the footer; the two false flags are passed through
        /// unchanged.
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
        /// Returns null when the data source is not an IList.
        /// </summary>
        public IList DatenQuelle
        {
            get { return DataSource as IList; }
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        #endregion

        #region Vom Designer erzeugten Code, rühren Sie diesen nun bitte NICHT an!

        /// <summary>
        /// Both GruppeKopf (height 0) and Detail are hidden, so each group yields only its footer
        /// line; the report script is loaded from the resources.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UnterBerichtSummenProGruppierungseinheit));
            this.textBox1 = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mTextSumme = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mTextBezeichnung = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.mTextNummer = new GrapeCity.ActiveReports.SectionReportModel.TextBox();
            this.GruppeKopf = new GrapeCity.ActiveReports.SectionReportModel.GroupHeader();
            this.Detail = new GrapeCity.ActiveReports.SectionReportModel.Detail();
            this.GruppeFuss = new GrapeCity.ActiveReports.SectionReportModel.GroupFooter();

            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSumme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBezeichnung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextNummer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();

            this.textBox1.CanGrow = false;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";

            this.mTextSumme.CanGrow = false;
            resources.ApplyResources(this.mTextSumme, "mTextSumme");
            this.mTextSumme.Name = "mTextSumme";
            this.mTextSumme.Padding = new GrapeCity.ActiveReports.PaddingEx(0, 0, 1, 0);

            this.mTextBezeichnung.CanGrow = false;
            resources.ApplyResources(this.mTextBezeichnung, "mTextBezeichnung");
            this.mTextBezeichnung.Name = "mTextBezeichnung";

            this.mTextNummer.CanGrow = false;
            resources.ApplyResources(this.mTextNummer, "mTextNummer");
            this.mTextNummer.Name = "mTextNummer";

            this.GruppeKopf.CanShrink = true;
            this.GruppeKopf.Height = 0F;
            this.GruppeKopf.KeepTogether = true;
            this.GruppeKopf.Name = "GruppeKopf";
            this.GruppeKopf.Visible = false;

            this.Detail.CanShrink = true;
            this.Detail.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.textBox1});
            this.Detail.Height = 0.1979167F;
            this.Detail.KeepTogether = true;
            this.Detail.Name = "Detail";
            this.Detail.Visible = false;

            this.GruppeFuss.CanShrink = true;
            this.GruppeFuss.ColumnLayout = false;
            this.GruppeFuss.Controls.AddRange(new GrapeCity.ActiveReports.SectionReportModel.ARControl[] {
            this.mTextSumme,
            this.mTextBezeichnung,
            this.mTextNummer});
            this.GruppeFuss.Height = 0.2291667F;
            this.GruppeFuss.KeepTogether = true;
            this.GruppeFuss.Name = "GruppeFuss";

            this.MasterReport = false;
            this.DataMember = "";
            this.PageSettings.DefaultPaperSize = false;
            this.PageSettings.Margins.Bottom = 0.4333333F;
            this.PageSettings.Margins.Left = 0.5902778F;
            this.PageSettings.Margins.Right = 0.5902778F;
            this.PageSettings.Margins.Top = 0.4333333F;
            this.PageSettings.Orientation = GrapeCity.ActiveReports.Document.Section.PageOrientation.Portrait;
            this.PageSettings.PaperHeight = 11.69291F;
            this.PageSettings.PaperKind = GrapeCity.ActiveReports.Printing.PaperKind.A4;
            this.PageSettings.PaperWidth = 8.267716F;
            this.PrintWidth = 7.086614F;
            this.Script = resources.GetString("$this.Script");
            this.Sections.Add(this.GruppeKopf);
            this.Sections.Add(this.Detail);
            this.Sections.Add(this.GruppeFuss);
            this.ShowParameterUI = false;
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Arial; font-style: normal; text-decoration: none; font-weight: normal; color: " +
                    "Black; font-size: 9pt; ddo-char-set: 204", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 16pt; font-weight: bold", "Heading1", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-family: Times New Roman; font-size: 14pt; font-weight: bold; font-style: ita" +
                    "lic", "Heading2", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("font-size: 13pt; font-weight: bold", "Heading3", "Normal"));
            this.StyleSheet.Add(new DDCssLib.StyleSheetRule("ddo-char-set: 204; font-weight: bold", "Normal Header", "Normal"));

            ((System.ComponentModel.ISupportInitialize)(this.textBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextSumme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextBezeichnung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextNummer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
        }

        #endregion
    }
    #endregion
}
