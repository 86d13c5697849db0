/*
 * Shows a yearly overview grid of per-month booking-type values for the employees chosen in the
 * employee filter, for the year chosen in the year filter. Aktivieren builds bookings, restores
 * the grid layout, refreshes both filters and then calls DatenAktualisieren. DatenAktualisieren
 * loads records through BcTagessummen.JahresÜbersicht, relabels and sorts them, and binds them
 * through mBindungDaten. Binding raises InitializeRow, and ZeileFormatieren then highlights or
 * hides single rows using the shared mDarstellungSummen appearance. Filter changes, the
 * per-employee checkbox and the toolbar refresh all reload through DatenAktualisieren, and the
 * toolbar can also export or print the grid as shown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool {
    public class PanelJahresübersicht : PanelBasis {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// This one appearance object is assigned to every highlighted row in ZeileFormatieren, so
        /// a change to it after binding affects all of those rows at once.
        /// </summary>
        private Infragistics.Win.Appearance mDarstellungSummen;
        private System.ComponentModel.IContainer components;
        private FilterMitarbeiter mFilterMitarbeiter;
        private GroupBoxFürFilter mGruppeFilter;
        private System.Windows.Forms.BindingSource mBindungDaten;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGrid;
        private FilterJahr mFilterJahr;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor mCheckDatenProMitarbeiter;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        public PanelJahresübersicht() {
            InitializeComponent();

            // The sum appearance is cloned from the default row appearance. It therefore keeps the
            // grid's base styling and adds only bold text and a linen background.
            mDarstellungSummen = (Infragistics.Win.Appearance)mGrid.DisplayLayout.Override.RowAppearance.Clone();
            mDarstellungSummen.FontData.Bold = DefaultableBoolean.True;
            mDarstellungSummen.BackColor = Color.Linen;

            // The comparer is set once here and stays on the column, so every later sort or
            // group-by on Name uses it, including the grouping that DatenAktualisieren adds.
            mGrid.DisplayLayout.Bands[0].Columns["Name"].SortComparer = new JahresÜbersichtsDatensatzComparer();

            // The toolbar list dropdown is suppressed so that users cannot customise or hide the
            // fixed toolbar.
            mToolbarManager.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler(FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken);
        }

        internal void AuswahlListenAktualisieren() { }

        /// <summary>
        /// Bookings are built first in a separate context opened for changes. The filter and the
        /// year list are refreshed only afterwards, and data is loaded last, so that the data load
        /// sees the freshly built bookings.
        /// </summary>
        public override void Aktivieren() {
            // The change context exists only for this block and is disposed before the panel's own
            // TSZDB context is read below.
            using (var lTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern) {
                var lSindGeräteÜberfällig = BcGeräte.SindGeräteÜberfällig(lTSZDB, Programm.GlobaleDaten);
                // The employee id is read from the filter before AktualisiereDatenZeitkontrolle
                // refreshes it further down, so bookings are built for the selection the filter
                // held at that moment.
                BcBuchungen.BildeBuchungen(lTSZDB, Programm.GlobaleDaten, lSindGeräteÜberfällig, mFilterMitarbeiter.SelektierterMitarbeiterId);
            }
            // The saved grid layout is restored before any data is bound. DeAktivieren saves it
            // again when the panel is left.
            mGrid._LayoutLaden();
            var lAngemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
            // The employees relevant to the logged-in user's rights are passed to the filter,
            // which takes them through AktualisiereDatenZeitkontrolle.
            var lMitarbeiterZeitkontrolle = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(TSZDB, Programm.GlobaleDaten, lAngemeldeterMitarbeiter);
            mFilterMitarbeiter.AktualisiereDatenZeitkontrolle(lMitarbeiterZeitkontrolle);
            mFilterJahr.DatenAktualisieren();
            DatenAktualisieren();
        }

        public override void DeAktivieren() {
            mGrid._LayoutSpeichern();
            base.DeAktivieren();
        }

        /// <summary>
        /// This loads the lookup tables and the selected employees into the context ahead of time.
        /// Later Find and navigation calls can then be answered without separate queries per row.
        /// </summary>
        protected override void MachEinenPreloadDerDaten() {
            TSZDB.SucheMitarbeiter(pAktiv:null, pMitarbeiterIDs:mFilterMitarbeiter.SelektierterMitarbeiterIDs);
            TSZDB.tBuchungsArt.ToList();
            TSZDB.tOrgEinheit.ToList();
            TSZDB.tFehlerArt.ToList();
            TSZDB.tStempelFunktion.ToList();
            TSZDB.tGerät.ToList();
            TSZDB.tKostenstelle.ToList();
            TSZDB.tFeiertagsKalender.ToList();
            TSZDB.tFeiertag.ToList();
            TSZDB.tTagesprogramm.ToList();
            TSZDB.tPlantagStamm.ToList();
            // Requests are loaded for the same selected employee ids that were used for the
            // employee search above, with those ids passed as applicants.
            TSZDB.SucheAnträge(pAntragstellerIDs:mFilterMitarbeiter.SelektierterMitarbeiterIDs);
        }

        /// <summary>
        /// Rebuilds the whole grid content for the current year and employee selection. In
        /// per-employee mode it calls JahresÜbersicht once per employee and groups the rows by
        /// name. In combined mode it makes one call for all employees. Both paths then relabel,
        /// sort and bind the records and set the band caption. It is called from Aktivieren, the
        /// two filter handlers, the checkbox and the toolbar refresh.
        /// </summary>
        protected override void DatenAktualisieren() {
            try {
                // The cursor is changed inside the try, so the finally block always restores it.
                this.Cursor = Cursors.WaitCursor;
                // The year is read once, so all JahresÜbersicht calls and the caption in this pass
                // use the same year even if the filter changes meanwhile.
                var lJahr = mFilterJahr.Jahr;
                List<JahresÜbersichtsDatensatz> lDaten;
                // The checkbox chooses the mode. Checked gives one block per employee, and
                // unchecked gives one combined list.
                if(mCheckDatenProMitarbeiter.Checked) {
                    lDaten = new List<JahresÜbersichtsDatensatz>();
                    foreach(var lMitarbeiterID in mFilterMitarbeiter.SelektierterMitarbeiterIDs) {
                        // A one-element id list is passed, so each call covers exactly one
                        // employee. With three selected ids this loop makes three calls.
                        var lJahresÜbersichtsDatensätze = BcTagessummen.JahresÜbersicht(TSZDB, new List<Guid>() {lMitarbeiterID}, lJahr, Programm.GlobaleDaten);
                        // Employees with no yearly records are skipped entirely, so they get
                        // neither an entry in the list nor a marker row.
                        if(lJahresÜbersichtsDatensätze.Count <= 0) {
                            continue;
                        }
                        // A marker record of kind MitarbeiterIstAktiv with an empty booking type
                        // is appended to each employee's block. It is added before
                        // SetzeMitarbeiter runs so that it carries the employee as well.
                        lJahresÜbersichtsDatensätze.Add(new JahresÜbersichtsDatensatz(JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.MitarbeiterIstAktiv, ""));
                        var lMitarbeiter = TSZDB.tBenutzer.Find(lMitarbeiterID);
                        lJahresÜbersichtsDatensätze.ForEach(x => x.SetzeMitarbeiter(lMitarbeiter));
                        lDaten.AddRange(lJahresÜbersichtsDatensätze);

                        // Group-by mode is switched on inside the loop, so it only takes effect
                        // when at least one employee returned data. If none did, the grid keeps
                        // whatever view style it had last.
                        this.mGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.OutlookGroupBy;
                        this.mGrid.DisplayLayout.Override.GroupByRowHotTrackAppearance = mGrid.DisplayLayout.Override.GroupByRowAppearance;
                        // This groups the rows by employee name. The
                        // JahresÜbersichtsDatensatzComparer set in the constructor decides the
                        // order of the groups.
                        this.mGrid.DisplayLayout.Bands[0].SortedColumns.Add("Name", false, true);
                    }
                }
                else {
                    lDaten = BcTagessummen.JahresÜbersicht(TSZDB, mFilterMitarbeiter.SelektierterMitarbeiterIDs, lJahr, Programm.GlobaleDaten);
                    // In the combined view all selected employees go through a single call.
                    // Grouping is turned off and the name column is hidden because the rows are
                    // not split per person.
                    this.mGrid.DisplayLayout.ViewStyleBand = ViewStyleBand.Vertical;
                    this.mGrid.DisplayLayout.Bands[0].Columns["Name"].Hidden = true;
                }

                // The labels must be set before sorting and binding. Binding raises InitializeRow,
                // and ZeileFormatieren reads the record kind at that point.
                lDaten.ForEach(x => SetzeBezeichnungSumme(x));
                // Rows are ordered by kind and then by the booking-type text. This text was
                // already rewritten by SetzeBezeichnungSumme, so any sum label that was added
                // affects where the row sorts within its kind.
                this.mBindungDaten.DataSource = lDaten.OrderBy(x => x.Art).ThenBy(x => x.BuchungsArt).ToList();
                // DataBind raises InitializeRow for the bound rows, and each of those rows goes
                // through ZeileFormatieren.
                this.mGrid.DataBind();

                AuswahlListenAktualisieren();

                // The caption names the employee only when exactly one is selected. If a unit is
                // selected, its name is used. In every other case, including an unknown unit id,
                // only the year is shown.
                if(this.mFilterMitarbeiter.SelektierterMitarbeiterIDs.Count == 1) {
                    var lMitarbeiter = TSZDB.tBenutzer.Find(mFilterMitarbeiter.SelektierterMitarbeiterIDs[0]);
                    // If the id is not found, lMitarbeiter is null and string.Format inserts an
                    // empty string where the name would go.
                    mGrid.DisplayLayout.Bands[0].Header.Caption = string.Format(Properties.Resources.JahresübersichtFür, lMitarbeiter?._Name, lJahr);
                }
                else if(this.mFilterMitarbeiter.SelektierteOrgEinheitID != null && this.mFilterMitarbeiter.SelektierteOrgEinheitID != Guid.Empty) {
                    var lOrgEinheit = TSZDB.SucheOrgEinheiten(pID:this.mFilterMitarbeiter.SelektierteOrgEinheitID).FirstOrDefault();
                    if(lOrgEinheit == null) {
                        mGrid.DisplayLayout.Bands[0].Header.Caption = string.Format(Properties.Resources.JahresübersichtJahr, lJahr);
                    }
                    else {
                        mGrid.DisplayLayout.Bands[0].Header.Caption = string.Format(Properties.Resources.JahresübersichtFür, lOrgEinheit?.Name, lJahr);
                    }
                }
                else {
                    mGrid.DisplayLayout.Bands[0].Header.Caption = string.Format(Properties.Resources.JahresübersichtJahr, lJahr);
                }
            }
            finally {
                this.Cursor = Cursors.Default;
                // This runs in finally, so the wait cursor is reset and stale selections are
                // cleared even when loading throws.
                this.mGrid.Selected.Rows.Clear();
            }
        }

        /// <summary>
        /// Soll, Saldo and Ist rows take their whole label from the resources by kind. Summen rows
        /// keep their booking type and wrap it in the sum format. All other kinds are left
        /// unchanged.
        /// </summary>
        private static void SetzeBezeichnungSumme(JahresÜbersichtsDatensatz pDatensatz) {
            switch(pDatensatz.Art) {
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSoll:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSaldo:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitIst:
                    // The text that JahresÜbersicht supplied is replaced entirely, so these rows
                    // show only the kind-specific label.
                    pDatensatz.BuchungsArt = Resx.String(pDatensatz.Art);
                    break;
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSummen:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSollUndSummen:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSaldoUndSummen:
                    // The existing booking-type text is passed as the format argument, so it is
                    // kept inside the sum label rather than replaced.
                    pDatensatz.BuchungsArt = string.Format(Properties.Resources.JahresübersichtSumme, pDatensatz.BuchungsArt);
                    break;
            }
        }

        /// <summary>
        /// Makes the first visible row active and selects the first row of the collection. Does
        /// nothing when the grid has no rows.
        /// </summary>
        public void SelektiereErstenEintrag() {
            if(this.mGrid.Rows.Count > 0) {
                mGrid.ActiveRow = mGrid.Rows.GetRowAtVisibleIndex(0);
                mGrid.Rows[0].Selected = true;
            }
        }

        private void mButtonRefresh_Click(object sender, EventArgs e) {
            DatenAktualisieren();
        }

        /// <summary>
        /// Every committed row change is written at once through Speichern.
        /// </summary>
        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e) {
            this.Speichern();
        }

        /// <summary>
        /// Wired to the filter's Geändert event in InitializeComponent. The source argument is not
        /// used.
        /// </summary>
        private void mFilterMitarbeiter_Geändert(FilterMitarbeiter pQuelle) {
            mGrid.Focus();
            DatenAktualisieren();
        }

        private void mFilterJahr_Geändert(FilterJahr pQuelle, FilterJahr.GeändertEventArgs pParameter) {
            mGrid.Focus();
            DatenAktualisieren();
        }

        /// <summary>
        /// Wired to mGrid.InitializeRow in InitializeComponent, so it runs for every row the grid
        /// initialises.
        /// </summary>
        private void mGridAnträge_InitializeRow(object sender, InitializeRowEventArgs e) {
            ZeileFormatieren(e.Row);
        }

        /// <summary>
        /// This runs for every row during data binding. It highlights sum-like rows and hides empty
        /// ones.
        /// </summary>
        private void ZeileFormatieren(UltraGridRow pZeile) {
            // Rows without a bound list object, such as group-by rows, are left unformatted.
            if(pZeile?.ListObject == null) {
                return;
            }
            // BeginUpdate and EndUpdate bracket the appearance and visibility changes, so the grid
            // repaints once per row instead of after each change.
            mGrid.BeginUpdate();

            // The bound JahresÜbersichtsDatensatz is taken from the row. The null check above
            // ensures a list object is present.
            var lDatensatz = pZeile.DatenObjektAusZeile<JahresÜbersichtsDatensatz>();

            switch(lDatensatz.Art) {
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSoll:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSaldo:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitIst:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSummen:
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSaldoUndSummen:
                    // These kinds always get the highlight and are never hidden here, whatever
                    // their month values are.
                    pZeile.Appearance = mDarstellungSummen;
                    break;
                // Plain booking-type rows keep the default row appearance. Kinds without a case,
                // such as the MitarbeiterIstAktiv marker, fall through unchanged.
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.Buchungsart:
                    break;
                // A Soll-and-sum row is hidden when all twelve months and the year total are
                // empty. Its highlight is still set so that it looks right if it becomes visible
                // again.
                case JahresÜbersichtsDatensatz.JahresÜbersichtsDatensatzArtWert.BuchungsartMitSollUndSummen:
                    // Null and empty strings both count as empty. For example, a row with all
                    // months blank but Jahr set to a value stays visible, while a row with all
                    // thirteen fields blank is hidden.
                    pZeile.Hidden = string.IsNullOrEmpty(lDatensatz.Jan) 
                                    && string.IsNullOrEmpty(lDatensatz.Feb) 
                                    && string.IsNullOrEmpty(lDatensatz.Mar) 
                                    && string.IsNullOrEmpty(lDatensatz.Apr) 
                                    && string.IsNullOrEmpty(lDatensatz.Mai) 
                                    && string.IsNullOrEmpty(lDatensatz.Jun) 
                                    && string.IsNullOrEmpty(lDatensatz.Jul) 
                                    && string.IsNullOrEmpty(lDatensatz.Aug) 
                                    && string.IsNullOrEmpty(lDatensatz.Sep) 
                                    && string.IsNullOrEmpty(lDatensatz.Okt) 
                                    && string.IsNullOrEmpty(lDatensatz.Nov) 
                                    && string.IsNullOrEmpty(lDatensatz.Dez)
                                    && string.IsNullOrEmpty(lDatensatz.Jahr);
                    pZeile.Appearance = mDarstellungSummen;
                    break;
            }

            mGrid.EndUpdate();
            pZeile.Update();
        }

        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e) {
            // The keys match the ButtonTool keys created in InitializeComponent. Any other key
            // falls to the default case and does nothing.
            switch(e.Tool.Key) {
                case "Aktualisieren":
                    // Only the toolbar refresh clears the cache before reloading. Filter changes
                    // and the checkbox reuse the cached data.
                    LöscheCache();
                    DatenAktualisieren();
                    break;
                case "Exportieren":
                    // Export and print preview work on the grid as it is currently shown, so
                    // hidden rows and the grouping carry over into the output.
                    new FormHilfsfunktionen.GridDrucker(mGrid).ExportiereInExcel(null, true);
                    break;
                case "Druckvorschau":
                    new FormHilfsfunktionen.GridDrucker(mGrid).Drucke(true, true);
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Toggling the checkbox switches between the per-employee and combined views through a
        /// full reload. Like a filter change, it does not clear the cache.
        /// </summary>
        private void mCheckDatenProMitarbeiter_CheckedChanged(object sender, EventArgs e) {
            this.DatenAktualisieren();
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                // Each component is disposed separately and any exceptions are ignored, so one
                // failing component does not stop the others or the base dispose.
                foreach(System.ComponentModel.IComponent lComponent in this.components.Components) {
                    try {
                        lComponent.Dispose();
                    }
                    catch(Exception) { }
                }
                // The container is disposed after its components have been disposed one by one in
                // the loop.
                components.Dispose();
            }
            // The base dispose runs in every case, including when disposing is false.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the panel layout. The grid band has twenty columns whose keys must match the
        /// properties of JahresÜbersichtsDatensatz bound via mBindungDaten. NewColumnLoadStyle.Hide
        /// keeps any other property out of view. Name is shown first, BuchungsArt follows, Jan to
        /// Dez take positions five to sixteen and Jahr takes seventeen. Art, Monate, _Monate,
        /// MitarbeiterID and MitarbeiterIstAktiv are hidden. Group rows start expanded and cannot
        /// be collapsed, and group-by columns are hidden. The three toolbar keys defined here are
        /// the ones mToolbarManager_ToolClick switches on.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelJahresübersicht));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("JahresÜbersichtsDatensatz", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Art");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Monate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_Monate");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BuchungsArt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Jahr");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Jan");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Feb");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mar");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Apr");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Mai");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Jun");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Jul");
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aug");
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Sep");
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Okt");
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nov");
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Dez");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, true);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MitarbeiterID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MitarbeiterIstAktiv");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Exportieren");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Druckvorschau");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            this.mGruppeFilter = new GroupBoxFürFilter();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.mCheckDatenProMitarbeiter = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.mFilterJahr = new FilterJahr();
            this.mFilterMitarbeiter = new FilterMitarbeiter();
            this.mGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindungDaten = new System.Windows.Forms.BindingSource(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).BeginInit();
            this.mGruppeFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCheckDatenProMitarbeiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungDaten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            resources.ApplyResources(this.Details, "Details");
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.Details.Controls.Add(this.mGrid);
            this.Details.Controls.Add(this.mGruppeFilter);
            // 
            // mGruppeFilter
            // 
            resources.ApplyResources(this.mGruppeFilter, "mGruppeFilter");
            this.mGruppeFilter.ContentPadding.Bottom = 5;
            this.mGruppeFilter.ContentPadding.Left = 5;
            this.mGruppeFilter.ContentPadding.Right = 5;
            this.mGruppeFilter.ContentPadding.Top = 5;
            this.mGruppeFilter.Controls.Add(this.ultraLabel1);
            this.mGruppeFilter.Controls.Add(this.mCheckDatenProMitarbeiter);
            this.mGruppeFilter.Controls.Add(this.mFilterJahr);
            this.mGruppeFilter.Controls.Add(this.mFilterMitarbeiter);
            this.mGruppeFilter.Name = "mGruppeFilter";
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // mCheckDatenProMitarbeiter
            // 
            resources.ApplyResources(this.mCheckDatenProMitarbeiter, "mCheckDatenProMitarbeiter");
            this.mCheckDatenProMitarbeiter.Name = "mCheckDatenProMitarbeiter";
            this.mCheckDatenProMitarbeiter.CheckedChanged += new System.EventHandler(this.mCheckDatenProMitarbeiter_CheckedChanged);
            // 
            // mFilterJahr
            // 
            resources.ApplyResources(this.mFilterJahr, "mFilterJahr");
            this.mFilterJahr.Name = "mFilterJahr";
            this.mFilterJahr.Geändert += new FilterJahr.GeändertEventHandler<FilterJahr.GeändertEventArgs>(this.mFilterJahr_Geändert);
            // 
            // mFilterMitarbeiter
            // 
            this.mFilterMitarbeiter._NurAktiveMitarbeiter = false;
            this.mFilterMitarbeiter._Verwendung = AuswahlMitarbeiter.AnwendungWert.FilterZeitkontrolle;
            resources.ApplyResources(this.mFilterMitarbeiter, "mFilterMitarbeiter");
            this.mFilterMitarbeiter.Name = "mFilterMitarbeiter";
            this.mFilterMitarbeiter.Geändert += new FilterMitarbeiter.GeändertEventHandler(this.mFilterMitarbeiter_Geändert);
            // 
            // mGrid
            // 
            resources.ApplyResources(this.mGrid, "mGrid");
            this.mGrid.DataSource = this.mBindungDaten;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn4.Header, "ultraGridColumn4.Header");
            ultraGridColumn4.Header.VisiblePosition = 4;
            ultraGridColumn4.MinWidth = 175;
            ultraGridColumn4.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn4.Width = 175;
            ultraGridColumn4.ForceApplyResources = "Header";
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn5.CellAppearance = appearance1;
            ultraGridColumn5.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn5.Header.Appearance = appearance2;
            resources.ApplyResources(ultraGridColumn5.Header, "ultraGridColumn5.Header");
            ultraGridColumn5.Header.VisiblePosition = 17;
            ultraGridColumn5.MinWidth = 50;
            ultraGridColumn5.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn5.Width = 80;
            ultraGridColumn5.ForceApplyResources = "Header";
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn6.CellAppearance = appearance3;
            ultraGridColumn6.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn6.Header.Appearance = appearance4;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.MinWidth = 50;
            ultraGridColumn6.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn6.Width = 100;
            resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn6.Header");
            ultraGridColumn6.ForceApplyResources = "Header";
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance5, "appearance5");
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.None;
            ultraGridColumn7.CellAppearance = appearance5;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn7.Header.Appearance = appearance6;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.MinWidth = 50;
            ultraGridColumn7.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn7.Width = 100;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn7.Header");
            ultraGridColumn7.ForceApplyResources = "Header";
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn8.CellAppearance = appearance7;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridColumn8.Header.Appearance = appearance8;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.MinWidth = 50;
            ultraGridColumn8.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn8.Width = 100;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.ForceApplyResources = "Header";
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance9, "appearance9");
            ultraGridColumn9.CellAppearance = appearance9;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance10, "appearance10");
            ultraGridColumn9.Header.Appearance = appearance10;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridColumn9.MinWidth = 50;
            ultraGridColumn9.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn9.Width = 100;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance11, "appearance11");
            ultraGridColumn10.CellAppearance = appearance11;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance12, "appearance12");
            ultraGridColumn10.Header.Appearance = appearance12;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 9;
            ultraGridColumn10.MinWidth = 50;
            ultraGridColumn10.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn10.Width = 100;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance13, "appearance13");
            ultraGridColumn11.CellAppearance = appearance13;
            ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance14, "appearance14");
            ultraGridColumn11.Header.Appearance = appearance14;
            ultraGridColumn11.Header.VisiblePosition = 10;
            ultraGridColumn11.MinWidth = 50;
            ultraGridColumn11.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn11.Width = 100;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn11.Header");
            ultraGridColumn11.ForceApplyResources = "Header";
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance15, "appearance15");
            ultraGridColumn12.CellAppearance = appearance15;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance16, "appearance16");
            ultraGridColumn12.Header.Appearance = appearance16;
            ultraGridColumn12.Header.VisiblePosition = 11;
            ultraGridColumn12.MinWidth = 50;
            ultraGridColumn12.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn12.Width = 100;
            resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn12.Header");
            ultraGridColumn12.ForceApplyResources = "Header";
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance17, "appearance17");
            ultraGridColumn13.CellAppearance = appearance17;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance18, "appearance18");
            ultraGridColumn13.Header.Appearance = appearance18;
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.MinWidth = 50;
            ultraGridColumn13.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn13.Width = 100;
            resources.ApplyResources(ultraGridColumn13.Header, "ultraGridColumn13.Header");
            ultraGridColumn13.ForceApplyResources = "Header";
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance19, "appearance19");
            ultraGridColumn14.CellAppearance = appearance19;
            ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance20, "appearance20");
            ultraGridColumn14.Header.Appearance = appearance20;
            ultraGridColumn14.Header.VisiblePosition = 13;
            ultraGridColumn14.MinWidth = 50;
            ultraGridColumn14.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn14.Width = 100;
            resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn14.Header");
            ultraGridColumn14.ForceApplyResources = "Header";
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance21, "appearance21");
            ultraGridColumn15.CellAppearance = appearance21;
            ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance22, "appearance22");
            ultraGridColumn15.Header.Appearance = appearance22;
            resources.ApplyResources(ultraGridColumn15.Header, "ultraGridColumn15.Header");
            ultraGridColumn15.Header.VisiblePosition = 14;
            ultraGridColumn15.MinWidth = 50;
            ultraGridColumn15.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn15.Width = 100;
            ultraGridColumn15.ForceApplyResources = "Header";
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance23, "appearance23");
            ultraGridColumn16.CellAppearance = appearance23;
            ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance24, "appearance24");
            ultraGridColumn16.Header.Appearance = appearance24;
            ultraGridColumn16.Header.VisiblePosition = 15;
            ultraGridColumn16.MinWidth = 50;
            ultraGridColumn16.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn16.Width = 100;
            resources.ApplyResources(ultraGridColumn16.Header, "ultraGridColumn16.Header");
            ultraGridColumn16.ForceApplyResources = "Header";
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance25, "appearance25");
            ultraGridColumn17.CellAppearance = appearance25;
            ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance26, "appearance26");
            ultraGridColumn17.Header.Appearance = appearance26;
            resources.ApplyResources(ultraGridColumn17.Header, "ultraGridColumn17.Header");
            ultraGridColumn17.Header.VisiblePosition = 16;
            ultraGridColumn17.MinWidth = 50;
            ultraGridColumn17.SortIndicator = Infragistics.Win.UltraWinGrid.SortIndicator.Disabled;
            ultraGridColumn17.Width = 100;
            ultraGridColumn17.ForceApplyResources = "Header";
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn18.Header.VisiblePosition = 0;
            ultraGridColumn18.Width = 223;
            ultraGridColumn19.Header.VisiblePosition = 18;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 19;
            ultraGridColumn20.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.GroupByColumnsHidden = Infragistics.Win.DefaultableBoolean.True;
            ultraGridBand1.Override.GroupByRowDescriptionMask = resources.GetString("resource.GroupByRowDescriptionMask");
            ultraGridBand1.Override.GroupByRowExpansionStyle = Infragistics.Win.UltraWinGrid.GroupByRowExpansionStyle.Disabled;
            ultraGridBand1.Override.GroupByRowInitialExpansionState = Infragistics.Win.UltraWinGrid.GroupByRowInitialExpansionState.Expanded;
            ultraGridBand1.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ExtendFirstColumn;
            ultraGridBand1.Override.RowSelectorStyle = Infragistics.Win.HeaderStyle.Standard;
            this.mGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGrid.DisplayLayout.GroupByBox.Hidden = true;
            this.mGrid.DisplayLayout.InterBandSpacing = 10;
            this.mGrid.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGrid.DisplayLayout.MaxBandDepth = 1;
            this.mGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.mGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGrid.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGrid.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
            this.mGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.mGrid.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGrid.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            this.mGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            appearance27.FontData.BoldAsString = resources.GetString("resource.BoldAsString");
            appearance27.FontData.ItalicAsString = resources.GetString("resource.ItalicAsString");
            appearance27.FontData.StrikeoutAsString = resources.GetString("resource.StrikeoutAsString");
            appearance27.FontData.UnderlineAsString = resources.GetString("resource.UnderlineAsString");
            resources.ApplyResources(appearance27, "appearance27");
            this.mGrid.DisplayLayout.Override.GroupByRowAppearance = appearance27;
            this.mGrid.DisplayLayout.Override.GroupByRowPadding = 4;
            this.mGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGrid.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.mGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGrid.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGrid.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.mGrid.Name = "mGrid";
            this.mGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridAnträge_InitializeRow);
            this.mGrid.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
            // 
            // mBindungDaten
            // 
            this.mBindungDaten.DataSource = typeof(JahresÜbersichtsDatensatz);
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
            resources.ApplyResources(ultraToolbar1, "ultraToolbar1");
            buttonTool5.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool5,
            buttonTool6});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance28, "appearance28");
            appearance28.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance28;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance29.Image = Properties.Resources.refresh_32;
            resources.ApplyResources(appearance29, "appearance29");
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance30.Image = Properties.Resources.excel;
            resources.ApplyResources(appearance30, "appearance30");
            buttonTool3.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            resources.ApplyResources(buttonTool3.SharedPropsInternal, "buttonTool3.SharedPropsInternal");
            buttonTool3.ForceApplyResources = "SharedPropsInternal";
            appearance31.Image = Properties.Resources.print_32;
            resources.ApplyResources(appearance31, "appearance31");
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool3,
            buttonTool4});
            this.mToolbarManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.mToolbarManager_ToolClick);
            // 
            // _PanelBasis_Toolbars_Dock_Area_Top
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Top, "_PanelBasis_Toolbars_Dock_Area_Top");
            this._PanelBasis_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PanelBasis_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Top.Name = "_PanelBasis_Toolbars_Dock_Area_Top";
            this._PanelBasis_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Bottom
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Bottom, "_PanelBasis_Toolbars_Dock_Area_Bottom");
            this._PanelBasis_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Bottom.Name = "_PanelBasis_Toolbars_Dock_Area_Bottom";
            this._PanelBasis_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Left
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Left, "_PanelBasis_Toolbars_Dock_Area_Left");
            this._PanelBasis_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PanelBasis_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Left.Name = "_PanelBasis_Toolbars_Dock_Area_Left";
            this._PanelBasis_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManager;
            // 
            // _PanelBasis_Toolbars_Dock_Area_Right
            // 
            resources.ApplyResources(this._PanelBasis_Toolbars_Dock_Area_Right, "_PanelBasis_Toolbars_Dock_Area_Right");
            this._PanelBasis_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PanelBasis_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PanelBasis_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PanelBasis_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PanelBasis_Toolbars_Dock_Area_Right.Name = "_PanelBasis_Toolbars_Dock_Area_Right";
            this._PanelBasis_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManager;
            // 
            // PanelJahresübersicht
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelJahresübersicht";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mGruppeFilter)).EndInit();
            this.mGruppeFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCheckDatenProMitarbeiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungDaten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
