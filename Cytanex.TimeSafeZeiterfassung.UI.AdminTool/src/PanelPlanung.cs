/*
 * Displays and edits the staff deployment plan as a grid of employees by day. On activation it
 * refreshes the date filter, fills the employee filter with the employees relevant to the
 * signed-in user's rights, and then loads data. For each selected employee, BestimmePlantagdaten
 * builds one PlantagDaten per day that has a working time model; the duty plans for those plan
 * days are looked up, and everything is handed to the grid. Changes the grid reports are saved at
 * once through the inherited Speichern, and toolbar keys route to reload, print preview, Excel and
 * PDF export, mailing the PDF, and setting a closing date. The inherited TSZDB context and the two
 * filter controls are the shared state every step reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.Plugins;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Infragistics.Win.UltraWinGrid.ExcelExport;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public class PanelPlanung : PanelBasis
    {
        #region "Konstruktor und Begleitmethoden"

        /// <summary>
        /// The declaring type is resolved at runtime through MethodBase, so the logger is named
        /// after this class without a typeof literal.
        /// </summary>
        static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PanelPlanung()
        {
            InitializeComponent();

            // Any change the grid reports is persisted immediately, with no confirmation step.
            mGridPlanung.DatenGeändert += MGridPlanung_DatenGeändert;

            // Hooks the shared helper into the dropdown event that lists toolbars, so that list is
            // handled the same way as in other panels.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        /// <summary>
        /// Panel aktivieren (Komponenten des Panels initialisieren)
        /// </summary>
        public override void Aktivieren()
        {
            // Runs first so Von and Bis are current before DatenAktualisieren reads them.
            mFilterDatumsbereich.DatenAktualisieren();

            var lAngemeldeterMA = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
            // The employee list depends on the signed-in employee, so what the filter offers
            // changes with who is logged in.
            var mListeFürberechtigteMA = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, lAngemeldeterMA);

            mFilterMitarbeiter1.AktualisiereDatenEinsatzplanung(mListeFürberechtigteMA);

            // Loads only after both filters are populated, because the query reads their selected
            // IDs, org unit and date range.
            DatenAktualisieren();
        }

        private void MGridPlanung_DatenGeändert(GridPlanung pQuelle)
        {
            // Same save path as a row update; every grid change triggers a full Speichern.
            Speichern();
        }

        /// <summary>
        /// Panel deaktivieren
        /// </summary>
        public override void DeAktivieren()
        {
            // Empties the grid before base deactivation; Aktivieren rebuilds it from scratch, so
            // nothing is kept between activations.
            mGridPlanung.LeereGrid(TSZDB);

            base.DeAktivieren();
        }

        #endregion

        /// <summary>
        /// Methode zum Aktualisieren der Daten im Grid.
        /// </summary>
        protected override void DatenAktualisieren()
        {
            try
            {
                // The finally block restores the cursor even if a database query throws.
                Cursor = Cursors.WaitCursor;

                var lAlleVerdichtetenPlantagDaten = new List<PlantagDaten>();
                // Employees are matched by the selected IDs, the selected org unit and the date
                // range together.
                var lSelektierteMitarbeiter = BcPlanung.SucheMitarbeiter(TSZDB, mFilterMitarbeiter1.SelektierterMitarbeiterIDs, mFilterMitarbeiter1.SelektierteOrgEinheitID, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis);
                // Each employee costs its own queries for bookings and plan days, so load time
                // grows with the number of selected employees.
                foreach (var lMA in lSelektierteMitarbeiter)
                {
                    // Arbeitszeitmodelle des Mitarbeiters in den angezeigten Spalten durchlaufen.
                    var lPlantagDatenNeu = BestimmePlantagdaten(TSZDB, lMA, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis);

                    // The list is flat, not per employee: 3 employees over 7 days, one without a
                    // model on 2 of them, gives 21 - 2 = 19 entries.
                    lAlleVerdichtetenPlantagDaten.AddRange(lPlantagDatenNeu);
                }

                // Sollpläne ermitteln
                var lDienstpläne = BcPlanung.SucheDienstpläne(TSZDB, mFilterMitarbeiter1.SelektierteOrgEinheitID, lAlleVerdichtetenPlantagDaten.Select(x => x.Plantag).ToList());

                // Datenübergabe bewirkt automatisches Aktualisieren der im Grid angezeigten Daten.
                mGridPlanung.SetzeDaten(TSZDB, lSelektierteMitarbeiter, lAlleVerdichtetenPlantagDaten, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, lDienstpläne);

                // Cockpitdaten nach dem Anzeigen im UI-Thread aktualisieren, da sie die Zeilen des Grids ändern.
                BeginInvoke((Action)mGridPlanung.AktualisiereCockpitDaten);
            }
            finally
            {
                // The cockpit update queued by BeginInvoke runs only after this method returns, so
                // it runs after the cursor is reset and after the grid holds the new rows.
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Vorbereitung: Planungsdaten zusammenstellen
        /// Um die Anzeige möglichst effizient zu gestalten, erfolgt die Zusammenstellung der Plandaten im Voraus
        /// Pro Mitarbeiter wird ein Datensatzobjekt (Class PlantagDaten) erstellt, der alle Daten enthält, die
        /// für die Anzeige in einer Zeile (Mitarbeiter) und Spalte (Datum) benötigt werden.
        /// </summary>
        /// <param name="pTSZDB"></param>
        /// <param name="pMitarbeiter"></param>
        /// <param name="pVon"></param>
        /// <param name="pBis"></param>
        /// <returns></returns>
        List<PlantagDaten> BestimmePlantagdaten(TSZDB pTSZDB, TBenutzer pMitarbeiter, DateTime pVon, DateTime pBis)
        {
            // Selektieren aller Buchungen des Mitarbeiters (einmaliger Durchgang und Bestimmen der Zeiträume)
            var lBuchungen = TSZDBEx.SucheBuchungen(pTSZDB, pVon, pBis, pMitarbeiter.Id, pAnzeigeFilter: TAnzeigeFilter.keiner);

            // Selektieren plan_tag im Datumsbereich
            var lPlantage = TSZDBEx.SuchePlantage(pTSZDB, pVon, pBis, pMitarbeiter.Id);

            // Selektieren des Feiertagskalenders
            var lFeiertagsKalender = TSZDBEx.SucheFeiertagskalender(pTSZDB);

            // Parameter der privaten Kalenderdaten des Mitarbeiters bereitstellen
            var lArbeitszeitmodelle = pMitarbeiter.AZModelleSortiertNachDatum;

            // Arbeitsliste für den Datumsbereich erzeugen (zu Anfang leer)
            var lArbeitsliste = new List<PlantagDaten>();

            // KEINE für den MA RELEVANTEN ARBEITSMODELLE in Datensatzliste einfügen.
            // Ergänzen der Element des Datumsbereich mit der Liste der zum Datum (Tag) gültigen Arbeitszeitmodelle
            for (var lTag = pVon.Date; lTag <= pBis; lTag = lTag.AddDays(1))
            {
                // selektieren des für den Tag für den MA gültigen Arbeitsmodells (es gibt maximal ein aktuelles für einen Tag)
                var lARBModell = BcMitarbeiter.BestimmeAZModell(pMitarbeiter, lTag);
                // The loop runs from Von's date to Bis inclusive, so Von Monday 10:00 and Bis
                // Wednesday 00:00 give Monday, Tuesday and Wednesday. A day without a model gets
                // no entry at all, not an empty one.
                if (lARBModell == null) continue;

                // Neuen Plandatensatz in Arbeitsliste zur Planabbildung aufnehmen
                var lPlanDaten = new PlantagDaten { Datum = lTag, Mitarbeiter = pMitarbeiter };
                // The entry is added before its fields are set; since the list holds the
                // reference, the assignments below still show up in it.
                lArbeitsliste.Add(lPlanDaten);

                // Plantag selektieren
                lPlanDaten.Plantag = lPlantage.FirstOrDefault(e => e.Datum == lTag);

                // Buchungen im Datumsbereich in den Speicher übertragen
                lPlanDaten.AktiveBuchungen = lBuchungen.FindAll(e => e.Datum == lTag);

                // Tagesprogramm zum bestimmen
                var lFeiertag = BcFeiertage.BestimmeFeiertag(lARBModell.TFeiertagsKalender, lTag);
                // The day programme is chosen from the model, the day and its holiday, then
                // fetched by key from the day programme table.
                var tzDBTagesprog = pTSZDB.tTagesprogramm.Find(BcMitarbeiter.BestimmeTagesprogrammID(lARBModell, lTag, lFeiertag));
                // This is the holiday of the following day; both it and the current day's holiday
                // go into the target time calculation.
                var vorTag = BcFeiertage.BestimmeFeiertag(lARBModell.TFeiertagsKalender, lTag.AddDays(1));

                // Sollzeit zum Tag bestimmen
                lPlanDaten.Sollzeit = BcTagessummen.BestimmeSollzeit(tzDBTagesprog._TPParameter.IntSollzeit, lFeiertag, vorTag);

                // Feiertagsnamen abstellen falls verfügbar
                if (lFeiertag != null)
                    lPlanDaten.FeiertagName = lFeiertag.Name;

                // Istzeit abgerechneter Buchungen
                lPlanDaten.Istzeit = BcPlanung.BestimmeIstzeit(lPlanDaten.AktiveBuchungen);
                // The day programme is kept on the entry so the grid can use it without another
                // lookup.
                lPlanDaten.Tagesprogramm = tzDBTagesprog;
            }

            // The entries are in ascending date order; the list is empty when the employee has no
            // model in the range.
            return lArbeitsliste;
        }

        /// <summary>
        /// Button Aktualisieren gedrückt
        /// </summary>
        private void mButtonRefresh_Click(object sender, EventArgs e)
        {
            // The inherited cache is cleared first so the reload reads fresh data; the toolbar key
            // "Aktualisieren" does the same.
            LöscheCache();
            DatenAktualisieren();
        }

        /// <summary>
        /// Zeile aktualisiert
        /// </summary>
        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // Saves after each committed row edit in the grid.
            Speichern();
        }

        /// <summary>
        /// Mitarbeiter-Filter geändert
        /// </summary>
        /// <param name="pQuelle"></param>
        private void mFilterMitarbeiter1_Geändert(FilterMitarbeiter pQuelle)
        {
            // Moves focus onto the grid before the reload, away from the filter that raised the
            // event.
            mGridPlanung.Focus();
            DatenAktualisieren();
        }

        /// <summary>
        /// Filter-Datumsbereich geändert
        /// </summary>
        /// <param name="pQuelle"></param>
        /// <param name="pParameter"></param>
        private void mFilterDatumsbereich_Geändert(Panels.FilterDatumsbereich pQuelle, Panels.FilterDatumsbereich.GeändertEventArgs pParameter)
        {
            // Same sequence as the employee filter: focus the grid, then reload with the new date
            // range.
            mGridPlanung.Focus();

            DatenAktualisieren();
        }

        #region "Toolbar-Steuerung"

        /// <summary>
        /// Toolbar-Buttons oder Menüfunktionen gedrückt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The cases are the ButtonTool key strings created in InitializeComponent; renaming a
            // key there requires the same change here.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    LöscheCache();
                    DatenAktualisieren();
                    break;

                case "Druckvorschau":
                    // Print and export both work on the printable grid the grid control supplies,
                    // not on the grid control itself.
                    var lGridDrucker = new FormHilfsfunktionen.GridDrucker(mGridPlanung.LiefereGridZumDrucken());
                    lGridDrucker.Drucke(true);
                    break;

                case "Exportieren":
                    var lGridExporter = new FormHilfsfunktionen.GridDrucker(mGridPlanung.LiefereGridZumDrucken());
                    lGridExporter.ExportiereInExcel(null, true, null);
                    break;

                case "PDF":
                    // The PDF is written to the temp folder and then opened with the program
                    // associated with the file.
                    var lPDFDatei = ErzeugePDFDatei();
                    FormHilfsfunktionen.StarteProgrammZuDatei(lPDFDatei);
                    break;

                case "PDFMail":
                    VersendePDFPerMail();
                    break;


                case "Abschluss":
                    ErzeugeAbschluss();
                    break;

                default:
                    // Any tool key not handled above throws instead of being ignored.
                    throw new NotImplementedException();
            }
        }

        private void VersendePDFPerMail()
        {
            try
            {
                // The file is read back into memory so the mail step gets the content as bytes,
                // independent of the temp file.
                var lPDFDatei = ErzeugePDFDatei();
                var pdfContent = System.IO.File.ReadAllBytes(lPDFDatei);
                // From here on only the bare file name is passed on, as the attachment name beside
                // the byte content.
                lPDFDatei = System.IO.Path.GetFileName(lPDFDatei);

                // Uses its own writable context, which the using block disposes, instead of the
                // panel's TSZDB.
                using (var lTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
                {
                    // Only active employees among the selected IDs receive mail; the org unit
                    // selection is not applied here.
                    var mitarbeiterListe = TSZDBEx.SucheMitarbeiter(lTSZDB, pAktiv: true, pMitarbeiterIDs: mFilterMitarbeiter1.SelektierterMitarbeiterIDs);

                    // Each employee gets the same PDF covering the whole displayed range.
                    foreach (var ma in mitarbeiterListe.ToList())
                        BcMailVersand.VersendePlanungAn(lTSZDB, ma.Id, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, lPDFDatei, pdfContent, Programm.GlobaleDaten);
                    // Persists once, after all mails; if any send throws, nothing is saved and the
                    // confirmation message is not shown.
                    lTSZDB.Speichere(true);
                }

                var lText = Resources.PanelTagessummenTSVersandMeldung;
                var lTitel = Resources.PanelTagessummenTSVersandTitel;

                // diverse Meldungen visualisieren
                Meldungen.ZeigeMeldungAn(ParentForm, lText, lTitel, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                // Resets the cursor on every exit, including when an exception escapes.
                Cursor = Cursors.Default;
            }
        }

        private string ErzeugePDFDatei()
        {
            // The info icon is hidden so it does not appear in the PDF, and it is shown again
            // after export.
            mGridPlanung.BlendeInfoIconAus();

            var lGridDrucker = new FormHilfsfunktionen.GridDrucker(mGridPlanung.LiefereGridZumDrucken());
            var lZielDateiname = System.IO.Path.GetTempPath();
            // The path is the temp folder plus the grid title plus ".pdf", so exporting a grid
            // with the same title reuses that file name.
            lZielDateiname = System.IO.Path.Combine(lZielDateiname, mGridPlanung.Titel + ".pdf");
            // The exporter returns the path it actually wrote, and that path is what callers
            // receive.
            lZielDateiname = lGridDrucker.ExportiereInPDF(lZielDateiname, false);

            mGridPlanung.AktiviereInfoIcon();

            return lZielDateiname;
        }

        /// <summary>
        /// Im Einsatzplan in Plandaten mit Datum bis und inkl. selektierten Stichtag Abschluss zuweisen.
        /// Vor dem Zuweisen sollte die Planung aus Sicherheitsgründen gesperrt sein.
        /// Vor dem Zuweisen muss der Abschluss kontrolliert werden.
        /// </summary>
        private void ErzeugeAbschluss()
        {
            // Stichtag kopieren
            var lPerDatum = mFilterDatumsbereich.Bis;

            // Prüfen, ob Abschlussdaten schon gesetzt sind.
            var lMitarbeiter = BcPlanung.SucheMitarbeiter(TSZDB, mFilterMitarbeiter1.SelektierterMitarbeiterIDs, mFilterMitarbeiter1.SelektierteOrgEinheitID, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis);
            // Candidates are employees with no closing date or one before the end of the range. A
            // null PlanAbschluss compares as false in every comparison below.
            var lMitarbeiterOhneAbschlüsse = lMitarbeiter.Where(lMA => !lMA.PlanAbschluss.HasValue || lMA.PlanAbschluss < lPerDatum).ToList();

            // Abschlussstamp nur erhöhen, wenn bisher kein Mitarbeiter im selektierten Bereich ein neueres Datum hat als der selektierte Tag.
            if (!lMitarbeiter.Where(lMA => lMA.PlanAbschluss >= lPerDatum).Any())
            {
                // No employee is closed on or after Bis, so every candidate is closed up to Bis
                // after confirmation. With Bis on the 31st, A without a date and B closed on the
                // 15th, both move to the 31st.
                FühreAbschlussDurch(lPerDatum, lMitarbeiterOhneAbschlüsse);
            }

            // Prüfen, ob keine Daten dabei sind, mit historischen Abschlussdaten.
            // Wenn alle historische Abschlussdaten haben, den Abschluss auf den Vortag setzen.
            else if (lMitarbeiterOhneAbschlüsse.Count <= 0)
            {
                // Stichtag auf den Vortag des Datumsbereichs setzen.
                lPerDatum = mFilterDatumsbereich.Von.AddDays(-1);

                // The enum comparison relies on the permission levels being ordered, with
                // Bearbeiten or higher allowed to reset.
                if (Programm.GlobaleDaten.AngemeldeterMitarbeiter.TBerechtigung._Berechtigung.Einsatzplanung >= TBerechtigungsTyp.Bearbeiten)
                {
                    // The title shows the reset date, which is the day before Von, not Bis.
                    var lVorabfrageTitel = string.Format(Resources.PanelPlanungFrageAbschlussResetTitel, lPerDatum.ToString(DatumsFormat.VollesFormatMitWochenTag));

                    // Warnhinweis visualisieren.
                    if (Meldungen.ZeigeMeldungAn(ParentForm, Resources.PanelPlanungFrageAbschlussResetMeldung, lVorabfrageTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        // Überschreiben aller Abschlussstamps
                        BcPlanung.ErzeugeAbschluss(TSZDB, lPerDatum, lMitarbeiter);
                    }
                    else return;
                }
                else
                {
                    // Returning here skips the save and the reload, because nothing was changed.
                    Meldungen.ZeigeMeldungAn(ParentForm,
                        Resources.PanelPlanungFrageAbschlussNichtMöglichMeldung,
                        Resources.PanelPlanungFrageAbschlussNichtMöglichTitel,
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Abschluss für die Mitarbeiter ohne Abschluss bis zum Stichtag durchführen.
            else
            {
                // Mixed case: some are closed on or after Bis and some are not, so only the latter
                // are closed. A on the 31st and B on the 15th, with Bis on the 31st, moves only B.
                FühreAbschlussDurch(lPerDatum, lMitarbeiterOhneAbschlüsse);
            }

            // Plandaten des MA aktualisieren und neu abbilden
            Speichern();
            // Also reached when the user declined in FühreAbschlussDurch, so a save and a reload
            // happen even without changes.
            DatenAktualisieren();
        }

        private void FühreAbschlussDurch(DateTime pPerDatum, List<TBenutzer> pMitarbeiterListe)
        {
            // Declining returns without writing; the caller still saves and reloads.
            var lVorabfrageTitel = string.Format(Resources.PanelPlanungFrageAbschlussTitel, pPerDatum.ToString(DatumsFormat.VollesFormatMitWochenTag));

            // Frage nach gewolltem Abschluss visualisieren.
            if (Meldungen.ZeigeMeldungAn(ParentForm, Resources.PanelPlanungFrageAbschlussOK, lVorabfrageTitel, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes) return;

            // Abschlussdatum setzen.
            BcPlanung.ErzeugeAbschluss(TSZDB, pPerDatum, pMitarbeiterListe);
        }

        private void mCheckAnzeigeOption_CheckedChanged(object sender, EventArgs e)
        {
            // Both check boxes share this handler and always pass both states together.
            mGridPlanung.AktualisiereDarstellung(mCheckPlanungAnzeigen.Checked, mCheckBuchungenAnzeigen.Checked);
        }

        #endregion

        /// <summary>
        /// Alle verwendeten Resourcen explizit freigeben.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Each component is disposed on its own, and its exceptions are swallowed, so one
            // failure does not stop the rest. After that the container itself is disposed.
            if (disposing)
            {
                if (components != null)
                {
                    foreach (Component lComponent in components.Components)
                    {
                        try
                        {
                            lComponent.Dispose();
                        }
                        catch (Exception)
                        {
                        }
                    }

                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Supplies Von and Bis for every query, for the mail range and for the closing date.
        /// </summary>
        private FilterDatumsbereich mFilterDatumsbereich;
        private GroupBoxFürFilter mGruppeFilter;
        private UltraToolbarsManager mToolbarManager;

        //NOTE: The following procedure is required by the Component Designer
        //It can be modified using the Component Designer.
        //Do not modify it using the code editor.

        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Owns the displayed rows; the panel reads from it for printing and export and listens for
        /// its change events.
        /// </summary>
        private GridPlanung mGridPlanung;
        private FilterMitarbeiter mFilterMitarbeiter1;
        /// <summary>
        /// Starts checked, like mCheckBuchungenAnzeigen, so plans and bookings are both shown at
        /// first.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckPlanungAnzeigen;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckBuchungenAnzeigen;

        /// <summary>
        /// Designer layout: the filters and check boxes go into mGruppeFilter, and the grid and
        /// filter group go into Details. The ButtonTool keys created here are the strings
        /// mToolbarManager_ToolClick switches on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abschluss");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDFMail");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abschluss");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDF");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDFMail");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelPlanung));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abschluss");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDF");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abschluss");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PDF");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.mGruppeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.GroupBoxFürFilter();
            this.mCheckBuchungenAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mCheckPlanungAnzeigen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mFilterDatumsbereich = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.FilterDatumsbereich();
            this.mFilterMitarbeiter1 = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.FilterMitarbeiter();
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mGridPlanung = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.GridPlanung();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).BeginInit();
            this.mGruppeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckBuchungenAnzeigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckPlanungAnzeigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.Details.Controls.Add(this.mGridPlanung);
            this.Details.Controls.Add(this.mGruppeFilter);
            resources.ApplyResources(this.Details, "Details");
            // 
            // mGruppeFilter
            // 
            this.mGruppeFilter.ContentPadding.Bottom = 5;
            this.mGruppeFilter.ContentPadding.Left = 5;
            this.mGruppeFilter.ContentPadding.Right = 5;
            this.mGruppeFilter.ContentPadding.Top = 5;
            this.mGruppeFilter.Controls.Add(this.mCheckBuchungenAnzeigen);
            this.mGruppeFilter.Controls.Add(this.mCheckPlanungAnzeigen);
            this.mGruppeFilter.Controls.Add(this.mFilterDatumsbereich);
            this.mGruppeFilter.Controls.Add(this.mFilterMitarbeiter1);
            resources.ApplyResources(this.mGruppeFilter, "mGruppeFilter");
            this.mGruppeFilter.Name = "mGruppeFilter";
            // 
            // mCheckBuchungenAnzeigen
            // 
            resources.ApplyResources(appearance1, "appearance1");
            this.mCheckBuchungenAnzeigen.Appearance = appearance1;
            resources.ApplyResources(this.mCheckBuchungenAnzeigen, "mCheckBuchungenAnzeigen");
            this.mCheckBuchungenAnzeigen.Checked = true;
            this.mCheckBuchungenAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCheckBuchungenAnzeigen.Name = "mCheckBuchungenAnzeigen";
            this.mCheckBuchungenAnzeigen.CheckedChanged += new System.EventHandler(this.mCheckAnzeigeOption_CheckedChanged);
            // 
            // mCheckPlanungAnzeigen
            // 
            resources.ApplyResources(this.mCheckPlanungAnzeigen, "mCheckPlanungAnzeigen");
            this.mCheckPlanungAnzeigen.Checked = true;
            this.mCheckPlanungAnzeigen.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mCheckPlanungAnzeigen.Name = "mCheckPlanungAnzeigen";
            this.mCheckPlanungAnzeigen.CheckedChanged += new System.EventHandler(this.mCheckAnzeigeOption_CheckedChanged);
            // 
            // mFilterDatumsbereich
            // 
            resources.ApplyResources(this.mFilterDatumsbereich, "mFilterDatumsbereich");
            this.mFilterDatumsbereich.Name = "mFilterDatumsbereich";
            this.mFilterDatumsbereich.Geändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.FilterDatumsbereich.GeändertEventHandler<Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.FilterDatumsbereich.GeändertEventArgs>(this.mFilterDatumsbereich_Geändert);
            // 
            // mFilterMitarbeiter1
            // 
            this.mFilterMitarbeiter1._NurAktiveMitarbeiter = true;
            this.mFilterMitarbeiter1._Verwendung = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.AuswahlMitarbeiter.AnwendungWert.Einsatzplanung;
            resources.ApplyResources(this.mFilterMitarbeiter1, "mFilterMitarbeiter1");
            this.mFilterMitarbeiter1.Name = "mFilterMitarbeiter1";
            this.mFilterMitarbeiter1.Geändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels.FilterMitarbeiter.GeändertEventHandler(this.mFilterMitarbeiter1_Geändert);
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool16.InstanceProps.IsFirstInGroup = true;
            buttonTool17.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20});
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance3.TextTrimming = Infragistics.Win.TextTrimming.None;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance3;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.print_32;
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.lock_32;
            buttonTool13.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            resources.ApplyResources(buttonTool13.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool13.ForceApplyResources = "SharedPropsInternal";
            appearance8.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.pdf;
            buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool21.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.mail_32;
            buttonTool21.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            resources.ApplyResources(buttonTool21.SharedPropsInternal, "buttonTool22.SharedPropsInternal");
            buttonTool21.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool9,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool21});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // mGridPlanung
            // 
            resources.ApplyResources(this.mGridPlanung, "mGridPlanung");
            this.mGridPlanung.Name = "mGridPlanung";
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.IsStockToolbar = false;
            buttonTool2.InstanceProps.IsFirstInGroup = true;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance10.TextTrimming = Infragistics.Win.TextTrimming.None;
            this.ultraToolbarsManager1.ToolbarSettings.Appearance = appearance10;
            this.ultraToolbarsManager1.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingBottom = 5;
            this.ultraToolbarsManager1.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.ToolbarSettings.ToolSpacing = 5;
            this.ultraToolbarsManager1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance11.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool6.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            resources.ApplyResources(buttonTool6.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool6.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.excel;
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.print_32;
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.lock_32;
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.pdf;
            buttonTool22.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool22.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool10,
            buttonTool22});
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelPlanung";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).EndInit();
            this.mGruppeFilter.ResumeLayout(false);
            this.mGruppeFilter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckBuchungenAnzeigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckPlanungAnzeigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);

        }
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        #endregion
    }
}
