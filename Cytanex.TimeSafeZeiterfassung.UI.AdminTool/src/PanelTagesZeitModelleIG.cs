/*
 * Lists day working-time models (TTagesprogramm) from the TSZDB context in a grid and lets the
 * user create, duplicate, edit and delete or deactivate them. A dropdown in the toolbar picks
 * active, inactive or all models, and DatenAktualisieren turns that choice into a nullable flag
 * for the database search and rebinds the grid. For each row, InitializeRow fills the display-only
 * columns from the model's _TPParameter, and BeforeRowActivate refreshes the row's object from the
 * database. The toolbar actions share one pattern: Speichern runs before the detail dialog
 * AZRegelTagDetail opens, the context is saved again on OK, and on cancel it is discarded or the
 * new object is deleted. The grid layout is loaded when the panel is activated and stored when it
 * is deactivated.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using Cytanex4.Common.Logging;
using Infragistics.Win.UltraWinGrid;
using Resources = Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary> Panel zur Verwaltung der Tages-Arbeitszeitmodelle (Tagesprogramme) </summary>
    public class PanelTagesZeitModelleIG : PanelBasis
    {
        #region --== Member ==--
        /// <summary>
        /// Logger for the declaring type, found through reflection on the current method.
        /// </summary>
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Designer container; the binding source, tooltip manager and both toolbar managers are
        /// created with it, and Dispose frees its contents one by one.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Sits between the grid and the list of models; DatenAktualisieren replaces its
        /// DataSource, and the create and duplicate actions add accepted objects to it so they
        /// appear without a reload.
        /// </summary>
        private System.Windows.Forms.BindingSource mBindTagesprogramme;
        /// <summary>
        /// Its band mixes bound TTagesprogramm properties, mostly hidden, with the Col... display
        /// columns that only mGridTagesprogramme_InitializeRow writes.
        /// </summary>
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridTagesprogramme;
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager ultraToolTipManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        /// <summary>
        /// Hosts the toolbar and the filter dropdown; ToolClick dispatches on the tool's key
        /// string.
        /// </summary>
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Filter choice for the list, placed in the toolbar by a ControlContainerTool that refers
        /// to it by its control name.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownAktiveAnzeigen;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        #endregion

        #region AZRegelnPanel Event
        /// <summary> Haupt-Constructor </summary>
        public PanelTagesZeitModelleIG()
        {
            // The designer setup must run first, because the binding source and grid used below
            // are created there.
            InitializeComponent();

            //Datenquelle zuweisen. 
            mBindTagesprogramme.DataSource = new List<TTagesprogramm>();
            // The designer sets HeaderClickAction to SortSingle and AllowRowFiltering to False;
            // these helpers run after InitializeComponent, so whatever they set applies over those
            // designer values.
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridTagesprogramme);
            mGridTagesprogramme._AktiviereZeilenfilter();

            // The filter index is set before the handler is attached, so construction does not
            // trigger a database reload.
            mDropDownAktiveAnzeigen.SelectedIndex = 0;
            mDropDownAktiveAnzeigen.SelectionChanged += mDropDownAktiveAnzeigen_SelectionChanged;
            // Unterdrückt das Kontextmenü, welches der Toolbar-Manager von Haus aus unerwünschterweise einblendet/griffbereit hat
            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        /// <summary> Aktiviert das Panel </summary>
        public override void Aktivieren()
        {
            // The saved layout is loaded before the base activation, so the grid shows the user's
            // layout from the start.
            mGridTagesprogramme._LayoutLaden();
            base.Aktivieren();
        }

        /// <summary> Deaktiviert das Panel </summary>
        public override void DeAktivieren()
        {
            // The layout is stored before the base deactivation while the grid still holds its
            // current state.
            mGridTagesprogramme._LayoutSpeichern();
            base.DeAktivieren();
        }


        /// <summary> aktualisieren des Gridinhalts </summary>
        protected override void DatenAktualisieren()
        {
            //Aktuellen Eintrag merken
            UltraGridRow aktuellesElement = mGridTagesprogramme.ActiveRow;

            // Pending edits are saved before the DataSource is replaced, otherwise they would be
            // lost with the old list.
            Speichern();

            // Null means no filter on the activity state. For example, index 2 ("Alle") yields
            // null and both active and inactive models are loaded.
            bool? aktiv;
            // The index follows the item order Aktive, Inaktive, Alle. Reordering the dropdown
            // items changes which filter each entry applies.
            switch (mDropDownAktiveAnzeigen.SelectedIndex)
            {
                case 0: aktiv = true;
                    break;
                case 1: aktiv = false;
                    break;
                default: aktiv = null;
                    break;
            }

            // The first search argument is passed as null here; only the activity flag changes
            // with the dropdown.
            List<TTagesprogramm> tagesprogramme = TSZDB.SucheTagesprogramme(null, aktiv);
            mBindTagesprogramme.DataSource = tagesprogramme;
            // ReloadData makes the grid initialize its rows again, which runs InitializeRow and
            // refills every display column from the new objects.
            mGridTagesprogramme.Rows.Refresh(RefreshRow.ReloadData);
            //aktuellen Eintrag wieder auswählen
            mGridTagesprogramme.ActiveRow = aktuellesElement;
        }
        #endregion


        #region -- Grid Events --
        /// <summary> ausgelöst nach einem Update </summary>
        private void mGrid_AfterRowUpdate(Object sender, RowEventArgs e)
        {
            // Every finished row edit is written at once. A later discard therefore cannot undo an
            // in-grid change.
            Speichern();
        }


        /// <summary> Doppelklick
        /// zeige die Kompaktregel als Bearbeitungsmaske an
        /// </summary>
        private void mGridTagesprogramme_DoubleClickRow(Object sender, DoubleClickRowEventArgs e)
        {
            // Editing works on the grid's active row, not on the row passed in e.Row.
            BearbeiteTagesArbeitszeitRegel();
        }


        /// <summary> Error - Event wird aufgerufen wenn Zelle einen falschen Wert bekommt z.b. ''</summary>
        private void mGrid_Error(Object sender, ErrorEventArgs e)
        {
            // Grid errors, for example from an invalid cell value, go to the shared exception
            // display instead of the grid's own error message.
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGrid_Click(Object sender, EventArgs e)
        {
            // The Click event is cast to MouseEventArgs, so this handler relies on being raised by
            // a mouse click.
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        /// <summary> Überaus wichtiges Event: hier wird geschaut um welches Tagesprogramm es sich handelt, und entsprechend
        /// die Appearance und die Inhalte der einzelnen Zellen gesetzt.</summary>
        private void mGridTagesprogramme_InitializeRow(Object sender, InitializeRowEventArgs e)
        {
            // If no model object can be taken from the row, the row's display cells are left
            // unchanged.
            TTagesprogramm tp = e.Row.DatenObjektAusZeile<TTagesprogramm>();
            if (tp != null)
            {
                // Every display cell below is derived from this parameter object and not from
                // bound columns.
                TPParameter para = tp._TPParameter;
                //Wenn es sich um ein aktives Tagesprogramm handelt, dann wird versucht die Farben zu zeichnen
                if (tp.Aktiv)
                {
                    // Rows are initialized again after every refresh. Without this reset, the
                    // inactive look from an earlier state would stay on a row that is now active.
                    e.Row.Appearance.Reset();
                    // A missing FarbCode becomes -1, and a missing FarbCode2 falls back to the
                    // first colour. For example, FarbCode 5 with no FarbCode2 draws 5/5, and
                    // neither code set draws -1/-1. The value -1 is handed on to the bitmap helper
                    // unchanged.
                    int? farbCode = para.FarbCode.GetValueOrDefault(-1);
                    int? farbCode2 = para.FarbCode2.GetValueOrDefault(farbCode.GetValueOrDefault());
                    // The bitmap goes into ColFarbe, whose designer DataType is Bitmap and whose
                    // image is centred in the cell.
                    e.Row.Cells["ColFarbe"].Value = BcBitmaps.ErzeugeZweifarbigeTagesdarstellungSchraffiert(farbCode.GetValueOrDefault(), farbCode2.GetValueOrDefault(),
                                                                                                             24);
                }
                else
                {
                    // This branch does not write ColFarbe.
                    FormHilfsfunktionen.SetzeAppearanceInaktiv(e.Row.Appearance);
                }

                // The target time is written for every row, with no flag deciding whether it is
                // shown.
                e.Row.Cells["ColSollzeit"].Value = para.Sollzeit;

                // The maximum working time is only shown when it is actually checked. A null cell
                // keeps a disabled rule from looking like a limit.
                if (para.TagesAZPrüfen)
                    e.Row.Cells["ColMaxZeit"].Value = para.MaximaleArbeitszeit;
                else
                    e.Row.Cells["ColMaxZeit"].Value = null;

                // The automatic absence time only shows when the feature is enabled, so a stored
                // value is hidden while the feature is off.
                if (para.AutoAbsenzAktiv)
                    e.Row.Cells["ColAutoAbsenzZeit"].Value = para.AutoAbsenzIstZeit;
                else
                    e.Row.Cells["ColAutoAbsenzZeit"].Value = null;

                // Zero counts are shown as empty cells rather than 0, and the same applies to the
                // count columns below.
                if (para.Blockzeiten.Count > 0)
                    e.Row.Cells["ColBlockzeiten"].Value = para.Blockzeiten.Count;
                else
                    e.Row.Cells["ColBlockzeiten"].Value = null;

                // The percentage surcharge follows the same rule and is blank unless the fixed
                // surcharge is active.
                if (para.FixerZuschlagAktiv)
                    e.Row.Cells["ColZuschlag"].Value = para.ProzZuschlag;
                else
                    e.Row.Cells["ColZuschlag"].Value = null;

                if (para.ZuschlägeProTageszeit.Count > 0)
                    e.Row.Cells["ColAnzZuschläge"].Value = para.ZuschlägeProTageszeit.Count;
                else
                    e.Row.Cells["ColAnzZuschläge"].Value = null;

                if (para.Sperrzeiten.Count > 0)
                    e.Row.Cells["ColAnzSperrzeiten"].Value = para.Sperrzeiten.Count;
                else
                    e.Row.Cells["ColAnzSperrzeiten"].Value = null;

                // Vorholzeit is a flag here, and its maximum value is shown only when the flag is
                // set.
                if (para.Vorholzeit)
                    e.Row.Cells["ColVorholzeit"].Value = para.VorholzeitMaximalwert;
                else
                    e.Row.Cells["ColVorholzeit"].Value = null;

                // If both limits are checked, the cell reads "SaldoLimiteMinimum/SaldoLimite",
                // with the minimum always first.
                if (para.GZSaldoMinimumPrüfen || para.GZSaldoMaximumPrüfen)
                {
                    // Both halves start as the column's NullText, so a limit that is not checked
                    // still shows the placeholder. With only the maximum checked, the cell reads
                    // "NullText/SaldoLimite". When neither is checked, the cell is left null
                    // below.
                    string min = e.Row.Cells["ColSaldoLimits"].Column.NullText, max = min;
                    if (para.GZSaldoMaximumPrüfen)
                        max = para.SaldoLimite;
                    if (para.GZSaldoMinimumPrüfen)
                        min = para.SaldoLimiteMinimum;
                    e.Row.Cells["ColSaldoLimits"].Value = string.Format("{0}/{1}", min, max);
                }
                else
                    e.Row.Cells["ColSaldoLimits"].Value = null;

                // Mandatory and paid breaks are counted together. For example, 2 mandatory and 1
                // paid break show 3, and 0 + 0 leaves the cell empty.
                int pauseAnz = para.PflichtPausen.Count + para.BezPausen.Count;
                if (pauseAnz > 0)
                    e.Row.Cells["ColAnzPausen"].Value = pauseAnz;
                else
                    e.Row.Cells["ColAnzPausen"].Value = null;

                // The cell only marks that a customer-specific rule code exists; the code itself
                // is not shown.
                if (string.IsNullOrEmpty(para.KundenspezRegelCode))
                    e.Row.Cells["ColEigeneRegel"].Value = null;
                else
                    e.Row.Cells["ColEigeneRegel"].Value = Resources.Ja;
            }
        }
        #endregion


        #region -- Objekt Events --
        /// <summary> grundsätzlich ein Update von Daten, sodass inves einem Datenobjekt auf die aktuellsten Daten der DB zugegriffen werden kann. </summary>
        private void mGridTagesprogramme_BeforeRowActivate(Object sender, RowEventArgs e)
        {
            // The row's object is refreshed from the database before activation, so the detail
            // dialog edits the latest values.
            TSZDB.Aktualisiere(e.Row.ListObject);
        }
        #endregion


        #region -- Toolbar-Events --
        /// <summary> Event wird im Grid geworfen wenn ein Button im Toolbar-Manager gedrückt wird </summary>
        private void mToolbarManager_ToolClick(Object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            // The keys match the ButtonTool keys built in InitializeComponent. Any other key, such
            // as "Container" for the dropdown host, falls through and does nothing.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    LöscheCache();
                    // The cache is cleared before the reload so that "Aktualisieren" shows current
                    // data and not cached figures.
                    DatenAktualisieren();
                    break;
                case "Neu":
                    ErstelleTagesArbeitszeitRegel();
                    break;
                case "Duplizieren":
                    DupliziereTagesArbeitszeitRegel();
                    break;
                case "Bearbeiten":
                    BearbeiteTagesArbeitszeitRegel();
                    break;
                case "Löschen":
                    LöscheTagesArbeitszeitRegel();
                    break;
            }
        }

        /// <summary> Erstellt eine neue Tagesarbeitszeitregel </summary>
        private void ErstelleTagesArbeitszeitRegel()
        {
            // Earlier changes are saved first, so that discarding on cancel only throws away the
            // new model and not unrelated edits.
            Speichern();
            //Erstelle ein neues Tagesprogramm-Objekt
            TTagesprogramm tp = BcTagesprogramme.NeuesTagesprogramm(TSZDB);
            // The name is set before the dialog opens, so the dialog starts with this resource
            // text as the name.
            tp.Name = Resources.Neu;

            //Frage den User ob das Neu erstellte Tagesprogramm gespeichert werden soll
            if (AZRegelTagDetail.Zeige(this.ParentForm, TSZDB, tp) == DialogResult.OK)
            {
                // The new model is stored first and only then added to the binding source, so the
                // grid only ever receives accepted, saved objects.
                Speichern();
                //Neuen Eintrag selektieren
                int index = mBindTagesprogramme.Add(tp);
                // BindingSource.Add returns the list index of the new item, and
                // GetRowWithListIndex finds its grid row. Activating that row raises
                // BeforeRowActivate, which refreshes the object from the database.
                mGridTagesprogramme.ActiveRow = mGridTagesprogramme.Rows.GetRowWithListIndex(index);
                GridAktualisieren(mGridTagesprogramme);
            }
            else
            {
                // All unsaved changes of the context are dropped, including the new model created
                // above.
                TSZDB.VerwerfeÄnderungen();
            }
        }

        /// <summary> gibt die aktuelle Regel zur Bearbeitung nach Auswahl des Bearbeiten Menüeintrag frei </summary>
        private void BearbeiteTagesArbeitszeitRegel()
        {
            // tp is null when no model can be taken from the active row, and then the method does
            // nothing.
            TTagesprogramm tp = mGridTagesprogramme.ActiveRow.DatenObjektAusZeile<TTagesprogramm>();

            //nur wenn eine Zeile aktiv ist
            if (tp != null)
            {
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridTagesprogramme);
                // Saving before the dialog opens keeps a later discard from reverting changes made
                // outside the dialog.
                Speichern();

                //Es folgt die Prüfung ob der User die geänderte Regel bestätigt hat und wenn bestätigt, dann wird sie in die DB gespeichert
                if (AZRegelTagDetail.Zeige(this.ParentForm, TSZDB, tp) == DialogResult.OK)
                {
                    // Only dialog changes are pending at this point, because Speichern already ran
                    // before the dialog opened.
                    Speichern();
                    GridAktualisieren(mGridTagesprogramme);
                }
                else
                {
                    TSZDB.VerwerfeÄnderungen();
                    // The object's cache is cleared after the discard, so derived parameters are
                    // read again from the restored data.
                    tp.LöscheCache();
                }
            }
        }

        /// <summary>
        /// Removes a model that nothing uses; a model that is still in use is switched between
        /// active and inactive instead. Both paths ask for confirmation, then save and reload.
        /// </summary>
        private void LöscheTagesArbeitszeitRegel()
        {
            TTagesprogramm tp = mGridTagesprogramme.ActiveRow.DatenObjektAusZeile<TTagesprogramm>();

            // With no model in the active row, no confirmation appears and nothing changes.
            if (tp == null)
                return;

            // A model that is still in use is only switched active or inactive, never removed. The
            // current Aktiv flag lets the confirmation name the right action.
            if (BcTagesprogramme.WirdTagesprogrammNochVerwendet(tp))
            {
                // The confirmation gets the model's current Aktiv state, so its wording can offer
                // to deactivate or to reactivate. A false result cancels without any change.
                if (!Meldungen.WirklichLöschen(tp.Name, tp.Aktiv))
                    return;
                
                // Changing the status also needs a save and a reload, because the row may no
                // longer match the current filter.
                BcTagesprogramme.SetzeStatusAktiv(TSZDB, tp);
                Speichern();
                // DatenAktualisieren calls Speichern again; that second call finds nothing new to
                // save here.
                DatenAktualisieren();
                // The grid is set up again after the reload because the row set changed.
                GridInitialisieren(mGridTagesprogramme);
                // The in-use path ends here, so the real deletion below is never reached for a
                // model that is still used.
                return;
            }
            
            // A null status asks for a real deletion, which only happens when no one uses the
            // model.
            if (!Meldungen.WirklichLöschen(tp.Name, null))
                return;
            
            // Deletion happens in the context first and becomes permanent only with the following
            // Speichern.
            BcTagesprogramme.Lösche(TSZDB, tp);
            Speichern();
            DatenAktualisieren();
            GridInitialisieren(mGridTagesprogramme);
        }

        /// <summary>
        /// Copies the active model and opens the copy in the detail dialog; on OK the copy joins
        /// the list, and on cancel it is deleted again.
        /// </summary>
        private void DupliziereTagesArbeitszeitRegel()
        {
            Speichern();
            // Here saving and selecting come before the model is read, whereas the edit action
            // reads the model first.
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid(mGridTagesprogramme);
            TTagesprogramm tp = mGridTagesprogramme.ActiveRow.DatenObjektAusZeile<TTagesprogramm>();
            if (tp != null)
            {
                // The copy already exists in the context before the dialog opens, so a cancel must
                // delete it explicitly.
                TTagesprogramm tpNeu = BcTagesprogramme.DupliziereTagesprogramm(TSZDB, tp);
                if (AZRegelTagDetail.Zeige(this.ParentForm, TSZDB, tpNeu) == DialogResult.OK)
                {
                    // The accepted copy is added to the binding source and made the active row, as
                    // for a new model.
                    int index = mBindTagesprogramme.Add(tpNeu);
                    mGridTagesprogramme.ActiveRow = mGridTagesprogramme.Rows.GetRowWithListIndex(index);
                    GridAktualisieren(mGridTagesprogramme);
                }
                else
                {
                    // Deleting instead of discarding removes only the copy and leaves any other
                    // pending context changes intact.
                    BcTagesprogramme.Lösche(TSZDB, tpNeu);
                }
                // This runs in both branches, so either the accepted copy or the deletion of the
                // rejected one is persisted.
                Speichern();
            }
        }
        #endregion


        #region -- Steuerelement-Events --
        /// <summary> Wenn die Einstellung in der Combobox geändert wurde</summary>
        private void mDropDownAktiveAnzeigen_SelectionChanged(Object sender, EventArgs e)
        {
            // Each change of the filter choice triggers a full reload, and that reload also saves
            // pending edits first.
            DatenAktualisieren();
        }
        #endregion


        #region -- Designer --
        /// <summary> Gibt die verwendeten Ressourcen frei </summary>
        protected override void Dispose(bool disposing)
        {
            // With disposing false, for example when called from a finalizer, the components are
            // not touched and only the base cleanup runs.
            if (disposing && components != null)
            {
                // Each component is freed on its own, so one failure does not leave the remaining
                // components undisposed.
                foreach (System.ComponentModel.Component komponente in components.Components)
                {
                    // The loop iterates components.Components, so only components registered with
                    // the container are freed here.
                    try
                    {
                        komponente.Dispose();
                    }
                    catch (Exception)
                    {
                        // Fehler beim Freigeben einzelner Komponenten werden ignoriert
                    }
                }
                // The container itself is disposed after its components have been freed one by
                // one.
                components.Dispose();
            }
            // The base Dispose runs in every case, whatever happened in the loop above.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls in designer style. The grid band gets 29 columns, and the twelve
        /// Col... display columns are NoEdit and select the whole row on click. NewColumnLoadStyle
        /// Hide keeps any property not listed here out of view. The binding source starts typed as
        /// TTagesprogramm until the constructor gives it a list. The dropdown gets its items in the
        /// order Aktive, Inaktive, Alle, and mToolbarManager gets the five buttons plus the
        /// dropdown host. Only mToolbarManager is docked in the panel and connected to ToolClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PanelTagesZeitModelleIG));
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("TTagesprogramm", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Id");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Name", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("TPParameter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LetzteAenderung");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("aktivDB");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Aktiv");
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModell");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModell1");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModell2");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModell3");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModell4");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModell5");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModell6");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tBenutzerArbeitszeitModellFeiertag");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("tPlantagStamm");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Instanz");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("_TPParameter");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColSollzeit", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColMaxZeit", 1);
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColAutoAbsenzZeit", 2);
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColBlockzeiten", 3);
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColZuschlag", 4);
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColAnzZuschläge", 5);
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColAnzSperrzeiten", 6);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColAnzPausen", 7);
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColEigeneRegel", 8);
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColSaldoLimits", 9);
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColFarbe", 10);
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ColVorholzeit", 11);
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool3 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance31 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("Funktionen");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            Infragistics.Win.Appearance appearance32 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Aktualisieren");
            Infragistics.Win.Appearance appearance33 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Neu");
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Duplizieren");
            Infragistics.Win.Appearance appearance35 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Bearbeiten");
            Infragistics.Win.Appearance appearance36 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Löschen");
            Infragistics.Win.Appearance appearance37 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool2 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool("Container");
            this.mGridTagesprogramme = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindTagesprogramme = new System.Windows.Forms.BindingSource(this.components);
            this.ultraToolTipManager1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.mToolbarManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PanelBasis_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PanelBasis_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mDropDownAktiveAnzeigen = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridTagesprogramme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindTagesprogramme)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAktiveAnzeigen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            resources.ApplyResources(this.Details, "Details");
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.None;
            this.Details.Controls.Add(this.mDropDownAktiveAnzeigen);
            this.Details.Controls.Add(this.mGridTagesprogramme);
            // 
            // mGridTagesprogramme
            // 
            resources.ApplyResources(this.mGridTagesprogramme, "mGridTagesprogramme");
            this.mGridTagesprogramme.DataSource = this.mBindTagesprogramme;
            ultraGridColumn1.Header.VisiblePosition = 1;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.MinWidth = 130;
            ultraGridColumn3.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            ultraGridColumn3.Width = 180;
            resources.ApplyResources(ultraGridColumn3.Header, "ultraGridColumn3.Header");
            ultraGridColumn3.ForceApplyResources = "Header";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Disallow;
            resources.ApplyResources(ultraGridColumn2.Header, "ultraGridColumn2.Header");
            ultraGridColumn2.Header.VisiblePosition = 19;
            ultraGridColumn2.ForceApplyResources = "Header";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Hidden = true;
            resources.ApplyResources(appearance1, "appearance1");
            ultraGridColumn19.Header.Appearance = appearance1;
            resources.ApplyResources(ultraGridColumn19.Header, "ultraGridColumn19.Header");
            ultraGridColumn19.Header.VisiblePosition = 0;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn19.Width = 50;
            ultraGridColumn19.ForceApplyResources = "Header";
            ultraGridColumn20.Header.VisiblePosition = 22;
            ultraGridColumn20.Hidden = true;
            ultraGridColumn21.Header.VisiblePosition = 23;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 24;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 25;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 26;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 27;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 28;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 20;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 21;
            ultraGridColumn28.Hidden = true;
            ultraGridColumn6.Header.VisiblePosition = 6;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn29.Header.VisiblePosition = 7;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance2, "appearance2");
            ultraGridColumn7.CellAppearance = appearance2;
            ultraGridColumn7.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance3, "appearance3");
            ultraGridColumn7.Header.Appearance = appearance3;
            resources.ApplyResources(ultraGridColumn7.Header, "ultraGridColumn7.Header");
            ultraGridColumn7.Header.VisiblePosition = 5;
            ultraGridColumn7.MaxWidth = 100;
            ultraGridColumn7.MinWidth = 75;
            ultraGridColumn7.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn7, "ultraGridColumn7");
            ultraGridColumn7.Width = 75;
            ultraGridColumn7.ForceApplyResources = "Header|";
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance4, "appearance4");
            ultraGridColumn8.CellAppearance = appearance4;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance5, "appearance5");
            ultraGridColumn8.Header.Appearance = appearance5;
            resources.ApplyResources(ultraGridColumn8.Header, "ultraGridColumn8.Header");
            ultraGridColumn8.Header.VisiblePosition = 8;
            ultraGridColumn8.MaxWidth = 100;
            ultraGridColumn8.MinWidth = 75;
            ultraGridColumn8.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn8, "ultraGridColumn8");
            ultraGridColumn8.Width = 75;
            ultraGridColumn8.ForceApplyResources = "Header|";
            ultraGridColumn9.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance6, "appearance6");
            ultraGridColumn9.CellAppearance = appearance6;
            ultraGridColumn9.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance7, "appearance7");
            ultraGridColumn9.Header.Appearance = appearance7;
            resources.ApplyResources(ultraGridColumn9.Header, "ultraGridColumn9.Header");
            ultraGridColumn9.Header.VisiblePosition = 9;
            ultraGridColumn9.MaxWidth = 100;
            ultraGridColumn9.MinWidth = 75;
            ultraGridColumn9.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn9, "ultraGridColumn9");
            ultraGridColumn9.Width = 75;
            ultraGridColumn9.ForceApplyResources = "Header|";
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance8, "appearance8");
            ultraGridColumn10.CellAppearance = appearance8;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn10.DataType = typeof(int);
            resources.ApplyResources(appearance9, "appearance9");
            ultraGridColumn10.Header.Appearance = appearance9;
            resources.ApplyResources(ultraGridColumn10.Header, "ultraGridColumn10.Header");
            ultraGridColumn10.Header.VisiblePosition = 10;
            ultraGridColumn10.MaxWidth = 100;
            ultraGridColumn10.MinWidth = 75;
            ultraGridColumn10.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn10, "ultraGridColumn10");
            ultraGridColumn10.Width = 75;
            ultraGridColumn10.ForceApplyResources = "Header|";
            ultraGridColumn11.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance10, "appearance10");
            ultraGridColumn11.CellAppearance = appearance10;
            ultraGridColumn11.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn11.DataType = typeof(int);
            resources.ApplyResources(ultraGridColumn11, "ultraGridColumn11");
            resources.ApplyResources(appearance11, "appearance11");
            ultraGridColumn11.Header.Appearance = appearance11;
            resources.ApplyResources(ultraGridColumn11.Header, "ultraGridColumn11.Header");
            ultraGridColumn11.Header.VisiblePosition = 12;
            ultraGridColumn11.MaxWidth = 100;
            ultraGridColumn11.MinWidth = 75;
            ultraGridColumn11.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            ultraGridColumn11.Width = 75;
            ultraGridColumn11.ForceApplyResources = "|Header";
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance12, "appearance12");
            ultraGridColumn12.CellAppearance = appearance12;
            ultraGridColumn12.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn12.DataType = typeof(int);
            resources.ApplyResources(appearance13, "appearance13");
            ultraGridColumn12.Header.Appearance = appearance13;
            resources.ApplyResources(ultraGridColumn12.Header, "ultraGridColumn12.Header");
            ultraGridColumn12.Header.VisiblePosition = 13;
            ultraGridColumn12.MaxWidth = 100;
            ultraGridColumn12.MinWidth = 75;
            ultraGridColumn12.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn12, "ultraGridColumn12");
            ultraGridColumn12.Width = 75;
            ultraGridColumn12.ForceApplyResources = "Header|";
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance14, "appearance14");
            ultraGridColumn13.CellAppearance = appearance14;
            ultraGridColumn13.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn13.DataType = typeof(int);
            resources.ApplyResources(appearance15, "appearance15");
            ultraGridColumn13.Header.Appearance = appearance15;
            resources.ApplyResources(ultraGridColumn13.Header, "ultraGridColumn13.Header");
            ultraGridColumn13.Header.VisiblePosition = 11;
            ultraGridColumn13.MaxWidth = 100;
            ultraGridColumn13.MinWidth = 75;
            ultraGridColumn13.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn13, "ultraGridColumn13");
            ultraGridColumn13.Width = 75;
            ultraGridColumn13.ForceApplyResources = "Header|";
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance16, "appearance16");
            ultraGridColumn14.CellAppearance = appearance16;
            ultraGridColumn14.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn14.DataType = typeof(int);
            resources.ApplyResources(appearance17, "appearance17");
            ultraGridColumn14.Header.Appearance = appearance17;
            resources.ApplyResources(ultraGridColumn14.Header, "ultraGridColumn14.Header");
            ultraGridColumn14.Header.VisiblePosition = 15;
            ultraGridColumn14.MinWidth = 75;
            ultraGridColumn14.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn14, "ultraGridColumn14");
            ultraGridColumn14.Width = 75;
            ultraGridColumn14.ForceApplyResources = "Header|";
            ultraGridColumn15.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance18, "appearance18");
            ultraGridColumn15.CellAppearance = appearance18;
            ultraGridColumn15.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance19, "appearance19");
            ultraGridColumn15.Header.Appearance = appearance19;
            resources.ApplyResources(ultraGridColumn15.Header, "ultraGridColumn15.Header");
            ultraGridColumn15.Header.VisiblePosition = 17;
            ultraGridColumn15.MinWidth = 75;
            ultraGridColumn15.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn15, "ultraGridColumn15");
            ultraGridColumn15.Width = 75;
            ultraGridColumn15.ForceApplyResources = "Header|";
            ultraGridColumn16.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance20, "appearance20");
            ultraGridColumn16.CellAppearance = appearance20;
            ultraGridColumn16.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance21, "appearance21");
            ultraGridColumn16.Header.Appearance = appearance21;
            resources.ApplyResources(ultraGridColumn16.Header, "ultraGridColumn16.Header");
            ultraGridColumn16.Header.VisiblePosition = 14;
            ultraGridColumn16.MinWidth = 75;
            ultraGridColumn16.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn16, "ultraGridColumn16");
            ultraGridColumn16.Width = 75;
            ultraGridColumn16.ForceApplyResources = "Header|";
            ultraGridColumn17.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            appearance22.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance22.ImageVAlign = Infragistics.Win.VAlign.Middle;
            resources.ApplyResources(appearance22, "appearance22");
            ultraGridColumn17.CellAppearance = appearance22;
            ultraGridColumn17.DataType = typeof(System.Drawing.Bitmap);
            resources.ApplyResources(appearance23, "appearance23");
            ultraGridColumn17.Header.Appearance = appearance23;
            resources.ApplyResources(ultraGridColumn17.Header, "ultraGridColumn17.Header");
            ultraGridColumn17.Header.VisiblePosition = 18;
            ultraGridColumn17.MaxWidth = 75;
            ultraGridColumn17.MinWidth = 75;
            ultraGridColumn17.Width = 75;
            ultraGridColumn17.ForceApplyResources = "Header";
            ultraGridColumn18.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            resources.ApplyResources(appearance24, "appearance24");
            ultraGridColumn18.CellAppearance = appearance24;
            ultraGridColumn18.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            resources.ApplyResources(appearance25, "appearance25");
            ultraGridColumn18.Header.Appearance = appearance25;
            resources.ApplyResources(ultraGridColumn18.Header, "ultraGridColumn18.Header");
            ultraGridColumn18.Header.VisiblePosition = 16;
            ultraGridColumn18.MaxWidth = 100;
            ultraGridColumn18.MinWidth = 75;
            ultraGridColumn18.Nullable = Infragistics.Win.UltraWinGrid.Nullable.Null;
            resources.ApplyResources(ultraGridColumn18, "ultraGridColumn18");
            ultraGridColumn18.Width = 75;
            ultraGridColumn18.ForceApplyResources = "Header|";
            ultraGridBand1.Columns.AddRange(new object[] {
                ultraGridColumn1,
                ultraGridColumn3,
                ultraGridColumn4,
                ultraGridColumn2,
                ultraGridColumn5,
                ultraGridColumn19,
                ultraGridColumn20,
                ultraGridColumn21,
                ultraGridColumn22,
                ultraGridColumn23,
                ultraGridColumn24,
                ultraGridColumn25,
                ultraGridColumn26,
                ultraGridColumn27,
                ultraGridColumn28,
                ultraGridColumn6,
                ultraGridColumn29,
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
                ultraGridColumn18});
            ultraGridBand1.Header.Caption = resources.GetString("resource.Caption");
            ultraGridBand1.HeaderVisible = true;
            this.mGridTagesprogramme.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.mGridTagesprogramme.DisplayLayout.InterBandSpacing = 10;
            this.mGridTagesprogramme.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridTagesprogramme.DisplayLayout.MaxBandDepth = 1;
            this.mGridTagesprogramme.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridTagesprogramme.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridTagesprogramme.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridTagesprogramme.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridTagesprogramme.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridTagesprogramme.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridTagesprogramme.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridTagesprogramme.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridTagesprogramme.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.RowAndCell;
            this.mGridTagesprogramme.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.Combo;
            this.mGridTagesprogramme.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Contains;
            this.mGridTagesprogramme.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.Hidden;
            this.mGridTagesprogramme.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridTagesprogramme.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.mGridTagesprogramme.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.SeparateElement;
            this.mGridTagesprogramme.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridTagesprogramme.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridTagesprogramme.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            this.mGridTagesprogramme.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridTagesprogramme.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridTagesprogramme.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            this.mGridTagesprogramme.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridTagesprogramme.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Hide;
            this.mGridTagesprogramme.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.None;
            this.mGridTagesprogramme.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridTagesprogramme.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridTagesprogramme.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            this.mGridTagesprogramme.Name = "mGridTagesprogramme";
            this.mGridTagesprogramme.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.mGridTagesprogramme_InitializeRow);
            this.mGridTagesprogramme.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGrid_AfterRowUpdate);
            this.mGridTagesprogramme.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.mGridTagesprogramme_BeforeRowActivate);
            this.mGridTagesprogramme.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler(this.mGrid_Error);
            this.mGridTagesprogramme.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.mGridTagesprogramme_DoubleClickRow);
            this.mGridTagesprogramme.Click += new System.EventHandler(this.mGrid_Click);
            // 
            // mBindTagesprogramme
            // 
            this.mBindTagesprogramme.AllowNew = true;
            this.mBindTagesprogramme.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TTagesprogramm);
            // 
            // ultraToolTipManager1
            // 
            this.ultraToolTipManager1.ContainingControl = this;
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
            buttonTool12.InstanceProps.IsFirstInGroup = true;
            controlContainerTool3.ControlName = "mDropDownAktiveAnzeigen";
            controlContainerTool3.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool11,
                buttonTool12,
                buttonTool13,
                buttonTool14,
                buttonTool15,
                controlContainerTool3});
            this.mToolbarManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                ultraToolbar1});
            this.mToolbarManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance26, "appearance26");
            appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManager.ToolbarSettings.Appearance = appearance26;
            this.mToolbarManager.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.mToolbarManager.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManager.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManager.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManager.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManager.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance27.Image = Resources.refresh_32;
            resources.ApplyResources(appearance27, "appearance27");
            buttonTool16.SharedPropsInternal.AppearancesLarge.Appearance = appearance27;
            resources.ApplyResources(buttonTool16.SharedPropsInternal, "buttonTool16.SharedPropsInternal");
            buttonTool16.ForceApplyResources = "SharedPropsInternal";
            appearance28.Image = Resources.add_32_gruen5;
            resources.ApplyResources(appearance28, "appearance28");
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance28;
            resources.ApplyResources(buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal");
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            appearance29.Image = Resources.copy_add_32;
            resources.ApplyResources(appearance29, "appearance29");
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance29;
            resources.ApplyResources(buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal");
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            appearance30.Image = Resources.edit_32_28;
            resources.ApplyResources(appearance30, "appearance30");
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance30;
            resources.ApplyResources(buttonTool19.SharedPropsInternal, "buttonTool19.SharedPropsInternal");
            buttonTool19.ForceApplyResources = "SharedPropsInternal";
            appearance31.Image = Resources.del_32;
            resources.ApplyResources(appearance31, "appearance31");
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance31;
            resources.ApplyResources(buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal");
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool4.ControlName = "mDropDownAktiveAnzeigen";
            controlContainerTool4.SharedPropsInternal.Width = 103;
            resources.ApplyResources(controlContainerTool4.SharedPropsInternal, "controlContainerTool4.SharedPropsInternal");
            controlContainerTool4.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool16,
                buttonTool17,
                buttonTool18,
                buttonTool19,
                buttonTool20,
                controlContainerTool4});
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
            // mDropDownAktiveAnzeigen
            // 
            this.mDropDownAktiveAnzeigen._NullIstErlaubt = false;
            resources.ApplyResources(this.mDropDownAktiveAnzeigen, "mDropDownAktiveAnzeigen");
            this.mDropDownAktiveAnzeigen.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownAktiveAnzeigen.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownAktiveAnzeigen.DropDownListWidth = -1;
            valueListItem2.DataValue = "Aktive";
            resources.ApplyResources(valueListItem2, "valueListItem2");
            valueListItem2.ForceApplyResources = "";
            valueListItem3.DataValue = "Inaktive";
            resources.ApplyResources(valueListItem3, "valueListItem3");
            valueListItem3.ForceApplyResources = "";
            valueListItem1.DataValue = "Alle";
            resources.ApplyResources(valueListItem1, "valueListItem1");
            valueListItem1.ForceApplyResources = "";
            this.mDropDownAktiveAnzeigen.Items.AddRange(new Infragistics.Win.ValueListItem[] {
                valueListItem2,
                valueListItem3,
                valueListItem1});
            this.mDropDownAktiveAnzeigen.Name = "mDropDownAktiveAnzeigen";
            this.mDropDownAktiveAnzeigen.Nullable = false;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.IsStockToolbar = false;
            resources.ApplyResources(ultraToolbar2, "ultraToolbar2");
            buttonTool3.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.ControlName = "mDropDownAktiveAnzeigen";
            controlContainerTool1.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.InstanceProps.Width = 103;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool2,
                buttonTool3,
                buttonTool4,
                buttonTool5,
                buttonTool6,
                controlContainerTool1});
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
                ultraToolbar2});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ultraToolbarsManager1.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            resources.ApplyResources(appearance32, "appearance32");
            appearance32.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraToolbarsManager1.ToolbarSettings.Appearance = appearance32;
            this.ultraToolbarsManager1.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.BelowImage;
            this.ultraToolbarsManager1.ToolbarSettings.PaddingBottom = 5;
            this.ultraToolbarsManager1.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.ultraToolbarsManager1.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.ultraToolbarsManager1.ToolbarSettings.ToolSpacing = 5;
            this.ultraToolbarsManager1.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance33.Image = Resources.refresh_32;
            resources.ApplyResources(appearance33, "appearance33");
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance33;
            resources.ApplyResources(buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal");
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance34.Image = Resources.add_32_gruen5;
            resources.ApplyResources(appearance34, "appearance34");
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance34;
            resources.ApplyResources(buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal");
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            appearance35.Image = Resources.copy_add_32;
            resources.ApplyResources(appearance35, "appearance35");
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance35;
            resources.ApplyResources(buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal");
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance36.Image = Resources.edit_32_28;
            resources.ApplyResources(appearance36, "appearance36");
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance36;
            resources.ApplyResources(buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal");
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance37.Image = Resources.del_32;
            resources.ApplyResources(appearance37, "appearance37");
            buttonTool10.SharedPropsInternal.AppearancesLarge.Appearance = appearance37;
            resources.ApplyResources(buttonTool10.SharedPropsInternal, "buttonTool10.SharedPropsInternal");
            buttonTool10.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool2.ControlName = "mDropDownAktiveAnzeigen";
            controlContainerTool2.SharedPropsInternal.Width = 103;
            resources.ApplyResources(controlContainerTool2.SharedPropsInternal, "controlContainerTool2.SharedPropsInternal");
            controlContainerTool2.ForceApplyResources = "SharedPropsInternal";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
                buttonTool1,
                buttonTool7,
                buttonTool8,
                buttonTool9,
                buttonTool10,
                controlContainerTool2});
            // 
            // PanelTagesZeitModelleIG
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PanelBasis_Toolbars_Dock_Area_Top);
            this.Name = "PanelTagesZeitModelleIG";
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Top, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Bottom, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Right, 0);
            this.Controls.SetChildIndex(this._PanelBasis_Toolbars_Dock_Area_Left, 0);
            this.Controls.SetChildIndex(this.Details, 0);
            ((System.ComponentModel.ISupportInitialize)(this.Details)).EndInit();
            this.Details.ResumeLayout(false);
            this.Details.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mGridTagesprogramme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindTagesprogramme)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolbarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAktiveAnzeigen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

    }
}
