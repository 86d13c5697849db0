/*
 * Shows the order bookings for a period, an employee selection and order data in a grid. Changes
 * made in the grid are saved straight away. Activating the panel loads the saved grid layout, sets
 * which master-data columns are visible and calls Aktualisiere. Aktualisiere first rebuilds the
 * bookings in a writable context, then refreshes the filter choices and then queries. A change to
 * any filter only reruns the query in DatenAktualisieren. Toolbar and context-menu clicks reach
 * one handler that dispatches on the tool key. Reports are built from the rows the grid currently
 * holds. Deactivating the panel saves the grid layout.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Berichte;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    /// <summary>
    /// Panel listing bookings against orders, filtered by period, employee and order data; rows are
    /// edited in the grid and saved after each edit, delete or acknowledge.
    /// </summary>
    public class PanelAuftragsbuchungen : PanelBasis
    {
        /// <summary>
        /// Container that owns the toolbar manager; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private GroupBoxFürFilter mGruppeFilter;
        /// <summary>
        /// Its Von and Bis bound the query, limit the choices of the order filter and are passed to
        /// the report.
        /// </summary>
        private FilterDatumsbereich mFilterDatumsbereich;
        /// <summary>
        /// Supplies the order, cost centre and work step selections and the NurAuftragsbuchungen
        /// flag, which InitializeComponent sets to true. The query, new bookings and the report all
        /// use these values.
        /// </summary>
        private FilterAuftragsdaten mFilterAuftragsdaten;
        /// <summary>
        /// Grid wrapper for the queried bookings. Its inner mGridBuchungen member handles loading
        /// and saving the layout, and its selection drives the new, edit, delete and acknowledge
        /// actions.
        /// </summary>
        private GridBuchungen2 mGridBuchungen;
        /// <summary>
        /// Serves both the top toolbar and the grid's Kontextmenü popup, so a key such as Neu
        /// reaches the same ToolClick case from either place.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Limited in InitializeComponent to active employees. Its set of selected IDs feeds the
        /// query, while its single selected ID seeds new bookings.
        /// </summary>
        private FilterMitarbeiter mFilterMitarbeiter1;

        public PanelAuftragsbuchungen()
        {
            InitializeComponent();
            // The title can only be set here, after InitializeComponent has created the grid.
            mGridBuchungen.SetzeTitel(Resources.Auftragsbuchungen);
        }

        protected override void SetzeZugriff(List<TBenutzer> pBenutzer)
        {
            // Editing rights come from the highest order-times right among the given users, so a
            // substitute's right can unlock the buttons; 100 is the threshold for edit access.
            bool lHatZugriff = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(pBenutzer,
                (Berechtigung lBerechtigung) => (int)lBerechtigung.Auftragszeiten) >= 100;

            // Tools are addressed by key, so these strings must match the keys created in
            // InitializeComponent. Aktualisieren, Exportieren and Druckvorschau are not changed by
            // this method.
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Bearbeiten", lHatZugriff);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Deaktivieren", lHatZugriff);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Neu", lHatZugriff);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Quittieren", lHatZugriff);

            // The pivot report depends on the time-control right, not the order-times right, so a
            // user may see the report without being able to edit bookings.
            bool lKannBerichtErstellen = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(pBenutzer,
                (Berechtigung lBerechtigung) => (int)lBerechtigung.Zeitkontrolle) >= 100;

            // Unlike the four edit tools above, this entry is switched by visibility rather than
            // by enabled state.
            FormHilfsfunktionen.SetzeToolVisible(mToolbarManager, "BIReportBuchungen", lKannBerichtErstellen);

            // The handler is added each time this method runs, so calling it repeatedly attaches
            // it more than once.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        public override void Aktivieren()
        {
            base.Aktivieren();
            // The grid layout is loaded before the data is set and saved again in DeAktivieren, so
            // user column changes survive switching panels.
            mGridBuchungen.mGridBuchungen._LayoutLaden();

            // Order master data columns are shown only for the kinds of master data that exist
            // under the current licence.
            var lStammdatenVorhanden = BcAuftragstamm.BestimmeVorhandeneStammdaten(TSZDB, Programm.GlobaleDaten.Lizenz);
            mGridBuchungen.SetzeAuftragsdatenSichtbarkeit(lStammdatenVorhanden);

            // Each activation therefore rebuilds the bookings and reruns the query, not only the
            // first one.
            Aktualisiere();
        }

        public override void DeAktivieren()
        {
            // The layout is saved before the base deactivation, the reverse of Aktivieren, where
            // loading follows the base call.
            mGridBuchungen.mGridBuchungen._LayoutSpeichern();
            base.DeAktivieren();
        }

        /// <summary>
        /// Queries with the current values of all three filters and hands the result to the grid.
        /// It is called after Aktualisiere and directly on each filter change, without a rebuild.
        /// </summary>
        protected override void DatenAktualisieren()
        {
            // The cursor is reset in finally so a failed query does not leave the wait cursor
            // showing.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Von and Bis go in as the lower and upper time bounds. The employee set, order,
                // cost centre and work step narrow the result further.
                var lRessourcen = TSZDB.SucheBuchungen(
                    pNachDiesemZeitpunkt: mFilterDatumsbereich.Von,
                    pVorDiesemZeitpunkt: mFilterDatumsbereich.Bis,
                    pMitarbeiterIDs: mFilterMitarbeiter1.SelektierterMitarbeiterIDs,
                    pAuftragID: mFilterAuftragsdaten.SelektierterAuftragID,
                    pKostenstelleID: mFilterAuftragsdaten.SelektierteKostenstelleID,
                    pArbeitsschrittID: mFilterAuftragsdaten.SelektierterArbeitsschrittID,
                    pNurAuftragsbuchungen: mFilterAuftragsdaten.NurAuftragsbuchungen);

                // The grid receives TSZDB along with the rows, and focus moves to it so the user
                // can work on the result at once.
                mGridBuchungen.SetzeBuchungen(TSZDB, lRessourcen);
                mGridBuchungen.Focus();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Full refresh in three steps: rebuild, refresh the filters, query. It runs on activation
        /// and on the Aktualisieren tool, which has F5 as its shortcut.
        /// </summary>
        private void Aktualisiere()
        {
            // Bookings are rebuilt in a separate writable context that is disposed before the read
            // below, so the list reflects the newly built bookings.
            using (var lTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
            {
                // When devices are overdue, booking building runs in hybrid mode.
                bool lHybrid = BcGeräte.SindGeräteÜberfällig(lTSZDB, Programm.GlobaleDaten);
                BcBuchungen.BildeBuchungen(lTSZDB, Programm.GlobaleDaten, lHybrid);
            }
            // Filter data is refreshed before the query because the order filter takes its choices
            // from the current date range.
            AktualisiereFilterdaten();
            DatenAktualisieren();
        }

        private void AktualisiereFilterdaten()
        {
            var lAngemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;

            // The employees offered in the filter are derived from the logged-on employee through
            // BcStellvertretungen, the same class that sets the access rights.
            var lBenutzerdatenOptimiert = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, lAngemeldeterMitarbeiter);

            mFilterMitarbeiter1.AktualisiereDatenAuftragszeit(lBenutzerdatenOptimiert);

            // The date range is refreshed first because the next line reads its Von and Bis.
            mFilterDatumsbereich.DatenAktualisieren();

            mFilterAuftragsdaten.DatenAktualisieren(TSZDB, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis);
        }

        /// <summary>
        /// Each of the three filter handlers only requeries; none of them rebuilds the bookings.
        /// </summary>
        private void mFilterMitarbeiter1_Geändert(FilterMitarbeiter pQuelle)
        {
            DatenAktualisieren();
        }

        private void mFilterDatumsbereich_Geändert(FilterDatumsbereich pQuelle, FilterDatumsbereich.GeändertEventArgs pParameter)
        {
            DatenAktualisieren();
        }

        private void mFilterAuftragsdaten_Geändert(FilterAuftragsdaten pQuelle, FilterAuftragsdaten.GeändertEventArgs pParameter)
        {
            DatenAktualisieren();
        }

        private void mGridBuchungen_DoppelKlick(GridBuchungen2 pQuelle, GridBuchungen2.DoppelKlickEventArgs pParameter)
        {
            // A double-click takes the same path as the Bearbeiten tool.
            BearbeiteBuchung();
        }

        private void mGridBuchungen_AfterExitEditMode(GridBuchungen2 pQuelle, GridBuchungen2.AfterExitEditModeEventArgs pParameter)
        {
            // Every edit is saved as soon as the cell leaves edit mode, with no separate save
            // step.
            Speichern();
        }

        /// <summary>
        /// The toolbar button and the context-menu entry share a key, so both run the same case
        /// below.
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // The cache is cleared first so the rebuild reads fresh data instead of cached
                    // values.
                    LöscheCache();
                    Aktualisiere();
                    break;
                case "Exportieren":
                    // Export and print both work on the grid from LiefereGridZumDrucken, wrapped
                    // in a new GridDrucker on each click.
                    new FormHilfsfunktionen.GridDrucker(mGridBuchungen.LiefereGridZumDrucken()).ExportiereInExcel();
                    break;
                case "Druckvorschau":
                    new FormHilfsfunktionen.GridDrucker(mGridBuchungen.LiefereGridZumDrucken()).Drucke();
                    break;
                case "Neu":
                    ErstelleNeueAuftragsbuchung();
                    break;
                case "Deaktivieren":
                    LöscheBuchungen();
                    break;
                case "Quittieren":
                    QuittiereBuchungen();
                    break;
                case "Bearbeiten":
                    BearbeiteBuchung();
                    break;
                case "Auftragsbuchungen":
                    ErstelleReportAuftragsbuchungen(true, false);
                    break;
                case "AuftragsbuchungenNurSummen":
                    ErstelleReportAuftragsbuchungen(false, true);
                    break;
                case "AuftragsbuchungenMitSummen":
                    ErstelleReportAuftragsbuchungen(true, true);
                    break;
                // Berichte is created as a PopupMenuTool, so the cast holds. Clicking it opens the
                // menu with the four report entries instead of running an action.
                case "Berichte":
                    ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).DropDown();
                    break;
                case "BIReportBuchungen":
                    ErstelleBerichtBIBuchungen();
                    break;
                default:
                    // Every tool key registered in InitializeComponent must have a case here, or a
                    // click throws.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Seeds the new booking from the panel state: the first selected row's date, the filter's
        /// single selected employee and the order, work step and cost centre selections.
        /// </summary>
        private void ErstelleNeueAuftragsbuchung()
        {
            // A new booking takes the date of the first selected row; with no selection the date
            // stays null and the grid decides it.
            var lBuchungsTag = mGridBuchungen.SelektierteBuchungen.FirstOrDefault()?.Datum;
            mGridBuchungen.ErzeugeNeueBuchung(pDatum: lBuchungsTag, pMitarbeiterID: mFilterMitarbeiter1.SelektierterMitarbeiterId,
                pAuftragID: mFilterAuftragsdaten.SelektierterAuftragID, pArbSchrittID: mFilterAuftragsdaten.SelektierterArbeitsschrittID,
                pKostenstelleID: mFilterAuftragsdaten.SelektierteKostenstelleID);
        }

        private void BearbeiteBuchung()
        {
            // With no selection nothing is edited; with several, only the first is opened.
            if (mGridBuchungen.SelektierteBuchungen.Count == 0)
            {
                return;
            }

            mGridBuchungen.BearbeiteBuchung(mGridBuchungen.SelektierteBuchungen[0]);
        }

        private void LöscheBuchungen()
        {
            // Deletion is saved at once and the display refreshed after, so the grid shows the
            // stored state.
            mGridBuchungen.LöscheSelektierteBuchungen();
            Speichern();
            mGridBuchungen.DarstellungAktualisieren();
        }

        /// <summary>
        /// Uses the same mark, save, redraw order as LöscheBuchungen.
        /// </summary>
        private void QuittiereBuchungen()
        {
            mGridBuchungen.QuittiereSelektierteBuchungen();
            Speichern();
            mGridBuchungen.DarstellungAktualisieren();
        }

        /// <summary>
        /// The two flags choose the report: list only (true, false), totals only (false, true), or
        /// both (true, true).
        /// </summary>
        private void ErstelleReportAuftragsbuchungen(bool pMitAuftragsbuchungen, bool pMitSummen)
        {
            try
            {
                // The wait cursor is set inside try, so finally resets it even if building the
                // report throws.
                Cursor = Cursors.WaitCursor;
                // The report uses the bookings currently in the grid, so it follows the active
                // filters.
                var lBericht = new BerichtAuftragsbuchungen(TSZDB, mGridBuchungen.Buchungen(), mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, mFilterAuftragsdaten.SelektierteKostenstelleID, mFilterAuftragsdaten.SelektierterAuftragID, mFilterAuftragsdaten.SelektierterArbeitsschrittID, pMitAuftragsbuchungen, pMitSummen, Programm.GlobaleDaten);
                // ShowDialog with ParentForm blocks until the preview is closed, so the cursor
                // reset in finally waits for it.
                var lVorschau = BerichtVorschau.Neu(lBericht, null);
                lVorschau.ShowDialog(ParentForm);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Opens the Excel pivot analysis from a fixed template. It passes only the global data,
        /// not this panel's filter values.
        /// </summary>
        private void ErstelleBerichtBIBuchungen()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // The template name must match a workbook template available to the Excel
                // automation.
                BcExcelAutomation.RufePivotAuswertungAuf(Programm.GlobaleDaten, "TSZBIBuchungen.xltx");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the container, which holds the toolbar manager created with components,
            // before the base disposal runs.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. Each tool is created per use by key string and placed in the top
        /// toolbar, the Berichte popup and the hidden Kontextmenü attached to the grid. The filter,
        /// grid and toolbar events are wired to the handlers above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAuftragsbuchungen));
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbarFunktionen = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool leisteAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool leisteNeu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool leisteBearbeiten = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool leisteQuittieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quittieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool leisteDeaktivieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool leisteBerichte = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Berichte");
            Infragistics.Win.UltraWinToolbars.ButtonTool leisteDruckvorschau = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.UltraWinToolbars.ButtonTool leisteExportieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearanceToolbar = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearanceAktualisierenGroß = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAktualisierenKlein = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolExportieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearanceExportieren = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDruckvorschau = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearanceDruckvorschau = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNeu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearanceNeu = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDeaktivieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
            Infragistics.Win.Appearance appearanceDeaktivieren = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolQuittieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quittieren");
            Infragistics.Win.Appearance appearanceQuittieren = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBearbeiten = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearanceBearbeiten = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolBerichte = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Berichte");
            Infragistics.Win.Appearance appearanceBerichteInstanz = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBerichte = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool berichteAuftragsbuchungen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Auftragsbuchungen");
            Infragistics.Win.UltraWinToolbars.ButtonTool berichteMitSummen = new Infragistics.Win.UltraWinToolbars.ButtonTool("AuftragsbuchungenMitSummen");
            Infragistics.Win.UltraWinToolbars.ButtonTool berichteNurSummen = new Infragistics.Win.UltraWinToolbars.ButtonTool("AuftragsbuchungenNurSummen");
            Infragistics.Win.UltraWinToolbars.ButtonTool berichteBIReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("BIReportBuchungen");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool toolKontextmenü = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Kontextmenü");
            Infragistics.Win.UltraWinToolbars.ButtonTool kontextAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool kontextNeu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool kontextDeaktivieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool kontextQuittieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quittieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool kontextBearbeiten = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolAuftragsbuchungen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Auftragsbuchungen");
            Infragistics.Win.Appearance appearanceAuftragsbuchungen = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNurSummen = new Infragistics.Win.UltraWinToolbars.ButtonTool("AuftragsbuchungenNurSummen");
            Infragistics.Win.Appearance appearanceNurSummen = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolMitSummen = new Infragistics.Win.UltraWinToolbars.ButtonTool("AuftragsbuchungenMitSummen");
            Infragistics.Win.Appearance appearanceMitSummen = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBIReport = new Infragistics.Win.UltraWinToolbars.ButtonTool("BIReportBuchungen");
            Infragistics.Win.Appearance appearanceBIReport = new Infragistics.Win.Appearance();
            mGruppeFilter = new GroupBoxFürFilter();
            mFilterAuftragsdaten = new FilterAuftragsdaten();
            mFilterDatumsbereich = new FilterDatumsbereich();
            mFilterMitarbeiter1 = new FilterMitarbeiter();
            mGridBuchungen = new GridBuchungen2();
            mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(components);
            _PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            _PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)Details).BeginInit();
            ((System.ComponentModel.ISupportInitialize)mGruppeFilter).BeginInit();
            mGruppeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)mToolbarManager).BeginInit();
            SuspendLayout();
            // 
            // Details
            // 
            Details.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            resources.ApplyResources(Details, "Details");
            // 
            // mGruppeFilter
            // 
            mGruppeFilter.ContentPadding.Bottom = 5;
            mGruppeFilter.ContentPadding.Left = 5;
            mGruppeFilter.ContentPadding.Right = 5;
            mGruppeFilter.ContentPadding.Top = 5;
            mGruppeFilter.Controls.Add(mFilterAuftragsdaten);
            mGruppeFilter.Controls.Add(mFilterDatumsbereich);
            mGruppeFilter.Controls.Add(mFilterMitarbeiter1);
            resources.ApplyResources(mGruppeFilter, "mGruppeFilter");
            mGruppeFilter.Name = "mGruppeFilter";
            // 
            // mFilterAuftragsdaten
            // 
            resources.ApplyResources(mFilterAuftragsdaten, "mFilterAuftragsdaten");
            mFilterAuftragsdaten.Name = "mFilterAuftragsdaten";
            mFilterAuftragsdaten.NurAuftragsbuchungen = true;
            mFilterAuftragsdaten.Geändert += new FilterAuftragsdaten.GeändertEventHandler<FilterAuftragsdaten.GeändertEventArgs>(mFilterAuftragsdaten_Geändert);
            // 
            // mFilterDatumsbereich
            // 
            resources.ApplyResources(mFilterDatumsbereich, "mFilterDatumsbereich");
            mFilterDatumsbereich.Name = "mFilterDatumsbereich";
            mFilterDatumsbereich.Geändert += new FilterDatumsbereich.GeändertEventHandler<FilterDatumsbereich.GeändertEventArgs>(mFilterDatumsbereich_Geändert);
            // 
            // mFilterMitarbeiter1
            // 
            mFilterMitarbeiter1._NurAktiveMitarbeiter = true;
            mFilterMitarbeiter1._Verwendung = AuswahlMitarbeiter.AnwendungWert.FilterZeitkontrolle;
            resources.ApplyResources(mFilterMitarbeiter1, "mFilterMitarbeiter1");
            mFilterMitarbeiter1.Name = "mFilterMitarbeiter1";
            mFilterMitarbeiter1.Geändert += new FilterMitarbeiter.GeändertEventHandler(mFilterMitarbeiter1_Geändert);
            // 
            // mGridBuchungen
            // 
            mToolbarManager.SetContextMenuUltra(mGridBuchungen, "Kontextmenü");
            resources.ApplyResources(mGridBuchungen, "mGridBuchungen");
            mGridBuchungen.MitarbeiterAnzeigen = true;
            mGridBuchungen.Name = "mGridBuchungen";
            mGridBuchungen.AfterExitEditMode += new GridBuchungen2.AfterExitEditModeEventHandler<GridBuchungen2.AfterExitEditModeEventArgs>(mGridBuchungen_AfterExitEditMode);
            mGridBuchungen.DoppelKlick += new GridBuchungen2.DoppelKlickEventHandler<GridBuchungen2.DoppelKlickEventArgs>(mGridBuchungen_DoppelKlick);
            // 
            // mToolbarManager
            // 
            mToolbarManager.DesignerFlags = 1;
            mToolbarManager.DockWithinContainer = this;
            mToolbarManager.LockToolbars = true;
            mToolbarManager.ShowFullMenusDelay = 500;
            mToolbarManager.ShowQuickCustomizeButton = false;
            toolbarFunktionen.DockedColumn = 0;
            toolbarFunktionen.DockedRow = 0;
            toolbarFunktionen.IsMainMenuBar = true;
            toolbarFunktionen.IsStockToolbar = false;
            leisteNeu.InstanceProps.IsFirstInGroup = true;
            leisteBerichte.InstanceProps.IsFirstInGroup = true;
            leisteDruckvorschau.InstanceProps.IsFirstInGroup = true;
            toolbarFunktionen.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                leisteAktualisieren, leisteNeu, leisteBearbeiten, leisteQuittieren, leisteDeaktivieren, leisteBerichte, leisteDruckvorschau, leisteExportieren });
            toolbarFunktionen.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(toolbarFunktionen, "ultraToolbar1");
            mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] { toolbarFunktionen });
            mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearanceToolbar.TextTrimming = (Infragistics.Win.TextTrimming)3;
            mToolbarManager.ToolbarSettings.Appearance = appearanceToolbar;
            mToolbarManager.ToolbarSettings.CaptionPlacement = (Infragistics.Win.TextPlacement)2;
            mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            mToolbarManager.ToolbarSettings.ToolDisplayStyle = (Infragistics.Win.UltraWinToolbars.ToolDisplayStyle)4;
            mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearanceAktualisierenGroß.Image = Resources.refresh_32;
            toolAktualisieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceAktualisierenGroß;
            appearanceAktualisierenKlein.Image = Resources.refresh_32;
            toolAktualisieren.SharedPropsInternal.AppearancesSmall.Appearance = appearanceAktualisierenKlein;
            resources.ApplyResources(toolAktualisieren.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            toolAktualisieren.SharedPropsInternal.Shortcut = Shortcut.F5;
            toolAktualisieren.ForceApplyResources = "SharedPropsInternal";
            appearanceExportieren.Image = Resources.excel;
            toolExportieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceExportieren;
            resources.ApplyResources(toolExportieren.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            toolExportieren.ForceApplyResources = "SharedPropsInternal";
            appearanceDruckvorschau.Image = Resources.print_32;
            toolDruckvorschau.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDruckvorschau;
            resources.ApplyResources(toolDruckvorschau.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            toolDruckvorschau.ForceApplyResources = "SharedPropsInternal";
            appearanceNeu.Image = Resources.add_32_gruen5;
            toolNeu.SharedPropsInternal.AppearancesLarge.Appearance = appearanceNeu;
            resources.ApplyResources(toolNeu.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            toolNeu.ForceApplyResources = "SharedPropsInternal";
            appearanceDeaktivieren.Image = Resources.stop_32;
            toolDeaktivieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDeaktivieren;
            resources.ApplyResources(toolDeaktivieren.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            toolDeaktivieren.ForceApplyResources = "SharedPropsInternal";
            appearanceQuittieren.Image = Resources.check_32;
            toolQuittieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceQuittieren;
            resources.ApplyResources(toolQuittieren.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            toolQuittieren.ForceApplyResources = "SharedPropsInternal";
            appearanceBearbeiten.Image = Resources.edit_32_28;
            toolBearbeiten.SharedPropsInternal.AppearancesLarge.Appearance = appearanceBearbeiten;
            resources.ApplyResources(toolBearbeiten.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            toolBearbeiten.ForceApplyResources = "SharedPropsInternal";
            toolBerichte.DropDownArrowStyle = (Infragistics.Win.UltraWinToolbars.DropDownArrowStyle)3;
            appearanceBerichteInstanz.Image = Resources.notes_32;
            toolBerichte.InstanceProps.AppearancesLarge.Appearance = appearanceBerichteInstanz;
            toolBerichte.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            appearanceBerichte.Image = Resources.notes_32;
            toolBerichte.SharedPropsInternal.AppearancesLarge.Appearance = appearanceBerichte;
            resources.ApplyResources(toolBerichte.SharedPropsInternal, "popupMenuTool3.SharedPropsInternal");
            toolBerichte.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                berichteAuftragsbuchungen, berichteMitSummen, berichteNurSummen, berichteBIReport });
            toolBerichte.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(toolKontextmenü.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            toolKontextmenü.SharedPropsInternal.Visible = false;
            toolKontextmenü.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                kontextAktualisieren, kontextNeu, kontextDeaktivieren, kontextQuittieren, kontextBearbeiten });
            toolKontextmenü.ForceApplyResources = "SharedPropsInternal";
            appearanceAuftragsbuchungen.Image = Resources.notes_32;
            toolAuftragsbuchungen.SharedPropsInternal.AppearancesSmall.Appearance = appearanceAuftragsbuchungen;
            resources.ApplyResources(toolAuftragsbuchungen.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            toolAuftragsbuchungen.ForceApplyResources = "SharedPropsInternal";
            appearanceNurSummen.Image = Resources.notes_32;
            toolNurSummen.SharedPropsInternal.AppearancesSmall.Appearance = appearanceNurSummen;
            resources.ApplyResources(toolNurSummen.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
            toolNurSummen.ForceApplyResources = "SharedPropsInternal";
            appearanceMitSummen.Image = Resources.notes_32;
            toolMitSummen.SharedPropsInternal.AppearancesSmall.Appearance = appearanceMitSummen;
            resources.ApplyResources(toolMitSummen.SharedPropsInternal, "buttonTool14.SharedPropsInternal");
            toolMitSummen.ForceApplyResources = "SharedPropsInternal";
            appearanceBIReport.Image = Resources.excel;
            toolBIReport.SharedPropsInternal.AppearancesSmall.Appearance = appearanceBIReport;
            resources.ApplyResources(toolBIReport.SharedPropsInternal, "buttonTool23.SharedPropsInternal");
            toolBIReport.ForceApplyResources = "SharedPropsInternal";
            mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                toolAktualisieren, toolExportieren, toolDruckvorschau, toolNeu, toolDeaktivieren, toolQuittieren, toolBearbeiten,
                toolBerichte, toolKontextmenü, toolAuftragsbuchungen, toolNurSummen, toolMitSummen, toolBIReport });
            mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            _PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            _PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            _PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            _PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            _PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            _PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            _PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            _PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            _PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            _PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            _PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            _PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            _PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            _PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            _PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            _PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            _PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            _PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            _PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(_PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            _PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            _PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = mToolbarManager;
            // 
            // PanelAuftragsbuchungen
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(mGridBuchungen);
            Controls.Add(mGruppeFilter);
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Left);
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Right);
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Bottom);
            Controls.Add(_PanelBasis_Toolbars_Dock_Area_Top);
            Name = "PanelAuftragsbuchungen";
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Top, 0);
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Right, 0);
            Controls.SetChildIndex(_PanelBasis_Toolbars_Dock_Area_Left, 0);
            Controls.SetChildIndex(Details, 0);
            Controls.SetChildIndex(mGruppeFilter, 0);
            Controls.SetChildIndex(mGridBuchungen, 0);
            ((System.ComponentModel.ISupportInitialize)Details).EndInit();
            ((System.ComponentModel.ISupportInitialize)mGruppeFilter).EndInit();
            mGruppeFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)mToolbarManager).EndInit();
            ResumeLayout(false);
        }
    }
}
