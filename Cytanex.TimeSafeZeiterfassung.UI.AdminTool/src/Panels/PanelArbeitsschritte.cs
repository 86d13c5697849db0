/*
 * An administration panel lists work steps (TArbeitsschritt) from the database in an Infragistics
 * grid bound through a BindingSource, filtered by a three-entry dropdown into active, inactive or
 * all. Toolbar clicks first leave edit mode and save, then refresh, add, edit, delete or open a
 * report preview. Editing is gated by mBearbeitenAktiv: only ArbeitsschrittBearbeiten sets it, row
 * activation clears it, and BeforeEnterEditMode cancels every entry while it is false.
 * BeforeCellUpdate rejects blank or duplicate numbers and blank names, and AfterRowUpdate saves a
 * row only if the business layer accepts it. The org unit column keeps two values in step: the ID
 * list that is stored and the dropdown text shown in the grid.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Infragistics.Win.UltraWinToolbars;

using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Funktionen;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels
{
    /// <summary>
    /// Relies on inherited members used without declaration here, such as TSZDB, Speichern,
    /// LöscheCache, GridAktualisieren and the Details group box, and overrides Aktivieren,
    /// DeAktivieren and DatenAktualisieren.
    /// </summary>
    public class PanelArbeitsschritte : PanelBasis
    {
        #region Felder

        /// <summary>
        /// Column keys checked in BeforeCellUpdate; they must match the bound property names of
        /// TArbeitsschritt.
        /// </summary>
        private const string mGridSpaltenKeyNummer = "Nummer";
        private const string mGridSpaltenKeyBezeichnung = "Bezeichnung";

        /// <summary>
        /// Starts false, so after loading no cell can enter edit mode until a step is edited
        /// explicitly.
        /// </summary>
        private bool mBearbeitenAktiv;

        #endregion

        #region Konstruktoren

        public PanelArbeitsschritte()
                    {
            InitializeComponent();
        }

        #endregion

        #region Funktionen

        /// <summary>
        /// The grid layout is loaded on activation and saved on deactivation, so column changes
        /// persist between visits to this panel.
        /// </summary>
        public override void Aktivieren()
            {
            // The saved layout is applied before base.Aktivieren runs, so the grid already shows
            // its stored columns when the base activation proceeds.
            mGridArbeitsschritte._LayoutLaden();
            base.Aktivieren();
        }

        public override void DeAktivieren()
                    {
            // Saved before base.DeAktivieren, while the grid still holds the user's current column
            // layout.
            mGridArbeitsschritte._LayoutSpeichern();
            base.DeAktivieren();
        }


        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad runs first, so base setup and the Load event precede the grid
            // configuration below.
            base.OnLoad(e);

            // Multi-column sorting and the row filter are set up once per load, not on each
            // activation.
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridArbeitsschritte);
            mGridArbeitsschritte._AktiviereZeilenfilter();

            // Suppresses the toolbar list menu, in line with the locked toolbar and disabled
            // customizing set in the designer code.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;

            // The org unit value list has to be assigned before the first grid refresh, because
            // InitializeRow reads the dropdown editor of each row.
            mDropDonOrgeinheiten.ValueList    = OrgEinheitenValueListe.ErzeugeOEValueListe(TSZDB);
            mGridArbeitsschritte.DisplayLayout.Bands[ 0 ].Columns[ "Orgeinheiten" ].EditorComponent = mDropDonOrgeinheiten;
            // NullText shows the resource text for none when a step's Orgeinheiten value is null.
            mGridArbeitsschritte.DisplayLayout.Bands[ 0 ].Columns[ "Orgeinheiten" ].NullText         = Properties.Resources.Keine;

            // Filter-Dropdown initialisieren
            InitalisiereFilter();
            // InitalisiereFilter sets the index first, which fires SelectionChanged and thus loads
            // the data before the grid is refreshed here.
            GridAktualisieren(mGridArbeitsschritte);

        }

        private void InitalisiereFilter()
        {
            // Standardanzeige: Nur aktive Arbeitsschritte
            mDropDownAnzeigeFilter.SelectedIndex = 0;
        }

        /// <summary>
        /// Filter index 0 shows active steps, 1 inactive ones, 2 all of them; any other index
        /// throws, so the dropdown items must stay in this order.
        /// </summary>
        protected override void DatenAktualisieren()
        {
            List<Common.Daten.TArbeitsschritt> ArbeitsschritteDB;
            // The third argument of SucheArbeitsschritte acts as a nullable activity flag: true
            // for active, false for inactive, null for no restriction.
            switch (mDropDownAnzeigeFilter.SelectedIndex)
            {
                case 0: // Nur aktive
                    ArbeitsschritteDB = Common.Daten.TSZDBEx.SucheArbeitsschritte(TSZDB, true);
                    break;
                case 1: // Nur inaktive
                    ArbeitsschritteDB = Common.Daten.TSZDBEx.SucheArbeitsschritte(TSZDB, false);
                    break;
                case 2: // Alle
                    ArbeitsschritteDB = Common.Daten.TSZDBEx.SucheArbeitsschritte(TSZDB, null);
                        break;
                default:
                    throw new NotImplementedException( string.Format( "Unbekannte Filter-Option {0}!", mDropDownAnzeigeFilter.Text ) );
            }
            // Replacing DataSource rebinds the grid to the new list; rows are rebuilt and
            // InitializeRow runs for each, which reapplies the inactive look and the org unit
            // text.
            mBindingSourceArbeitsschritte.DataSource = ArbeitsschritteDB;
        }

        private void ArbeitsschrittBearbeiten()
            {
            // With no active row, for example on an empty list, the call does nothing.
            if ( mGridArbeitsschritte.ActiveRow == null ) return;
            
            var ModellZeile = mGridArbeitsschritte.ActiveRow;
            // Activating the Nummer cell makes EnterEditMode open that cell, so editing always
            // begins at the number, whatever cell was clicked.
            mGridArbeitsschritte.ActiveCell = ModellZeile.Cells[mGridSpaltenKeyNummer];

            // The flag gates mGrid_BeforeEnterEditMode, which cancels every edit mode entry while
            // it is false; it is set only here and cleared in BeforeRowActivate, so a cell becomes
            // editable only through this method and stays editable until another row is activated.
            mBearbeitenAktiv = true; // diese Variable ist zwingend notwendig,  da die Ereignis
            mGridArbeitsschritte.PerformAction(UltraGridAction.EnterEditMode); // OnBeforeEnterEditMode leider auch während AfterCellEnter und dort ungewollt den Edit-Modus anspringt
        }

        private void ArbeitsschrittLöschen()
        {
            if ( mGridArbeitsschritte.ActiveRow == null ) return;

            var Arbeitsschritt = FormHilfsfunktionen.DatenObjektAusZeile<Common.Daten.TArbeitsschritt>(mGridArbeitsschritte.ActiveRow);
            // Both early exits leave the database untouched; the second covers a row whose data
            // object cannot be read as a TArbeitsschritt.
            if (Arbeitsschritt == null) return;


            // Löschen verifizieren
            if (Meldungen.WirklichLöschen(Arbeitsschritt.Bezeichnung, Arbeitsschritt.Aktiv))
            {
                // The step is deleted, saved, then the list is reloaded from the database so the
                // grid no longer holds the removed object.
                BcArbeitsschritt.Lösche(TSZDB, Arbeitsschritt);
                Speichern();
                DatenAktualisieren();
                GridAktualisieren(mGridArbeitsschritte);
            }
        }

        private void ArbeitsschrittHinzufügen()
            {
            // Clearing the active row first fires BeforeRowActivate handling for the old row and
            // resets mBearbeitenAktiv, so the new step does not inherit the edit state of the
            // previously selected one.
            mGridArbeitsschritte.ActiveRow = null;   // Um das Hinzufügen eines Arbeitsschrittes selbst als Arbeitsschritt definieren zu können, muss zuvor der selektierte Arbeitsschritt in eine NewRow aufgehoben werden
            // The new step already carries a Nummer, which is tested for uniqueness next.
            var Arbeitsschritt = BcArbeitsschritt.ErzeugeNeuenArbeitsschritt(TSZDB);

            // nur fortfahren, wenn Nummer eindeutig
            if (BcArbeitsschritt.ExistiertArbeitsschrittNummer(TSZDB, Arbeitsschritt.Nummer))
            {
                Meldungen.ZeigeMeldungAn(ParentForm, string.Format(Properties.Resources.ArbeitsschrittNummerDoppelt, Arbeitsschritt.Nummer), Properties.Resources.Arbeitsschritt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // On a duplicate number the freshly created step is removed again and the method
                // returns before Speichern, leaving the grid unchanged.
                BcArbeitsschritt.Lösche(TSZDB, Arbeitsschritt);
                return;
            }

            // Saving before adding to the binding source means the grid shows a persisted step;
            // the row is then found by its list index, since the grid row order can differ from
            // the list order under sorting.
            Speichern();
            // BindingSource.Add returns the index of the new item in the bound list, which
            // GetRowWithListIndex maps to the matching grid row.
            var ModellZeile = mBindingSourceArbeitsschritte.Add(Arbeitsschritt);
            var NeueZeile   = mGridArbeitsschritte.Rows.GetRowWithListIndex(ModellZeile);
            mGridArbeitsschritte.ActiveRow = NeueZeile;  // Arbeitsschritt selektieren
            // The helper is called after ActiveRow is set, so it acts on the new row.
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridArbeitsschritte);

            // Must come after the row change above: activating the new row cleared
            // mBearbeitenAktiv, and this call sets it again and opens the Nummer cell.
            ArbeitsschrittBearbeiten();
            }

        /// <summary>
        /// The report covers all selected rows plus the active row, each step added once; with
        /// nothing selected and no active row the list is empty and the preview still opens.
        /// </summary>
        private void ErstelleReportArbeitsschritte()
            {
            try
            {
                // The wait cursor is reset in finally, so an exception from building or showing
                // the report still restores the default cursor.
                Cursor = Cursors.WaitCursor;
                var SelektierteArbeitsschritte = new List<Common.Daten.TArbeitsschritt>();
                Common.Daten.TArbeitsschritt DatenObjekt;
                foreach (UltraGridRow Zeile in mGridArbeitsschritte.Selected.Rows)
                {
                    DatenObjekt = FormHilfsfunktionen.DatenObjektAusZeile<Common.Daten.TArbeitsschritt>(Zeile);
                    if (DatenObjekt != null ) SelektierteArbeitsschritte.Add(DatenObjekt);
                }
                DatenObjekt = FormHilfsfunktionen.DatenObjektAusZeile<Common.Daten.TArbeitsschritt>(mGridArbeitsschritte.ActiveRow);
                // Contains keeps an active row that is also selected from being added a second
                // time.
                if (DatenObjekt != null && !SelektierteArbeitsschritte.Contains(DatenObjekt)) SelektierteArbeitsschritte.Add(DatenObjekt);

                // The preview is modal with the parent form as owner, so the cursor reset in
                // finally happens only after it is closed.
                Dialoge.BerichtVorschau.Neu(FacBerichte.LiefereArbeitsschritteBericht(SelektierteArbeitsschritte, Programm.GlobaleDaten), null).ShowDialog(ParentForm);
                }
            finally
                {
                Cursor = Cursors.Default;
                }
        }

        #endregion

        #region Ereignisse

        #region Grid mGridArbeitsschritte

        private void mGridArbeitsschritte_BeforeRowActivate(Object sender, RowEventArgs e)
        {
            // Reloads the row's object from the database before it becomes active, so the user
            // edits the stored state rather than a stale copy.
            Common.Daten.TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);

            mBearbeitenAktiv = false;
        }

        private void mGridArbeitsschritte_AfterRowUpdate(Object sender, RowEventArgs e)
        {
            // Um ungültige Änderungen abzuweisen, muss AfterRowUpdate verwendet werden, da AfterRowCancelUpdate das gekapselte Objekt nicht nutzt.
            // Zusätzlich entfallen die Validierungsmethoden bei AfterRowCancelUpdate.
            // Folgende Validierungsmethoden greifen nicht: TSZDB.GetValidationErrors, BcArbeitsschritt.IsValid, e.Row.Hidden

            if (BcArbeitsschritt.SindAngabenGültig(FormHilfsfunktionen.DatenObjektAusZeile<Common.Daten.TArbeitsschritt>(e.Row)))
            {
                // A valid row is saved at once, then the list is reloaded from the database under
                // the current filter.
                Speichern();
                DatenAktualisieren();
            }
            else
            {
                Meldungen.ZeigeMeldungAn(ParentForm, Properties.Resources.ArbeitsschrittPflichtfelder, Properties.Resources.Arbeitsschritt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Setting ActiveRow back to the rejected row keeps the user on it to correct the
                // required fields; nothing is saved in this branch.
                mGridArbeitsschritte.ActiveRow = e.Row;
            }
        }
        

        private void mGridArbeitsschritte_Error(Object sender, ErrorEventArgs e)
        {
            // Grid errors are shown through the application's ExceptionBehandlung.
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGridArbeitsschritte_Click(object sender, EventArgs e)
        {
            // GridClick receives the click as MouseEventArgs through the cast.
            FormHilfsfunktionen.GridClick(mGridArbeitsschritte, (MouseEventArgs)e);
        }

        /// <summary>
        /// Cancelling here keeps the old cell value; Nummer must be non-blank and not already used,
        /// Bezeichnung must be non-blank. Other columns pass through unchecked.
        /// </summary>
        private void mGridArbeitsschritte_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e)
        {
            UltraGridColumn Spalte = e.Cell.Column;

            if (Spalte.Key == mGridSpaltenKeyNummer)
            {
                // A null NewValue casts to a null string, which the blank check below rejects.
                string Nummer = (string) e.NewValue;
                if (string.IsNullOrWhiteSpace(Nummer))
                {
                    Meldungen.ZeigeMeldungAn(ParentForm, string.Format(Resources.ArbeitsschrittNummerUngültig, Nummer), Resources.Arbeitsschritt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                // The existence check runs against the database context, so a step keeping its own
                // unchanged number is not reached here only if the grid skips updates with equal
                // values.
                if (BcArbeitsschritt.ExistiertArbeitsschrittNummer(TSZDB, Nummer))
                {
                    Meldungen.ZeigeMeldungAn(ParentForm, string.Format(Resources.ArbeitsschrittNummerDoppelt, Nummer), Resources.Arbeitsschritt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
            }

            // Not an else branch, but the two keys differ, so at most one block runs for a cell.
            if (Spalte.Key == mGridSpaltenKeyBezeichnung)
            {
                string Bezeichnung = (string) e.NewValue;
                if (string.IsNullOrWhiteSpace(Bezeichnung))
                {
                    Meldungen.ZeigeMeldungAn(ParentForm, Resources.ArbeitschrittBezeichnungUngültig, Resources.Arbeitsschritt, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    // Same blank rule as for Nummer but without a uniqueness check, so two steps
                    // may share a name.
                    e.Cancel = true;
                }
            }
        }



        #endregion

        private void mGridArbeitsschritte_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // Opens editing the same way as the Bearbeiten tool, but without the save and
            // ExitEditMode that ToolClick performs first.
            ArbeitsschrittBearbeiten();
        }

        private void mGridArbeitsschritte_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var Arbeitsschritt = FormHilfsfunktionen.DatenObjektAusZeile<Common.Daten.TArbeitsschritt>(e.Row);
            // Null or inactive steps get the inactive appearance; Reset is needed for active ones
            // because rows are reused and may still carry the inactive look.
            if (Arbeitsschritt?.Aktiv == true) e.Row.Appearance.Reset();
            else FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);

            var DropDown = e.Row.Cells["Orgeinheiten"].EditorComponentResolved as DropDownMehrfachAuswahl;
            // Rows whose editor is not the multi-select dropdown, or that have no step object,
            // keep their look but get no org unit text.
            if (DropDown == null || Arbeitsschritt == null) return;
            // The column uses a single dropdown for every row, so its marked entries are loaded
            // with this row's IDs and its Text must be read right after, before the next row
            // replaces them.
            DropDown._MarkierteEinträge = Arbeitsschritt.OrgeinheitenIDs;
            // Writes the dropdown's display text back into the object so the Orgeinheiten column
            // shows the selected units in the grid's own formatting.
            Arbeitsschritt.Orgeinheiten = DropDown.Text; // um die Anzeigeformatierung der Dialogausgabe anzupassen
        }

        private void mGrid_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = !mBearbeitenAktiv;
        }

        private void mGrid_AfterCellUpdate(object sender, CellEventArgs e)
        {
            // Rows that are not data rows carry no step object and are skipped.
            if (!e.Cell.Row.IsDataRow) return;

            // Only the Orgeinheiten column needs syncing back; the other editable columns write
            // straight into their bound properties.
            if (e.Cell.Column.Key == "Orgeinheiten")
            {
                var DropDown = e.Cell.EditorComponentResolved as DropDownMehrfachAuswahl;
                var ArbeitsschrittVonZeile = e.Cell.Row.ListObject as Common.Daten.TArbeitsschritt;

                // Only the selected IDs are copied back; they are the value that gets serialised,
                // while the text column is just display.
                ArbeitsschrittVonZeile.OrgeinheitenIDs = DropDown._MarkierteEinträge;   // nötig, um die Orgeinheiten serialisieren zu können
            }
        }

        #region ToolBar

        private void mToolbarManager_ToolClick(Object sender, ToolClickEventArgs e)
        {
            // Leaving edit mode first commits any pending cell change, so the save below and the
            // chosen tool work on current data.
            mGridArbeitsschritte.PerformAction(UltraGridAction.ExitEditMode); // ohne Änderungen im Grid bleiben diese Zeilen ohne Wirkung
            // Every tool, including Bericht and Aktualisieren, saves pending changes before it
            // acts.
            Speichern();

            // Keys not listed here do nothing beyond the save above.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    // Refresh clears the cache before reloading so changes made elsewhere are read
                    // anew instead of served from cache.
                    LöscheCache();
                    DatenAktualisieren();
                    break;
                case "Neu":
                    // The add path saves its new step itself and ends with the new row in edit
                    // mode.
                    ArbeitsschrittHinzufügen();
                    break;
                case "Bearbeiten":
                    ArbeitsschrittBearbeiten();
                    break;
                case "Löschen":
                    ArbeitsschrittLöschen();
                    break;
                case "Bericht":
                    ErstelleReportArbeitsschritte();
                    break;
            }
        }

        #endregion

        private void mDropDownAnzeigeFilter_SelectionChanged(object sender, EventArgs e)
        {
            // Each change of the filter replaces the whole bound list with a fresh query result.
            DatenAktualisieren();
        }

        #endregion

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Owns the BindingSource and the toolbar manager, which are created with it and disposed
        /// with it in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridArbeitsschritte;
        private System.Windows.Forms.BindingSource mBindingSourceArbeitsschritte;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Its three items map by position to the indices 0, 1 and 2 handled in DatenAktualisieren,
        /// so reordering them changes which steps are shown.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAnzeigeFilter;
        /// <summary>
        /// One multi-select editor shared by all rows of the Orgeinheiten column; it is hosted
        /// inside Details.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl mDropDonOrgeinheiten;

        /// <summary>
        /// Components are disposed only on explicit disposal, while base.Dispose runs in both
        /// cases.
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
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TArbeitsschritt", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AktivByte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Bezeichnung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Nummer", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBuchung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tZeiteintrag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tStempelFunktion");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BarcodeNummer");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListenBezeichnung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDSerialisiert");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Orgeinheiten");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("OrgeinheitenIDs");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelArbeitsschritte));
            this.mGridArbeitsschritte = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindingSourceArbeitsschritte = new System.Windows.Forms.BindingSource(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mDropDownAnzeigeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mDropDonOrgeinheiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDownMehrfachAuswahl();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridArbeitsschritte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceArbeitsschritte)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDonOrgeinheiten)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Inset;
            this.Details.Controls.Add(this.mDropDonOrgeinheiten);
            resources.ApplyResources(this.Details, "Details");
            // 
            // mGridArbeitsschritte
            // 
            this.mGridArbeitsschritte.DataSource = this.mBindingSourceArbeitsschritte;
            resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
            ultraGridColumn15.Header.VisiblePosition = 0;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn5.Header.VisiblePosition = 5;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 3;
            ultraGridColumn9.MinWidth = 150;
            ultraGridColumn9.Width = 150;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.ForceApplyResources = "Header";
            ultraGridColumn2.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn2.Width = 130;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.MinWidth = 100;
            ultraGridColumn10.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
            ultraGridColumn10.Width = 178;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.MinWidth = 70;
            ultraGridColumn11.Width = 70;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn11.Header");
            ultraGridColumn11.ForceApplyResources = "Header";
            ultraGridColumn13.Header.VisiblePosition = 12;
            ultraGridColumn13.Hidden = true;
            ultraGridColumn4.Header.VisiblePosition = 13;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 11;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 9;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 10;
            ultraGridColumn18.Hidden = true;
            resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn14.Header");
            ultraGridColumn14.Header.VisiblePosition = 7;
            ultraGridColumn14.Width = 305;
            ultraGridColumn14.ForceApplyResources = "Header";
            ultraGridColumn1.Header.VisiblePosition = 14;
            ultraGridColumn1.Hidden = true;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn15,
            ultraGridColumn5,
            ultraGridColumn9,
            ultraGridColumn2,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn13,
            ultraGridColumn4,
            ultraGridColumn3,
            ultraGridColumn12,
            ultraGridColumn8,
            ultraGridColumn19,
            ultraGridColumn18,
            ultraGridColumn14,
            ultraGridColumn1});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridArbeitsschritte.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridArbeitsschritte.DisplayLayout.InterBandSpacing = 10;
            this.mGridArbeitsschritte.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridArbeitsschritte.DisplayLayout.MaxBandDepth = 1;
            this.mGridArbeitsschritte.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridArbeitsschritte.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridArbeitsschritte.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridArbeitsschritte.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridArbeitsschritte.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.TemplateOnBottom;
            this.mGridArbeitsschritte.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridArbeitsschritte.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridArbeitsschritte.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridArbeitsschritte.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCellButtons;
            this.mGridArbeitsschritte.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.mGridArbeitsschritte.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.DefaultRowFilterComparisonOperator;
            this.mGridArbeitsschritte.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridArbeitsschritte.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridArbeitsschritte.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridArbeitsschritte.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGridArbeitsschritte.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridArbeitsschritte.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridArbeitsschritte.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridArbeitsschritte.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.mGridArbeitsschritte.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridArbeitsschritte.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridArbeitsschritte.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.mGridArbeitsschritte.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridArbeitsschritte.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.mGridArbeitsschritte.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridArbeitsschritte.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources(this.mGridArbeitsschritte, "mGridArbeitsschritte");
            this.mGridArbeitsschritte.Name = "mGridArbeitsschritte";
            this.mGridArbeitsschritte.AfterCellUpdate += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.mGrid_AfterCellUpdate);
            this.mGridArbeitsschritte.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridArbeitsschritte_InitializeRow);
            this.mGridArbeitsschritte.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridArbeitsschritte_AfterRowUpdate);
            this.mGridArbeitsschritte.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridArbeitsschritte_BeforeRowActivate);
            this.mGridArbeitsschritte.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGrid_BeforeEnterEditMode);
            this.mGridArbeitsschritte.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.mGridArbeitsschritte_BeforeCellUpdate);
            this.mGridArbeitsschritte.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGridArbeitsschritte_Error);
            this.mGridArbeitsschritte.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridArbeitsschritte_DoubleClickRow);
            this.mGridArbeitsschritte.Click += new System.EventHandler(this.mGridArbeitsschritte_Click);
            // 
            // mBindingSourceArbeitsschritte
            // 
            this.mBindingSourceArbeitsschritte.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TArbeitsschritt);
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
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.ControlName = "mDropDownAnzeigeFilter";
            controlContainerTool1.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.InstanceProps.Width = 125;
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool7,
            buttonTool9,
            buttonTool10,
            controlContainerTool1,
            buttonTool3});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance1.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance1;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Below;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            resources.ApplyResources(buttonTool5.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.stop_32;
            buttonTool14.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources(buttonTool14.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool14.ForceApplyResources = "SharedPropsInternal";
            appearance5.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool2.ControlName = "mDropDownAnzeigeFilter";
            resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            controlContainerTool2.SharedPropsInternal.Width = 125;
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
            appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.notes_32;
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
            resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool5,
            buttonTool8,
            buttonTool14,
            buttonTool12,
            buttonTool11,
            controlContainerTool2,
            buttonTool4});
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
            // PanelArbeitsschritte
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mDropDownAnzeigeFilter);
            this.Controls.Add(this.mGridArbeitsschritte);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelArbeitsschritte";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            this.Controls.SetChildIndex(this.mGridArbeitsschritte, 0);
            this.Controls.SetChildIndex(this.mDropDownAnzeigeFilter, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridArbeitsschritte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceArbeitsschritte)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDonOrgeinheiten)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
