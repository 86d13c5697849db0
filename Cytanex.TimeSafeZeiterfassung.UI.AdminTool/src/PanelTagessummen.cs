/*
 * Shows daily totals for the employees and date range chosen in the filters in an upper grid, and
 * the bookings behind the selected total in a lower grid. Filter changes, toolbar clicks and grid
 * events lead either to the full reload DatenAktualisieren(), which recalculates every total in a
 * fresh database context, or to DatenAktualisieren(TBenutzer), which recalculates one employee in
 * the panel's shared TSZDB and swaps only that employee's rows. Toolbar tools are enabled by
 * comparing a rights value against 50. SetzeTagesübersichtsDaten switches the panel into a
 * day-overview mode that fixes the query to one user and one day and stops saving the splitter
 * position. The static mAlleBuchungenAnzeigen keeps the "all bookings" checkbox state across panel
 * instances.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex4.Common.Logging;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using String = System.String;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public class PanelTagessummen : PanelBasis
    {
        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Set to true only by SetzeTagesübersichtsDaten and never cleared in this class. While
        /// true, BestimmeFilterParameter ignores the filter controls and splitter moves are not
        /// written to the settings.
        /// </summary>
        private bool mWirdInTagesübersichtAngezeigt;
        private Guid mTagesübersichtsBenutzerID;
        private DateTime mTagesübersichtsDatum;
        /// <summary>
        /// Static, so the checkbox state outlives one panel instance. It is read in the constructor
        /// and written in mCheckAlleBuchungen_CheckedChanged.
        /// </summary>
        private static bool mAlleBuchungenAnzeigen;

        private IContainer components;
        private GridBuchungen2 mGridBuchungen;
        private SplitContainer splitContainer1;
        private GridTagessummen2 mGridTagessummen;
        private FilterDatumsbereich mFilterDatumsbereich;
        private FilterMitarbeiter mFilterMitarbeiter;
        private GroupBoxFürFilter mGruppeFilter;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        private InformationsFeld mInfoFeld;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckAlleBuchungen;

        public PanelTagessummen()
        {
            // Must run first, because the following lines use the grids, toolbar manager and
            // checkbox that it creates.
            InitializeComponent();
            //Eine Verdichtung des Spaltenlayouts würde zwar Platz sparen, wird aber momentan nicht gewünscht.
            mGridTagessummen.LiefereGridZumDrucken()._ZeigeGruppierungAn(true);
            // Only the daily totals grid gets a visible grouping area; the bookings grid has none.
            mGridBuchungen.LiefereGridZumDrucken()._ZeigeGruppierungAn(false);

            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            // The stored state is applied before CheckedChanged is subscribed, so restoring it
            // does not call SetzeBuchungenZuTagessumme during construction.
            mCheckAlleBuchungen.Checked = mAlleBuchungenAnzeigen;

            mCheckAlleBuchungen.CheckedChanged += mCheckAlleBuchungen_CheckedChanged;
        }

        //**** private Event Handlers
        protected override void OnLoad(EventArgs e)
        {
            // Let the base class finish loading before the splitter is sized from the final
            // control height.
            base.OnLoad(e);

            //SplitterPosition wegen Fenstergrösse anpassen
            int lProzent = Properties.Settings.Default.PanelZeitkontrolleTagessummenSplitterDistance;
            // The setting holds a percentage of the height. Example: height 600 and setting 40
            // give 600 * 40 / 100 = 240 pixels. Multiplying before dividing avoids integer
            // truncation to 0.
            splitContainer1.SplitterDistance = splitContainer1.Height * lProzent / 100;
            // Subscribed only after the initial placement, so setting SplitterDistance above is
            // not treated as a user move and written back.
            splitContainer1.SplitterMoved += splitContainer1_SplitterMoved;
        }

        //***** Öffentliche Methoden
        /// <summary>
        /// Wird aufgerufen, wenn Panel (im GUI) geöffnet wird.
        /// </summary>
        public override void Aktivieren()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                //Alte Layouts/Darstellungen einlesen
                mGridTagessummen.mGridTagessummen._LayoutLaden();
                // The saved layouts of both grids are loaded before Aktualisiere fills them with
                // data.
                mGridBuchungen.mGridBuchungen._LayoutLaden();
                Aktualisiere();

            }
            catch (Exception lException)
            {
                // Errors while opening the panel are shown to the user and not passed on to the
                // caller.
                ExceptionBehandlung.Anzeigen(lException);
            }
        }

        //***** Überschriebene Methoden
        protected override void MachEinenPreloadDerDaten()
        {
            // The override preloads into the shared TSZDB. DatenAktualisieren passes its own fresh
            // context to the private overload instead.
            MachEinenPreloadDerDaten(TSZDB);// übergibt DB, muss vor TS-Berechnungen ausgeführt werden, da MussNochVersendetWerden-Property!
        }

        /// <summary>
        /// Calls ToList on each lookup table so later lazy-loaded navigation properties can resolve
        /// from entities already in the context. The employee search with the current filter IDs
        /// runs once before and once after the tables are loaded.
        /// </summary>
        private void MachEinenPreloadDerDaten(TSZDB pDB)
        {
            var lIDs = mFilterMitarbeiter.SelektierterMitarbeiterIDs;
            pDB.SucheMitarbeiter(pInAnwÜbersichtausblenden: false, pMitarbeiterIDs: lIDs);
            pDB.tBuchungsArt.ToList();
            pDB.tOrgEinheit.ToList();
            pDB.tFehlerArt.ToList();
            pDB.tStempelFunktion.ToList();
            pDB.tGerät.ToList();
            pDB.tKostenstelle.ToList();
            pDB.tFeiertagsKalender.ToList();
            pDB.tFeiertag.ToList();
            pDB.tTagesprogramm.ToList();
            pDB.tPlantagStamm.ToList();

            // Preload braucht es für alle verwendeten lazy laoding Propertys
            lIDs = mFilterMitarbeiter.SelektierterMitarbeiterIDs;
            pDB.SucheMitarbeiter(pInAnwÜbersichtausblenden: false, pMitarbeiterIDs: lIDs);
        }

        protected override void SetzeZugriff(List<TBenutzer> pBenutzer)
        {
            // Takes the highest Zeitkontrolle right across the users relevant for the logged-in
            // employee, as an int. Example: 50 enables Neu and Mehrfach, 49 disables them. The
            // four per-booking tools below start disabled and are enabled only in
            // SetzeZugriffAufBuchung once a booking row is selected.
            bool lNeuBearbeitenMöglich = Logik.DomainLayer.BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(pBenutzer, lBerechtigung => (int)lBerechtigung.Zeitkontrolle) >= 50;
            mToolbarManager.SetzeToolEnabled("Neu", lNeuBearbeitenMöglich);
            mToolbarManager.SetzeToolEnabled("Mehrfach", lNeuBearbeitenMöglich);
            mToolbarManager.SetzeToolEnabled("Bearbeiten", false);
            mToolbarManager.SetzeToolEnabled("Deaktivieren", false);
            mToolbarManager.SetzeToolEnabled("Quittieren", false);
            mToolbarManager.SetzeToolEnabled("Duplizieren", false);
            mGridTagessummen.SetzeZugriff();
        }

        protected override void DatenAktualisieren()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                mInfoFeld.SetzeInformationen(false, false, false, false, false, true);

                // A fresh context for changes. The preload, the overdue-device check, the totals
                // search and the conditional save all work on it rather than on TSZDB.
                var lDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern;
                MachEinenPreloadDerDaten(lDB);

                var lGeräteÜberfällig = Logik.DomainLayer.BcGeräte.SindGeräteÜberfällig(lDB, Programm.GlobaleDaten);

                //Parameter bestimmen, welche von Statistik abhängig sind
                var lParameter = BestimmeFilterParameter();
                // Item1 holds the employee IDs, Item2 the start date and Item3 the end date. The
                // search returns the totals and reports its status through lStatus.
                var lTagessummen = Logik.DomainLayer.BcTagessummen.SucheTagessummen(lDB, lParameter.Item1, lParameter.Item2, lParameter.Item3
                    , Programm.GlobaleDaten, lGeräteÜberfällig, out Logik.DomainLayer.BcTagessummen.TSStatus lStatus);

                mGridTagessummen.SetzeTagessummen(lTagessummen);
                // Saves only when the calculation itself reports changed data.
                if (lStatus.DatenWurdenGeändert)
                {
                    lDB.Speichere(pDetect: true);
                }

                // Both conditions must hold. Example: a right of 70 with AbschlussIstMöglich false
                // still disables Abschluss, and a right of 40 disables it whatever the status
                // says.
                bool lAbschlussIstErlaubt = !(Logik.DomainLayer.BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(
                    pMitarbeiter: Logik.DomainLayer.BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(lDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter),
                    pLiefereRechtAlsInt: lBerechtigung => (int)lBerechtigung.Zeitkontrolle)
                        < 50) && lStatus.AbschlussIstMöglich;

                mToolbarManager.SetzeToolEnabled("Abschluss", lAbschlussIstErlaubt);

                // The selection is cleared after a reload so the lower grid does not keep showing
                // bookings of a row that was replaced.
                mGridTagessummen.AktiverEintrag = null;
                SetzeBuchungenZuTagessumme(null);
                mInfoFeld.SetzeInformationen(lGeräteÜberfällig, !lStatus.BuchungenSindFehlerfrei, lStatus.AntragOffen, lStatus.ProvisorischeBuchungVorhanden,
                    lStatus.AbschlüsseImZeitraumVorhanden, false);
            }
            finally
            {
                // There is no catch here, so exceptions reach the caller, but the cursor is reset
                // in every case.
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Die Filter-Parameter Mitarbeiter-IDs und Datumsbereich.
        /// </summary>
        private Tuple<List<Guid>, DateTime, DateTime> BestimmeFilterParameter()
        {
            //Die Tagesübersicht ist mit anderen Parameter unterwegs (ungefilterte MitarbeiterIDs-Liste, sowie nur einen Tag als Bereich)
            if (mWirdInTagesübersichtAngezeigt)
            {
                // Day-overview mode: a one-element ID list with the same date as start and end, so
                // the query covers exactly one day for one user.
                return new Tuple<List<Guid>, DateTime, DateTime>([mTagesübersichtsBenutzerID], mTagesübersichtsDatum, mTagesübersichtsDatum);
            }

            // Normal mode uses the filter's selected IDs and date range.
            return new Tuple<List<Guid>, DateTime, DateTime>(mFilterMitarbeiter.SelektierterMitarbeiterIDs, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis);
        }

        /// <summary>
        /// Wird aufgerufen, wenn Panel (im GUI) geschlossen wird.
        /// </summary>
        public override void DeAktivieren()
        {
            //Alte Layouts/Darstellungen speichern
            mGridTagessummen.mGridTagessummen._LayoutSpeichern();
            mGridBuchungen.mGridBuchungen._LayoutSpeichern();

            //Grid Tagessummen leeren (die Anzahl Datensätze wird nicht im Layout gespeichert)
            mGridTagessummen.SetzeTagessummen(null);// um Anzahl Datensätze im Grid zurückzusetzen

            // The layouts are saved and the grid is emptied before the base class deactivates the
            // panel.
            base.DeAktivieren();
        }

        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (mWirdInTagesübersichtAngezeigt) return; //Der Wert soll nicht gespeichert werden, wenn der Splitter im Dialog verschoben wird
            // Converts pixels back to a percentage with integer division. Example: 250 of 600
            // gives 41. The value is stored only if it differs from the current setting by more
            // than 5: from a setting of 40, 44 is ignored and 46 is stored.
            int lProzent = 100 * splitContainer1.SplitterDistance / splitContainer1.Height;
            if (Math.Abs(lProzent - Properties.Settings.Default.PanelZeitkontrolleTagessummenSplitterDistance) > 5)
            {
                //Aktuelle Position in den Settings speichern
                Properties.Settings.Default.PanelZeitkontrolleTagessummenSplitterDistance = lProzent;
            }
        }

        /// <summary>
        /// Liefert das aktuelle Grid, um es drucken zu können. Liefert null, wenn kein Grid zum
        /// Drucken existiert.
        /// </summary>
        public Infragistics.Win.UltraWinGrid.UltraGrid LiefereGridZumDrucken()
        {
            // Printing and export always use the daily totals grid, never the bookings grid.
            return mGridTagessummen.LiefereGridZumDrucken();
        }

        private void mFilterMitarbeiter_Geändert(FilterMitarbeiter pQuelle)
        {
            mGridTagessummen.Focus();
            // A change to the employee filter triggers a full reload.
            DatenAktualisieren();
        }

        private void mFilterDatumsbereich_Geändert(FilterDatumsbereich pQuelle, FilterDatumsbereich.GeändertEventArgs pParameter)
        {
            mGridTagessummen.Focus();
            // A change to the date range triggers a full reload in the same way.
            DatenAktualisieren();
        }

        private void mGridBuchungen_DoppelKlick(GridBuchungen2 pQuelle, GridBuchungen2.DoppelKlickEventArgs pParameter)
        {
            // On a successful edit, BuchungBearbeiten reloads only the affected employee.
            BuchungBearbeiten(pParameter.Buchung);
        }

        private void mGridTagessummen_NeueZeileSelektiert(GridTagessummen2 pQuelle, GridTagessummen2.NeueZeileSelektiertEventArgs pParameter)
        {
            // Each newly selected total row replaces the content of the lower grid.
            SetzeBuchungenZuTagessumme(pParameter.Tagessumme);
        }

        private void SetzeBuchungenZuTagessumme(TTagessumme pTagessumme)
        {
            // A null total shows the generic title and an empty bookings grid.
            if (pTagessumme == null)
            {
                mGridBuchungen.SetzeTitel(Properties.Resources.Buchungen);
                mGridBuchungen.SetzeBuchungen(TSZDB, null);
                return;
            }

            // The date is formatted as abbreviated weekday, two-digit day, month and year, so the
            // weekday name follows the current culture.
            var lTitel = string.Format(Properties.Resources.BuchungenFür, pTagessumme.TBenutzer._Name, pTagessumme.Datum.ToString("ddd, dd.MM.yy"));
            mGridBuchungen.SetzeTitel(lTitel);
            IEnumerable<TBuchung> lBuchungen;
            // Checked shows all bookings including those marked Geloescht; unchecked hides them.
            if (mCheckAlleBuchungen.Checked)
            {
                lBuchungen = pTagessumme.Buchungen.Select(lBuchung => lBuchung);
            }
            else
            {
                lBuchungen = pTagessumme.Buchungen.Where(lBuchung => !lBuchung.Geloescht);
            }

            // The spread materializes the filtered sequence into a list before it is handed to the
            // grid.
            mGridBuchungen.SetzeBuchungen(TSZDB, [.. lBuchungen]);
        }

        private void mGridBuchungen_AfterExitEditMode(GridBuchungen2 pQuelle, GridBuchungen2.AfterExitEditModeEventArgs pParameter)
        {
            // Reacts only when the active control of the panel is the split container that holds
            // both grids.
            if (this.ActiveControl == splitContainer1)
            {
                //Alle Tagessummen neu lesen (das muss so sein, da der gesamte Abschlussstatus ermittelt werden muss).
                if (pParameter.GeänderteBuchung == null)
                {
                    // Without a known changed booking, everything is reloaded. Otherwise only the
                    // booking's employee is recalculated.
                    DatenAktualisieren();
                    return;
                }

                var lMitarbeiter = pParameter.GeänderteBuchung.TBenutzer;

                DatenAktualisieren(lMitarbeiter);
            }
        }

        /// <summary>
        /// Unlike the full reload, this overload works on the shared TSZDB, recalculates a single
        /// employee and replaces only that employee's rows. The selection, toolbar and info field
        /// are left as they are. A null employee falls back to the full reload.
        /// </summary>
        private void DatenAktualisieren(TBenutzer pMitarbeiter)
        {
            if (pMitarbeiter == null)
            {
                DatenAktualisieren();
                return;
            }

            // Refreshes the employee's data in the shared context before the totals are
            // recalculated from it.
            TSZDBEx.Aktualisiere(TSZDB, pMitarbeiter);

            //Parameter bestimmen, welche von Statistik abhängig sind
            var lParameter = BestimmeFilterParameter();

            bool lGeräteÜberfällig = Logik.DomainLayer.BcGeräte.SindGeräteÜberfällig(TSZDB, Programm.GlobaleDaten);
            // The filter's ID list is replaced by this employee alone. The date range still comes
            // from BestimmeFilterParameter, so in day-overview mode it is the single day.
            var lTagessummen = Logik.DomainLayer.BcTagessummen.SucheTagessummen(TSZDB, [pMitarbeiter.Id], lParameter.Item2, lParameter.Item3
                , Programm.GlobaleDaten, lGeräteÜberfällig, out Logik.DomainLayer.BcTagessummen.TSStatus lStatus);

            if (lStatus.DatenWurdenGeändert) //um den Titel des Panels anzupassen, falls nötig.
            {
                // Saves through the domain-layer helper with the global data, unlike the full
                // reload, which saves its own context directly.
                Logik.DomainLayer.Datenzugriff.BcTSZDB.Speichere(TSZDB, Programm.GlobaleDaten, true);
            }

            // Swaps this employee's rows in the grid and leaves other employees' rows untouched.
            mGridTagessummen.ErsetzeTagessummenDesMitarbeiters(pMitarbeiter, lTagessummen);
        }

        private void mToolbarManager_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // Each case key must match a tool key created in InitializeComponent. Any other key
            // throws NotImplementedException.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // The cache is cleared before the full refresh so the reload starts from fresh
                    // data.
                    LöscheCache();
                    Aktualisiere();
                    break;
                case "Exportieren":
                    new FormHilfsfunktionen.GridDrucker(mGridTagessummen.LiefereGridZumDrucken()).ExportiereInExcel();
                    break;
                case "Druckvorschau":
                    new FormHilfsfunktionen.GridDrucker(mGridTagessummen.LiefereGridZumDrucken()).Drucke(pVorschau: true);
                    break;
                case "Abschluss":
                    ErstelleAbschluss();
                    break;
                case "Tagessummenbericht":
                    ErstelleTagessummenBericht(pMitAuftragszeit: false);
                    break;
                case "TagessummenberichtInklAuftragszeit":
                    ErstelleTagessummenBericht(pMitAuftragszeit: true);
                    break;
                case "SaldoÜbersicht":
                    ErstelleSaldoÜbersicht();
                    break;
                case "Neu":
                    ErstelleNeueBuchung();
                    break;
                case "Duplizieren":
                    BuchungDuplizieren();
                    break;
                case "Mehrfach":
                    ErstelleMehrfachBuchung();
                    break;
                case "Deaktivieren":
                    DeaktiviereBuchungen();
                    break;
                case "Quittieren":
                    QuittiereBuchungen();
                    break;
                case "Bearbeiten":
                    // Promotes the active row to the selection, so FirstOrDefault picks the row
                    // the user is on. The grid display is redrawn after editing.
                    mGridBuchungen.mGridBuchungen.SelektiereAktiveZeileImGrid();
                    var lBuchung = mGridBuchungen.SelektierteBuchungen.FirstOrDefault();
                    BuchungBearbeiten(lBuchung);
                    mGridBuchungen.DarstellungAktualisieren();
                    break;
                case "Berichte":
                    ((Infragistics.Win.UltraWinToolbars.PopupMenuTool)e.Tool).DropDown();
                    break;
                case "TagessummenberichtVersenden":
                    VersendeTagessummenberichte();
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// For each employee in the current filter, takes the totals in grid order, builds a PDF
        /// daily-total report and mails it. Employees without rows are skipped. The context is
        /// saved once after the loop, and a confirmation is shown only after the loop completes
        /// without exception.
        /// </summary>
        private void VersendeTagessummenberichte()
        {
            try
            {
                using (var lDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
                {
                    var lIDs = mFilterMitarbeiter.SelektierterMitarbeiterIDs;
                    foreach (var lMitarbeiter in TSZDBEx.SucheMitarbeiter(lDB, pInAnwÜbersichtausblenden: false, pMitarbeiterIDs: lIDs).ToList())
                    {
                        // Rows come in the grid's current sort order, so the report follows what
                        // the user sees. They are read again on each pass.
                        var lTagessummen = mGridTagessummen.LiefereGridZumDrucken().LiefereDatensätzeGemässSortierungImGrid<TTagessumme>();
                        // The grid can hold several employees' rows, so each mail gets only the
                        // current employee's totals.
                        lTagessummen = FiltereNachMitarbeiterID(lTagessummen, lMitarbeiter.Id); // denn die TS können von mehreren Mitarbeitern stammen
                        if (lTagessummen.Any())
                        {
                            var lBericht = Logik.DomainLayer.FacBerichte.LiefereTagessummenBericht(lTagessummen, mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, pMitAuftragszeit: false, Programm.GlobaleDaten);
                            var lPDFByte = ErzeugePDFAusBericht(lBericht);

                            // Every employee's attachment carries the same file name.
                            const string FILENAME_PDF = "Tagessummen.pdf";
                            Logik.DomainLayer.BcMailVersand.VersendeTagessummenAn(lDB, lMitarbeiter.Id
                                            , mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, FILENAME_PDF, lPDFByte, Programm.GlobaleDaten);
                        }
                    }
                    // One save after all mails persists whatever the mail calls put into this
                    // context.
                    lDB.Speichere(pDetect: true);
                }

                // info 
                var lException = Properties.Resources.PanelTagessummenTSVersandMeldung;
                var lCaption = Properties.Resources.PanelTagessummenTSVersandTitel;
                Dialoge.Meldungen.ZeigeMeldungAn(ParentForm, lException, lCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The exporter writes into a memory stream, and ToArray copies the bytes out before the
        /// stream is disposed.
        /// </summary>
        private Byte[] ErzeugePDFAusBericht(IBericht pBericht)
        {
            var lExport = Logik.DomainLayer.FacBerichte.PDFExporter();
            using (var lStream = new System.IO.MemoryStream())
            {
                lExport.Export(pBericht, lStream);
                return lStream.ToArray();
            }
        }

        private List<TTagessumme> FiltereNachMitarbeiterID(List<TTagessumme> pTS, Guid pMitarbeiterID)
        {
            // Returns a new list with exact BenutzerID matches; it is empty if none match.
            return pTS.Where(lTS => lTS.BenutzerID == pMitarbeiterID).ToList();
        }

        /// <summary>
        /// Full refresh in order: rights and toolbar, building bookings in a disposable context,
        /// order master data visibility, filter and lookup-list refresh, mail tool state, then the
        /// full data reload. The filters are refreshed before DatenAktualisieren reads them.
        /// </summary>
        private void Aktualisiere()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;

                var lAngemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
                var lMitarbeiter = Logik.DomainLayer.BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, lAngemeldeterMitarbeiter);
                SetzeZugriff(lMitarbeiter);
                using (var lDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
                {
                    bool lGeräteÜberfällig = Logik.DomainLayer.BcGeräte.SindGeräteÜberfällig(lDB, Programm.GlobaleDaten);
                    // Uses the filter's single selected ID (SelektierterMitarbeiterId), not the ID
                    // list used elsewhere.
                    Logik.DomainLayer.BcBuchungen.BildeBuchungen(lDB, Programm.GlobaleDaten, lGeräteÜberfällig,
                        mFilterMitarbeiter.SelektierterMitarbeiterId);
                }

                var lAufstamm = Logik.DomainLayer.BcAuftragstamm.BestimmeVorhandeneStammdaten(TSZDB, Programm.GlobaleDaten.Lizenz);
                mGridBuchungen.SetzeAuftragsdatenSichtbarkeit(lAufstamm);
                mFilterMitarbeiter.AktualisiereDatenZeitkontrolle(lMitarbeiter);
                mFilterDatumsbereich.DatenAktualisieren();
                mGridTagessummen.AuswahlListenAktualisieren();
                mGridBuchungen.AuswahlListenAktualisieren();
                // The mail-sending tool follows the system-wide mail setting.
                mToolbarManager.SetzeToolEnabled("TagessummenberichtVersenden", Programm.GlobaleDaten.SystemEinstellungen.MailVersandIstAktiv);
                mToolbarManager.SetzeToolVisible("TagessummenberichtInklAuftragszeit", false); //momentan deaktiviert
                mGridTagessummen.SetzeTagessummen(null); // die übrigen Attribute sollen aktualisiert werden
                DatenAktualisieren();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The dialog runs before the try block, so the cursor is normal while it is open. It
        /// returns an exception text and may change the end date through ref. On any result other
        /// than OK, the method returns inside the try and the finally block still resets the
        /// cursor.
        /// </summary>
        private void ErstelleAbschluss()
        {
            var lException = "";
            DateTime? lBis = mFilterDatumsbereich.Bis;
            var lDialogResult = AbschlussErstellen._ErstelleAbschluss(ParentForm, TSZDB, out lException, ref lBis);

            try
            {
                this.Cursor = Cursors.WaitCursor;

                if (lDialogResult != DialogResult.OK) return;

                var lOrgEinheiten = TSZDBEx.SucheOrgEinheiten(TSZDB);

                Logik.DomainLayer.BcTagessummen.AbschlussResultat lResultat;
                var lBenutzerRelevantFürZeitkontrolle = Logik.DomainLayer.BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
                // Limits the closing to org units where the relevant users have full access
                // (pNurVollzugriff true).
                var lOrgEinheitifürZment = Logik.DomainLayer.BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(lOrgEinheiten, lBenutzerRelevantFürZeitkontrolle, pNurVollzugriff: true);
                // Uses the end date the dialog handed back and the filter's selected employee IDs.
                Logik.DomainLayer.BcTagessummen.ErzeugeAbschluss(TSZDB, lException, lBis!.Value, mFilterMitarbeiter.SelektierterMitarbeiterIDs, Programm.GlobaleDaten, out lResultat, lOrgEinheitifürZment);

                var lCaption = Properties.Resources.KeinAbschlussErzeugtTitel;
                var lMeldung = "";

                // Builds the message from the counts. Example: 3 created and 1 ignored gives two
                // lines and the "created" caption. With 0 created, the "none created" caption
                // stays, and the message is empty if none were ignored either.
                if (lResultat.AbschlüsseErzeugt > 0)
                {
                    lMeldung += string.Format(Properties.Resources.AbschlussErzeugtMeldungErzeugte, lResultat.AbschlüsseErzeugt) + Environment.NewLine;
                    lCaption = Properties.Resources.AbschlussErzeugtTitel;
                }

                if (lResultat.AbschlüsseIgnoriert > 0)
                {
                    lMeldung += string.Format(Properties.Resources.AbschlussErzeugtMeldungIgnorierte, lResultat.AbschlüsseIgnoriert);
                }

                Dialoge.Meldungen.ZeigeMeldungAn(ParentForm, lMeldung, lCaption, MessageBoxButtons.OK, MessageBoxIcon.Information);

                // Reloads so the closing state and the Abschluss tool reflect the new closings.
                DatenAktualisieren();
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ErstelleSaldoÜbersicht()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Uses the grid rows in sort order and the filter's date range, not the
                // day-overview parameters.
                var lBericht = Logik.DomainLayer.FacBerichte.LiefereSaldoÜbersichtBericht(TSZDB,
                    mGridTagessummen.LiefereGridZumDrucken().LiefereDatensätzeGemässSortierungImGrid<TTagessumme>(), mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis,
                    Programm.GlobaleDaten);

                // Passes a knowledge-base key to the preview; the daily-total report preview below
                // gets none.
                var lDlg = BerichtVorschau.Neu(lBericht, pKBArtikel: "TSZ_Bericht_SaldoÜbersicht");
                lDlg.ShowDialog(ParentForm);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ErstelleTagessummenBericht(bool pMitAuftragszeit)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                var lBericht = Logik.DomainLayer.FacBerichte.LiefereTagessummenBericht(mGridTagessummen.LiefereGridZumDrucken().LiefereDatensätzeGemässSortierungImGrid<TTagessumme>(),
                    mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis, pMitAuftragszeit, Programm.GlobaleDaten);

                var lDlg = BerichtVorschau.Neu(lBericht);
                lDlg.ShowDialog(ParentForm);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ErstelleNeueBuchung()
        {
            // Wurde bewusst entschieden bei solchen Situationen KEINE Default Werte zu übernehmen (weder Belegungen noch Tätigkeiten)
            DateTime? lDatum = mGridTagessummen.AktiverEintrag?.Datum;
            // The date comes from the active row or is null. The employee comes from the active
            // row, or else from the filter's single selection.
            Guid? lBenutzerID = mGridTagessummen.AktiverEintrag?.TBenutzer.Id ?? mFilterMitarbeiter.SelektierterMitarbeiterId;
            TBuchung lBuchung = mGridBuchungen.ErzeugeNeueBuchung(pDatum: lDatum, pOrgeinheitID: mFilterMitarbeiter.SelektierteOrgEinheitID, pMitarbeiterID: lBenutzerID);

            if (lBuchung != null)
            {
                // Recalculates only the booking's employee before selecting, so the lookup below
                // finds the freshly inserted totals.
                DatenAktualisieren(lBuchung?.TBenutzer); // Das aktuell neu erstellte Datum kann falsch sein, wird aber vom DatenManager/Grid korrigiert.
                SelektiereEintrag(lBuchung!.TBenutzer, lBuchung.Datum);
            }

            // Runs whether or not a booking was created.
            mGridTagessummen.DarstellungAktualisieren();   // Anzahl-Buchungen aktualisieren.
        }

        private void BuchungDuplizieren()
        {
            // Same pattern as Bearbeiten: the active row becomes the selection, and its first
            // booking is copied.
            mGridBuchungen.mGridBuchungen.SelektiereAktiveZeileImGrid();
            var lBuchung = mGridBuchungen.SelektierteBuchungen.FirstOrDefault();
            TBuchung lNeuBuchung = mGridBuchungen.KopiereBuchung(lBuchung);

            if (lNeuBuchung != null)
            {
                DatenAktualisieren(lNeuBuchung?.TBenutzer); // Das aktuell neu erstellte Datum kann falsch sein, wird aber vom DatenManager/Grid korrigiert.
                // Selects the total on the copy's date after that employee was recalculated.
                SelektiereEintrag(lNeuBuchung!.TBenutzer, lNeuBuchung.Datum);
            }

            mGridTagessummen.DarstellungAktualisieren();   // Anzahl-Buchungen aktualisieren.
        }

        private void SelektiereEintrag(TBenutzer pBenutzer, DateTime pDatum)
        {
            // Matches by user ID and exact DateTime equality. If the times differ, nothing matches
            // and the selection stays as it is.
            TTagessumme lTS = mGridTagessummen.Tagessummen.FirstOrDefault(lTS => lTS.TBenutzer.Id == pBenutzer.Id && lTS.Datum == pDatum);
            if (lTS == null) return;

            mGridTagessummen.AktiverEintrag = lTS;
        }

        private void BuchungBearbeiten(TBuchung pBuchung)
        {
            // Recalculates only when the editor reports a change. pBuchung.TBenutzer is read only
            // in that case.
            if (mGridBuchungen.BearbeiteBuchung(pBuchung))
            {
                TBenutzer lMitarbeiter = pBuchung.TBenutzer;
                DatenAktualisieren(lMitarbeiter);
            }
        }

        private void ErstelleMehrfachBuchung()
        {
            //Wenn die Buchungen nicht vorher bereits gesichert werden, kann sonnst ein Abbruch (im NeueBuchungen-Dialog) zu einem DatenManager-Fehler (RulesViolation) führen.
            Speichern();

            // With no active row, the dialog opens with an empty user list and the filter's start
            // date. Otherwise it uses the row's user and date.
            var lTS = mGridTagessummen.AktiverEintrag;
            List<Guid> lBenutzerIDs = [];

            DateTime lDatum;
            if (lTS == null)
            {
                lDatum = mFilterDatumsbereich.Von;
            }
            else
            {
                lDatum = lTS.Datum;
                lBenutzerIDs.Add(lTS.TBenutzer.Id);
            }

            // The same date is passed as start and end, so the dialog starts on one day.
            var lDialogResult = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge.MehrfachBuchung.ZeigeMehrfachBuchung(ParentForm, TSZDB, lBenutzerIDs, lDatum, lDatum);
            if (lDialogResult == DialogResult.OK)
            {
                // After OK, the new bookings are saved before the recalculation reads them. On
                // cancel, the pending changes are discarded.
                Speichern();

                if (lTS == null)
                {
                    DatenAktualisieren();
                }
                else
                {
                    DatenAktualisieren(lTS.TBenutzer);
                }
            }
            else
            {
                TSZDB.VerwerfeÄnderungen();
            }

            mGridTagessummen.DarstellungAktualisieren();   // Anzahl-Buchungen aktualisieren.
            mGridBuchungen.DarstellungAktualisieren();
        }

        private void QuittiereBuchungen()
        {
            // Acknowledges the selection, saves, and only redraws both grids without recalculating
            // totals.
            mGridBuchungen.QuittiereSelektierteBuchungen();
            Speichern();
            mGridBuchungen.DarstellungAktualisieren();
            mGridTagessummen.DarstellungAktualisieren();   // Anzahl-Buchungen aktualisieren.
        }

        private void DeaktiviereBuchungen()
        {
            // After deleting and saving, recalculates the active row's employee, or everything if
            // no row is active.
            mGridBuchungen.LöscheSelektierteBuchungen();
            Speichern();

            var lTS = mGridTagessummen.AktiverEintrag;
            if (lTS == null)
            {
                DatenAktualisieren();
            }
            else
            {
                DatenAktualisieren(lTS.TBenutzer);
            }
        }

        private void mCheckAlleBuchungen_CheckedChanged(object sender, EventArgs e)
        {
            // Redraws the lower grid with the new filter first, then stores the state in the
            // static field for later instances.
            var lTS = mGridTagessummen.AktiverEintrag;
            SetzeBuchungenZuTagessumme(lTS);
            mAlleBuchungenAnzeigen = mCheckAlleBuchungen.Checked;
        }

        /// <summary>
        /// Das Grid mit den Buchungen wird angezeigt (komplett sichtbar).
        /// </summary>
        internal void PasseAnzeigeFürTagesübersichtAn()
        {
            // Activates the first total row if there is one; the null-conditional operator covers
            // an empty grid. The splitter is moved to 100 pixels, leaving the bookings grid most
            // of the height.
            mGridTagessummen.mGridTagessummen.Rows.FirstOrDefault()?.Activate();
            splitContainer1.SplitterDistance = 100;
        }

        /// <summary>
        /// Takes effect at the next data load, because BestimmeFilterParameter reads these fields.
        /// The mode stays on for the panel's lifetime.
        /// </summary>
        public void SetzeTagesübersichtsDaten(Guid pBenutzerID, DateTime pDatum)
        {
            mWirdInTagesübersichtAngezeigt = true;
            mTagesübersichtsBenutzerID = pBenutzerID;
            mTagesübersichtsDatum = pDatum;
        }
        public bool FilterUndToolbarSichtbar
        {
            set
            {
                // Hides or shows the toolbar, the filter group and the totals grid's group-by box
                // together. The getter reports only the filter group.
                mToolbarManager.Visible = value;
                mGruppeFilter.Visible = value;
                mGridTagessummen.mGridTagessummen.DisplayLayout.GroupByBox.Hidden = !value;
            }
            get { return mGruppeFilter.Visible; }
        }

        private void mGridBuchungen_NeueZeileSelektiert(GridBuchungen2 pQuelle, GridBuchungen2.NeueZeileSelektiertEventArgs pParameter)
        {
            // Rights are computed again for each newly selected booking, from the users relevant
            // for the logged-in employee.
            var lRelevanteMitarbeiter = Logik.DomainLayer.BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
            SetzeZugriffAufBuchung(lRelevanteMitarbeiter, pParameter.Buchung);
        }

        private void SetzeZugriffAufBuchung(List<TBenutzer> pRelevanteMitarbeiter, TBuchung pBuchung)
        {
            // A null booking leaves the four tool states as they are.
            if (pBuchung == null) return;

            // The right on this specific booking also depends on the order-time module licence. A
            // value of 50 or more enables all four per-booking tools.
            bool lNeuBearbeitenMöglich = (int)Logik.DomainLayer.BcStellvertretungen.BestimmeRechtAufBuchung(pRelevanteMitarbeiter, pBuchung, Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten) >= 50;
            mToolbarManager.SetzeToolEnabled("Bearbeiten", lNeuBearbeitenMöglich);
            mToolbarManager.SetzeToolEnabled("Deaktivieren", lNeuBearbeitenMöglich);
            mToolbarManager.SetzeToolEnabled("Quittieren", lNeuBearbeitenMöglich);
            mToolbarManager.SetzeToolEnabled("Duplizieren", lNeuBearbeitenMöglich);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Each component is disposed on its own with exceptions swallowed, so one failing
                // disposal does not stop the rest before the container is disposed.
                foreach (Component lKomponente in components.Components)
                {
                    try
                    {
                        lKomponente.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and toolbars. Each tool key appears twice: once as an instance
        /// placed on the toolbar or in a menu, and once in mToolbarManager.Tools with its image and
        /// resources. Grid, filter and ToolClick events are wired here, and these keys must match
        /// the switch in mToolbarManager_ToolClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PanelTagessummen));
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abschluss");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Berichte");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Abschluss");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool5 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Berichte");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tagessummenbericht");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TagessummenberichtInklAuftragszeit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaldoÜbersicht");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TagessummenberichtVersenden");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Tagessummenbericht");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool39 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TagessummenberichtInklAuftragszeit");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool40 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaldoÜbersicht");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool6 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Kontextmenü");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mehrfach");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quittieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool41 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool42 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Mehrfach");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool43 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool44 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Quittieren");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool45 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TagessummenberichtVersenden");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            this.splitContainer1 = new SplitContainer();
            this.mGridTagessummen = new GridTagessummen2();
            this.mCheckAlleBuchungen = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mGridBuchungen = new GridBuchungen2();
            this.mGruppeFilter = new GroupBoxFürFilter();
            this.mInfoFeld = new InformationsFeld();
            this.mFilterDatumsbereich = new FilterDatumsbereich();
            this.mFilterMitarbeiter = new FilterMitarbeiter();
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((ISupportInitialize)this.Details).BeginInit();
            this.Details.SuspendLayout();
            ((ISupportInitialize)this.splitContainer1).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((ISupportInitialize)this.mCheckAlleBuchungen).BeginInit();
            ((ISupportInitialize)this.mGruppeFilter).BeginInit();
            this.mGruppeFilter.SuspendLayout();
            ((ISupportInitialize)this.mToolbarManager).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = (Infragistics.Win.Misc.GroupBoxBorderStyle)4;
            this.Details.Controls.Add(this.splitContainer1);
            this.Details.Controls.Add(this.mGruppeFilter);
            resources.ApplyResources(this.Details, "Details");
            // 
            // splitContainer1
            // 
            resources.ApplyResources(this.splitContainer1, "splitContainer1");
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.mGridTagessummen);
            this.splitContainer1.Panel2.Controls.Add(this.mCheckAlleBuchungen);
            this.splitContainer1.Panel2.Controls.Add(this.mGridBuchungen);
            // 
            // mGridTagessummen
            // 
            this.mGridTagessummen.AktiverEintrag = null;
            resources.ApplyResources(this.mGridTagessummen, "mGridTagessummen");
            this.mGridTagessummen.Name = "mGridTagessummen";
            this.mGridTagessummen.NeueZeileSelektiert += this.mGridTagessummen_NeueZeileSelektiert;
            // 
            // mCheckAlleBuchungen
            // 
            resources.ApplyResources(this.mCheckAlleBuchungen, "mCheckAlleBuchungen");
            this.mCheckAlleBuchungen.Name = "mCheckAlleBuchungen";
            // 
            // mGridBuchungen
            // 
            this.mToolbarManager.SetContextMenuUltra(this.mGridBuchungen, "Kontextmenü");
            resources.ApplyResources(this.mGridBuchungen, "mGridBuchungen");
            this.mGridBuchungen.MitarbeiterAnzeigen = false;
            this.mGridBuchungen.Name = "mGridBuchungen";
            this.mGridBuchungen.NeueZeileSelektiert += this.mGridBuchungen_NeueZeileSelektiert;
            this.mGridBuchungen.AfterExitEditMode += this.mGridBuchungen_AfterExitEditMode;
            this.mGridBuchungen.DoppelKlick += this.mGridBuchungen_DoppelKlick;
            // 
            // mGruppeFilter
            // 
            this.mGruppeFilter.ContentPadding.Bottom = 5;
            this.mGruppeFilter.ContentPadding.Left = 5;
            this.mGruppeFilter.ContentPadding.Right = 5;
            this.mGruppeFilter.ContentPadding.Top = 5;
            this.mGruppeFilter.Controls.Add(this.mInfoFeld);
            this.mGruppeFilter.Controls.Add(this.mFilterDatumsbereich);
            this.mGruppeFilter.Controls.Add(this.mFilterMitarbeiter);
            resources.ApplyResources(this.mGruppeFilter, "mGruppeFilter");
            this.mGruppeFilter.Name = "mGruppeFilter";
            // 
            // mInfoFeld
            // 
            resources.ApplyResources(this.mInfoFeld, "mInfoFeld");
            this.mInfoFeld.Name = "mInfoFeld";
            // 
            // mFilterDatumsbereich
            // 
            resources.ApplyResources(this.mFilterDatumsbereich, "mFilterDatumsbereich");
            this.mFilterDatumsbereich.Name = "mFilterDatumsbereich";
            this.mFilterDatumsbereich.Geändert += this.mFilterDatumsbereich_Geändert;
            // 
            // mFilterMitarbeiter
            // 
            this.mFilterMitarbeiter._NurAktiveMitarbeiter = true;
            this.mFilterMitarbeiter._Verwendung = AuswahlMitarbeiter.AnwendungWert.FilterZeitkontrolle;
            resources.ApplyResources(this.mFilterMitarbeiter, "mFilterMitarbeiter");
            this.mFilterMitarbeiter.Name = "mFilterMitarbeiter";
            this.mFilterMitarbeiter.Geändert += this.mFilterMitarbeiter_Geändert;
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
            ultraToolbar1.FloatingLocation = new System.Drawing.Point(250, 114);
            ultraToolbar1.FloatingSize = new System.Drawing.Size(105, 345);
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool11.InstanceProps.IsFirstInGroup = true;
            popupMenuTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool12.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool10,
                buttonTool11,
                popupMenuTool1,
                buttonTool12,
                buttonTool13});
            ultraToolbar1.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.TextTrimming = (Infragistics.Win.TextTrimming)3;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance1;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = (Infragistics.Win.TextPlacement)2;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = (Infragistics.Win.UltraWinToolbars.ToolDisplayStyle)4;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance2.Image = Properties.Resources.refresh_32;
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            appearance3.Image = Properties.Resources.refresh_32;
            buttonTool24.SharedPropsInternal.AppearancesSmall.Appearance = appearance3;
            resources.ApplyResources(buttonTool24.SharedPropsInternal, "buttonTool24.SharedPropsInternal");
            buttonTool24.SharedPropsInternal.Shortcut = Shortcut.F5;
            buttonTool24.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = Properties.Resources.excel;
            buttonTool25.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool25.SharedPropsInternal, "buttonTool25.SharedPropsInternal");
            buttonTool25.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = Properties.Resources.print_32;
            buttonTool26.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            resources.ApplyResources(buttonTool26.SharedPropsInternal, "buttonTool26.SharedPropsInternal");
            buttonTool26.ForceApplyResources = "SharedPropsInternal";
            appearance6.Image = Properties.Resources.lock_32;
            buttonTool32.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            resources.ApplyResources(buttonTool32.SharedPropsInternal, "buttonTool32.SharedPropsInternal");
            buttonTool32.ForceApplyResources = "SharedPropsInternal";
            popupMenuTool5.DropDownArrowStyle = (Infragistics.Win.UltraWinToolbars.DropDownArrowStyle)3;
            popupMenuTool5.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            appearance7.Image = Properties.Resources.notes_32;
            popupMenuTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            resources.ApplyResources(popupMenuTool5.SharedPropsInternal, "popupMenuTool5.SharedPropsInternal");
            buttonTool15.InstanceProps.Visible = Infragistics.Win.DefaultableBoolean.False;
            popupMenuTool5.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool14,
                buttonTool15,
                buttonTool16,
                buttonTool17});
            popupMenuTool5.ForceApplyResources = "SharedPropsInternal";
            appearance8.Image = Properties.Resources.notes_32;
            buttonTool38.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            resources.ApplyResources(buttonTool38.SharedPropsInternal, "buttonTool38.SharedPropsInternal");
            buttonTool38.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = Properties.Resources.notes_32;
            buttonTool39.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            resources.ApplyResources(buttonTool39.SharedPropsInternal, "buttonTool39.SharedPropsInternal");
            buttonTool39.ForceApplyResources = "SharedPropsInternal";
            appearance10.Image = Properties.Resources.notes_32;
            buttonTool40.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            resources.ApplyResources(buttonTool40.SharedPropsInternal, "buttonTool40.SharedPropsInternal");
            buttonTool40.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(popupMenuTool6.SharedPropsInternal, "popupMenuTool6.SharedPropsInternal");
            popupMenuTool6.SharedPropsInternal.Visible = false;
            popupMenuTool6.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool2,
                buttonTool3,
                buttonTool4,
                buttonTool6,
                buttonTool7,
                buttonTool8,
                buttonTool9});
            popupMenuTool6.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = Properties.Resources.add_32_gruen5;
            buttonTool41.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            resources.ApplyResources(buttonTool41.SharedPropsInternal, "buttonTool41.SharedPropsInternal");
            buttonTool41.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = Properties.Resources.copy_32;
            buttonTool42.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            appearance13.Image = Properties.Resources.copy_16;
            buttonTool42.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
            resources.ApplyResources(buttonTool42.SharedPropsInternal, "buttonTool42.SharedPropsInternal");
            buttonTool42.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = Properties.Resources.stop_32;
            buttonTool43.SharedPropsInternal.AppearancesSmall.Appearance = appearance14;
            resources.ApplyResources(buttonTool43.SharedPropsInternal, "buttonTool43.SharedPropsInternal");
            buttonTool43.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = Properties.Resources.check_16;
            buttonTool44.SharedPropsInternal.AppearancesSmall.Appearance = appearance15;
            resources.ApplyResources(buttonTool44.SharedPropsInternal, "buttonTool44.SharedPropsInternal");
            buttonTool44.ForceApplyResources = "SharedPropsInternal";
            appearance16.Image = Properties.Resources.edit_32_28;
            buttonTool45.SharedPropsInternal.AppearancesSmall.Appearance = appearance16;
            resources.ApplyResources(buttonTool45.SharedPropsInternal, "buttonTool45.SharedPropsInternal");
            buttonTool45.ForceApplyResources = "SharedPropsInternal";
            appearance17.Image = Properties.Resources.mail_32;
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance17;
            appearance18.Image = Properties.Resources.mail_32;
            buttonTool1.SharedPropsInternal.AppearancesSmall.Appearance = appearance18;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.SharedPropsInternal.DisplayStyle = (Infragistics.Win.UltraWinToolbars.ToolDisplayStyle)4;
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance19.Image = Properties.Resources.copy_add_32;
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance19;
            appearance20.Image = Properties.Resources.copy_add_16;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance20;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool24,
                buttonTool25,
                buttonTool26,
                buttonTool32,
                popupMenuTool5,
                buttonTool38,
                buttonTool39,
                buttonTool40,
                popupMenuTool6,
                buttonTool41,
                buttonTool42,
                buttonTool43,
                buttonTool44,
                buttonTool45,
                buttonTool1,
                buttonTool5});
            this.mToolbarManager.ToolClick += this.mToolbarManager_ToolClick;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // PanelTagessummen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelTagessummen";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((ISupportInitialize)this.Details).EndInit();
            this.Details.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)this.splitContainer1).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((ISupportInitialize)this.mCheckAlleBuchungen).EndInit();
            ((ISupportInitialize)this.mGruppeFilter).EndInit();
            this.mGruppeFilter.ResumeLayout(false);
            ((ISupportInitialize)this.mToolbarManager).EndInit();
            this.ResumeLayout(false);
        }
    }
}
