/*
 * Admin panel that lists request types (TAntragsArt) in an editable grid and lets the user create,
 * edit and delete them. DatenAktualisieren queries request types by the active, inactive or all
 * choice in mDropDownAnzeigeFilter, rebuilds the booking type value list and then binds the rows
 * through mBindAntragsArten. Editing is gated by the shared mBearbeitenAktiv flag: Neu, Bearbeiten
 * and a double click set it, activating another row clears it, and mGrid_BeforeEnterEditMode
 * cancels edit mode while it is false. Every committed row update trims the name and calls
 * Speichern, and Aktivieren and DeAktivieren load and store the grid layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;
using Infragistics.Win.UltraWinToolbars;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
	/// <summary>Panel Antragsarten</summary>
	public class PanelAntragsarten : PanelBasis
	{
		/// <summary>
		/// Logger for this class, created from the declaring type found by reflection.
		/// </summary>
		private static readonly Cytanex4.Common.Logging.ILogger mLogger =
			Cytanex4.Common.Logging.LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>Selektiert:*DATENBINDUNGEN*</summary>
		private ValueList mAuswahllisteBuchungsart;
		/// <summary>Selektiert:*EDITIERUNG*</summary>
		private bool mBearbeitenAktiv;
        /// <summary>
        /// Container that owns the binding source and toolbar manager created with it; Dispose
        /// releases its components one by one.
        /// </summary>
        private global::System.ComponentModel.IContainer components;
        /// <summary>
        /// Links the request type list to mGrid; the designer sets the type as DataSource so the
        /// band has its columns, and the constructor swaps in an empty list.
        /// </summary>
        private BindingSource mBindAntragsArten;
        private UltraGrid mGrid;
        private UltraToolbarsManager mToolbarManager;
        /// <summary>
        /// The four dock areas let mToolbarManager place toolbars on the panel edges; all of them
        /// are added to Controls in InitializeComponent.
        /// </summary>
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Filter with three entries hosted in the toolbar through a ControlContainerTool; its
        /// SelectedIndex decides which request types DatenAktualisieren loads.
        /// </summary>
        private DropDown mDropDownAnzeigeFilter;


        /// <summary>Gibt eine neue Instanz der Klasse PanelAntragsarten zurück.</summary>
        public PanelAntragsarten()
        {
            // Must run first, since the following lines use the grid band and the Buchungsart
            // column that it creates.
            this.InitializeComponent();

            //Initialisiere Datenbindungen
            this.mBindAntragsArten.DataSource = new List<TAntragsArt>();
            // The value list is registered in the grid layout and attached to the column, but
            // starts empty; DatenAktualisieren fills it.
            this.mAuswahllisteBuchungsart = this.mGrid.DisplayLayout.Bands.Layout.ValueLists.Add("Buchungsart");
            this.mGrid.DisplayLayout.Bands[0].Columns["Buchungsart"].ValueList = mAuswahllisteBuchungsart;
            // DropDownList limits the cell to entries of the value list; no free text can be
            // typed.
            this.mGrid.DisplayLayout.Bands[0].Columns["Buchungsart"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
            // Items are shown sorted by text, whatever order DatenAktualisieren adds them in.
            this.mAuswahllisteBuchungsart.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;

            // Turns on sorting by several columns and the filter row for this grid.
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(this.mGrid);
            UltraGridExtensions._AktiviereZeilenfilter(this.mGrid);
            // Handler on BeforeToolbarListDropdown keeps the toolbar list drop-down from showing
            // on this panel.
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        /// <summary>Zuständig für:*LADEN*</summary>
        public override void Aktivieren()
        {
            this.mGrid._LayoutLaden();
            //die Auswahlliste erneut in der ValueList platzieren, da sie nur bei einem
            //Spaltenhinzufügen oder Layoutwechsel (_LayoutWiederherstellen) wohin
            //kommt, aber nicht, wenn der Grid aufbewahrt wird (also beim Öffnen dieses
            //Panels)
            this.mGrid.DisplayLayout.Bands[0].Columns["Buchungsart"].ValueList = mAuswahllisteBuchungsart;
            base.Aktivieren();
        }

        /// <summary>Zuständig für:*LADEN*</summary>
        public override void DeAktivieren()
        {
            // The layout is stored on leaving the panel so that _LayoutLaden in Aktivieren can
            // restore it next time.
            this.mGrid._LayoutSpeichern();
            base.DeAktivieren();
        }

        /// <summary>OnLoad</summary>
        /// <param name="e" />
        protected override void OnLoad(EventArgs e)
        {
            // Base loading runs before the filter is set, which starts the first data load.
            base.OnLoad(e);
            // Setting the index raises SelectionChanged, which does the first load with the
            // active-only filter.
            this.mDropDownAnzeigeFilter.SelectedIndex = 0;
        }

        /// <summary>DatenAktualisieren</summary>
        protected override void DatenAktualisieren()
        {
            // Nullable flag passed to SucheAntragsarten; for example index 1 gives false, so only
            // inactive request types come back.
            bool? IstAktiv;
            // Index 0 shows active types only, 1 inactive only and 2 all (null means no filter).
            // This order must match the three items of mDropDownAnzeigeFilter, and any other index
            // throws.
            switch (mDropDownAnzeigeFilter.SelectedIndex)
            {
                case 0: IstAktiv = true; break;
                case 2: IstAktiv = null; break;
                case 1: IstAktiv = false; break;
                // The message names the visible text of the drop-down, not the index.
                default: throw new NotImplementedException(Properties.Resources.UnbekannteFilterOption + " " + mDropDownAnzeigeFilter.Text); 
            }

            List<TAntragsArt> Antragsarten = TSZDB.SucheAntragsarten(IstAktiv);

            // Aktualisiere die Buchungsartenauswahlliste
            // ermittle dazu die Antragsarten-Buchungsarten
            this.mAuswahllisteBuchungsart.ValueListItems.Clear();
            // Each booking type referenced by a loaded request type is passed to Ergänze on top of
            // the queried list, so existing rows can still show their value in the drop-down.
            List<TBuchungsArt> Buchungsarten = TSZDB.SucheBuchungsarten(null, true);
            // Distinct keeps a booking type shared by several request types from being passed to
            // Ergänze more than once.
            foreach (TBuchungsArt Buchungsart in Antragsarten.Select(A => A.Buchungsart).Distinct())
            {
                Buchungsarten.Ergänze(Buchungsart);
            }
            foreach (TBuchungsArt Buchungsart in Buchungsarten)
            {
                // The item value is the TBuchungsArt object itself, which the bound Buchungsart
                // column stores; the item text is only its display name.
                this.mAuswahllisteBuchungsart.ValueListItems.Add(Buchungsart, Buchungsart._Name);
            }

            // Rows are bound only after the value list is filled, so their booking type cells can
            // find a display text.
            this.mBindAntragsArten.SetzeDaten(Antragsarten);
        }

        /// <summary>Zuständig für:*DATENBINDUNGEN*</summary>
        private void mGrid_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Only data rows carry a bound list object to pass to TSZDB.Aktualisiere; the filter
            // row is skipped and leaves the flag unchanged.
            if (e.Row.IsDataRow)
            {
                //die Zeilendaten übernehmen
                TSZDB.Aktualisiere(e.Row.ListObject);
                // Moving to another row locks editing again until Bearbeiten or a double click.
                mBearbeitenAktiv = false;
            }
        }

        /// <summary>Zuständig für:*STATUS*</summary>
        private void mGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // A double click takes the same path as the Bearbeiten toolbar button.
            BearbeiteAntragsart();
        }

        /// <summary>Zuständig für:*DATENBINDUNGEN*</summary>
        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            TAntragsArt Antragsart = e.Row.DatenObjektAusZeile<TAntragsArt>();
            // Name is trimmed before saving, so leading or trailing spaces are never stored.
            Antragsart.Name = Antragsart.Name.Trim();
            // Speichern runs for every committed row update, so each edit is persisted at once.
            Speichern();
        }

        private void mGrid_Error(object sender, ErrorEventArgs e)
        {
            // Grid errors, such as failed data updates, are passed to the shared exception
            // display.
            ExceptionBehandlung.Anzeigen(e);
        }

        /// <summary>Zuständig für:*STATUS*</summary>
        private void mGrid_Click(object sender, EventArgs e)
        {
            // Forwards the click and its mouse data to the shared grid click helper.
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        /// <summary>Zuständig für:*STATUS*</summary>
        private void mGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Can be null for a row without a bound request type, so the check below guards the
            // styling.
            TAntragsArt Antragsart = e.Row.DatenObjektAusZeile<TAntragsArt>();
            if (Antragsart != null)
            {
                if (Antragsart.Aktiv)
                {
                    // InitializeRow also fires again for rows already shown, so an active row must
                    // lose any earlier inactive styling.
                    e.Row.Appearance.Reset();
                }
                else
                {
                    // Inactive request types get the shared inactive look, so they stand out when
                    // the filter shows all.
                    FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);
                }
            }
        }

        /// <summary>Zuständig für:*DATENBINDUNGEN*</summary>
        private void mGrid_BeforeEnterEditMode(object sender, CancelEventArgs e)
        {
            // Rows that are not data rows, such as the filter row, stay editable at all times.
            if (mGrid.ActiveRow.IsDataRow)
            {
                //der Benutzer soll nur editieren dürfen, wenn er auf den Bearbeiten-Button gedrückt hat
                e.Cancel = !mBearbeitenAktiv;
            }
        }

        /// <summary>
        /// Dispatches on the tool key; the keys match the ButtonTool keys set in
        /// InitializeComponent, and any other key, such as the filter container, does nothing.
        /// </summary>
        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            string ToolKey = e.Tool.Key;
            switch (ToolKey)
            {
                case "Aktualisieren":
                    //alle Änderungen vorher speichern
                    Speichern();

                    // Reloading the data and then refreshing the grid is the same pair used after
                    // a delete and after a filter change.
                    this.DatenAktualisieren();
                    GridAktualisieren(this.mGrid);
                    break;
                case "Neu":
                    ErstelleNeueAntragsart();
                    break;
                case "Bearbeiten":
                    BearbeiteAntragsart();
                    break;
                case "Löschen":
                    LöscheAntragsart();
                    break;
            }
        }

        /// <summary>
        /// Saves pending changes, adds a new request type with defaults, selects it and opens its
        /// name cell for editing.
        /// </summary>
        private void ErstelleNeueAntragsart()
        {
            // Clearing the active row ends any pending row edit before Speichern runs, so the new
            // type is not mixed with unsaved changes.
            mGrid.ActiveRow = null;
            //alle Änderungen vorher speichern
            Speichern();

            // The new object is created against TSZDB by BcAntrag and gets a default name from the
            // resources.
            TAntragsArt Antragsart = BcAntrag.NeueAntragsArt(TSZDB);
            Antragsart.Name = Resources.Neu;
            // Takes the first entry of the booking type list, so DatenAktualisieren must have
            // filled it with at least one item beforehand.
            Antragsart.Buchungsart = mAuswahllisteBuchungsart.ValueListItems[0].DataValue as TBuchungsArt;
            // Benutzerdefaults
            Antragsart.HalberTagErlaubt = true;
            Antragsart.GanzerTagErlaubt = true;
            Antragsart.VonBisDauerErlaubt = false;
            Antragsart.NurAnTagenMitSollzeit = true;
            Antragsart.StellvertreterZulassen = false;

            // Add returns the position of the new object in the bound list.
            int Index = mBindAntragsArten.Add(Antragsart);
            // The list index from Add is mapped to the grid row, because with sorting or filtering
            // the two positions can differ.
            UltraGridRow NeueZeile = mGrid.Rows.GetRowWithListIndex(Index, false);

            // Setting ActiveRow raises BeforeRowActivate, which clears mBearbeitenAktiv, so the
            // flag can only be set after this line.
            mGrid.ActiveRow = NeueZeile;
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGrid);
            // Focusing the Name cell lets the user type over the default name at once.
            mGrid.ActiveCell = mGrid.ActiveRow.Cells["Name"];
            // The flag must be set before EnterEditMode, otherwise mGrid_BeforeEnterEditMode
            // cancels it.
            mBearbeitenAktiv = true;
            mGrid.PerformAction(UltraGridAction.EnterEditMode);
        }

        /// <summary>
        /// Sets the edit flag, and if the active row holds a request type, selects it and opens its
        /// Name cell.
        /// </summary>
        private void BearbeiteAntragsart()
        {
            // Grants edit mode only until another row is activated, where mGrid_BeforeRowActivate
            // resets the flag.
            mBearbeitenAktiv = true;
            // Without a bound request type, for example on the filter row, the flag is set but
            // edit mode is not entered.
            if (mGrid.ActiveRow.DatenObjektAusZeile<TAntragsArt>() != null)
            {
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGrid);
                mGrid.ActiveCell = mGrid.ActiveRow.Cells["Name"];
                mGrid.PerformAction(UltraGridAction.EnterEditMode);
            }
        }

        /// <summary>
        /// Saves pending changes, asks for confirmation, deletes the active request type, saves and
        /// reloads.
        /// </summary>
        private void LöscheAntragsart()
        {
            TAntragsArt Antragsart = mGrid.ActiveRow.DatenObjektAusZeile<TAntragsArt>();
            if (Antragsart != null)
            {
                //alle Änderungen vorher speichern
                Speichern();

                // The dialog gets the name and active state; nothing is deleted unless the user
                // confirms.
                if (Meldungen.WirklichLöschen(Antragsart.Name, Antragsart.Aktiv))
                {
                    BcAntrag.Lösche(TSZDB, Antragsart);
                    // The deletion is saved before the reload, so the removed type no longer comes
                    // back from the query.
                    Speichern();
                    DatenAktualisieren();
                    GridAktualisieren(mGrid);
                }
            }
        }

        /// <summary>
        /// Each new filter choice, including the one set in OnLoad, reloads the request types and
        /// redraws the grid.
        /// </summary>
        private void mDropDownAnzeigeFilter_SelectionChanged(object sender, EventArgs e)
        {
            // Datensätze neu laden
            DatenAktualisieren();
            GridAktualisieren(mGrid);
        }

        /// <summary>
        /// Löst das Dispose-Ereignis aus und gibt alle von IComponent gehaltenen Ressourcen frei.
        /// </summary>
        /// <param name="disposing">true, wenn die von IComponent gehaltenen Ressourcen freigegeben werden sollen, andernfalls false.</param>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only for an explicit Dispose call; the components are released
            // only then.
            if (disposing && components != null)
            {
                // Each component is disposed on its own and its exceptions are swallowed, so one
                // failure does not stop the others from being released.
                foreach (Component component in components.Components)
                {
                    try
                    {
                       component.Dispose();
                    }
                    catch (Exception)
                    {
                    }
                }
                // After its components are released, the container itself is disposed.
                components.Dispose();
            }
            // The base class is disposed in every case, whatever the value of disposing.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelAntragsarten));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TAntragsArt", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("buchungsartID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ID");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aktivbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("vonbisdauererlaubtbyte");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("VonBisDauerErlaubt");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Anträge");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Buchungsart");
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("HalberTagErlaubt");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GanzerTagErlaubt");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IndividuelleProzentzahlErlaubt");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NurAnTagenMitSollzeit");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StellvertreterZulassen");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            this.mGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindAntragsArten = new System.Windows.Forms.BindingSource(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mDropDownAnzeigeFilter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindAntragsArten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            resources.ApplyResources(this.Details, "Details");
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BorderedBottomAndTop;
            this.Details.Controls.Add(this.mDropDownAnzeigeFilter);
            this.Details.Controls.Add(this.mGrid);
            // 
            // mGrid
            // 
            resources.ApplyResources(this.mGrid, "mGrid");
            // 
            // 
            // 
            this.mGrid.DataSource = this.mBindAntragsArten;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn9.Header.VisiblePosition = 11;
            ultraGridColumn9.Hidden = true;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn29.Header");
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MinWidth = 100;
            ultraGridColumn2.Width = 175;
            ultraGridColumn2.ForceApplyResources = "Header";
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn3.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn3.Header.Appearance = appearance1;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn30.Header");
            ultraGridColumn3.Header.VisiblePosition = 9;
            ultraGridColumn3.Width = 175;
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn4.Header.VisiblePosition = 10;
            ultraGridColumn4.Hidden = true;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn32.Header");
            ultraGridColumn10.Header.VisiblePosition = 12;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn10.ForceApplyResources = "Header";
            ultraGridColumn5.Header.VisiblePosition = 13;
            ultraGridColumn5.Hidden = true;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn6.Header.Appearance = appearance2;
            resources.ApplyResources(ultraGridColumn6.Header, "ultraGridColumn34.Header");
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.ForceApplyResources = "Header";
            ultraGridColumn7.Header.VisiblePosition = 15;
            ultraGridColumn7.Hidden = true;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn11.CellAppearance = appearance3;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn11.Header.Appearance = appearance4;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn36.Header");
            ultraGridColumn11.Header.VisiblePosition = 2;
            ultraGridColumn11.MinWidth = 100;
            ultraGridColumn11.Nullable = Infragistics.Win.UltraWinGrid.Nullable.NotAllowed;
            ultraGridColumn11.Width = 227;
            ultraGridColumn11.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn37.Header");
            ultraGridColumn12.Header.VisiblePosition = 14;
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.ForceApplyResources = "Header";
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn17.Header.Appearance = appearance5;
            resources.ApplyResources(ultraGridColumn17.Header, "ultraGridColumn38.Header");
            ultraGridColumn17.Header.VisiblePosition = 3;
            ultraGridColumn17.ForceApplyResources = "Header";
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn13.Header.Appearance = appearance6;
            resources.ApplyResources(ultraGridColumn13.Header, "ultraGridColumn39.Header");
            ultraGridColumn13.Header.VisiblePosition = 4;
            ultraGridColumn13.ForceApplyResources = "Header";
            resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn3.Header");
            ultraGridColumn14.Header.VisiblePosition = 5;
            ultraGridColumn14.Width = 99;
            ultraGridColumn14.ForceApplyResources = "Header";
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn15.Header.Appearance = appearance7;
            resources.ApplyResources(ultraGridColumn15.Header, "ultraGridColumn1.Header");
            ultraGridColumn15.Header.VisiblePosition = 7;
            ultraGridColumn15.ForceApplyResources = "Header";
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridColumn16.Header.Appearance = appearance8;
            resources.ApplyResources(ultraGridColumn16.Header, "ultraGridColumn2.Header");
            ultraGridColumn16.Header.VisiblePosition = 8;
            ultraGridColumn16.ForceApplyResources = "Header";
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn9,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn10,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn17,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGrid.DisplayLayout.InterBandSpacing = 10;
            this.mGrid.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGrid.DisplayLayout.MaxBandDepth = 1;
            this.mGrid.DisplayLayout.MaxColScrollRegions = 1;
            this.mGrid.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGrid.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGrid.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.mGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAreaClearButton;
            this.mGrid.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.DisplayText;
            this.mGrid.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGrid.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            this.mGrid.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGrid.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGrid.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGrid.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGrid.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGrid.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGrid.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGrid.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGrid.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGrid.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGrid.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGrid.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGrid.Name = "mGrid";
            this.mGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGrid_InitializeRow);
            this.mGrid.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
            this.mGrid.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_BeforeRowActivate);
            this.mGrid.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.mGrid_BeforeEnterEditMode);
            this.mGrid.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGrid_DoubleClickRow);
            this.mGrid.Click += new System.EventHandler(this.mGrid_Click);
            // 
            // mBindAntragsArten
            // 
            this.mBindAntragsArten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAntragsArt);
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
            buttonTool7.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.ControlName = "mDropDownAnzeigeFilter";
            controlContainerTool1.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            controlContainerTool1});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance9, "appearance9");
            appearance9.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance9;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Below;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance10.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            resources.ApplyResources(appearance10, "appearance10");
            buttonTool2.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            resources.ApplyResources(buttonTool2.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool2.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            resources.ApplyResources(appearance11, "appearance11");
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            resources.ApplyResources(appearance12, "appearance12");
            buttonTool11.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            resources.ApplyResources(buttonTool11.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool11.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            resources.ApplyResources(appearance13, "appearance13");
            buttonTool12.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            resources.ApplyResources(buttonTool12.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool12.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool2.ControlName = "mDropDownAnzeigeFilter";
            resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool1.SharedPropsInternal");
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool2,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            controlContainerTool2});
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
            // PanelAntragsarten
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelAntragsarten";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindAntragsArten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAnzeigeFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
