/*
 * Shows leave and absence requests in a grid, with the bookings of the active request in a second
 * grid below it and a toolbar to create, approve, reject, delete, print and export requests. Each
 * activation loads the filters, works out the toolbar rights and attaches the filter-change
 * handlers, and each deactivation saves the grid layouts, empties both grids and detaches those
 * handlers. DatenAktualisieren is the central reload: it queries requests by the current filters,
 * rebinds them, refills the drop-down value lists and shows the bookings of the active row. Writes
 * such as approving, rejecting, deleting or editing a reason go through a separate, short-lived
 * database context that is saved and disposed, after which the panel's own TSZDB copy is
 * refreshed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex4.Common.Logging;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public partial class PanelAnträge : PanelBasis
    {
        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// One value list shared by the Antragsteller, Stellvertretung and EntschiedenDurch
        /// columns; each item's data value is the TBenutzer object and its display text is the
        /// name, so those cells show names. It is created in Load and filled in
        /// AuswahlListenAktualisieren.
        /// </summary>
        private ValueList mAuswahllisteBenutzer;
        private ValueList mAuswahllisteAntragsArten;
        private System.ComponentModel.IContainer components;

        private FilterMitarbeiter mFilterMitarbeiter;
        private GroupBoxFürFilter mGruppeFilter;
        private SplitContainer splitContainer1;

        private GridBuchungen2 mGridBuchungen;
        private FilterAnträge mFilterAnträge;
        private BindingSource mBindungAnträge;
        private UltraGrid mGridAnträge;

        private UltraToolbarsManager mToolbarManager;

        public PanelAnträge()
        {
            InitializeComponent();
            Load += PanelAnträge_Load;

            // Overrides the image of the Antragsteller column's filter-row cell, which would
            // otherwise differ from the column's regular cells, whose appearance carries an image
            // set in the designer.
            mGridAnträge.DisplayLayout.Bands[0].Columns["Antragsteller"].FilterCellAppearance.Image = "";
        }

        /// <summary>
        /// Runs once on Load, before any data exists: the splitter is placed from a stored
        /// percentage, and the two value lists are created here, so AuswahlListenAktualisieren and
        /// the column bindings depend on Load having run first.
        /// </summary>
        private void PanelAnträge_Load(object sender, EventArgs e)
        {
            int vAnteilSplitter = Properties.Settings.Default.PanelZeitkontrolleAnträgeSplitterDistance;
            // The setting is a percentage of the container height; with a height of 400 and a
            // stored 30 the splitter sits at 120 pixels.
            splitContainer1.SplitterDistance = splitContainer1.Height * vAnteilSplitter / 100;
            // Attached only after the initial position is set, so placing the splitter here does
            // not write the setting back.
            splitContainer1.SplitterMoved += splitContainer1_SplitterMoved;

            mGridBuchungen.MitarbeiterAnzeigen = false;

            // Binds an empty list so the grid has its TAntrag schema before the first query.
            mBindungAnträge.DataSource = new List<TAntrag>();

            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;

            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridAnträge);
            mGridAnträge._AktiviereZeilenfilter();

            mAuswahllisteBenutzer = mGridAnträge.DisplayLayout.Bands.Layout.ValueLists.Add("Antragsteller");
            mAuswahllisteAntragsArten = mGridAnträge.DisplayLayout.Bands.Layout.ValueLists.Add("Art");

            mGridAnträge.DisplayLayout.Bands[0].Columns["Antragsteller"].ValueList = mAuswahllisteBenutzer;
            // DropDownValidate accepts only entries that exist in the value list, so a typed name
            // not in the list is rejected.
            mGridAnträge.DisplayLayout.Bands[0].Columns["Antragsteller"].Style = ColumnStyle.DropDownValidate;

            mGridAnträge.DisplayLayout.Bands[0].Columns["Stellvertretung"].ValueList = mAuswahllisteBenutzer;
            mGridAnträge.DisplayLayout.Bands[0].Columns["Stellvertretung"].Style = ColumnStyle.DropDownValidate;

            mGridAnträge.DisplayLayout.Bands[0].Columns["EntschiedenDurch"].ValueList = mAuswahllisteBenutzer;
            mGridAnträge.DisplayLayout.Bands[0].Columns["EntschiedenDurch"].Style = ColumnStyle.DropDownValidate;

            mGridAnträge.DisplayLayout.Bands[0].Columns["Art"].ValueList = mAuswahllisteAntragsArten;
            mGridAnträge.DisplayLayout.Bands[0].Columns["Art"].Style = ColumnStyle.DropDownValidate;
        }

        /// <summary>
        /// The order matters: rights come from the relevant employees, grid layouts are restored
        /// before the base activation, and the filter Geändert handlers are attached only after
        /// base.Aktivieren, so filter changes made during that call do not trigger a reload.
        /// DeAktivieren detaches the same handlers, which keeps them from being attached twice
        /// across repeated activations.
        /// </summary>
        public override void Aktivieren()
        {
            mFilterAnträge.DatenAktualisieren(TSZDB);

            TBenutzer vAngemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;

            List<TBenutzer> vRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, vAngemeldeterMitarbeiter);
            mFilterMitarbeiter.AktualisiereDatenZeitkontrolle(vRelevanteMitarbeiter);
            SetzeZugriff(vRelevanteMitarbeiter);

            mGridAnträge._LayoutLaden();
            mGridBuchungen.mGridBuchungen._LayoutLaden();

            base.Aktivieren();

            mFilterMitarbeiter.Geändert += mFilterMitarbeiter_Geändert;
            mFilterAnträge.Geändert += mFilterAnträge_Geändert;

            OnBenachrichtigung();
        }

        public override void DeAktivieren()
        {
            mGridAnträge._LayoutSpeichern();
            mGridBuchungen.mGridBuchungen._LayoutSpeichern();

            // Both grids are emptied so no stale requests or bookings show when the panel is
            // activated again.
            mBindungAnträge.Clear();
            mGridBuchungen.SetzeBuchungen(TSZDB, new List<TBuchung>());
          
            if (mFilterMitarbeiter != null)
            {
                mFilterMitarbeiter.Geändert -= mFilterMitarbeiter_Geändert;
            }
            if (mFilterAnträge != null)
            {
                mFilterAnträge.Geändert -= mFilterAnträge_Geändert;
            }

            base.DeAktivieren();
        }

        /// <summary>
        /// Rebuilds both value lists from scratch on every reload; clearing first keeps repeated
        /// calls from adding duplicate entries. The lists sort ascending by display text.
        /// </summary>
        internal void AuswahlListenAktualisieren()
        {
            mAuswahllisteBenutzer.ValueListItems.Clear();
            mAuswahllisteBenutzer.SortStyle = ValueListSortStyle.Ascending;
            foreach (TBenutzer vMitarbeiter in TSZDB.SucheMitarbeiter())
            {
                mAuswahllisteBenutzer.ValueListItems.Add(vMitarbeiter, vMitarbeiter._Name);
            }

            mAuswahllisteAntragsArten.ValueListItems.Clear();
            mAuswahllisteAntragsArten.SortStyle = ValueListSortStyle.Ascending;
            foreach (TAntragsArt vAntragsart in TSZDB.SucheAntragsarten())
            {
                mAuswahllisteAntragsArten.ValueListItems.Add(vAntragsart, vAntragsart.Name);
            }

            mGridBuchungen.AuswahlListenAktualisieren();
        }

        #region Übersetzungsdaten vorab laden

        /// <summary>
        /// Stores the new position as a percentage, but only when it moved more than five points.
        /// With a height of 400, dragging to 200 gives 50, and against a stored 30 the difference
        /// of 20 is saved; dragging to 130 gives 32 by integer division, a difference of 2, and
        /// nothing is stored.
        /// </summary>
        private void splitContainer1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            int vAnteilSplitter = (100 * splitContainer1.SplitterDistance) / splitContainer1.Height;
            int vAktuellerWeg = Properties.Settings.Default.PanelZeitkontrolleAnträgeSplitterDistance;

            if (Math.Abs(vAnteilSplitter - vAktuellerWeg) > 5)
            {
                Properties.Settings.Default.PanelZeitkontrolleAnträgeSplitterDistance = vAnteilSplitter;
            }
        }

        /// <summary>
        /// Ladet die Benutzer vorab, damit die Bindung in Ruhe genutzt werden kann
        /// </summary>
        protected override void MachEinenPreloadDerDaten()
        {
            // The query results are not kept; only the enumeration itself matters here, for the
            // employees of the selected filter, all request types and all organisational units.
            TSZDB.SucheMitarbeiter(null, mFilterMitarbeiter.SelektierterMitarbeiterIDs, null, null, null, null, true);
            TSZDB.tAntragsArt.ToList();
            TSZDB.tOrgEinheit.ToList();
        }

        #endregion

        #region Datenaktualisieren

        /// <summary>
        /// The wait cursor is reset in finally, so it is restored even when the query or binding
        /// throws.
        /// </summary>
        protected override void DatenAktualisieren()
        {
            try
            {
                Cursor = Cursors.WaitCursor;

                // Requests are filtered by the display filter, the selected employee IDs and the
                // selected request type from the two filter controls.
                List<TAntrag> vDaten = TSZDB.SucheAnträge(mFilterAnträge.SelektierterAnzeigeFilter, false, mFilterMitarbeiter.SelektierterMitarbeiterIDs, mFilterAnträge.SelektierteAntragsArtID);

                FormHilfsfunktionen.SetzeDaten(mBindungAnträge, vDaten);

                // The value lists are refilled before the rows are reloaded, so the drop-down
                // columns can resolve their objects to names while the rows are drawn.
                AuswahlListenAktualisieren();
                mGridAnträge.Rows.Refresh(RefreshRow.ReloadData);
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridAnträge);

                TAntrag vAntragGewählt = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(mGridAnträge.ActiveRow);
                // Keeps the bookings grid in step with whichever row is active after the reload,
                // including an empty bookings view when no row is active.
                BuchungenZuAntragAnzeigen(vAntragGewählt);


                // BeginInvoke queues the tooltip calculation on the UI thread to run after this
                // call has returned, so the grid appears before the per-applicant figures are
                // computed.
                BeginInvoke((Action)AktualisiereCockpitDaten);

            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void mFilterAnträge_Geändert(FilterAnträge pQuelle, FilterAnträge.GeändertEventArgs pParameter)
        {
            // Focus setzen für saubere Validierung
            mGridAnträge.Focus();
            DatenAktualisieren();
        }
        #endregion

        /// <summary>
        /// Enables the Neu button only when the highest Zeitkontrolle right among the given users
        /// exceeds 20. Bewilligen, Löschen and Ablehnen, and editing of the reason, start disabled
        /// and are turned on per row in SetzeZugriffAufAntrag.
        /// </summary>
        protected override void SetzeZugriff(List<TBenutzer> pBenutzer)
        {
            Int32 vRecht = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(pBenutzer, lBerechtigung => (int)lBerechtigung.Zeitkontrolle);
            Boolean vAnzeigen = vRecht > 20;
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Neu", vAnzeigen);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Bewilligen", false);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Löschen", false);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Ablehnen", false);
            SetzeZeilenBearbeitung(false);
        }

        private void mFilterMitarbeiter_Geändert(FilterMitarbeiter pQuelle)
        {
            // Focus setzen für saubere Validierung
            mGridAnträge.Focus();
            DatenAktualisieren();
        }

        /// <summary>
        /// The request is reloaded from the database before its bookings are shown. When no data
        /// row is active the method returns after clearing the bookings view, leaving the toolbar
        /// states as they were.
        /// </summary>
        private void mGridAnträge_AfterRowActivate(object sender, EventArgs e)
        {
            TAntrag vAntrag = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(mGridAnträge.ActiveRow);
            TSZDB.Aktualisiere(vAntrag);

            BuchungenZuAntragAnzeigen(vAntrag);

            if (vAntrag == null)
            {
                return;
            }

            List<TBenutzer> vRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);

            SetzeZugriffAufAntrag(vRelevanteMitarbeiter, vAntrag);
        }

        private void SetzeZugriffAufAntrag(List<TBenutzer> pRelevanteMitarbeiter, TAntrag pAntrag)
        {
            // Rights are checked against the specific request, using the logged-in user together
            // with the employees relevant to that user's rights.
            Int32 vRecht = (int)BcStellvertretungen.BestimmeRechtAufAntrag(pRelevanteMitarbeiter, pAntrag);

            // A right of 50 or more enables all three request actions and editing of the reason;
            // anything below disables them together.
            Boolean vZugriffMöglich = vRecht >= 50;

            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Bewilligen", vZugriffMöglich);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Löschen", vZugriffMöglich);
            FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "Ablehnen", vZugriffMöglich);

            SetzeZeilenBearbeitung(vZugriffMöglich);

        }

        /// <summary>
        /// Only the Begründung column is switched between editable and read-only; every other
        /// column keeps NoEdit from the designer, so AfterExitEditMode only has the reason to save.
        /// </summary>
        private void SetzeZeilenBearbeitung(bool pBearbeitenMöglich)
        {
            mGridAnträge.DisplayLayout.Override.AllowUpdate = pBearbeitenMöglich ? DefaultableBoolean.True : DefaultableBoolean.False;
            mGridAnträge.DisplayLayout.Bands[0].Columns["Begründung"].CellActivation = pBearbeitenMöglich ? Activation.AllowEdit : Activation.NoEdit;
            mGridAnträge.DisplayLayout.Bands[0].Columns["Begründung"].CellClickAction = pBearbeitenMöglich ? CellClickAction.EditAndSelectText : CellClickAction.RowSelect;
        }

        /// <summary>
        /// Laufzeitdaten berechnen und in die Tooltips schreiben
        /// </summary>
        private void AktualisiereCockpitDaten()
        {
            Task.Delay(1);

            TSZDB vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern;
            // Iterates a copy of the data rows, so setting tooltips does not enumerate the live
            // row collection.
            foreach (UltraGridRow vZeile in new List<UltraGridRow>(mGridAnträge.Rows.Where(r => r.IsDataRow)))
            {
                TAntrag vAntrag = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(vZeile);
                if (vAntrag != null)
                {
                    if (string.IsNullOrEmpty(vAntrag.Antragsteller.CockpitDaten))
                    {
                        CockpitDaten vDaten = BcCockpit.LiefereCockpitDaten(vTSZDB, Programm.GlobaleDaten, vAntrag.Antragsteller);

                        vAntrag.Antragsteller.CockpitDaten = BcCockpit.LiefereCockpitInfo(vDaten, Programm.GlobaleDaten.SystemEinstellungen, Properties.Resources.CockpitInfoPerGestern, Properties.Resources.CockpitInfoSaldo, Properties.Resources.CockpitInfoOffen);
                    }

                    vZeile.Cells["Antragsteller"].ToolTipText = vAntrag.Antragsteller.CockpitDaten;
                }
            }
        }

        

        /// <summary>
        /// With no request the bookings grid gets null and a generic title; otherwise it gets a
        /// copy of the request's bookings and a title built from the applicant's name and the
        /// request type.
        /// </summary>
        private void BuchungenZuAntragAnzeigen(TAntrag pAntrag)
        {
            string vAntragsteller;
            if (pAntrag == null)
            {
                vAntragsteller = Properties.Resources.Buchungen;
                mGridBuchungen.SetzeBuchungen(TSZDB, null);
            }
            else
            {
                vAntragsteller = string.Format(Properties.Resources.BuchungenZuVon, pAntrag.Antragsteller._Name, pAntrag.Art.Name);
                List<TBuchung> vBuchungen = new List<TBuchung>(pAntrag.Buchungen);

                mGridBuchungen.SetzeBuchungen(TSZDB, vBuchungen);
            }

            mGridBuchungen.SetzeTitel(vAntragsteller);
        }

        #region Symbol und Bearbeitung

        private void mGridAnträge_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            ZeileFormatieren(e.Row);
        }

        /// <summary>
        /// Picks the status symbol: Neu shows the caution image, Offen and OffenModifiziert the
        /// caution-edit image, Bewilligt the check image and Abgelehnt the stop image.
        /// </summary>
        private void ZeileFormatieren(UltraGridRow pZeile)
        {
            if (pZeile == null || pZeile.ListObject == null)
            {
                return;
            }

            // BeginUpdate and EndUpdate stop repainting while the symbol cell is set. A status
            // outside the known values throws NotSupportedException.
            mGridAnträge.BeginUpdate();

            TAntrag vAntrag = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(pZeile);
            switch (vAntrag.Status)
            {
                case TAntrag.AntragsStatus.Neu:
                    pZeile.Cells["ColSymbol"].Value = Properties.Resources.caution_32;
                    break;
                case TAntrag.AntragsStatus.Offen:
                case TAntrag.AntragsStatus.OffenModifiziert:
                    pZeile.Cells["ColSymbol"].Value = Properties.Resources.caution_edit_32;
                    break;
                case TAntrag.AntragsStatus.Bewilligt:
                    pZeile.Cells["ColSymbol"].Value = Properties.Resources.check_32;
                    break;
                case TAntrag.AntragsStatus.Abgelehnt:
                    pZeile.Cells["ColSymbol"].Value = Properties.Resources.stop_32;
                    break;
                default:
                    throw new NotSupportedException();
            }

            mGridAnträge.EndUpdate();

            // Writes the changed symbol cell back to the row's data object.
            pZeile.Update();
        }

        #endregion

        /// <summary>
        /// Every action that can change requests is followed by OnBenachrichtigung, while print
        /// preview and export only read the grid and do not notify.
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // The cache is cleared before the reload, so Aktualisieren fetches fresh data
                    // instead of reusing cached objects.
                    LöscheCache();
                    DatenAktualisieren();
                    OnBenachrichtigung();
                    break;

                case "Neu":
                    ErstelleNeuenAntrag();
                    OnBenachrichtigung();
                    break;

                case "Bewilligen":
                    BewilligeAntrag();
                    OnBenachrichtigung();
                    break;

                case "Löschen":
                    LöscheAntrag();
                    OnBenachrichtigung();
                    break;

                case "Ablehnen":
                    LehneAntragAb();
                    OnBenachrichtigung();
                    break;

                case "Druckvorschau":
                    new FormHilfsfunktionen.GridDrucker(mGridAnträge).Drucke();
                    break;

                case "Exportieren":
                    new FormHilfsfunktionen.GridDrucker(mGridAnträge).ExportiereInExcel();
                    break;
            }
        }

        /// <summary>
        /// Pending edits are saved first. The dialog works on its own context, preselected with the
        /// employee and organisational unit from the filter; on anything but OK the method returns,
        /// the context is disposed unsaved and the list is not reloaded.
        /// </summary>
        private void ErstelleNeuenAntrag()
        {
            Speichern();

            using (TSZDB vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
            {
                if (Antrag.Zeige(ParentForm, vTSZDB, mFilterMitarbeiter.SelektierterMitarbeiterId, mFilterMitarbeiter.SelektierteOrgEinheitID) != DialogResult.OK)
                {
                    return;
                }

                BcTSZDB.Speichere(vTSZDB, Programm.GlobaleDaten, true);
            }

            // The reload runs after the dialog's context is disposed, so the new request is read
            // through the panel's own context.
            DatenAktualisieren();
        }

        /// <summary>
        /// Without a reason the user is asked whether to approve anyway: Yes approves with no
        /// further confirmation, No puts the reason cell into edit mode and stops. With a reason
        /// the user confirms with OK or Cancel. Approval is done on a freshly loaded copy in a
        /// separate context and saved there.
        /// </summary>
        private void BewilligeAntrag()
        {
            // Focus setzen für saubere Validierung
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridAnträge);

            TAntrag vAntrag = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(mGridAnträge.ActiveRow);
            if (vAntrag == null)
            {
                return;
            }
            DialogResult vErgebnis;

            Boolean vWeiterMachen = true;
            if (string.IsNullOrEmpty(vAntrag.Begründung))
            {
                vErgebnis = Meldungen.ZeigeMeldungAn(ParentForm, Properties.Resources.OhneBegründungBewilligen, Properties.Resources.Antrag, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (vErgebnis == DialogResult.Yes)
                {
                    vWeiterMachen = false;
                }
                else
                {
                    mGridAnträge.ActiveCell = mGridAnträge.ActiveRow.Cells["Begründung"];
                    mGridAnträge.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }
            }

            if (vWeiterMachen)
            {
                vErgebnis = Meldungen.ZeigeMeldungAn(ParentForm, Properties.Resources.AntragBewilligt, Properties.Resources.Antrag, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            }
            else
            {
                vErgebnis = DialogResult.OK;
            }

            if (vErgebnis == DialogResult.OK)
            {
                using (TSZDB vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
                {
                    TAntrag vDatenbankAntrag = vTSZDB.tAntrag.Find(vAntrag.ID);
                    BcAntrag.AntragBewilligen(vTSZDB, vDatenbankAntrag, Programm.GlobaleDaten.AngemeldeterMitarbeiter.Id);
                    BcTSZDB.Speichere(vTSZDB, Programm.GlobaleDaten, true);
                }
            }

            // Runs even when the user cancelled, so the panel's copy of the request and the grid
            // always reflect the database afterwards.
            TSZDB.Aktualisiere(vAntrag);
            mGridAnträge.Rows.Refresh(RefreshRow.ReloadData);
        }

        private void LöscheAntrag()
        {
            // Focus setzen für saubere Validierung
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridAnträge);

            TAntrag vAntrag = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(mGridAnträge.ActiveRow);
            if (vAntrag == null)
            {
                return;
            }

            // The confirmation shows the request type and description joined by a dash.
            Boolean vFrage = Meldungen.WirklichLöschen(vAntrag.Art.Name + " - " + vAntrag.Beschreibung);
            if (!vFrage)
            {
                return;
            }

            // Deletion goes through the business layer in a separate context. Only after saving is
            // the object removed from the binding, so the list is not reloaded completely.
            // Pending changes (e.g. the status a changed booking gives its request) are saved first.
            Speichern();
            using (TSZDB vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
            {
                TAntrag vDatenbankAntrag = vTSZDB.tAntrag.Find(vAntrag.ID);
                BcAntrag.Lösche(vTSZDB, vDatenbankAntrag);
                BcTSZDB.Speichere(vTSZDB, Programm.GlobaleDaten, true);
            }

            // Only this one object leaves the binding, so the remaining rows and the user's
            // position stay in place.
            mBindungAnträge.Remove(vAntrag);
        }

        /// <summary>
        /// Same decision flow as BewilligeAntrag: an empty reason either rejects with no further
        /// question or opens the reason cell for editing, and a present reason needs OK before the
        /// rejection is saved in a separate context.
        /// </summary>
        private void LehneAntragAb()
        {
            // Focus setzen für saubere Validierung
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridAnträge);

            TAntrag vAntrag = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(mGridAnträge.ActiveRow);
            if (vAntrag == null)
            {
                return;
            }
            DialogResult vErgebnis;

            Boolean vWeiterMachen = true;
            if (string.IsNullOrEmpty(vAntrag.Begründung))
            {
                vErgebnis = Meldungen.ZeigeMeldungAn(ParentForm, Properties.Resources.OhneBegründungAblehnen, Properties.Resources.Antrag, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (vErgebnis == DialogResult.Yes)
                {
                    vWeiterMachen = false;
                }
                else
                {
                    mGridAnträge.ActiveCell = mGridAnträge.ActiveRow.Cells["Begründung"];
                    mGridAnträge.PerformAction(UltraGridAction.EnterEditMode);
                    return;
                }
            }

            if (vWeiterMachen)
            {
                vErgebnis = Meldungen.ZeigeMeldungAn(ParentForm, Properties.Resources.AntragAblehnen, Properties.Resources.Antrag, MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
            }
            else
            {
                vErgebnis = DialogResult.OK;
            }

            if (vErgebnis == DialogResult.OK)
            {
                using (TSZDB vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
                {
                    BcAntrag.AntragAblehnen(vTSZDB.tAntrag.Find(vAntrag.ID), Programm.GlobaleDaten.AngemeldeterMitarbeiter.Id);
                    BcTSZDB.Speichere(vTSZDB, Programm.GlobaleDaten, true);
                }
            }

            TSZDB.Aktualisiere(vAntrag);
            mGridAnträge.Rows.Refresh(RefreshRow.ReloadData);
        }

        #region mGridBuchungen-Methoden

        /// <summary>
        /// Each edit in the bookings grid is saved at once when its editor closes.
        /// </summary>
        private void mGridBuchungen_AfterExitEditMode(GridBuchungen2 pQuelle, GridBuchungen2.AfterExitEditModeEventArgs pParameter)
        {
            Speichern();
        }

        private void mGridBuchungen_DoppelKlick(GridBuchungen2 pQuelle, GridBuchungen2.DoppelKlickEventArgs pParameter)
        {
            mGridBuchungen.BearbeiteBuchung(pParameter.Buchung);
        }

        #endregion

        /// <summary>
        /// Only Begründung is copied onto a freshly loaded copy in a separate context and saved,
        /// because it is the only column that can be edited; the panel's copy is then refreshed
        /// from the database.
        /// </summary>
        private void mGridAnträge_AfterExitEditMode(object sender, EventArgs e)
        {
            TAntrag vAntrag = FormHilfsfunktionen.DatenObjektAusZeile<TAntrag>(mGridAnträge.ActiveRow);
            if (vAntrag == null)
            {
                return;
            }

            using (TSZDB vTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern)
            {
                vTSZDB.tAntrag.Find(vAntrag.ID).Begründung = vAntrag.Begründung;
                BcTSZDB.Speichere(vTSZDB, Programm.GlobaleDaten, true);
                TSZDB.Aktualisiere(vAntrag);
            }
        }

        /// <summary>
        /// Every component in the container is disposed on its own, and an exception from one is
        /// ignored so the rest are still disposed before the container itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                foreach (System.ComponentModel.Component vComponent in components.Components)
                {
                    try
                    {
                        vComponent.Dispose();
                    }
                    catch (Exception) { }
                }

                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
