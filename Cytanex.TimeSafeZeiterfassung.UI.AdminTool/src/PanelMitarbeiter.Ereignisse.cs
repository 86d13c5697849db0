/*
 * Manages employees in the admin tool's employee panel, reacting to grid events and toolbar clicks
 * for employees, their closings and their working-time models. Most actions follow the same
 * pattern: save pending changes through Speichern, run a dialog or a BcMitarbeiter call on the
 * shared TSZDB context, then save again or discard all pending changes with VerwerfeÄnderungen on
 * cancel. The active row of mGridMitarbeiter drives the detail area: SetzeDetailsZuMitarbeiter
 * loads the closings, working-time models and substitutions of that employee into the lower grids.
 * Speichern is overridden so that each save first resets the check point of the active employee.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Linq;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Panel, welches sich mit der Mitarbeiterverwaltung und -zuordnung befasst
    /// </summary>
    public partial class PanelMitarbeiter : PanelBasis
    {
        #region Initialisierung

        /// <summary>
        /// Turns the display filter dropdown into a three-state value: true for only active
        /// employees, false for only deactivated ones, null for no restriction.
        /// </summary>
        private bool? BestimmeFilterAktive()
        {
            switch ((AnzeigeFilterWert)mDropDownAnzeigeFilter.Value)
            {
                case AnzeigeFilterWert.Aktive: return true;
                case AnzeigeFilterWert.Alle: return null;
                case AnzeigeFilterWert.Deaktivierte: return false;
                // Any dropdown value outside the three known options ends here with an exception
                // instead of silently showing an unfiltered list.
                default: throw new NotImplementedException("Unbekannte Filter-Option " + (AnzeigeFilterWert)mDropDownAnzeigeFilter.Value);
            }
        }

        /// <summary>
        /// übergeordnete Daten zwischenspeichern falls sie geändert werden, ohne dass es dem Benutzer auffällt
        /// </summary>
        protected override void Speichern()
        {
            // Only the employee of the active row is reset; with no active row the base save runs
            // without touching any check point.
            TBenutzer mitarbeiter = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(mGridMitarbeiter.ActiveRow);
            if (mitarbeiter != null)
            {
                // Setting the check point to the initialisation value keeps the check-point logic
                // from blocking the save of this employee, as the comments in BearbeiteMitarbeiter
                // and LöscheAbschluss also state.
                mitarbeiter.Pruefpunkt = Konstanten.DatumInitialisierung;
            }
            base.Speichern();
        }

        /// <summary>
        /// Refills the value lists that the grid columns use as lookups; each list maps a database
        /// Id to the text shown in the cell.
        /// </summary>
        private void AuswahlListenAktualisieren()
        {
            // Every list is cleared before refilling, so repeated calls do not produce duplicate
            // entries.
            this.mAuswahllisteTP.ValueListItems.Clear();
            foreach (TTagesprogramm tp in TSZDBEx.SucheTagesprogramme(TSZDB))
            {
                this.mAuswahllisteTP.ValueListItems.Add(tp.Id, tp.Name);
            }

            this.mAuswahllisteWP.ValueListItems.Clear();
            foreach (TWochenprogramm wp in TSZDBEx.SucheAZRegelnWoche(TSZDB))
            {
                this.mAuswahllisteWP.ValueListItems.Add(wp.Id, wp.Name);
            }

            this.mAuswahllisteAZRMonat.ValueListItems.Clear();
            List<TAZRegelMonat> regelListe = TSZDBEx.SucheAZRegelnMonat(TSZDB);
            foreach (TAZRegelMonat regel in regelListe)
            {
                this.mAuswahllisteAZRMonat.ValueListItems.Add(regel.Id, regel.Name);
            }

            this.mAuswahllisteKalender.ValueListItems.Clear();
            foreach (TFeiertagsKalender kal in TSZDBEx.SucheFeiertagskalender(TSZDB))
            {
                this.mAuswahllisteKalender.ValueListItems.Add(kal.Id, kal.Name);
            }

            this.mAuswahllisteOrgEinheitenID.ValueListItems.Clear();
            // Sorting by Pfad puts each org unit under its parent, so the indented names read as a
            // tree in the dropdown.
            foreach (TOrgEinheit einheit in TSZDBEx.SucheOrgEinheiten(TSZDB).OrderBy(o => o.Pfad))
            {
                this.mAuswahllisteOrgEinheitenID.ValueListItems.Add(einheit.Id, (einheit.NameEingerückt));
            }

            this.mAuswahllisteBerechtigung.ValueListItems.Clear();
            foreach (TBerechtigung berechtigung in TSZDBEx.SucheBerechtigungen(TSZDB))
            {
                this.mAuswahllisteBerechtigung.ValueListItems.Add(berechtigung.Id, berechtigung.Name);
            }

            this.mAuswahllisteKostenstellen.ValueListItems.Clear();
            foreach (TKostenstelle kostenstelle in TSZDBEx.SucheKostenstellen(TSZDB, null, null, true))
            {
                this.mAuswahllisteKostenstellen.ValueListItems.Add(kostenstelle.Id, kostenstelle.ListenBezeichnung);
            }
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Generelle Fehlerbehandlung
        /// </summary>
        /// <param name="e"></param>
        private void mGrid_Error(object sender, Infragistics.Win.UltraWinGrid.ErrorEventArgs e)
        {
            // Shared error handler for the grids; the error is handed on to the common exception
            // display.
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            // The event arguments are passed on as mouse arguments so the helper can evaluate
            // where the grid was clicked.
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        private void mGrid_AfterRowUpdate(object sender, Infragistics.Win.UltraWinGrid.RowEventArgs e)
        {
            // Each committed row edit is written to the database at once, then the active row is
            // selected again in the grid.
            this.Speichern();

            // Selektion im Grid setzen
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid((UltraGrid)sender);
        }

        #endregion

        /// <summary>
        /// Setzt alle Controls im Detail-Bereich auf die Daten des momentan selektierten Thema-Datums
        /// </summary>
        private void mGridMitarbeiter_AfterRowActivate(object sender, EventArgs e)
        {
            this.SetzeDetailsZuMitarbeiter();
        }

        /// <summary>
        /// Fills the detail area from the active employee; it is called on row activation and after
        /// creating, duplicating, editing or deleting data so the lower grids show current lists.
        /// </summary>
        private void SetzeDetailsZuMitarbeiter()
        {
            TBenutzer benutzer = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(mGridMitarbeiter.ActiveRow);
            // The activate/deactivate buttons are set before the null check so they are also
            // updated when no employee is active.
            SetzeAktivierenDeaktivierenButtons(benutzer);

            // With no active employee the captions of the closings and model grids go back to
            // their plain texts, the detail panel is disabled and all three bindings are emptied.
            if (benutzer == null)
            {
                this.mGridAbschlüsse.DisplayLayout.Bands[0].Header.Caption = String.Format(Properties.Resources.Abschlüsse);
                this.mGridMitarbeiterAZModell.DisplayLayout.Bands[0].Header.Caption = String.Format(Properties.Resources.Arbeitszeitmodelle);

                splitContainer2.Panel2.Enabled = false;

                this.mBindAbschlüsse.Clear();
                this.mBindBenutzerAZModell.Clear();
                this.mBindeStellvertretungen.Clear();
                return;
            }

            
            // The captions carry the employee's name, making clear whose closings, models and
            // substitutions are shown.
            this.mGridAbschlüsse.DisplayLayout.Bands[0].Header.Caption = String.Format(Properties.Resources.AbschlüsseVon, benutzer._Name);
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[0].Header.Caption = String.Format(Properties.Resources.ArbeitszeitmodelleVon, benutzer._Name);
            this.mGridStellvertretungen.DisplayLayout.Bands[0].Header.Caption = String.Format(Properties.Resources.StellvertretungenVon, benutzer._Name);

            splitContainer2.Panel2.Enabled = true;

            // ToList hands each binding its own list of the employee's current entries; the grids
            // are refreshed afterwards so they display the new lists.
            this.mBindAbschlüsse.SetzeDaten( benutzer.Abschlüsse.ToList());
            this.mBindBenutzerAZModell.SetzeDaten(benutzer.ArbeitszeitModelle.ToList());
            this.mBindeStellvertretungen.SetzeDaten(benutzer.Stellvertretungen.ToList());

            GridAktualisieren(this.mGridAbschlüsse);
            GridAktualisieren(this.mGridMitarbeiterAZModell);
            GridAktualisieren(this.mGridStellvertretungen);
        }

        /// <summary>
        ///  Nach der Rowinitialisierung auf "Außer Betrieb" überprüfen
        /// </summary>
        private void mGridMitarbeiter_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            // Runs whenever the grid initialises a row; inactive employees get the inactive
            // appearance.
            TBenutzer mitarbeiter = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(e.Row);
            if (mitarbeiter == null)
            {
                return;
            }
            if (mitarbeiter.Aktiv)
            {
                // The appearance is reset for active employees because a row initialised again,
                // for example after reactivation, would otherwise keep the inactive styling.
                e.Row.Appearance.Reset();
            }
            else
            {
                FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);
            }
        }

        private void mGridMitarbeiter_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {            
            BearbeiteMitarbeiter();
        }

        /// <summary>
        /// Prüft ob die neue RFID-Karten-Nr bereits vorhanden ist.
        /// </summary>
        private void mGridMitarbeiter_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            // Only changes to the card number column are checked; all other cells are updated
            // without this check.
            if (e.Cell.Column.Key == "GeraeteKartenNr")
            {
                // Wenn der neue Wert null ist, überspringen, Pflichtfeld wird von der Datenbank überprüft.
                if (e.NewValue == null)
                {
                    return;
                }
                string neueNr = e.NewValue.ToString();
                // The employee is taken from the active row of the grid, not from the row of the
                // edited cell.
                TBenutzer benutzer = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(this.mGridMitarbeiter.ActiveRow);
                if (benutzer == null)
                {
                    return;
                }
                // The search receives the employee's own Id together with the new number; a
                // returned employee means the number is already in use by that person.
                TBenutzer gefundenerBenutzer = BcMitarbeiter.SucheRFIDDoublette(TSZDB, benutzer.Id, neueNr);
                if (gefundenerBenutzer == null)
                {
                    return;
                }
                // Cancelling leaves the old card number in the cell; the message names the
                // employee who already holds the card.
                e.Cancel = true;
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster,string.Format(Properties.Resources.KarteWirdVerwendet, gefundenerBenutzer._Name), Properties.Resources.KarteUngültig, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }


        private void mGridMitarbeiterAZModell_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            BearbeiteAZModell();
        }

        private void mGridMitarbeiterAZModell_CellDataError(object sender, CellDataErrorEventArgs e)
        {
            // Only acts when an exception has been stored in the active cell's Tag; any other data
            // error is left to the grid's default handling.
            if (mGridMitarbeiterAZModell.ActiveCell != null && mGridMitarbeiterAZModell.ActiveCell.Tag is Exception)
            {
                e.RestoreOriginalValue = true;
                e.RaiseErrorEvent = false;
                e.StayInEditMode = false;
                // The grid is told to restore the old value, raise no error event of its own and
                // leave edit mode, then the stored exception is thrown.
                throw (Exception)mGridMitarbeiterAZModell.ActiveCell.Tag;
            }
        }

        private void mGridMitarbeiterAZModell_AfterRowActivate(object sender, EventArgs e)
        {
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid((UltraGrid)sender);
        }

        private void mGridMitarbeiterAZModell_BeforeExitEditMode(object sender, BeforeExitEditModeEventArgs e)
        {
            UltraGrid grid = (UltraGrid)sender;
            // Header and summary rows have no list object, so only data rows are handled.
            if (grid.ActiveCell.Row.IsDataRow)
            {
                TBenutzerArbeitszeitModell model = (TBenutzerArbeitszeitModell)grid.ActiveCell.Row.ListObject;
                if (grid.ActiveCell.Column.Key == "ColMinutenProUrlaubstag")
                {
                    // The text shown in the cell is written into the model's _StundenProUrlaubstag
                    // property before the grid leaves edit mode.
                    model._StundenProUrlaubstag = grid.ActiveCell.Text;
                }
            }
        }

        private void MitarbeiterFilter_SelectionChanged(object sender, EventArgs e)
        {
            DatenAktualisieren();
        }

        /// <summary>
        /// Toolbar-Aktionen
        /// </summary>
        private void mToolbarManagerMitarbeiter_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatches the employee toolbar by tool key; keys not listed here do nothing.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // Saving comes before clearing the cache and reloading so that pending edits
                    // are not lost when the list is rebuilt.
                    Speichern();
                    LöscheCache();
                    DatenAktualisieren();
                    break;
                case "Neu":
                    ErstelleNeuenMitarbeiter();
                    break;
                case "Duplizieren":
                    DupliziereMitarbeiter();
                    break;
                case "Bearbeiten":
                    BearbeiteMitarbeiter();
                    break;
                case "Aktivieren":
                // Both keys lead to LöscheMitarbeiter, which deactivates an active employee and
                // otherwise repeats the deletion call without asking first.
                case "Löschen":
                    LöscheMitarbeiter();
                    break;
                case "Bericht":
                    Speichern();
                    this.BerichtAufbereiten();
                    break;
                case "Karte drucken":
                    this.BadgeKartenDrucken();
                    break;
                case "Exportieren":
                    ExportiereMitarbeiter();
                    break;
                case "Importieren":
                    ImportiereMitarbeiter();
                    break;
                case "ExcelExport":
                    new FormHilfsfunktionen.GridDrucker(mGridMitarbeiter).ExportiereInExcel(null, true);
                    break;
            }
        }

        /// <summary>
        /// Creates an employee in TSZDB, shows it in the detail dialog and on OK adds it to the
        /// grid; on cancel every pending change in TSZDB is discarded.
        /// </summary>
        private void ErstelleNeuenMitarbeiter()
        {
            // Clearing the active row first means the following save resets no employee's check
            // point.
            mGridMitarbeiter.ActiveRow = null;
            this.Speichern();

            // The new employee comes with a first working-time model and a first closing; the
            // closing is named with the resource text for data takeover.
            TBenutzer mitarbeiter = BcMitarbeiter.NeuerMitarbeiter(TSZDB, Programm.GlobaleDaten);
            mitarbeiter.ErstesAZModell.Name = "_";
            mitarbeiter.ErsterAbschluss.Name = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.Datenübernahme;

            // Mitarbeiter anzeigen
            if (Dialoge.MitarbeiterDetail.ZeigeMitarbeiter(this.ParentForm, TSZDB, mitarbeiter) == System.Windows.Forms.DialogResult.OK)
            {
                // In DataSource einfügen
                int index = this.mBindMitarbeiter.Add(mitarbeiter);
                // The list index returned by Add finds the new grid row, which is then activated
                // so the detail grids show this employee.
                Infragistics.Win.UltraWinGrid.UltraGridRow row = this.mGridMitarbeiter.Rows.GetRowWithListIndex(index, false);
                this.mGridMitarbeiter.ActiveRow = row;
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(this.mGridMitarbeiter);
                this.SetzeDetailsZuMitarbeiter();
                // Activating the first model row relies on the new employee already having its
                // first working-time model in the detail grid.
                this.mGridMitarbeiterAZModell.ActiveRow = this.mGridMitarbeiterAZModell.Rows[0];
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(this.mGridMitarbeiterAZModell);
                this.Speichern();

                if (Dialoge.Meldungen.ZeigeMeldungAn(this.ParentForm, String.Format(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.ArbeitszeitmodellBearbeitenFrage,mitarbeiter._Name), Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.NeuerMitarbeiter, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    BearbeiteAZModell();
                }
            }
            else
            {
                // Discards everything pending in the shared context, including the employee
                // created above.
                TSZDB.VerwerfeÄnderungen();
            }
        }

        /// <summary>
        /// Copies the active employee into a new one; nothing happens when no row is active.
        /// </summary>
        private void DupliziereMitarbeiter()
        {
            this.Speichern();

            TBenutzer quelle = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(mGridMitarbeiter.ActiveRow);
            if (quelle == null)
            {
                return;
            }
            TBenutzer mitarbeiter = BcMitarbeiter.NeuerMitarbeiter(TSZDB, quelle, Programm.GlobaleDaten);

            if (Dialoge.MitarbeiterDetail.ZeigeMitarbeiter(this.ParentForm, TSZDB, mitarbeiter) == System.Windows.Forms.DialogResult.OK)
            {
                // Here the save runs before the copy is added to the binding, unlike
                // ErstelleNeuenMitarbeiter, which adds first and saves afterwards.
                this.Speichern();

                int index = mBindMitarbeiter.Add(mitarbeiter);
                this.mGridMitarbeiter.ActiveRow = this.mGridMitarbeiter.Rows.GetRowWithListIndex(index);
                this.SetzeDetailsZuMitarbeiter();

                if (Dialoge.Meldungen.ZeigeMeldungAn(this.ParentForm, String.Format(Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.ArbeitszeitmodellBearbeitenFrage, mitarbeiter._Name), Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.NeuerMitarbeiter, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                {
                    // The first model row is only activated if the user wants to edit the
                    // working-time model right away.
                    this.mGridMitarbeiterAZModell.ActiveRow = this.mGridMitarbeiterAZModell.Rows[0];
                    FormHilfsfunktionen.SelektiereAktiveZeileImGrid(this.mGridMitarbeiterAZModell);
                    BearbeiteAZModell();
                }
            }
            else
            {
                TSZDB.VerwerfeÄnderungen();
            }
        }

        private void BearbeiteMitarbeiter()
        {
            // Double-clicking a row also ends here, so the enabled state of the toolbar button
            // decides whether editing is allowed at all.
            ToolBase toolB = this.mToolbarManagerMitarbeiter.Toolbars["Funktionen"].Tools["Bearbeiten"];
            if (!toolB.SharedProps.Enabled)
            {
                return;
            }
            // An exception from saving pending changes is caught and ignored, so the edit dialog
            // still opens.
            try
            {
                this.Speichern();
            }
            catch (Exception)
            {
            }

            TBenutzer mitarbeiter = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(mGridMitarbeiter.ActiveRow);
            if (mitarbeiter == null)
            {
                return;
            }
            // Jeweilige Zeile aktiv einstellen
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridMitarbeiter);

            // The employee is reloaded from the database before the dialog so it shows current
            // values.
            TSZDBEx.Aktualisiere(TSZDB, mitarbeiter);

            if (Dialoge.MitarbeiterDetail.ZeigeMitarbeiter(this.ParentForm, TSZDB, mitarbeiter) == System.Windows.Forms.DialogResult.OK)
            {
                // Pruefpunkt auf Initialwert setzen, damit sie Pruefpunktlogik kein Poblem beim Speichern macht.
                mitarbeiter.Pruefpunkt = Konstanten.DatumInitialisierung;
                // After the dialog the check point is reset again, because the reload above may
                // have set a new one.
                this.Speichern();

                // Selektion im grid aktualisieren
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridMitarbeiter);
                this.SetzeDetailsZuMitarbeiter();
            }
            else
            {
                TSZDB.VerwerfeÄnderungen();
            }
        }

        /// <summary>
        /// löscht / reaktiviert den selektierten Mitarbeiter
        /// </summary>
        private void LöscheMitarbeiter()
        {
            // Deactivates or reactivates the employee of the active row; without an active row
            // nothing happens.
            TBenutzer mitarbeiter = FormHilfsfunktionen.DatenObjektAusZeile<TBenutzer>(this.mGridMitarbeiter.ActiveRow);
            if (mitarbeiter == null)
            {
                return;
            }

            this.Speichern();

            // Only deactivating an active employee asks for confirmation, since deactivated
            // employees can no longer be evaluated; answering anything but Yes stops here.
            if (mitarbeiter.Aktiv)
            {
                string fragetext = Properties.Resources.BenutzerDeaktiviertKeineAuswertungMöglich + Environment.NewLine + Properties.Resources.SicherFrage;
                if (Dialoge.Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, fragetext, Properties.Resources.BenutzerDeaktivierenFrage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                {
                    return;
                }
            }

            // An existing exit date is kept; only an empty one is set to today.
            if (!mitarbeiter.AustrittsDatum.HasValue)
            {
                mitarbeiter.AustrittsDatum = DateTime.Today;
            }

            // After the business call the change is saved and the list is reloaded so the row
            // shows its new state.
            BcMitarbeiter.Lösche(TSZDB, mitarbeiter, Programm.GlobaleDaten.Lizenz);
            this.Speichern();
            DatenAktualisieren();
            GridAktualisieren(mGridMitarbeiter);
        }

        private void BerichtAufbereiten()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // The report receives the employees in the order currently sorted in the grid; the
                // wait cursor is reset in finally even if building the report fails.
                Dialoge.BerichtVorschau.Neu(FacBerichte.LiefereMitarbeiterBericht(mGridMitarbeiter.LiefereDatensätzeGemässSortierungImGrid<TBenutzer>(), Programm.GlobaleDaten), null).ShowDialog(this.ParentForm);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Druckt die ausgewählten Mitarbeiter auf badgekartendrucker
        /// </summary>
        private void BadgeKartenDrucken()
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Falls nur der aktuelle Mitarbeiter markiert ist, wird der aktuelle Mitarbeiter markiert
                if (mGridMitarbeiter.ActiveRow != null)
                {
                    // Marking the active row as selected ensures that with nothing else selected
                    // the active employee is still printed; with two other rows selected, three
                    // cards are printed.
                    mGridMitarbeiter.ActiveRow.Selected = true;
                }
                List<TBenutzer> benutzer = new List<TBenutzer>();
                // Each selected row's list object is taken as an employee for the card print.
                foreach (UltraGridRow row in mGridMitarbeiter.Selected.Rows)
                {
                    benutzer.Add((TBenutzer)row.ListObject);
                }
                Dialoge.BerichtVorschau.Neu(FacBerichte.LiefereKartendruck(benutzer,Programm.GlobaleDaten), null).ShowDialog(this.ParentForm);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void ExportiereMitarbeiter()
        {
            // The save dialog suggests this file name; the user's choice replaces it.
            String pfad = "Mitarbeiter.csv";
            mDateiAuswahlSpeichern.FileName = pfad;
            if (mDateiAuswahlSpeichern.ShowDialog(this.ParentForm) != DialogResult.OK)
            {
                return;
            }
            pfad = mDateiAuswahlSpeichern.FileName;
            if (File.Exists(pfad))
            {
                // An existing file is removed before a new one is created at the same path.
                File.Delete(pfad);
            }
            using (Stream stream = new FileStream(pfad, FileMode.Create))
            {
                List<TBenutzer> mitarbeiter = new List<TBenutzer>();
                foreach (UltraGridRow row in mGridMitarbeiter.Rows)
                {
                    mitarbeiter.Add((TBenutzer)row.ListObject);
                }
                // All top-level rows of the grid are exported, formatted with the current UI
                // culture.
                BcImportExport.ExportiereMitarbeiter(mitarbeiter, stream,System.Globalization.CultureInfo.CurrentUICulture);
                stream.Close();
            }

            // After export the file is opened with the program registered for it.
            FormHilfsfunktionen.StarteProgrammZuDatei(pfad);
        }

        private void ImportiereMitarbeiter()
        {
            // Pending changes are saved before the import so they are not mixed with imported
            // data.
            Speichern();

            String pfad = "Mitarbeiter.csv";
            mDateiAuswahlLesen.FileName = pfad;
            if (mDateiAuswahlLesen.ShowDialog(this.ParentForm) != DialogResult.OK)
            {
                return;
            }
            pfad = mDateiAuswahlLesen.FileName;
            using (Stream stream = new FileStream(pfad, FileMode.Open))
            {
                // The import reads with the current UI culture, matching the format used by the
                // export.
                BcImportExport.ImportiereMitarbeiter(stream, Programm.GlobaleDaten.Lizenz, Programm.GlobaleDaten,System.Globalization.CultureInfo.CurrentUICulture);
            }

            // After the import the data is saved, the cache cleared and the list reloaded, in the
            // same order as the refresh tool.
            Speichern();
            LöscheCache();
            DatenAktualisieren();
            GridAktualisieren(mGridMitarbeiter);
        }

        #region Toolbar-Aktionen - Abschlüsse

        private void mToolbarManagerAbschlüsse_ToolClick(object sender, ToolClickEventArgs e)
        {
            switch (e.Tool.Key)
            {
                case "Löschen":
                    LöscheAbschluss();
                    break;
            }
        }

        private void LöscheAbschluss()
        {
            // Deletes the active closing of the current employee after the user confirms.
            TAbschluss abschluss = FormHilfsfunktionen.DatenObjektAusZeile<TAbschluss>(this.mGridAbschlüsse.ActiveRow);

            // The confirmation text is built from the closing's name and its date in
            // day.month.year form.
            if (abschluss != null && Dialoge.Meldungen.WirklichLöschen(abschluss.Name + " " + Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.Vom + " " + abschluss.Datum.ToString("dd.MM.yyyy")))
            {
                // The owning employee's check point is reset so the record lock does not block the
                // save that follows.
                abschluss.TBenutzer.Pruefpunkt = Konstanten.DatumInitialisierung; // disable datensatzsperre
                BcMitarbeiter.Lösche(TSZDB, abschluss);
                this.Speichern();
                this.SetzeDetailsZuMitarbeiter();
            }
        }
        #endregion

        #region Toolbar-Aktionen - AZModell

        private void mToolbarManagerAZModelle_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Dispatches the working-time model toolbar by tool key; unknown keys are ignored.
            switch (e.Tool.Key)
            {
                case "Neu":
                    ErstelleNeuesAZModell();
                    break;
                case "Duplizieren":
                    DupliziereAZModell();
                    break;
                case "Bearbeiten":
                    BearbeiteAZModell();
                    break;
                case "Löschen":
                    LöscheAZModell();
                    break;
                case "Verteilen":
                    VerteileAZModell();
                    break;
            }
        }
        #endregion
    }
}
