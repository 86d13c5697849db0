/*
 * Shows bookings in a master grid, filtered by date range, employee and booking type, with the
 * selected booking's time entries in a detail grid below a splitter. Aktivieren loads grid
 * layouts, sets tool rights and refills the filters, then calls Aktualisiere, which rebuilds
 * bookings in a writable context and runs one search through DatenAktualisieren. Filter change
 * events lead to the same search, but they are ignored while mEventsIgnorieren is set. Rights are
 * applied in two stages: panel-wide tools from the Zeitkontrolle right, and booking tools again
 * for each selected row. Toolbar and context-menu clicks are dispatched by tool key, and the
 * splitter position is kept as a percentage in the application settings.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex4.Common.Logging;
using Infragistics.Shared;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Panel of the admin tool that reads through TSZDB and opens a separate writable context from
    /// Programm.GlobaleDaten whenever bookings are built or created in bulk.
    /// </summary>
    public class PanelBuchungen : PanelBasis
    {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Starts true, so Geändert events raised while the filters are created and first filled do
        /// nothing until Aktualisiere clears the flag.
        /// </summary>
        private bool mEventsIgnorieren = true;
        /// <summary>
        /// Set in OnLoad; while true, the next DatenAktualisieren call skips the search once and
        /// then clears the flag.
        /// </summary>
        private bool mErsterStart = false;

        private System.ComponentModel.IContainer components;
        internal GridZeiteinträge2 mGridZeiteinträge;
        private SplitContainer splitContainer1;
        /// <summary>
        /// Master grid; its NeueZeileSelektiert event drives the detail grid, and its current rows
        /// feed the reports and the print and export tools.
        /// </summary>
        protected internal GridBuchungen2 mGridBuchungen;
        private FilterDatumsbereich mFilterDatumsbereich;
        private FilterMitarbeiter mFilterMitarbeiter;
        private FilterBuchungsart mFilterBuchungsart;
        private GroupBoxFürFilter mGruppeFilter;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager mToolTipManager;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager mToolbarManager;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        private Infragistics.Win.Misc.UltraLabel mLabelErsterStart;

        public PanelBuchungen()
        {
            InitializeComponent();
            // The grouping area is shown on the printable bookings grid and hidden on the
            // printable time-entry grid.
            mGridBuchungen.LiefereGridZumDrucken()._ZeigeGruppierungAn(true);
            mGridZeiteinträge.LiefereGridZumDrucken()._ZeigeGruppierungAn(false);
            // Attached in the constructor, so the handler already applies to the dropdown that
            // lists the toolbars when the panel first appears.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Integer division truncates the result: a height of 599 with a stored 40 gives 23960
            // / 100 = 239.
            int vSplitterPosition = Properties.Settings.Default.PanelZeitkontrolleBuchungenSplitterDistance;
            // The setting stores the splitter as a percentage of the container height, so the
            // saved layout survives window resizing. Example: height 600 with a stored 40 gives a
            // distance of 240.
            splitContainer1.SplitterDistance = (splitContainer1.Height * vSplitterPosition) / 100;
            // Subscribed only after the initial distance is set, so restoring the position does
            // not write back into the setting.
            splitContainer1.SplitterMoved += splitContainer1_SplitterMoved;
            // When bookings are not to be shown at start, the first refresh is skipped and the
            // label offers to load them on demand.
            mErsterStart = !Programm.GlobaleDaten.SystemEinstellungen.BuchungenBeimStartAnzeigen;
            // The hint label is shown only when the first search will be skipped, giving the user
            // a way to start it by hand.
            mLabelErsterStart.Visible = mErsterStart;
        }

        /// <summary>
        /// Order matters: order-column visibility and tool rights are set before the filters and
        /// selection lists are refilled, and Aktualisiere comes last because it runs the search.
        /// </summary>
        public override void Aktivieren()
        {
            // Saved grid layouts are loaded on every activation and stored again on deactivation.
            mGridBuchungen.mGridBuchungen._LayoutLaden();
            mGridZeiteinträge.mGridZeiteinträge._LayoutLaden();
            // Which kinds of order master data exist decides whether order-related columns show in
            // both grids, so both get the same result.
            BcAuftragstamm.VorhandeneStammdaten vVorhandeneStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(
                TSZDB, Programm.GlobaleDaten.Lizenz);
            mGridZeiteinträge.SetzeAuftragsdatenSichtbarkeit(vVorhandeneStammdaten);
            mGridBuchungen.SetzeAuftragsdatenSichtbarkeit(vVorhandeneStammdaten);
            // The employees relevant for rights, as returned for the logged-in employee, are the
            // input for the largest right computed in SetzeZugriff.
            List<TBenutzer> vBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(
                TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
            SetzeZugriff(vBenutzer);
            mFilterDatumsbereich.DatenAktualisieren();
            mFilterBuchungsart.DatenAktualisieren();
            mGridBuchungen.AuswahlListenAktualisieren();
            Aktualisiere();
        }

        /// <summary>
        /// Layouts are saved first, while both grids still hold their columns and rows.
        /// </summary>
        public override void DeAktivieren()
        {
            mGridBuchungen.mGridBuchungen._LayoutSpeichern();
            mGridZeiteinträge.mGridZeiteinträge._LayoutSpeichern();
            // The grid is emptied on both sides of the base call, so it holds no bookings after
            // deactivation.
            mGridBuchungen.SetzeBuchungen(TSZDB, null);
            base.DeAktivieren();
            mGridBuchungen.SetzeBuchungen(TSZDB, null);
            mEventsIgnorieren = true;
            mEventsIgnorieren = false;
        }

        /// <summary>
        /// Sets the panel-wide tool state; the per-booking tools are enabled later by
        /// SetzeZugriffAufBuchung.
        /// </summary>
        protected override void SetzeZugriff(List<TBenutzer> pBenutzer)
        {
            // The selector reads the Zeitkontrolle right of each user, and the call keeps the
            // largest integer value over the whole list.
            int vZugriff = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(pBenutzer, lBerechtigung => (int)lBerechtigung.Zeitkontrolle);

            // Rights are compared by their integer value, so a higher TRecht value includes the
            // lower ones.
            bool vModifizierenErlaubt = vZugriff >= (int)TRecht.Schreibend;
            // "Neu" and "Mehrfach" need no selected booking, so they follow only the panel-wide
            // right.
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Neu", vModifizierenErlaubt);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Mehrfach", vModifizierenErlaubt);
            // Booking-specific tools start disabled and are enabled only once a row is selected
            // and the right on that booking is known.
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Bearbeiten", false);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Deaktivieren", false);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Quittieren", false);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Duplizieren", false);

            // The BI report tool is hidden rather than disabled below the Berichte right; the
            // other report entries are not affected here.
            bool vBerichteErlaubt = vZugriff >= (int)TRecht.Berichte;
            FormHilfsfunktionen.SetzeToolVisible(mToolbarManager, "BIReportBuchungen", vBerichteErlaubt);
        }

        /// <summary>
        /// Loads the lookup tables once so later grid displays need no separate queries for them.
        /// </summary>
        protected override void MachEinenPreloadDerDaten()
        {
            // ToList forces each query to run; the lists are discarded, so any gain comes from the
            // entities the context keeps once loaded.
            TSZDB.tBuchungsArt.ToList();
            TSZDB.tOrgEinheit.ToList();
            TSZDB.tFehlerArt.ToList();
            TSZDB.tStempelFunktion.ToList();
            TSZDB.tGerät.ToList();
        }

        /// <summary>
        /// Runs the booking search with the current filter values. It is reached from Aktualisiere,
        /// the three filter handlers, the hint label and the bulk-booking dialog.
        /// </summary>
        protected override void DatenAktualisieren()
        {
            try
            {
                // The first call after loading is swallowed once when bookings are not to be shown
                // at start; every later call loads normally. The grid gets the context all the same
                // ("Neu" before loading adds the saved booking through it).
                if (mErsterStart)
                {
                    mErsterStart = false;
                    mGridBuchungen.SetzeBuchungen(TSZDB, null);
                    return;
                }

                // The hint is hidden as soon as a real search runs, whether it was started by the
                // label or by any other path.
                mLabelErsterStart.Visible = false;
                Cursor = Cursors.WaitCursor;
                // Positional arguments of the search; the shown order must match the signature, so
                // keep the null placeholders in place when editing.
                var vBuchungen = TSZDB.SucheBuchungen(
                        mFilterDatumsbereich.Von,
                        mFilterDatumsbereich.Bis,
                        null,
                        mFilterMitarbeiter.SelektierterMitarbeiterIDs,
                        true,
                        mFilterBuchungsart.SelektierteBuchungsArtId,
                        null, null, null, null, null, null, null, null, null,
                        mFilterBuchungsart.SelektierterAnzeigeFilter,
                        null, null, null, null);
                // The grid receives the reading context along with the results, and it uses that
                // context when it works on the bookings.
                mGridBuchungen.SetzeBuchungen(TSZDB, vBuchungen);
                // Lets the grid repaint before the wait cursor is reset in the finally block.
                Application.DoEvents();
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent; fills the detail grid and sets the booking tool rights for
        /// the newly selected row.
        /// </summary>
        private void mGridBuchungen_NeueZeileSelektiert(
            GridBuchungen2 pQuelle, GridBuchungen2.NeueZeileSelektiertEventArgs pParameter)
        {
            // A null booking means no row is selected; the detail grid is cleared and the title
            // reset.
            if (pParameter.Buchung == null)
            {
                // Without a booking the title falls back to the plain resource text, with no
                // employee or date.
                mGridZeiteinträge.SetzeTitel(Properties.Resources.Zeiteinträge);
                mGridZeiteinträge.SetzeZeiteinträge(null);
                return;
            }

            List<TBenutzer> vBenutzer = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(
                TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
            // Rights are checked per booking, because the right can differ by the booking's
            // employee or order data.
            SetzeZugriffAufBuchung(vBenutzer, pParameter.Buchung);
            // The time entries are copied into a new list before being handed to the grid.
            mGridZeiteinträge.SetzeZeiteinträge(new List<TZeiteintrag>(pParameter.Buchung.Zeiteinträge));
            // "ddd" gives the abbreviated day name in the current culture, followed by a two-digit
            // day, month and year.
            string vTitel = string.Format( Properties.Resources.ZeiteinträgeZuBuchung,
                pParameter.Buchung.TBenutzer._Name, pParameter.Buchung.Datum.ToString("ddd, dd.MM.yy"));
            mGridZeiteinträge.SetzeTitel(vTitel);
        }

        /// <summary>
        /// Enables or disables the same four tools that SetzeZugriff disables, using the right on
        /// this one booking; whether the order-times module is licensed is passed in for that
        /// check.
        /// </summary>
        private void SetzeZugriffAufBuchung(List<TBenutzer> pRelevanteMitarbeiter, TBuchung pBuchung)
        {
            int vZugriff = (int)BcStellvertretungen.BestimmeRechtAufBuchung(
                    pRelevanteMitarbeiter, pBuchung, Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten);
            bool vModifizierenErlaubt = vZugriff >= (int)TRecht.Schreibend;
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Bearbeiten", vModifizierenErlaubt);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Deaktivieren", vModifizierenErlaubt);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Quittieren", vModifizierenErlaubt);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Duplizieren", vModifizierenErlaubt);
        }

        /// <summary>
        /// Subscribed in OnLoad, after the first distance is applied.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            // Converts the pixel distance back to a percentage of the height. Example: distance
            // 300 at height 600 gives 50.
            int vSplitterPosition = (100 * splitContainer1.SplitterDistance) / splitContainer1.Height;
            int vAlteSplitterPosition = Properties.Settings.Default.PanelZeitkontrolleBuchungenSplitterDistance;
            // Changes of five points or less are ignored, so small jitters of the splitter do not
            // overwrite the stored value.
            if (Math.Abs(vSplitterPosition - vAlteSplitterPosition) > 5)
            {
                // The new value is only assigned to the settings object; this method does not save
                // the settings.
                Properties.Settings.Default.PanelZeitkontrolleBuchungenSplitterDistance = vSplitterPosition;
            }
        }

        /// <summary>
        /// Exposes the bookings grid for printing to code outside the panel.
        /// </summary>
        public UltraGrid LiefereGridZumDrucken()
        {
            return mGridBuchungen.LiefereGridZumDrucken();
        }

        /// <summary>
        /// The three filter handlers behave the same way: they ignore events while a refresh runs,
        /// otherwise they focus the bookings grid and search again.
        /// </summary>
        private void mFilterMitarbeiter_Geändert(FilterMitarbeiter pQuelle)
        {
            // Filters raise change events while being refilled; these are ignored until the
            // refresh has finished.
            if (mEventsIgnorieren)
            {
                return;
            }
            mGridBuchungen.Focus();
            DatenAktualisieren();
        }

        private void mFilterDatumsbereich_Geändert(FilterDatumsbereich pQuelle, 
            FilterDatumsbereich.GeändertEventArgs pParameter)
        {
            if (mEventsIgnorieren)
            {
                return;
            }
            mGridBuchungen.Focus();
            DatenAktualisieren();
        }

        private void mFilterBuchungsart_Geändert(FilterBuchungsart pQuelle, FilterBuchungsart.GeändertEventArgs pParameter)
        {
            if (mEventsIgnorieren)
            {
                return;
            }
            mGridBuchungen.Focus();
            DatenAktualisieren();
        }

        /// <summary>
        /// A double-click goes to the same path as the "Bearbeiten" tool.
        /// </summary>
        private void mGridBuchungen_DoppelKlick(GridBuchungen2 pQuelle, GridBuchungen2.DoppelKlickEventArgs pParameter)
        {
            BearbeiteBuchung();
        }

        /// <summary>
        /// The toolbar buttons, the "Berichte" menu entries and the grid's context menu share the
        /// same tool keys, so a click from any of them ends up in the same case.
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                // The null context passed to SetzeBuchungen is also what lets the grid drop its
                // reference before LöscheCache runs.
                case "Aktualisieren":
                    // The grid is emptied before the cache is cleared, so it holds no entities
                    // from the discarded cache.
                    mGridBuchungen.SetzeBuchungen(null, null);
                    LöscheCache();
                    Aktualisiere();
                    break;
                case "Exportieren":
                    FormHilfsfunktionen.GridDrucker vGridDrucker = new FormHilfsfunktionen.GridDrucker(
                        mGridBuchungen.LiefereGridZumDrucken());
                    vGridDrucker.ExportiereInExcel(null, true, null);
                    break;
                case "Druckvorschau":
                    FormHilfsfunktionen.GridDrucker vDrucker = new FormHilfsfunktionen.GridDrucker(
                        mGridBuchungen.LiefereGridZumDrucken());
                    vDrucker.Drucke(true, false);
                    break;
                case "Neu":
                    ErzeugeNeueBuchung();
                    break;
                case "Duplizieren":
                    DupliziereBuchung();
                    break;
                case "Mehrfach":
                    ErzeugeMehrfachBuchung();
                    break;
                case "Deaktivieren":
                    DeaktiviereBuchungen();
                    break;
                case "Quittieren":
                    QuittiereBuchungen();
                    break;
                case "Bearbeiten":
                    BearbeiteBuchung();
                    break;
                case "Buchungsübersicht":
                    ErstelleBerichtBuchungen();
                    break;
                case "SummenProBuchungsart":
                    ErstelleBerichtSummenProBuchungsart();
                    break;
                case "SummenProBuchungsartGrMitarbeiter":
                    ErstelleBerichtSummenProBuchungsartGrMitarbeiter();
                    break;
                case "BIReportBuchungen":
                    ErstelleBerichtBIBuchungen();
                    break;
                // A click on the "Berichte" button itself opens its menu explicitly; the entries
                // in that menu come back here under their own keys.
                case "Berichte":
                    ((PopupMenuTool)e.Tool).DropDown();
                    break;
                default:
                    // Every tool key wired to this handler must have a case here; an unknown key
                    // throws.
                    throw new NotImplementedException();
            }
        }

        /// <summary>
        /// Full refresh: rebuilds bookings, refills the filters and selection lists, and then runs
        /// exactly one search.
        /// </summary>
        private void Aktualisiere()
        {
            // Suppresses the filter change events while the filters are refilled, otherwise each
            // refill would trigger its own reload.
            mEventsIgnorieren = true;
            // Bookings are built in a separate writable context that is disposed before the screen
            // reads through TSZDB.
            using (var vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
            {
                // Whether devices are overdue is determined in the same writable context and
                // passed on to the booking build.
                bool vSindGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(vTSZDB, Programm.GlobaleDaten);
                // A null SelektierterMitarbeiterId is passed on as it is when the filter has no
                // single employee selected.
                BcBuchungen.BildeBuchungen(vTSZDB, Programm.GlobaleDaten, vSindGeräteÜberfällig,
                    mFilterMitarbeiter.SelektierterMitarbeiterId);
            }
            TBenutzer vAngemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
            List<TBenutzer> vRelevanteMitarbeiter
                = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, vAngemeldeterMitarbeiter);
            // The employee filter is refilled with the employees relevant for rights, so it offers
            // only those.
            mFilterMitarbeiter.AktualisiereDatenZeitkontrolle(vRelevanteMitarbeiter);
            mFilterDatumsbereich.DatenAktualisieren();
            mFilterBuchungsart.DatenAktualisieren();
            mGridBuchungen.AuswahlListenAktualisieren();
            // Events are re-enabled before the single explicit reload, so only one search runs per
            // refresh.
            mEventsIgnorieren = false;
            DatenAktualisieren();
        }

        /// <summary>
        /// Opens the bulk-booking dialog for the selected employees and the filter's date range,
        /// and reloads the list after a confirmed save.
        /// </summary>
        internal void ErzeugeMehrfachBuchung()
        {
            Guid? vOrgEinheitID = null;
            Guid? vAngemeldeterMitarbeiterID = null;
            // With a single employee selected, the organisational unit is taken from that
            // employee; otherwise from the unit filter.
            if (mFilterMitarbeiter.SelektierterMitarbeiterId.HasValue)
            {
                vAngemeldeterMitarbeiterID = mFilterMitarbeiter.SelektierterMitarbeiterId.Value;
                // Find returns null for an unknown id, which would make the next line throw.
                TBenutzer vAngemeldeterMitarbeiter = TSZDB.tBenutzer.Find(vAngemeldeterMitarbeiterID);
                vOrgEinheitID = vAngemeldeterMitarbeiter.OrgEinheitID;
            }
            else
            {
                vAngemeldeterMitarbeiterID = null;
                // With neither an employee nor a unit selected, both stay null and the access
                // check below is skipped.
                vOrgEinheitID = mFilterMitarbeiter.SelektierteOrgEinheitID;
            }
            if (vOrgEinheitID.HasValue)
            {
                // The access value is computed for this unit from the same list of relevant
                // employees that is used for the tool rights.
                int vZugriff = (int)BcStellvertretungen.BestimmeZugriffAufOrgEinheitFürZeitkontrolle(
                    BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter),
                    vOrgEinheitID.Value);
                // Below an access value of 100 no preselection is passed on, so the dialog starts
                // without employee or unit.
                if (vZugriff < 100)
                {
                    vAngemeldeterMitarbeiterID = null;
                    vOrgEinheitID = null;
                }
            }

            // The dialog edits its own writable context; it is saved only when the dialog ends
            // with OK.
            using (var vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
            {
                // The dialog gets every selected employee id, not just the single one, together
                // with the date range of the filter.
                DialogResult vDR = Dialoge.MehrfachBuchung.ZeigeMehrfachBuchung(
                    ParentForm, vTSZDB, 
                    mFilterMitarbeiter.SelektierterMitarbeiterIDs,
                    mFilterDatumsbereich.Von, mFilterDatumsbereich.Bis);
                if (vDR != DialogResult.OK)
                {
                    return;
                }

                // After saving, the list is reloaded so that the new bookings appear.
                Logik.DomainLayer.Datenzugriff.BcTSZDB.Speichere(vTSZDB, Programm.GlobaleDaten, true);
                DatenAktualisieren();
            }
        }

        /// <summary>
        /// The wait cursor covers both the removal in the grid and the redraw, and finally resets
        /// it even if either one throws.
        /// </summary>
        private void DeaktiviereBuchungen()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                mGridBuchungen.LöscheSelektierteBuchungen();
                mGridBuchungen.DarstellungAktualisieren(false);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The grid acknowledges the selected bookings itself; the panel only asks it to redraw
        /// afterwards.
        /// </summary>
        private void QuittiereBuchungen()
        {
            mGridBuchungen.QuittiereSelektierteBuchungen();
            mGridBuchungen.DarstellungAktualisieren(false);
        }

        /// <summary>
        /// Also the target of the double-click handler.
        /// </summary>
        private void BearbeiteBuchung()
        {
            // The active row is added to the selection first, so the edited booking is the one
            // under the cursor even if nothing was selected.
            mGridBuchungen.mGridBuchungen.SelektiereAktiveZeileImGrid();
            // With an empty grid FirstOrDefault yields null, and that null is passed on to the
            // grid as it is.
            var vBuchung = mGridBuchungen.SelektierteBuchungen.FirstOrDefault();
            mGridBuchungen.BearbeiteBuchung(vBuchung);
        }

        /// <summary>
        /// Collects the preselected date, unit, employee and booking type from the selection and
        /// filters, then lets the grid create the booking.
        /// </summary>
        private void ErzeugeNeueBuchung()
        {
            // The date of the first selected booking preselects the new booking's date; with no
            // selection it stays null.
            DateTime? vDatum = mGridBuchungen.SelektierteBuchungen.FirstOrDefault()?.Datum;
            Guid? vOrgEinheitID = null;
            Guid? vAngemeldeterMitarbeiterID = null;
            // Same choice as in ErzeugeMehrfachBuchung: a single selected employee supplies the
            // unit; otherwise the unit filter does.
            if (mFilterMitarbeiter.SelektierterMitarbeiterId.HasValue)
            {
                vAngemeldeterMitarbeiterID = mFilterMitarbeiter.SelektierterMitarbeiterId.Value;
                TBenutzer vAngemeldeterMitarbeiter = TSZDB.tBenutzer.Find(vAngemeldeterMitarbeiterID);
                vOrgEinheitID = vAngemeldeterMitarbeiter.OrgEinheitID;
            }
            else
            {
                vAngemeldeterMitarbeiterID = null;
                vOrgEinheitID = mFilterMitarbeiter.SelektierteOrgEinheitID;
            }
            // Same access rule as for multiple bookings: insufficient access drops the preselected
            // unit and employee.
            if (vOrgEinheitID.HasValue)
            {
                int vZugriff = (int)BcStellvertretungen.BestimmeZugriffAufOrgEinheitFürZeitkontrolle(
                    BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter),
                    vOrgEinheitID.Value);
                if (vZugriff < 100)
                {
                    vAngemeldeterMitarbeiterID = null;
                    vOrgEinheitID = null;
                }
            }

            // The booking type comes from the filter; the three trailing arguments are passed as
            // null.
            mGridBuchungen.ErzeugeNeueBuchung(vDatum, vOrgEinheitID, vAngemeldeterMitarbeiterID,
                mFilterBuchungsart.SelektierteBuchungsArtId, null, null, null);
        }

        /// <summary>
        /// Copies the booking under the cursor through the grid.
        /// </summary>
        private void DupliziereBuchung()
        {
            // Uses the active row as the copy source, as in editing.
            mGridBuchungen.mGridBuchungen.SelektiereAktiveZeileImGrid();
            var vBuchung = mGridBuchungen.SelektierteBuchungen.FirstOrDefault();
            mGridBuchungen.KopiereBuchung(vBuchung);
        }

        /// <summary>
        /// The date range comes from the filter, while the display filter is passed as
        /// TAnzeigeFilter.Alle, because the grid rows are already filtered.
        /// </summary>
        private void ErstelleBerichtBuchungen()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Reports use the bookings currently in the grid, not a fresh query, so they match
                // what is shown.
                BerichtVorschau.Neu(
                    FacBerichte.LiefereBuchungsBericht(
                        mGridBuchungen.Buchungen(),
                        mFilterDatumsbereich.Von,
                        mFilterDatumsbereich.Bis, 
                        TAnzeigeFilter.Alle, null, Programm.GlobaleDaten), null)
                .ShowDialog(this.ParentForm);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same pattern as the booking overview, using the totals-per-type report.
        /// </summary>
        private void ErstelleBerichtSummenProBuchungsart()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                BerichtVorschau.Neu(
                    FacBerichte.LiefereSummenProBuchungsartBericht(
                        mGridBuchungen.Buchungen(),
                        mFilterDatumsbereich.Von,
                        mFilterDatumsbereich.Bis, 
                        TAnzeigeFilter.Alle, null, Programm.GlobaleDaten), null)
                .ShowDialog(this.ParentForm);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The variant grouped by employee takes no display-filter argument.
        /// </summary>
        private void ErstelleBerichtSummenProBuchungsartGrMitarbeiter()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                BerichtVorschau.Neu(
                    FacBerichte.LiefereSummenProBuchungsartGruppiertMA(
                        mGridBuchungen.Buchungen(),
                        mFilterDatumsbereich.Von,
                        mFilterDatumsbereich.Bis,
                        Programm.GlobaleDaten), null)
                .ShowDialog(this.ParentForm);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// No grid data is passed; only the global data and the template name go to the spreadsheet
        /// call.
        /// </summary>
        private void ErstelleBerichtBIBuchungen()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Opens the spreadsheet template for the pivot evaluation.
                BcExcelAutomation.RufePivotAuswertungAuf(Programm.GlobaleDaten, "TSZBIBuchungen.xltx");
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Wired in InitializeComponent; the label is shown only when mErsterStart was true in
        /// OnLoad.
        /// </summary>
        private void mLabelErsterStart_Click(object sender, EventArgs e)
        {
            // Clicking the hint label loads the bookings once mErsterStart has already been reset.
            DatenAktualisieren();
        }

        /// <summary>
        /// Components in the container include the tooltip and toolbar managers created with
        /// this.components in InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Each component is disposed on its own; an exception from one does not stop the
                // others or the container from being disposed.
                foreach (System.ComponentModel.Component vKomponente in components.Components)
                {
                    try
                    {
                        vKomponente.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
                // The container itself is disposed after the loop, then the base class disposes
                // the controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls, filters, grids and toolbar. Tool instances on the toolbar, the
        /// "Berichte" menu and the context menu are matched by key to the root tools in
        /// mToolbarManager.Tools, which carry the images, captions and the F5 shortcut. The
        /// Geändert, NeueZeileSelektiert, DoppelKlick, Click and ToolClick handlers are wired here,
        /// so these events reach the panel only after this method has run.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelBuchungen));
            Infragistics.Win.Appearance appearanceLabelErsterStart = new Infragistics.Win.Appearance();
            UltraToolbar toolbarFunktionen = new UltraToolbar("Funktionen");
            ButtonTool tbAktualisieren = new ButtonTool("Aktualisieren");
            ButtonTool tbNeu = new ButtonTool("Neu");
            ButtonTool tbMehrfach = new ButtonTool("Mehrfach");
            ButtonTool tbDuplizieren = new ButtonTool("Duplizieren");
            ButtonTool tbBearbeiten = new ButtonTool("Bearbeiten");
            ButtonTool tbQuittieren = new ButtonTool("Quittieren");
            ButtonTool tbDeaktivieren = new ButtonTool("Deaktivieren");
            PopupMenuTool tbBerichte = new PopupMenuTool("Berichte");
            ButtonTool tbDruckvorschau = new ButtonTool("Druckvorschau");
            ButtonTool tbExportieren = new ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearanceToolbars = new Infragistics.Win.Appearance();
            ButtonTool toolAktualisieren = new ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearanceAktualisierenGross = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceAktualisierenKlein = new Infragistics.Win.Appearance();
            ButtonTool toolExportieren = new ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearanceExportierenGross = new Infragistics.Win.Appearance();
            ButtonTool toolDruckvorschau = new ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearanceDruckvorschauGross = new Infragistics.Win.Appearance();
            ButtonTool toolNeu = new ButtonTool("Neu");
            Infragistics.Win.Appearance appearanceNeuGross = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceNeuKlein = new Infragistics.Win.Appearance();
            ButtonTool toolMehrfach = new ButtonTool("Mehrfach");
            Infragistics.Win.Appearance appearanceMehrfachGross = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceMehrfachKlein = new Infragistics.Win.Appearance();
            ButtonTool toolDeaktivieren = new ButtonTool("Deaktivieren");
            Infragistics.Win.Appearance appearanceDeaktivierenGross = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDeaktivierenKlein = new Infragistics.Win.Appearance();
            ButtonTool toolQuittieren = new ButtonTool("Quittieren");
            Infragistics.Win.Appearance appearanceQuittierenGross = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceQuittierenKlein = new Infragistics.Win.Appearance();
            ButtonTool toolBearbeiten = new ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearanceBearbeitenGross = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBearbeitenKlein = new Infragistics.Win.Appearance();
            PopupMenuTool toolBerichte = new PopupMenuTool("Berichte");
            Infragistics.Win.Appearance appearanceBerichteInstanz = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceBerichteGross = new Infragistics.Win.Appearance();
            ButtonTool menuBuchungsübersicht = new ButtonTool("Buchungsübersicht");
            ButtonTool menuSummenGrMitarbeiter = new ButtonTool("SummenProBuchungsartGrMitarbeiter");
            ButtonTool menuSummenProBuchungsart = new ButtonTool("SummenProBuchungsart");
            ButtonTool menuBIReportBuchungen = new ButtonTool("BIReportBuchungen");
            ButtonTool toolBuchungsübersicht = new ButtonTool("Buchungsübersicht");
            Infragistics.Win.Appearance appearanceBuchungsübersicht = new Infragistics.Win.Appearance();
            ButtonTool toolSummenProBuchungsart = new ButtonTool("SummenProBuchungsart");
            Infragistics.Win.Appearance appearanceSummenProBuchungsart = new Infragistics.Win.Appearance();
            PopupMenuTool toolKontextmenü = new PopupMenuTool("Kontextmenü");
            ButtonTool kmAktualisieren = new ButtonTool("Aktualisieren");
            ButtonTool kmNeu = new ButtonTool("Neu");
            ButtonTool kmMehrfach = new ButtonTool("Mehrfach");
            ButtonTool kmDuplizieren = new ButtonTool("Duplizieren");
            ButtonTool kmBearbeiten = new ButtonTool("Bearbeiten");
            ButtonTool kmQuittieren = new ButtonTool("Quittieren");
            ButtonTool kmDeaktivieren = new ButtonTool("Deaktivieren");
            ButtonTool toolSummenGrMitarbeiter = new ButtonTool("SummenProBuchungsartGrMitarbeiter");
            Infragistics.Win.Appearance appearanceSummenGrMitarbeiter = new Infragistics.Win.Appearance();
            ButtonTool toolBIReportBuchungen = new ButtonTool("BIReportBuchungen");
            Infragistics.Win.Appearance appearanceBIReportBuchungen = new Infragistics.Win.Appearance();
            ButtonTool toolDuplizieren = new ButtonTool("Duplizieren");
            Infragistics.Win.Appearance appearanceDuplizierenGross = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceDuplizierenKlein = new Infragistics.Win.Appearance();
            this.splitContainer1 = new SplitContainer();
            this.mGridBuchungen = new GridBuchungen2();
            this.mLabelErsterStart = new Infragistics.Win.Misc.UltraLabel();
            this.mGridZeiteinträge = new GridZeiteinträge2();
            this.mGruppeFilter = new GroupBoxFürFilter();
            this.mFilterBuchungsart = new FilterBuchungsart();
            this.mFilterDatumsbereich = new FilterDatumsbereich();
            this.mFilterMitarbeiter = new FilterMitarbeiter();
            this.mToolTipManager = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.mToolbarManager = new UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).BeginInit();
            this.mGruppeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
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
            this.splitContainer1.Panel1.Controls.Add(this.mGridBuchungen);
            this.splitContainer1.Panel1.Controls.Add(this.mLabelErsterStart);
            this.splitContainer1.Panel2.Controls.Add(this.mGridZeiteinträge);
            // 
            // mGridBuchungen
            // 
            this.mToolbarManager.SetContextMenuUltra(this.mGridBuchungen, "Kontextmenü");
            resources.ApplyResources(this.mGridBuchungen, "mGridBuchungen");
            this.mGridBuchungen.MitarbeiterAnzeigen = true;
            this.mGridBuchungen.Name = "mGridBuchungen";
            this.mGridBuchungen.NeueZeileSelektiert += this.mGridBuchungen_NeueZeileSelektiert;
            this.mGridBuchungen.DoppelKlick += this.mGridBuchungen_DoppelKlick;
            // 
            // mLabelErsterStart
            // 
            appearanceLabelErsterStart.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearanceLabelErsterStart.FontData.SizeInPoints = ((float)(resources.GetObject("resource.SizeInPoints")));
            appearanceLabelErsterStart.Image = Properties.Resources.info_24;
            this.mLabelErsterStart.Appearance = appearanceLabelErsterStart;
            this.mLabelErsterStart.Cursor = Cursors.Hand;
            resources.ApplyResources(this.mLabelErsterStart, "mLabelErsterStart");
            this.mLabelErsterStart.InnerBorderPadding = new System.Drawing.Size(5, 0);
            this.mLabelErsterStart.Name = "mLabelErsterStart";
            this.mLabelErsterStart.Click += new EventHandler(this.mLabelErsterStart_Click);
            // 
            // mGridZeiteinträge
            // 
            resources.ApplyResources(this.mGridZeiteinträge, "mGridZeiteinträge");
            this.mGridZeiteinträge.MitarbeiterAnzeigen = true;
            this.mGridZeiteinträge.Name = "mGridZeiteinträge";
            // 
            // mGruppeFilter
            // 
            this.mGruppeFilter.ContentPadding.Bottom = 5;
            this.mGruppeFilter.ContentPadding.Left = 5;
            this.mGruppeFilter.ContentPadding.Right = 5;
            this.mGruppeFilter.ContentPadding.Top = 5;
            this.mGruppeFilter.Controls.Add(this.mFilterBuchungsart);
            this.mGruppeFilter.Controls.Add(this.mFilterDatumsbereich);
            this.mGruppeFilter.Controls.Add(this.mFilterMitarbeiter);
            resources.ApplyResources(this.mGruppeFilter, "mGruppeFilter");
            this.mGruppeFilter.Name = "mGruppeFilter";
            // 
            // mFilterBuchungsart
            // 
            resources.ApplyResources(this.mFilterBuchungsart, "mFilterBuchungsart");
            this.mFilterBuchungsart.Name = "mFilterBuchungsart";
            this.mFilterBuchungsart.Geändert += this.mFilterBuchungsart_Geändert;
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
            // mToolTipManager
            // 
            this.mToolTipManager.ContainingControl = this;
            // 
            // mToolbarManager
            // 
            this.mToolbarManager.DesignerFlags = 1;
            this.mToolbarManager.DockWithinContainer = this;
            this.mToolbarManager.LockToolbars = true;
            this.mToolbarManager.ShowFullMenusDelay = 500;
            this.mToolbarManager.ShowQuickCustomizeButton = false;
            toolbarFunktionen.DockedColumn = 0;
            toolbarFunktionen.DockedRow = 0;
            toolbarFunktionen.IsMainMenuBar = true;
            toolbarFunktionen.IsStockToolbar = false;
            tbNeu.InstanceProps.IsFirstInGroup = true;
            tbBerichte.InstanceProps.IsFirstInGroup = true;
            tbBerichte.InstanceProps.RecentlyUsed = false;
            tbDruckvorschau.InstanceProps.IsFirstInGroup = true;
            toolbarFunktionen.NonInheritedTools.AddRange(new ToolBase[] {
                tbAktualisieren,
                tbNeu,
                tbMehrfach,
                tbDuplizieren,
                tbBearbeiten,
                tbQuittieren,
                tbDeaktivieren,
                tbBerichte,
                tbDruckvorschau,
                tbExportieren});
            toolbarFunktionen.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            resources.ApplyResources(toolbarFunktionen, "ultraToolbar1");
            this.mToolbarManager.Toolbars.AddRange(new UltraToolbar[] {
                toolbarFunktionen});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearanceToolbars.TextTrimming = (Infragistics.Win.TextTrimming)3;
            this.mToolbarManager.ToolbarSettings.Appearance = appearanceToolbars;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = (Infragistics.Win.TextPlacement)2;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = (ToolDisplayStyle)4;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearanceAktualisierenGross.Image = Properties.Resources.refresh_32;
            toolAktualisieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceAktualisierenGross;
            appearanceAktualisierenKlein.Image = Properties.Resources.refresh_32;
            toolAktualisieren.SharedPropsInternal.AppearancesSmall.Appearance = appearanceAktualisierenKlein;
            resources.ApplyResources(toolAktualisieren.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            toolAktualisieren.SharedPropsInternal.Shortcut = Shortcut.F5;
            toolAktualisieren.ForceApplyResources = "SharedPropsInternal";
            appearanceExportierenGross.Image = Properties.Resources.excel;
            toolExportieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceExportierenGross;
            resources.ApplyResources(toolExportieren.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            toolExportieren.ForceApplyResources = "SharedPropsInternal";
            appearanceDruckvorschauGross.Image = Properties.Resources.print_32;
            toolDruckvorschau.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDruckvorschauGross;
            resources.ApplyResources(toolDruckvorschau.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            toolDruckvorschau.ForceApplyResources = "SharedPropsInternal";
            appearanceNeuGross.Image = Properties.Resources.add_32_gruen5;
            toolNeu.SharedPropsInternal.AppearancesLarge.Appearance = appearanceNeuGross;
            appearanceNeuKlein.Image = Properties.Resources.add_32_gruen5;
            toolNeu.SharedPropsInternal.AppearancesSmall.Appearance = appearanceNeuKlein;
            resources.ApplyResources(toolNeu.SharedPropsInternal, "buttonTool27.SharedPropsInternal");
            toolNeu.ForceApplyResources = "SharedPropsInternal";
            appearanceMehrfachGross.Image = Properties.Resources.copy_32;
            toolMehrfach.SharedPropsInternal.AppearancesLarge.Appearance = appearanceMehrfachGross;
            appearanceMehrfachKlein.Image = Properties.Resources.copy_16;
            toolMehrfach.SharedPropsInternal.AppearancesSmall.Appearance = appearanceMehrfachKlein;
            resources.ApplyResources(toolMehrfach.SharedPropsInternal, "buttonTool28.SharedPropsInternal");
            toolMehrfach.ForceApplyResources = "SharedPropsInternal";
            appearanceDeaktivierenGross.Image = Properties.Resources.stop_32;
            toolDeaktivieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDeaktivierenGross;
            appearanceDeaktivierenKlein.Image = Properties.Resources.stop_32;
            toolDeaktivieren.SharedPropsInternal.AppearancesSmall.Appearance = appearanceDeaktivierenKlein;
            resources.ApplyResources(toolDeaktivieren.SharedPropsInternal, "buttonTool29.SharedPropsInternal");
            toolDeaktivieren.ForceApplyResources = "SharedPropsInternal";
            appearanceQuittierenGross.Image = Properties.Resources.check_32;
            toolQuittieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceQuittierenGross;
            appearanceQuittierenKlein.Image = Properties.Resources.check_16;
            toolQuittieren.SharedPropsInternal.AppearancesSmall.Appearance = appearanceQuittierenKlein;
            resources.ApplyResources(toolQuittieren.SharedPropsInternal, "buttonTool30.SharedPropsInternal");
            toolQuittieren.ForceApplyResources = "SharedPropsInternal";
            appearanceBearbeitenGross.Image = Properties.Resources.edit_32_28;
            toolBearbeiten.SharedPropsInternal.AppearancesLarge.Appearance = appearanceBearbeitenGross;
            appearanceBearbeitenKlein.Image = Properties.Resources.edit_32_28;
            toolBearbeiten.SharedPropsInternal.AppearancesSmall.Appearance = appearanceBearbeitenKlein;
            resources.ApplyResources(toolBearbeiten.SharedPropsInternal, "buttonTool31.SharedPropsInternal");
            toolBearbeiten.ForceApplyResources = "SharedPropsInternal";
            toolBerichte.DropDownArrowStyle = (DropDownArrowStyle)3;
            appearanceBerichteInstanz.Image = Properties.Resources.notes_32;
            toolBerichte.InstanceProps.AppearancesLarge.Appearance = appearanceBerichteInstanz;
            toolBerichte.Settings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            appearanceBerichteGross.Image = Properties.Resources.notes_32;
            toolBerichte.SharedPropsInternal.AppearancesLarge.Appearance = appearanceBerichteGross;
            resources.ApplyResources(toolBerichte.SharedPropsInternal, "popupMenuTool3.SharedPropsInternal");
            toolBerichte.Tools.AddRange(new ToolBase[] {
                menuBuchungsübersicht,
                menuSummenGrMitarbeiter,
                menuSummenProBuchungsart,
                menuBIReportBuchungen});
            toolBerichte.ForceApplyResources = "SharedPropsInternal";
            appearanceBuchungsübersicht.Image = Properties.Resources.notes_32;
            toolBuchungsübersicht.SharedPropsInternal.AppearancesSmall.Appearance = appearanceBuchungsübersicht;
            resources.ApplyResources(toolBuchungsübersicht.SharedPropsInternal, "buttonTool33.SharedPropsInternal");
            toolBuchungsübersicht.ForceApplyResources = "SharedPropsInternal";
            appearanceSummenProBuchungsart.Image = Properties.Resources.notes_32;
            toolSummenProBuchungsart.SharedPropsInternal.AppearancesSmall.Appearance = appearanceSummenProBuchungsart;
            resources.ApplyResources(toolSummenProBuchungsart.SharedPropsInternal, "buttonTool34.SharedPropsInternal");
            toolSummenProBuchungsart.ForceApplyResources = "SharedPropsInternal";
            resources.ApplyResources(toolKontextmenü.SharedPropsInternal, "popupMenuTool1.SharedPropsInternal");
            toolKontextmenü.SharedPropsInternal.Visible = false;
            toolKontextmenü.Tools.AddRange(new ToolBase[] {
                kmAktualisieren,
                kmNeu,
                kmMehrfach,
                kmDuplizieren,
                kmBearbeiten,
                kmQuittieren,
                kmDeaktivieren});
            toolKontextmenü.ForceApplyResources = "SharedPropsInternal";
            appearanceSummenGrMitarbeiter.Image = Properties.Resources.notes_32;
            toolSummenGrMitarbeiter.SharedPropsInternal.AppearancesSmall.Appearance = appearanceSummenGrMitarbeiter;
            resources.ApplyResources(toolSummenGrMitarbeiter.SharedPropsInternal, "buttonTool13.SharedPropsInternal");
            toolSummenGrMitarbeiter.ForceApplyResources = "SharedPropsInternal";
            appearanceBIReportBuchungen.Image = Properties.Resources.excel;
            toolBIReportBuchungen.SharedPropsInternal.AppearancesSmall.Appearance = appearanceBIReportBuchungen;
            resources.ApplyResources(toolBIReportBuchungen.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            toolBIReportBuchungen.ForceApplyResources = "SharedPropsInternal";
            appearanceDuplizierenGross.Image = Properties.Resources.copy_add_32;
            toolDuplizieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDuplizierenGross;
            appearanceDuplizierenKlein.Image = Properties.Resources.copy_add_16;
            toolDuplizieren.SharedPropsInternal.AppearancesSmall.Appearance = appearanceDuplizierenKlein;
            resources.ApplyResources(toolDuplizieren.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            toolDuplizieren.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new ToolBase[] {
                toolAktualisieren,
                toolExportieren,
                toolDruckvorschau,
                toolNeu,
                toolMehrfach,
                toolDeaktivieren,
                toolQuittieren,
                toolBearbeiten,
                toolBerichte,
                toolBuchungsübersicht,
                toolSummenProBuchungsart,
                toolKontextmenü,
                toolSummenGrMitarbeiter,
                toolBIReportBuchungen,
                toolDuplizieren});
            this.mToolbarManager.ToolClick += new ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // PanelBuchungen
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelBuchungen";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).EndInit();
            this.mGruppeFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
