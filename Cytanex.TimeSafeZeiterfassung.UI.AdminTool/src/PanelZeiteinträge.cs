/*
 * Shows time entries in a grid, filtered by an employee filter and a date-range filter, with a
 * toolbar for refresh, print preview, Excel export and a reports menu. Aktivieren sets toolbar
 * access from the employees relevant to the logged-in user's rights, restores the saved grid
 * layout and runs Aktualisiere. Aktualisiere reloads both filters and the column visibility, then
 * calls DatenAktualisieren, which queries entries with the current filter values. Filter changes
 * rerun only DatenAktualisieren. DeAktivieren empties the grid and saves its layout for the next
 * activation.
 */
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public partial class PanelZeiteinträge : PanelBasis
    {

        private static readonly Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public PanelZeiteinträge()
        {
            {
                // Must run first, since it creates mGridZeiteinträge and mToolbarManager, which
                // the next two lines use.
                InitializeComponent();
                Panels.UltraGridExtensions._ZeigeGruppierungAn(mGridZeiteinträge.LiefereGridZumDrucken(), true);
                mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
            }
        }

        public override void Aktivieren()
        {
            // Access is decided before any data is loaded, so the Berichte menu is already shown
            // or hidden when the panel appears.
            var lMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
            SetzeZugriff(lMitarbeiter);
            Panels.UltraGridExtensions._LayoutLaden(mGridZeiteinträge.mGridZeiteinträge);
            Aktualisiere();
            // The base call comes last, after the layout and data are in place.
            base.Aktivieren();
        }

        public override void DeAktivieren()
        {
            // The grid is emptied before its layout is saved; the next Aktivieren restores that
            // layout through _LayoutLaden.
            mGridZeiteinträge.SetzeZeiteinträge(null);
            Panels.UltraGridExtensions._LayoutSpeichern(mGridZeiteinträge.mGridZeiteinträge);
            base.DeAktivieren();
        }

        /// <summary>
        /// Does a full refresh: the filter lists, the order-data columns and then the entries
        /// themselves.
        /// </summary>
        private void Aktualisiere()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var lMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
                var lRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, lMitarbeiter);
                mFilterMitarbeiter.AktualisiereDatenZeitkontrolle(lRelevanteMitarbeiter);
                mFilterDatumsbereich.DatenAktualisieren();
                mGridZeiteinträge.SetzeZeiteinträge(null);

                // Which order-data columns the grid shows depends on which master data exist under
                // the current licence.
                var lVorhandeneStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(TSZDB, Programm.GlobaleDaten.Lizenz);
                mGridZeiteinträge.SetzeAuftragsdatenSichtbarkeit(lVorhandeneStammdaten);

                // DatenAktualisieren resets the cursor in its own finally, and the outer finally
                // below sets Default again.
                DatenAktualisieren();
            }
            finally
            {
                // Runs even if a query throws, so the wait cursor is never left in place.
                Cursor = Cursors.Default;
            }
        }

        protected override void DatenAktualisieren()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                var lTSZDB = TSZDB;
                var lMitarbeiterId = mFilterMitarbeiter.SelektierterMitarbeiterId;
                var lMitarbeiterIds = mFilterMitarbeiter.SelektierterMitarbeiterIDs;
                // Both the single selected ID and the ID list are passed, and the date filter
                // supplies the time bounds.
                var lZeiteinträge = lTSZDB.SucheZeiteinträge(pMitarbeiterID: lMitarbeiterId,
                                                             pMitarbeiterIDs: lMitarbeiterIds,
                                                             pNachDiesemZeitpunkt: mFilterDatumsbereich.Von,
                                                             pVorDiesemZeitpunkt: mFilterDatumsbereich.Bis);
                mGridZeiteinträge.SetzeZeiteinträge(lZeiteinträge);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        protected override void SetzeZugriff(List<TBenutzer> pBenutzer)
        {
            // The Berichte menu is shown only if the highest Zeitkontrolle right among the given
            // users is at least 100. For example, users with rights 50 and 100 give a maximum of
            // 100 and the menu is shown, while 50 alone hides it.
            bool lBerichteErlaubt = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(pBenutzer, lBerechtigung => (int)lBerechtigung.Zeitkontrolle) >= 100;
            mToolbarManager.SetzeToolVisible("Berichte", lBerichteErlaubt);
        }

        private void mButtonRefresh_Click(object sender, System.EventArgs e)
        {
            LöscheCache();
            DatenAktualisieren();
        }

        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            Speichern();
        }

        private void mFilterMitarbeiter_Geändert(FilterMitarbeiter pQuelle)
        {
            // Focus moves to the grid before the reload, whichever filter fired.
            mGridZeiteinträge.Focus();
            DatenAktualisieren();
        }

        private void mFilterDatumsbereich_Geändert(FilterDatumsbereich pQuelle, FilterDatumsbereich.GeändertEventArgs pParameter)
        {
            mGridZeiteinträge.Focus();
            DatenAktualisieren();
        }

        private void mGridZeiteinträge_DoppelKlick(GridZeiteinträge2 pQuelle, GridZeiteinträge2.DoppelKlickEventArgs pParameter)
        {
        }

        /// <summary>
        /// Each ToList materializes a lookup table, and the resulting lists are discarded. Only the
        /// loading these calls trigger matters here.
        /// </summary>
        protected override void MachEinenPreloadDerDaten()
        {
            TSZDB.tStempelFunktion.ToList();
            TSZDB.tGerät.ToList();
            TSZDB.tKostenstelle.ToList();
            TSZDB.tOrgEinheit.ToList();
            var lSucheMitarbeiter = TSZDB.SucheMitarbeiter(pAktiv: true,
                                                          pMitarbeiterIDs: mFilterMitarbeiter.SelektierterMitarbeiterIDs);
        }

        #region "Toolbar"

        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Each case key must match a tool key created in InitializeComponent, because any
            // other key throws NotImplementedException.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // Unlike a filter change, this clears the cache and also reloads the filter
                    // lists.
                    LöscheCache();
                    Aktualisiere();
                    break;
                case "Druckvorschau":
                    new FormHilfsfunktionen.GridDrucker(mGridZeiteinträge.LiefereGridZumDrucken()).Drucke(true, false);
                    break;
                case "Exportieren":
                    new FormHilfsfunktionen.GridDrucker(mGridZeiteinträge.LiefereGridZumDrucken()).ExportiereInExcel(null, true, null);
                    break;
                case "BerichtBIZeiteinträge":
                    ErstelleBerichtBIZeiteinträge();
                    break;
                case "Berichte":
                    ((PopupMenuTool)e.Tool).DropDown();
                    break;
                default:
                    throw new NotImplementedException();
            }
        }

        private void ErstelleBerichtBIZeiteinträge()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // This is the Excel template name that the automation call opens for the pivot
                // evaluation.
                var lW32DateiName = "TSZBIZeiteinträge.xltx";
                BcExcelAutomation.RufePivotAuswertungAuf(Programm.GlobaleDaten, lW32DateiName);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        #endregion
    }
}
