/*
 * Shows cost centres in an editable grid and lets an admin refresh, add, edit, delete and report
 * on them from a toolbar, with a drop-down that picks active, inactive or all entries. Data flows
 * from TSZDBEx.SucheKostenstellen into mBindingSourceKostenstellen, which feeds the grid. Edits
 * pass a per-cell check in BeforeCellUpdate and a row check in AfterRowUpdate before Speichern and
 * a reload. The mBearbeitenAktiv flag is shared by three handlers: KostenstelleBearbeiten sets it,
 * BeforeRowActivate clears it, and BeforeEnterEditMode reads it, so a data row can only be edited
 * after an explicit edit command. The grid layout is loaded on Aktivieren and saved on
 * DeAktivieren, and the first data load comes from the filter selection made in OnLoad.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels {
  /// <summary>
  /// Overrides Aktivieren, DeAktivieren, DatenAktualisieren and Dispose, and uses TSZDB, Speichern,
  /// LöscheCache and GridAktualisieren, which it does not define itself.
  /// </summary>
  public class PanelKostenstellen : PanelBasis {

    #region Konstante Strings

    /// <summary>
    /// Column keys compared in BeforeCellUpdate and used to index row cells in
    /// KostenstelleBearbeiten. They must equal the keys given to the columns in
    /// InitializeComponent, or the checks and the edit start silently miss their column.
    /// </summary>
    private const String mGridSpaltenKeyBezeichnung = "Bezeichnung";
    private const String mGridSpaltenKeyNummer = "Nummer";

    #endregion // Konstante Strings

    #region private Felder

    /// <summary>
    /// Starts false. It is true only from an edit command until the next row activation, and while
    /// it is false a data row cannot enter edit mode.
    /// </summary>
    private Boolean mBearbeitenAktiv;

    private System.ComponentModel.IContainer components;
    private Infragistics.Win.UltraWinGrid.UltraGrid mGridKostenstellen;
    private System.Windows.Forms.BindingSource mBindingSourceKostenstellen;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
    private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAnzeigeFilter;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
    private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;

    #endregion // private Felder

    #region Konstruktor

    /// <summary>
    /// InitializeComponent has to run first, because the following lines use the grid and the
    /// toolbar manager it creates.
    /// </summary>
    public PanelKostenstellen() {
      InitializeComponent();

      FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridKostenstellen);
      mGridKostenstellen._AktiviereZeilenfilter();

      mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
    }

    #endregion // Konstruktor

    #region Ereignisbehandlungsroutinen

    public override void Aktivieren() {
      // The stored grid layout is loaded before the base activation runs.
      mGridKostenstellen._LayoutLaden();

      base.Aktivieren();
    }

    public override void DeAktivieren() {
      base.DeAktivieren();

      // The layout is saved only after the base deactivation has finished.
      mGridKostenstellen._LayoutSpeichern();
    }
    protected override void OnLoad(EventArgs e) {
      base.OnLoad(e);

      InitalisiereFilter();
    }

    private void InitalisiereFilter() {
      // Setting index 0 raises SelectionChanged, which performs the first load with active cost
      // centres only.
      mDropDownAnzeigeFilter.SelectedIndex = 0;
    }

    /// <summary>
    /// Runs before every row activation. It reloads the row's object from the database, so editing
    /// always starts from stored values rather than stale ones.
    /// </summary>
    private void mGridKostenstellen_BeforeRowActivate(object sender, RowEventArgs e) {
      // Only data rows map to a cost centre object. The add row and the filter row are skipped.
      if(!e.Row.IsDataRow)
        return;

      // Hole aktuelle Daten aus der Datenbank und zeige sie im Grid an.
      TSZDBEx.Aktualisiere(TSZDB, e.Row.ListObject);
      mBearbeitenAktiv = false;
    }


    private void mGridKostenstellen_AfterRowUpdate(object sender, RowEventArgs e) {
      // This is the row-level check of the required fields. If it fails, the row is activated
      // again so the user stays on the incomplete entry and it is not saved.
      if(BcKostenstelle.SindAngabenGültig(FormHilfsfunktionen.DatenObjektAusZeile<TKostenstelle>(e.Row))) {
        // The row passed the check. Speichern persists it, and the reload then rebuilds the list
        // under the current filter, so an entry that no longer matches disappears.
        Speichern();
        DatenAktualisieren();
      }
      else {
        Meldungen.ZeigeMeldungAn(
          ParentForm,
          Properties.Resources.KostenstellePflichtfelder,
          Properties.Resources.Kostenstelle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Warning);

        mGridKostenstellen.ActiveRow = e.Row;
      }
    }

    /// <summary>
    /// Forwards data errors raised by the grid to the shared exception display.
    /// </summary>
    private void mGridKostenstellen_Error(object sender, ErrorEventArgs e) {
      ExceptionBehandlung.Anzeigen(e);
    }

    /// <summary>
    /// Takes the same path as the Bearbeiten tool: it edits the active row, which the double-click
    /// has made active.
    /// </summary>
    private void mGridKostenstellen_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
      KostenstelleBearbeiten();
    }

    /// <summary>
    /// Runs before a typed value is written to the bound object, so a cancelled value never reaches
    /// the TKostenstelle.
    /// </summary>
    private void mGridKostenstellen_BeforeCellUpdate(object sender, BeforeCellUpdateEventArgs e) {

      UltraGridColumn column = e.Cell.Column;

      if(column.Key == mGridSpaltenKeyBezeichnung) {
        // Bezeichnung darf nicht leer sein
        String neueBezeichnung = (String)e.NewValue;

        // Null, empty and whitespace-only names are all rejected, and cancelling keeps the old
        // cell value.
        if(String.IsNullOrWhiteSpace(neueBezeichnung)) {
          Meldungen.ZeigeMeldungAn(
            ParentForm,
            Properties.Resources.KostenstelleBezeichnungUngültig,
            Properties.Resources.Kostenstelle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);

          e.Cancel = true;
        }
      }
      else if(column.Key == mGridSpaltenKeyNummer) {
        // Nummer darf nicht leer sein und muss eindeutig sein.
        String neueNummer = (String)e.NewValue;

        if(String.IsNullOrWhiteSpace(neueNummer)) {
          Meldungen.ZeigeMeldungAn(
            ParentForm,
            Properties.Resources.KostenstelleNummerUngültig,
            Properties.Resources.Kostenstelle,
            MessageBoxButtons.OK,
            MessageBoxIcon.Warning);

          e.Cancel = true;
        }
        else {
          // Uniqueness is checked against the database only when the Nummer cell changes. An
          // unchanged number is not checked again.
          if(BcKostenstelle.ExistiertNummer(TSZDB, neueNummer)) {
            // Example: changing Nummer from "100" to "200" while "200" already exists shows the
            // duplicate message with "200" filled in, and cancels the update.
            Meldungen.ZeigeMeldungAn(
              ParentForm,
              String.Format(Properties.Resources.KostenstelleNummerDoppelt, neueNummer),
              Properties.Resources.Kostenstelle,
              MessageBoxButtons.OK,
              MessageBoxIcon.Warning);

            e.Cancel = true;
          }
        }
      }
    }

    /// <summary>
    /// Runs for each row as it is initialized or refreshed, so the look always follows the current
    /// Aktiv value.
    /// </summary>
    private void mGridKostenstellen_InitializeRow(object sender, InitializeRowEventArgs e) {
      TKostenstelle kostenstelle = FormHilfsfunktionen.DatenObjektAusZeile<TKostenstelle>(e.Row);
      // A row without a TKostenstelle, such as the add row, keeps its appearance unchanged.
      if(kostenstelle != null) {
        // Reset is needed because rows are reused after a reload. Without it, a reactivated entry
        // would keep the inactive look.
        if(kostenstelle.Aktiv)
          e.Row.Appearance.Reset();
        else
          FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);
      }
    }

    private void mGridKostenstellen_Click(object sender, EventArgs e) {
      // The cast assumes the grid raises Click with MouseEventArgs, which is the case for mouse
      // clicks.
      FormHilfsfunktionen.GridClick(this.mGridKostenstellen, (MouseEventArgs)e);
    }

    private void mGrid_BeforeEnterEditMode(object sender, CancelEventArgs e) {
      if(mGridKostenstellen.ActiveRow.IsDataRow) {
        // Editing is allowed only after KostenstelleBearbeiten has set mBearbeitenAktiv.
        // BeforeRowActivate clears the flag, so moving to another row locks editing again.
        // Non-data rows, such as the add row and the filter row, are never blocked here.
        e.Cancel = !mBearbeitenAktiv;
      }
    }

    private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e) {
      // Editiermodus beenden (evtl. ist die Zeile noch im Editiermodus)
      mGridKostenstellen.PerformAction(UltraGridAction.ExitEditMode);
      // Leaving edit mode first commits any cell still being edited. Speichern then persists it
      // before the tool action reloads or replaces the data.
      Speichern();

      // Keys must match the ButtonTool keys set in InitializeComponent. A key not listed here does
      // nothing beyond the save above.
      switch(e.Tool.Key) {
        case "Aktualisieren":
          // The cache is cleared only for the explicit refresh tool. The reload that follows uses
          // the current filter.
          LöscheCache();
          DatenAktualisieren();
          break;
        case "Neu":
          KostenstelleHinzufügen();
          break;
        case "Bearbeiten":
          KostenstelleBearbeiten();
          break;
        case "Löschen":
          KostenstelleLöschen();
          break;
        case "Bericht":
          ErstelleReportKostenstellen();
          break;
      }
    }


    private void mDropDownAnzeigeFilter_SelectionChanged(object sender, EventArgs e) {
      DatenAktualisieren();
    }

    #endregion // Ereignisbehandlungsroutinen

    #region Datenanzeige aktualisieren

    /// <summary>
    /// Lädt die Kostenstellen entsprechend dem Anzeigefilter erneut.
    /// </summary>
    protected override void DatenAktualisieren() {
      List<TKostenstelle> kostenstellen;

      // The index also decides which query runs, so reordering the drop-down items changes what
      // each entry shows.
      Int32 selektierteAnzeige = mDropDownAnzeigeFilter.SelectedIndex;

      // The indices must match the order of the filter items: 0 shows active, 1 inactive and 2 all
      // cost centres. Any other index throws.
      switch(selektierteAnzeige) {
        case 0:
          kostenstellen = TSZDBEx.SucheKostenstellen(TSZDB, pAktiv: true);
          break;

        case 1:
          kostenstellen = TSZDBEx.SucheKostenstellen(TSZDB, pAktiv: false);
          break;

        case 2:
          kostenstellen = TSZDBEx.SucheKostenstellen(TSZDB);
          break;

        default:
          // Example: an index of 3 or -1 reaches this branch, and the message includes the
          // drop-down text.
          throw new NotImplementedException(String.Format("Unbekannte Filter-Option {0}!", mDropDownAnzeigeFilter.Text));
      }

      // The new list fully replaces the previous one, so nothing added or removed earlier stays in
      // the binding source.
      mBindingSourceKostenstellen.DataSource = kostenstellen;
      GridAktualisieren(mGridKostenstellen);
    }

    #endregion // Datenanzeige aktualisieren

    #region Arbeit bearbeiten und speichern

    /// <summary>
    /// Has no effect without an active row. Otherwise it puts that row's Nummer cell into edit
    /// mode.
    /// </summary>
    private void KostenstelleBearbeiten() {
      if(mGridKostenstellen.ActiveRow == null) {
        return;
      }

      // Aktive Zelle setzen (damit OnEnterEditMode die richtige Zelle erwischt!
      // Bearbeitenmodus im Grid aktivieren
      UltraGridRow zeile = mGridKostenstellen.ActiveRow;
      // Editing starts in the Nummer cell, so the active cell has to be set before ActivateCell
      // and EnterEditMode run.
      mGridKostenstellen.ActiveCell = zeile.Cells[mGridSpaltenKeyNummer];

      mGridKostenstellen.PerformAction(UltraGridAction.ActivateCell);
      mBearbeitenAktiv = true;
      // The flag must be set before EnterEditMode, because the BeforeEnterEditMode handler reads
      // it and would cancel otherwise.
      mGridKostenstellen.PerformAction(UltraGridAction.EnterEditMode);
    }

    /// <summary>
    /// Returns early when no row is active or the active row carries no TKostenstelle, for example
    /// the add row.
    /// </summary>
    private void KostenstelleLöschen() {
      if(mGridKostenstellen.ActiveRow == null) {
        return;
      }

      TKostenstelle aktuellKostenstelle = FormHilfsfunktionen.DatenObjektAusZeile<TKostenstelle>(mGridKostenstellen.ActiveRow);
      if(aktuellKostenstelle == null) {
        return;
      }

      // The confirmation receives the Aktiv state, so the prompt can differ for active and
      // inactive entries.
      if(Meldungen.WirklichLöschen(aktuellKostenstelle.Bezeichnung, aktuellKostenstelle.Aktiv)) {
        // Lösche gets the database context and the object. The binding source is not changed here;
        // the reload below drops the entry.
        BcKostenstelle.Lösche(TSZDB, aktuellKostenstelle);

        // After deleting, the change is saved first and then the list is reloaded with the current
        // filter.
        Speichern();
        DatenAktualisieren();
        GridAktualisieren(mGridKostenstellen);
      }
    }

    /// <summary>
    /// Zum Editieren die Neue Zeile aktivieren. In mGridKostenstellen_AfterRowUpdate geht es weiter.
    /// </summary>
    private void KostenstelleHinzufügen() {
      mGridKostenstellen.ActiveRow = null; // Die aktive Zeile auf "nichts" setzen(damit der Grid die aktive Kostenstelle beim OnRowActivated vergisst).

      // The new object comes from the business layer with a generated Nummer, which is checked for
      // duplicates before anything is saved.
      TKostenstelle neueKostenstelle = BcKostenstelle.ErzeugeNeueKostenstelle(TSZDB);

      // If the generated number already exists, the new entry is deleted again and nothing is
      // saved or shown.
      if(BcKostenstelle.ExistiertNummer(TSZDB, neueKostenstelle.Nummer)) {
        Meldungen.ZeigeMeldungAn(
          ParentForm,
          String.Format(Properties.Resources.KostenstelleNummerDoppelt, neueKostenstelle.Nummer),
          Properties.Resources.Kostenstelle,
          MessageBoxButtons.OK,
          MessageBoxIcon.Warning);

        BcKostenstelle.Lösche(TSZDB, neueKostenstelle);
        return;
      }

      // Speichern runs before the entry is added to the binding source, so the row only ever
      // appears for a stored cost centre.
      Speichern();

      // Add returns the position in the bound list, not in the grid. The grid is sorted by Nummer,
      // so GetRowWithListIndex maps that list index to the displayed row.
      Int32 datenObjektPosition = mBindingSourceKostenstellen.Add(neueKostenstelle);

      UltraGridRow zeile = mGridKostenstellen.Rows.GetRowWithListIndex(datenObjektPosition, false);

      // Activating the row raises BeforeRowActivate, which refreshes the row and clears
      // mBearbeitenAktiv. KostenstelleBearbeiten below sets the flag again, so the new row opens
      // in edit mode.
      mGridKostenstellen.ActiveRow = zeile;
      FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridKostenstellen);

      KostenstelleBearbeiten();
    }

    /// <summary>
    /// Toggles Aktiv on the active row's cost centre, then saves and reloads.
    /// </summary>
    private void KostenstelleAktivStatusSetzen() {
      if(mGridKostenstellen.ActiveRow == null)
        return;

      BcKostenstelle.AktivStatusWechseln(
        FormHilfsfunktionen.DatenObjektAusZeile<TKostenstelle>(mGridKostenstellen.ActiveRow));
      Speichern();
      // After toggling the status, the list is reloaded, so an entry that no longer matches the
      // filter disappears from view.
      DatenAktualisieren();
    }

    #endregion // Arbeit bearbeiten und speichern

    #region Reports erzeugen

    private void ErstelleReportKostenstellen() {
      try {
        this.Cursor = Cursors.WaitCursor;

        var kostenstellen = new List<TKostenstelle>();
        TKostenstelle kostenstelle;
        // Rows chosen with the row selectors are collected in grid order. Rows without a
        // TKostenstelle give null and are skipped.
        foreach(UltraGridRow zeile in mGridKostenstellen.Selected.Rows) {
          kostenstelle = FormHilfsfunktionen.DatenObjektAusZeile<TKostenstelle>(zeile);
          if(kostenstelle != null)
            kostenstellen.Add(kostenstelle);
        }

        // The active row is included even when it is not selected. Contains prevents it from
        // appearing twice. ActiveRow may be null, in which case nothing is added.
        kostenstelle = FormHilfsfunktionen.DatenObjektAusZeile<TKostenstelle>(mGridKostenstellen.ActiveRow);
        if(kostenstelle != null && !kostenstellen.Contains(kostenstelle))
          kostenstellen.Add(kostenstelle);

        // The list may be empty when nothing is selected or active, and it is still passed to the
        // report factory. The preview opens modally over the parent form.
        BerichtVorschau.Neu(
          FacBerichte.LiefereArbeitsschritteBericht(kostenstellen, Programm.GlobaleDaten)).ShowDialog(ParentForm);
      }
      finally {
        // The finally block restores the cursor even if building or showing the report throws.
        this.Cursor = Cursors.Default;
      }
    }

    #endregion // Reports erzeugen

    #region Vom Designer generierter Code

    /// <summary>
    /// The components container holds the binding source and the toolbar manager, which were
    /// created with it. The grid and the other child controls are disposed through the Controls
    /// collection in base.Dispose.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing && components != null) {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Builds one band bound to TKostenstelle with fourteen columns. Only three of them are
    /// visible: Nummer, sorted ascending; Bezeichnung; and LetzteAenderung, whose cells are
    /// disabled. The toolbar lists tool instances, while mToolbarManager.Tools holds the shared
    /// definitions with their large images. The filter drop-down gets three items, and their order
    /// is the index order that DatenAktualisieren maps to active, inactive and all. Grid, toolbar
    /// and drop-down handlers are attached here, so every handler in this class depends on this
    /// method having run.
    /// </summary>
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelKostenstellen));
      Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TKostenstelle", -1);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("AktivDB");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(mGridSpaltenKeyBezeichnung);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(mGridSpaltenKeyNummer, -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzer");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBuchung");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tGerät");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tZeiteintrag");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tStempelFunktion");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BarcodeNummer");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ListenBezeichnung");
      Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
      Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
      Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
      Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
      Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Deaktivieren");
      Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
      Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
      Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
      Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
      Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bericht");
      Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
      Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
      Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
      this.mGridKostenstellen = new Infragistics.Win.UltraWinGrid.UltraGrid();
      this.mBindingSourceKostenstellen = new System.Windows.Forms.BindingSource(this.components);
      this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
      this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
      this.mDropDownAnzeigeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
      ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mGridKostenstellen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceKostenstellen)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).BeginInit();
      this.SuspendLayout();
      // 
      // Details
      // 
      resources.ApplyResources(this.Details, "Details");
      this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RectangularSolid;
      // 
      // mGridKostenstellen
      // 
      resources.ApplyResources(this.mGridKostenstellen, "mGridKostenstellen");
      this.mGridKostenstellen.DataSource = this.mBindingSourceKostenstellen;
      resources.ApplyResources(ultraGridBand1, "ultraGridBand1");
      ultraGridColumn1.Header.VisiblePosition = 0;
      ultraGridColumn1.Hidden = true;
      ultraGridColumn3.Header.VisiblePosition = 4;
      ultraGridColumn3.Hidden = true;
      resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
      ultraGridColumn9.Header.VisiblePosition = 3;
      ultraGridColumn9.MinWidth = 150;
      ultraGridColumn9.Width = 150;
      ultraGridColumn9.ForceApplyResources = "Header";
      ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      ultraGridColumn4.Header.VisiblePosition = 1;
      ultraGridColumn4.Hidden = true;
      ultraGridColumn4.Width = 130;
      ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
      ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
      resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
      ultraGridColumn10.Header.VisiblePosition = 6;
      ultraGridColumn10.MinWidth = 100;
      ultraGridColumn10.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Nothing;
      ultraGridColumn10.ForceApplyResources = "Header";
      resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
      ultraGridColumn2.Header.VisiblePosition = 2;
      ultraGridColumn2.MinWidth = 70;
      ultraGridColumn2.Width = 70;
      ultraGridColumn2.ForceApplyResources = "Header";
      ultraGridColumn5.Header.VisiblePosition = 9;
      ultraGridColumn5.Hidden = true;
      ultraGridColumn6.Header.VisiblePosition = 11;
      ultraGridColumn6.Hidden = true;
      ultraGridColumn7.Header.VisiblePosition = 12;
      ultraGridColumn7.Hidden = true;
      ultraGridColumn8.Header.VisiblePosition = 13;
      ultraGridColumn8.Hidden = true;
      ultraGridColumn11.Header.VisiblePosition = 10;
      ultraGridColumn11.Hidden = true;
      ultraGridColumn12.Header.VisiblePosition = 5;
      ultraGridColumn12.Hidden = true;
      ultraGridColumn13.Header.VisiblePosition = 7;
      ultraGridColumn13.Hidden = true;
      ultraGridColumn14.Header.VisiblePosition = 8;
      ultraGridColumn14.Hidden = true;
      ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn3,
            ultraGridColumn9,
            ultraGridColumn4,
            ultraGridColumn10,
            ultraGridColumn2,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14});
      ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
      ultraGridBand1.HeaderVisible = true;
      ultraGridBand1.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
      ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      this.mGridKostenstellen.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
      this.mGridKostenstellen.DisplayLayout.InterBandSpacing = 10;
      this.mGridKostenstellen.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
      this.mGridKostenstellen.DisplayLayout.MaxBandDepth = 1;
      this.mGridKostenstellen.DisplayLayout.MaxColScrollRegions = 1;
      this.mGridKostenstellen.DisplayLayout.MaxRowScrollRegions = 1;
      this.mGridKostenstellen.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
      this.mGridKostenstellen.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
      this.mGridKostenstellen.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.FixedAddRowOnBottom;
      this.mGridKostenstellen.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
      this.mGridKostenstellen.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
      this.mGridKostenstellen.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
      this.mGridKostenstellen.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndFilterCell;
      this.mGridKostenstellen.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
      this.mGridKostenstellen.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
      this.mGridKostenstellen.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
      this.mGridKostenstellen.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
      this.mGridKostenstellen.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
      this.mGridKostenstellen.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
      this.mGridKostenstellen.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
      this.mGridKostenstellen.DisplayLayout.Override.RowSelectorWidth = 15;
      this.mGridKostenstellen.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
      this.mGridKostenstellen.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
      this.mGridKostenstellen.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
      this.mGridKostenstellen.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
      this.mGridKostenstellen.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
      this.mGridKostenstellen.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
      this.mGridKostenstellen.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
      this.mGridKostenstellen.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
      this.mGridKostenstellen.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
      this.mGridKostenstellen.Name = "mGridKostenstellen";
      this.mGridKostenstellen.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridKostenstellen_InitializeRow);
      this.mGridKostenstellen.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridKostenstellen_AfterRowUpdate);
      this.mGridKostenstellen.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridKostenstellen_BeforeRowActivate);
      this.mGridKostenstellen.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGrid_BeforeEnterEditMode);
      this.mGridKostenstellen.BeforeCellUpdate += new Infragistics.Win.UltraWinGrid.BeforeCellUpdateEventHandler(this.mGridKostenstellen_BeforeCellUpdate);
      this.mGridKostenstellen.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGridKostenstellen_Error);
      this.mGridKostenstellen.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridKostenstellen_DoubleClickRow);
      this.mGridKostenstellen.Click += new System.EventHandler(this.mGridKostenstellen_Click);
      // 
      // mBindingSourceKostenstellen
      // 
      this.mBindingSourceKostenstellen.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle);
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
      buttonTool3.InstanceProps.IsFirstInGroup = true;
      controlContainerTool1.ControlName = "mDropDownAnzeigeFilter";
      controlContainerTool1.InstanceProps.IsFirstInGroup = true;
      controlContainerTool1.InstanceProps.Width = 125;
      buttonTool11.InstanceProps.IsFirstInGroup = true;
      ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool5,
            buttonTool6,
            controlContainerTool1,
            buttonTool11});
      this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
      this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
      this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
      this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
      this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
      this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
      this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
      this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
      resources.ApplyResources(appearance1, "appearance1");
      appearance1.TextTrimming = Infragistics.Win.TextTrimming.Word;
      this.mToolbarManager.ToolbarSettings.Appearance = appearance1;
      this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
      this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
      this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
      this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
      this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
      this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
      appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
      resources.ApplyResources(appearance2, "appearance2");
      buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
      resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
      buttonTool1.ForceApplyResources = "SharedPropsInternal";
      appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
      resources.ApplyResources(appearance3, "appearance3");
      buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
      resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
      buttonTool7.ForceApplyResources = "SharedPropsInternal";
      appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.stop_32;
      resources.ApplyResources(appearance4, "appearance4");
      buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
      resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
      buttonTool8.ForceApplyResources = "SharedPropsInternal";
      appearance5.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
      resources.ApplyResources(appearance5, "appearance5");
      buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance5;
      resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
      buttonTool9.ForceApplyResources = "SharedPropsInternal";
      appearance6.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
      resources.ApplyResources(appearance6, "appearance6");
      buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance6;
      resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
      buttonTool10.ForceApplyResources = "SharedPropsInternal";
      controlContainerTool2.ControlName = "mDropDownAnzeigeFilter";
      resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
      controlContainerTool2.SharedPropsInternal.Width = 125;
      controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
      appearance7.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.notes_32;
      resources.ApplyResources(appearance7, "appearance7");
      buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance7;
      resources.ApplyResources(buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal");
      buttonTool4.ForceApplyResources = "SharedPropsInternal";
      this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            controlContainerTool2,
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
      // mDropDownAnzeigeFilter
      // 
      this.mDropDownAnzeigeFilter._NullIstErlaubt = false;
      resources.ApplyResources(this.mDropDownAnzeigeFilter, "mDropDownAnzeigeFilter");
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
      this.mDropDownAnzeigeFilter.Name = "mDropDownAnzeigeFilter";
      this.mDropDownAnzeigeFilter.Nullable = false;
      this.mDropDownAnzeigeFilter.SelectionChanged += new System.EventHandler(this.mDropDownAnzeigeFilter_SelectionChanged);
      // 
      // PanelKostenstellen
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.mDropDownAnzeigeFilter);
      this.Controls.Add(this.mGridKostenstellen);
      this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
      this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
      this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
      this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
      this.Name = "PanelKostenstellen";
      this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
      this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
      this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
      this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
      this.Controls.SetChildIndex(this.Details, 0);
      this.Controls.SetChildIndex(this.mGridKostenstellen, 0);
      this.Controls.SetChildIndex(this.mDropDownAnzeigeFilter, 0);
      ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mGridKostenstellen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceKostenstellen)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).EndInit();
      this.ResumeLayout(false);
      this.PerformLayout();
    }

    #endregion // Vom Designer generierter Code
  }
}
