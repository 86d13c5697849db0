/*
 * Shows orders in an editable grid bound to a BindingSource. The list comes from a query picked by
 * the active/inactive/all filter dropdown. Toolbar tools add, edit, delete or refresh orders, or
 * print order sheets for the selected rows. Editing a data row is gated by mBearbeitenAktiv:
 * AuftragBearbeiten sets it, and every activation of a data row clears it. Cell edits are checked
 * in BeforeCellUpdate. A committed row is checked again in AfterRowUpdate, then saved and
 * reloaded. The Orgeinheiten column uses one multi-select dropdown for all rows, synced per row in
 * InitializeRow and written back in AfterCellUpdate.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Funktionen;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    /// <summary>
    /// Speichern, GridAktualisieren, LöscheCache, TSZDB and Details are not defined here, so they
    /// come from the base class.
    /// </summary>
    public class PanelAufträge : PanelBasis
    {
        /// <summary>
        /// These keys must equal the column keys built in InitializeComponent; AuftragBearbeiten
        /// and BeforeCellUpdate look the cells up by them.
        /// </summary>
        private const string mGridSpaltenKeyAuftragsnummer = "Auftragsnummer";
        private const string mGridSpaltenKeyBezeichnung = "Bezeichnung";

        /// <summary>
        /// True only from AuftragBearbeiten until the next activation of a data row; while it is
        /// false, BeforeEnterEditMode cancels every edit of a data row.
        /// </summary>
        private bool mBearbeitenAktiv;

        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridAufträge;
        private System.Windows.Forms.BindingSource mBindingSourceAufträge;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Hosted in the toolbar through the "Container" tool. Its SelectedIndex chooses the query
        /// in DatenAktualisieren.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAnzeigeFilter;
        /// <summary>
        /// One editor instance serves every Orgeinheiten cell, so its marked entries only describe
        /// the row handled last.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl mDropDonOrgeinheiten;

        public PanelAufträge()
        {
            InitializeComponent();
        }

        public override void Aktivieren()
        {
            // Restores the user's saved grid layout each time the panel is shown. DeAktivieren
            // stores it again.
            UltraGridExtensions._LayoutLaden(mGridAufträge);
            base.Aktivieren();
        }

        public override void DeAktivieren()
        {
            UltraGridExtensions._LayoutSpeichern(mGridAufträge);
            base.DeAktivieren();
        }

        /// <summary>
        /// Order matters: the Orgeinheiten editor is attached before the filter is set and the grid
        /// refreshed, so rows initialized later already resolve it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridAufträge);
            UltraGridExtensions._AktiviereZeilenfilter(mGridAufträge);

            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;

            // DropDown mit Orgeinheiten erstellen
            mDropDonOrgeinheiten.ValueList = OrgEinheitenValueListe.ErzeugeOEValueListe(TSZDB);
            // The Orgeinheiten column gets the dropdown at runtime, filled from the database with
            // the current organisational units.
            mGridAufträge.DisplayLayout.Bands[0].Columns["Orgeinheiten"].EditorComponent = mDropDonOrgeinheiten;
            // Cells whose order has no organisational unit show the Keine resource text instead of
            // an empty cell.
            mGridAufträge.DisplayLayout.Bands[0].Columns["Orgeinheiten"].NullText = Resources.Keine;

            // InitializeRow casts this column's resolved editor and uses it without a null check,
            // so the editor must be assigned before any data loads.
            InitalisiereFilter();
            GridAktualisieren(mGridAufträge);
        }

        private void InitalisiereFilter()
        {
            // Index 0 is the active-orders case in DatenAktualisieren, so the panel starts with
            // only active orders.
            mDropDownAnzeigeFilter.SelectedIndex = 0;
        }

        /// <summary>
        /// Each call replaces the whole bound list with a fresh query result, then makes the grid
        /// reload its rows, which raises InitializeRow for each of them. Unsaved grid state of the
        /// old objects is dropped.
        /// </summary>
        protected override void DatenAktualisieren()
        {
            List<TAuftrag> auftragsListe;
            // The indices follow the order of the three entries in mDropDownAnzeigeFilter. A new
            // entry needs a case here, or it ends in the exception.
            switch (mDropDownAnzeigeFilter.SelectedIndex)
            {
                case 0: // Aktive Aufträge
                    // The overload with a bool selects by the Aktiv flag (true here, false below);
                    // the one without it returns every order.
                    auftragsListe = TSZDBEx.SucheAufträge(TSZDB, true);
                    break;
                case 1: // Inaktive Aufträge
                    auftragsListe = TSZDBEx.SucheAufträge(TSZDB, false);
                    break;
                case 2: // alle Aufträge
                    auftragsListe = TSZDBEx.SucheAufträge(TSZDB);
                    break;
                default:
                    // Any index outside 0 to 2 ends here, for example -1 when nothing is selected.
                    throw new NotImplementedException($"Unbekannte Filter-Option {mDropDownAnzeigeFilter.Text}!");
            }
            mBindingSourceAufträge.DataSource = auftragsListe;
            mGridAufträge.Rows.Refresh(RefreshRow.ReloadData);
        }

        /// <summary>
        /// Started from the Bearbeiten tool, a double-click, or the end of AuftragHinzufügen;
        /// without an active row nothing happens.
        /// </summary>
        private void AuftragBearbeiten()
        {
            if (mGridAufträge.ActiveRow == null) { return; }

            UltraGridRow ausgewählteZeile = mGridAufträge.ActiveRow;
            // Activates the Auftragsnummer cell first, so editing always starts in that column.
            mGridAufträge.ActiveCell = ausgewählteZeile.Cells[mGridSpaltenKeyAuftragsnummer];
            mGridAufträge.PerformAction(UltraGridAction.ActivateCell);

            // The flag must be set before EnterEditMode; otherwise mGrid_BeforeEnterEditMode
            // cancels the edit.
            mBearbeitenAktiv = true;
            mGridAufträge.PerformAction(UltraGridAction.EnterEditMode);
        }

        private void AuftragLöschen()
        {
            if (mGridAufträge.ActiveRow == null) { return; }

            // Returns null for rows without a TAuftrag behind them, such as the filter row, and
            // the method then stops.
            TAuftrag zuLöschenderAuftrag = FormHilfsfunktionen.DatenObjektAusZeile<TAuftrag>(mGridAufträge.ActiveRow);
            if (zuLöschenderAuftrag == null) { return; }

            // Only a confirmed deletion is carried out; on cancel nothing changes.
            if (Meldungen.WirklichLöschen(zuLöschenderAuftrag.Bezeichnung, zuLöschenderAuftrag.Aktiv))
            {
                BcAuftrag.Lösche(TSZDB, zuLöschenderAuftrag);
                // Order matters: save the deletion, reload the list from the database, then
                // refresh the grid.
                Speichern();
                DatenAktualisieren();
                GridAktualisieren(mGridAufträge);
            }
        }

        private void AuftragHinzufügen()
        {
            // Clearing the active row first makes the later assignment to the new row a real
            // activation. BeforeRowActivate then runs for it before AuftragBearbeiten sets the
            // flag again.
            mGridAufträge.ActiveRow = null;
            // The created order is checked below before anything is saved or bound.
            TAuftrag auftrag = BcAuftrag.ErzeugeNeuenAuftrag(TSZDB);

            // Prüfen, ob der neue Auftrag eine gültige Auftragsnummer hat.
            // Falls die Nummer ungültig ist oder es schon einen Auftrag mit dieser Nummer gibt, muss zunächst die Auftragsnummer geändert werden.
            if (BcAuftrag.ExistiertAuftragsnummer(TSZDB, auftrag.Auftragsnummer))
            {
                Meldungen.ZeigeMeldungAn(
                    ParentForm,
                    String.Format(Resources.AuftragNummerDoppelt, auftrag.Auftragsnummer),
                    Resources.Auftrag,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);
                // A new order whose number already exists is discarded again, before anything is
                // saved or shown in the grid.
                BcAuftrag.Lösche(TSZDB, auftrag);
                return;
            }

            // The new order is saved before it is added to the binding source, so the row the grid
            // shows is already stored.
            Speichern();
            // Add returns the index in the bound list. GetRowWithListIndex maps it to the grid
            // row, whatever the current sort order is.
            int listIndex = mBindingSourceAufträge.Add(auftrag);
            var row = mGridAufträge.Rows.GetRowWithListIndex(listIndex);
            // This activation raises BeforeRowActivate, which reloads the order and clears
            // mBearbeitenAktiv. AuftragBearbeiten below sets the flag again, so the new row opens
            // in edit mode.
            mGridAufträge.ActiveRow = row;
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridAufträge);
            AuftragBearbeiten();
        }

        /// <summary>
        /// Builds the order sheet report for the selected rows plus the active row and shows it
        /// modally.
        /// </summary>
        private void ErstelleReportAuftragsblätter()
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                List<TAuftrag> auftrage = new List<TAuftrag>();
                // With extended row selection, several rows can be selected; rows without an order
                // object are skipped.
                foreach(UltraGridRow row in mGridAufträge.Selected.Rows)
                {
                    TAuftrag Auftrag = FormHilfsfunktionen.DatenObjektAusZeile<TAuftrag>(row);
                    if (Auftrag != null)
                    {
                        auftrage.Add(Auftrag);
                    }
                }

                // The active row is printed even if it is not selected. Contains keeps it from
                // being added twice when it is also selected. With no selection and no active row,
                // an empty list goes to the report.
                TAuftrag auf = FormHilfsfunktionen.DatenObjektAusZeile<TAuftrag>(mGridAufträge.ActiveRow);
                if (auf != null && !auftrage.Contains(auf))
                {
                    auftrage.Add(auf);
                }
                // The list and the program's global data are passed to the report factory; the
                // preview form blocks until closed.
                BerichtVorschau bvForm = BerichtVorschau.Neu(FacBerichte.LiefereAuftragsblätterBericht(auftrage, Programm.GlobaleDaten), null);
                bvForm.ShowDialog(ParentForm);
            }
            finally
            {
                // Runs also when building or showing the report throws, so the wait cursor never
                // stays on.
                Cursor = Cursors.Default;
            }
        }
        #region Events

        /// <summary>
        /// Raised after the grid has written the edited values into the bound TAuftrag; only then
        /// is the whole row checked.
        /// </summary>
        private void mGridAufträge_AfterRowUpdate(object sender, RowEventArgs e)
        {
            TAuftrag auftrag = FormHilfsfunktionen.DatenObjektAusZeile<TAuftrag>(e.Row);

            if (BcAuftrag.SindAngabenGültig(auftrag))
            {
                Speichern();
                // The reload rebuilds all rows from the database, so the saved row is shown with
                // its stored values.
                DatenAktualisieren();
            }
            else
            {
                Meldungen.ZeigeMeldungAn(
                    ParentForm,
                    Resources.AuftragPflichtfelder,
                    Resources.Auftrag,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation);

                // Invalid values are not saved. The row stays active so the user can correct the
                // required fields.
                mGridAufträge.ActiveRow = e.Row;
            }
        }

        private void mGridAufträge_Error(object sender, ErrorEventArgs e)
        {
            // Grid data errors are shown through the shared exception handler.
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGridAufträge_Click(object sender, EventArgs e)
        {
            // Hands the click with its mouse data to the shared grid helper.
            FormHilfsfunktionen.GridClick(mGridAufträge, (MouseEventArgs)e);
        }

        /// <summary>
        /// e.Cancel rejects a single cell change and the cell keeps its previous value; other
        /// columns pass unchecked. Example: typing "  " into Bezeichnung is blank under
        /// IsNullOrWhiteSpace and is cancelled.
        /// </summary>
        private void mGridAufträge_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Values typed into the filter row are filter criteria, not order data, so they are
            // not checked.
            if (e.Cell.Row.IsFilterRow)
            {
                return;
            }

            UltraGridColumn spalte = e.Cell.Column;

            if (spalte.Key == mGridSpaltenKeyAuftragsnummer)
            {
                // A null value counts as blank in the check below.
                string wert = (string)e.NewValue;

                // Auftragsnummer darf nicht leer sein...
                if (String.IsNullOrWhiteSpace(wert))
                {
                    Meldungen.ZeigeMeldungAn(ParentForm,
                                             Resources.AuftragNummerUngültig,
                                             Resources.Auftrag,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    return;
                }

                // An unchanged or duplicate number is rejected, and the cell keeps its old value.
                if (BcAuftrag.ExistiertAuftragsnummer(TSZDB, wert))
                {
                    Meldungen.ZeigeMeldungAn(ParentForm,
                                             String.Format(Resources.AuftragNummerDoppelt, wert),
                                             Resources.Auftrag,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                    return;
                }
            }
            else if (spalte.Key == mGridSpaltenKeyBezeichnung)
            {
                // Bezeichnung darf nicht leer sein...
                if (String.IsNullOrWhiteSpace((string)e.NewValue))
                {
                    Meldungen.ZeigeMeldungAn(ParentForm,
                                             Resources.AuftragBezeichnungUngültig,
                                             Resources.Auftrag,
                                             MessageBoxButtons.OK,
                                             MessageBoxIcon.Exclamation);
                    e.Cancel = true;
                }
            }
        }

        private void mGridAufträge_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // The double-click opens the row the same way as the Bearbeiten tool.
            AuftragBearbeiten();
        }

        /// <summary>
        /// Runs for each row when it is created or reinitialized, for example after the reload in
        /// DatenAktualisieren.
        /// </summary>
        private void mGridAufträge_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            TAuftrag auftrag = FormHilfsfunktionen.DatenObjektAusZeile<TAuftrag>(e.Row);

            // Nur die eigentlichen Datenzeilen sind interessant (ignoriere Header-Zeile oder Filter-Zeile)
            if (auftrag == null)
            {
                return;
            }

            if (auftrag.Aktiv)
            {
                // Reset removes inactive styling left from an earlier initialization of the same
                // row, for example after an order became active again.
                e.Row.Appearance.Reset();
            }
            else
            {
                FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);
            }

            // Orgeinheiten innerhalb des DropDowns markieren
            DropDownMehrfachAuswahl editor = e.Row.Cells["Orgeinheiten"].EditorComponentResolved as DropDownMehrfachAuswahl;
            // Marks the order's organisational units in the shared dropdown. Its resulting text is
            // copied into Orgeinheiten so the column shows their names.
            editor._MarkierteEinträge = auftrag.OrgeinheitenIDs;
            // The marks must be set before Text is read, because Text reflects the entries marked
            // just now.
            auftrag.Orgeinheiten = editor.Text;
        }

        private void mGridAufträge_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Filter-row and other non-data rows have no order object behind them, so they are
            // skipped.
            if (!e.Cell.Row.IsDataRow) { return; }

            if (e.Cell.Column.Key == "Orgeinheiten")
            {
                var editor = e.Cell.EditorComponentResolved as DropDownMehrfachAuswahl;
                var auftrag = e.Cell.Row.ListObject as TAuftrag;

                // Writes the units checked in the dropdown back to the order's ID list. Only data
                // rows get here.
                auftrag.OrgeinheitenIDs = editor._MarkierteEinträge;
            }
        }

        private void mGrid_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Rows that are not data rows, such as the filter row, never reach the check and are
            // never cancelled here.
            if (mGridAufträge.ActiveRow.IsDataRow)
            {
                // Editing a data row is allowed only while mBearbeitenAktiv is set, so a plain
                // click never opens a cell. The filter row is not a data row and stays editable.
                e.Cancel = !mBearbeitenAktiv;
            }
        }

        private void mGrid_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Non-data rows neither reload anything nor reset the flag, so a pending edit
            // permission survives moving into the filter row.
            if (!e.Row.IsDataRow)
            {
                return;
            }

            // Reloads the bound order from the database before the row becomes active. Clearing
            // the flag afterwards locks editing again whenever the user moves to another row,
            // until Bearbeiten or a double-click sets it.
            TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);
            mBearbeitenAktiv = false;

        }

        /// <summary>
        /// Leaving edit mode commits a pending cell edit, which runs BeforeCellUpdate and
        /// AfterRowUpdate. Speichern then runs for every tool, before the tool's own action.
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Beende die Bearbeitung im Grid, JETZT! Das Speichern soll dann automatisch erfolgen!
            mGridAufträge.PerformAction(UltraGridAction.ExitEditMode);

            Speichern();

            string tool = e.Tool.Key;
            // The compared keys are the tool keys from InitializeComponent; any other key only
            // ends editing and saves.
            if (tool == "Aktualisieren")
            {
                // The cache is cleared first, then the list is queried again with the current
                // filter.
                LöscheCache();
                DatenAktualisieren();
            }
            else if (tool == "Neu")
            {
                AuftragHinzufügen();
            }
            else if (tool == "Bearbeiten")
            {
                AuftragBearbeiten();
            }
            else if (tool == "Löschen")
            {
                AuftragLöschen();
            }
            else if (tool == "Bericht")
            {
                ErstelleReportAuftragsblätter();
            }
        }

        /// <summary>
        /// Every change of the filter reloads the list with the query for the new index.
        /// </summary>
        private void mDropDownAnzeigeFilter_SelectionChanged(object sender, EventArgs e)
        {
            DatenAktualisieren();
        }

        #endregion

        #region Designer

        /// <summary>
        /// The binding source and toolbar manager were created with components as their container,
        /// so disposing it also disposes them.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-generated setup. The band lists 21 TAuftrag columns, most of them hidden, and
        /// NewColumnLoadStyle.Hide also hides any property not listed. Texts and sizes come from
        /// the resource file. The toolbar tool keys here are the ones compared in
        /// mToolbarManager_ToolClick. The three filter entries define the indices used in
        /// DatenAktualisieren.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAufträge));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TAuftrag", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteAktivByte = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AktivByte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteAktiv = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteAuftragsnummer = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Auftragsnummer", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteBezeichnung = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bezeichnung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteBemerkungen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bemerkungen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteId = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteLetzteAenderung = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteZeitvorgabe = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Zeitvorgabe");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteBuchungen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Buchungen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteZeiteinträgeDB = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZeiteinträgeDB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteStempelFunktion = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tStempelFunktion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteOrgeinheitenIDSerialisiert = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDSerialisiert");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteOrgeinheiten = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Orgeinheiten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteOrgeinheitenIDs = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDs");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteBarcodeNummer = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BarcodeNummer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteZeitvorgabeFormatiert = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZeitvorgabeFormatiert");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteZeitVerwendet = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZeitVerwendet");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteZeitVerwendetFormatiert = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ZeitVerwendetFormatiert");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteAktiveBuchungen = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AktiveBuchungen");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteListenBezeichnung = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListenBezeichnung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn spalteInstanz = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarNeu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarBearbeiten = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarLöschen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool toolbarContainer = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolbarBericht = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
            Infragistics.Win.Appearance appearanceToolbar = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolAktualisieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearanceAktualisieren = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolNeu = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearanceNeu = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolDeaktivieren = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
            Infragistics.Win.Appearance appearanceDeaktivieren = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBearbeiten = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearanceBearbeiten = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool toolLöschen = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearanceLöschen = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool toolContainer = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.UltraWinToolbars.ButtonTool toolBericht = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
            Infragistics.Win.Appearance appearanceBericht = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.mDropDonOrgeinheiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl();
            this.mGridAufträge = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindingSourceAufträge = new System.Windows.Forms.BindingSource(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mDropDownAnzeigeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDonOrgeinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridAufträge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAufträge)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.Details.Controls.Add(this.mDropDonOrgeinheiten);
            this.Details.Controls.Add(this.mDropDownAnzeigeFilter);
            this.Details.Controls.Add(this.mGridAufträge);
            resources.ApplyResources(this.Details, "Details");
            // 
            // mDropDonOrgeinheiten
            // 
            this.mDropDonOrgeinheiten._MarkierteEinträge = ((System.Collections.Generic.List<object>)(resources.GetObject("mDropDonOrgeinheiten._MarkierteEinträge")));
            this.mDropDonOrgeinheiten._Trennzeichen = "";
            this.mDropDonOrgeinheiten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDonOrgeinheiten.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDonOrgeinheiten.CheckedListSettings.CheckBoxAlignment = System.Drawing.ContentAlignment.MiddleCenter;
            this.mDropDonOrgeinheiten.CheckedListSettings.CheckBoxStyle = Infragistics.Win.CheckStyle.CheckBox;
            this.mDropDonOrgeinheiten.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.mDropDonOrgeinheiten.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.mDropDonOrgeinheiten.DisplayMember = "";
            this.mDropDonOrgeinheiten.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDonOrgeinheiten, "mDropDonOrgeinheiten");
            this.mDropDonOrgeinheiten.Name = "mDropDonOrgeinheiten";
            this.mDropDonOrgeinheiten.ValueMember = "";
            // 
            // mGridAufträge
            // 
            this.mGridAufträge.DataSource = this.mBindingSourceAufträge;
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            spalteAktivByte.Header.VisiblePosition = 0;
            spalteAktivByte.Hidden = true;
            resources.ApplyResources(appearance1, "appearance1");
            spalteAktiv.Header.Appearance = appearance1;
            spalteAktiv.Header.VisiblePosition = 10;
            spalteAktiv.Hidden = true;
            resources.ApplyResources(spalteAuftragsnummer.Header, "ultraGridColumn5.Header");
            spalteAuftragsnummer.Header.VisiblePosition = 2;
            spalteAuftragsnummer.MinWidth = 70;
            spalteAuftragsnummer.Width = 70;
            spalteAuftragsnummer.ForceApplyResources = "Header";
            resources.ApplyResources(spalteBezeichnung.Header, "ultraGridColumn7.Header");
            spalteBezeichnung.Header.VisiblePosition = 4;
            spalteBezeichnung.MinWidth = 180;
            spalteBezeichnung.Width = 180;
            spalteBezeichnung.ForceApplyResources = "Header";
            resources.ApplyResources(spalteBemerkungen.Header, "ultraGridColumn9.Header");
            spalteBemerkungen.Header.VisiblePosition = 7;
            spalteBemerkungen.MinWidth = 300;
            spalteBemerkungen.Width = 300;
            spalteBemerkungen.ForceApplyResources = "Header";
            spalteId.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            spalteId.Header.VisiblePosition = 1;
            spalteId.Hidden = true;
            spalteId.Width = 130;
            spalteLetzteAenderung.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            spalteLetzteAenderung.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(spalteLetzteAenderung.Header, "ultraGridColumn15.Header");
            spalteLetzteAenderung.Header.VisiblePosition = 11;
            spalteLetzteAenderung.MinWidth = 100;
            spalteLetzteAenderung.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            spalteLetzteAenderung.ForceApplyResources = "Header";
            spalteZeitvorgabe.Header.VisiblePosition = 9;
            spalteZeitvorgabe.Hidden = true;
            spalteZeitvorgabe.MinWidth = 50;
            spalteZeitvorgabe.Width = 50;
            spalteBuchungen.Header.VisiblePosition = 19;
            spalteBuchungen.Hidden = true;
            spalteZeiteinträgeDB.Header.VisiblePosition = 18;
            spalteZeiteinträgeDB.Hidden = true;
            spalteStempelFunktion.Header.VisiblePosition = 17;
            spalteStempelFunktion.Hidden = true;
            spalteOrgeinheitenIDSerialisiert.EditorComponent = this.mDropDonOrgeinheiten;
            spalteOrgeinheitenIDSerialisiert.Header.VisiblePosition = 12;
            spalteOrgeinheitenIDSerialisiert.Hidden = true;
            spalteOrgeinheitenIDSerialisiert.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            resources.ApplyResources(spalteOrgeinheiten.Header, "ultraGridColumn19.Header");
            spalteOrgeinheiten.Header.VisiblePosition = 8;
            spalteOrgeinheiten.ForceApplyResources = "Header";
            spalteOrgeinheitenIDs.Header.VisiblePosition = 16;
            spalteOrgeinheitenIDs.Hidden = true;
            spalteBarcodeNummer.Header.VisiblePosition = 3;
            spalteBarcodeNummer.Hidden = true;
            resources.ApplyResources(appearance2, "appearance2");
            spalteZeitvorgabeFormatiert.CellAppearance = appearance2;
            resources.ApplyResources(spalteZeitvorgabeFormatiert, "ultraGridColumn10");
            resources.ApplyResources(appearance3, "appearance3");
            spalteZeitvorgabeFormatiert.Header.Appearance = appearance3;
            resources.ApplyResources(spalteZeitvorgabeFormatiert.Header, "ultraGridColumn10.Header");
            spalteZeitvorgabeFormatiert.Header.VisiblePosition = 5;
            spalteZeitvorgabeFormatiert.MinWidth = 80;
            spalteZeitvorgabeFormatiert.Width = 80;
            spalteZeitvorgabeFormatiert.ForceApplyResources = "|Header";
            spalteZeitVerwendet.Header.VisiblePosition = 15;
            spalteZeitVerwendet.Hidden = true;
            spalteZeitVerwendetFormatiert.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            resources.ApplyResources(appearance4, "appearance4");
            spalteZeitVerwendetFormatiert.CellAppearance = appearance4;
            spalteZeitVerwendetFormatiert.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance5, "appearance5");
            spalteZeitVerwendetFormatiert.Header.Appearance = appearance5;
            resources.ApplyResources(spalteZeitVerwendetFormatiert.Header, "ultraGridColumn13.Header");
            spalteZeitVerwendetFormatiert.Header.VisiblePosition = 6;
            spalteZeitVerwendetFormatiert.MinWidth = 80;
            spalteZeitVerwendetFormatiert.Width = 80;
            spalteZeitVerwendetFormatiert.ForceApplyResources = "Header";
            spalteAktiveBuchungen.Header.VisiblePosition = 20;
            spalteAktiveBuchungen.Hidden = true;
            spalteListenBezeichnung.Header.VisiblePosition = 13;
            spalteListenBezeichnung.Hidden = true;
            spalteInstanz.Header.VisiblePosition = 14;
            spalteInstanz.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            spalteAktivByte,
            spalteAktiv,
            spalteAuftragsnummer,
            spalteBezeichnung,
            spalteBemerkungen,
            spalteId,
            spalteLetzteAenderung,
            spalteZeitvorgabe,
            spalteBuchungen,
            spalteZeiteinträgeDB,
            spalteStempelFunktion,
            spalteOrgeinheitenIDSerialisiert,
            spalteOrgeinheiten,
            spalteOrgeinheitenIDs,
            spalteBarcodeNummer,
            spalteZeitvorgabeFormatiert,
            spalteZeitVerwendet,
            spalteZeitVerwendetFormatiert,
            spalteAktiveBuchungen,
            spalteListenBezeichnung,
            spalteInstanz});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridAufträge.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridAufträge.DisplayLayout.InterBandSpacing = 10;
            this.mGridAufträge.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridAufträge.DisplayLayout.MaxBandDepth = 1;
            this.mGridAufträge.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridAufträge.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridAufträge.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridAufträge.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridAufträge.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
            this.mGridAufträge.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridAufträge.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridAufträge.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridAufträge.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Cell;
            this.mGridAufträge.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.mGridAufträge.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridAufträge.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridAufträge.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridAufträge.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridAufträge.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridAufträge.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridAufträge.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridAufträge.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridAufträge.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.mGridAufträge.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.GroupByRowsFooter;
            this.mGridAufträge.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridAufträge.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridAufträge.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridAufträge.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridAufträge.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridAufträge.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridAufträge, "mGridAufträge");
            this.mGridAufträge.Name = "mGridAufträge";
            this.mGridAufträge.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mGridAufträge_AfterCellUpdate);
            this.mGridAufträge.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridAufträge_InitializeRow);
            this.mGridAufträge.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridAufträge_AfterRowUpdate);
            this.mGridAufträge.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_BeforeRowActivate);
            this.mGridAufträge.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGrid_BeforeEnterEditMode);
            this.mGridAufträge.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.mGridAufträge_BeforeCellUpdate);
            this.mGridAufträge.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGridAufträge_Error);
            this.mGridAufträge.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridAufträge_DoubleClickRow);
            this.mGridAufträge.Click += new System.EventHandler(this.mGridAufträge_Click);
            // 
            // mBindingSourceAufträge
            // 
            this.mBindingSourceAufträge.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAuftrag);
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
            toolbarNeu.InstanceProps.IsFirstInGroup = true;
            toolbarContainer.ControlName = "mDropDownAnzeigeFilter";
            toolbarContainer.InstanceProps.IsFirstInGroup = true;
            toolbarContainer.InstanceProps.Width = 125;
            toolbarBericht.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolbarAktualisieren,
            toolbarNeu,
            toolbarBearbeiten,
            toolbarLöschen,
            toolbarContainer,
            toolbarBericht});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearanceToolbar.TextTrimming = Infragistics.Win.TextTrimming.Word;
            this.mToolbarManager.ToolbarSettings.Appearance = appearanceToolbar;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearanceAktualisieren.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            toolAktualisieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceAktualisieren;
            resources.ApplyResources(toolAktualisieren.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            toolAktualisieren.ForceApplyResources = "SharedPropsInternal";
            appearanceNeu.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            toolNeu.SharedPropsInternal.AppearancesLarge.Appearance = appearanceNeu;
            resources.ApplyResources(toolNeu.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            toolNeu.ForceApplyResources = "SharedPropsInternal";
            appearanceDeaktivieren.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.stop_32;
            toolDeaktivieren.SharedPropsInternal.AppearancesLarge.Appearance = appearanceDeaktivieren;
            resources.ApplyResources(toolDeaktivieren.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            toolDeaktivieren.ForceApplyResources = "SharedPropsInternal";
            appearanceBearbeiten.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            toolBearbeiten.SharedPropsInternal.AppearancesLarge.Appearance = appearanceBearbeiten;
            resources.ApplyResources(toolBearbeiten.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            toolBearbeiten.ForceApplyResources = "SharedPropsInternal";
            appearanceLöschen.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            toolLöschen.SharedPropsInternal.AppearancesLarge.Appearance = appearanceLöschen;
            resources.ApplyResources(toolLöschen.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            toolLöschen.ForceApplyResources = "SharedPropsInternal";
            toolContainer.ControlName = "mDropDownAnzeigeFilter";
            resources.ApplyResources(toolContainer.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            toolContainer.SharedPropsInternal.Width = 125;
            toolContainer.ForceApplyResources = "SharedPropsInternal";
            appearanceBericht.Image = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.notes_32;
            toolBericht.SharedPropsInternal.AppearancesLarge.Appearance = appearanceBericht;
            resources.ApplyResources(toolBericht.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            toolBericht.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            toolAktualisieren,
            toolNeu,
            toolDeaktivieren,
            toolBearbeiten,
            toolLöschen,
            toolContainer,
            toolBericht});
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
            // mDropDownAnzeigeFilter
            // 
            this.mDropDownAnzeigeFilter._NullIstErlaubt = false;
            this.mDropDownAnzeigeFilter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownAnzeigeFilter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownAnzeigeFilter.DropDownListWidth = -1;
            valueListItem1.DataValue = "ValueListItem0";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            valueListItem2.DataValue = "ValueListItem1";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "ValueListItem2";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            this.mDropDownAnzeigeFilter.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3});
            resources.ApplyResources(this.mDropDownAnzeigeFilter, "mDropDownAnzeigeFilter");
            this.mDropDownAnzeigeFilter.Name = "mDropDownAnzeigeFilter";
            this.mDropDownAnzeigeFilter.Nullable = false;
            this.mDropDownAnzeigeFilter.SelectionChanged += new System.EventHandler(this.mDropDownAnzeigeFilter_SelectionChanged);
            // 
            // PanelAufträge
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelAufträge";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDonOrgeinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridAufträge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAufträge)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
