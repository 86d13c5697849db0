/*
 * Admin panel for holiday calendars. The left grid lists the calendars, and the right grid lists
 * the holidays of the active calendar, narrowed by the year dropdown. Activating a calendar row or
 * committing a year calls SetzeFeiertageZuKalender, which rebinds the holiday list; for a concrete
 * year it first generates that year's holidays and saves them. Both toolbars route tool keys to
 * create, duplicate, edit, delete, print, copy and paste actions, and most of these save through
 * Speichern. The mBearbeitenAktiv flag and the mKopierteFeiertage list are the panel's shared
 * state between grid events and toolbar actions.
 */
using Cytanex4.Common.Logging;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool {
    public class PanelFeiertage : PanelBasis {
        /// <summary>
        /// Sentinel for the "all years" dropdown entry. Int32.MinValue cannot collide with a listed
        /// year, and FilterJahrBestimmen maps it to null.
        /// </summary>
        private const Int32 FilterWertJahrAlle = Int32.MinValue;
        private static readonly ILogger mLogger = LogFactory.Neu( MethodBase.GetCurrentMethod().DeclaringType );
        /// <summary>
        /// Holds references to the holiday objects copied by KopiereFeiertage, not snapshots.
        /// Pasting therefore reads the values those objects have at paste time.
        /// </summary>
        private List<TFeiertag> mKopierteFeiertage = new List<TFeiertag>();
        /// <summary>
        /// Gates editing of holiday data rows. BearbeiteFeiertag and ErstelleNeuenFeiertag set it
        /// to true, activating another holiday row resets it, and mGrid_BeforeEnterEditMode cancels
        /// editing while it is false.
        /// </summary>
        private Boolean mBearbeitenAktiv;

        public PanelFeiertage() {
            InitializeComponent();
            // The list holds "all" plus six years. For current year Y, the loop adds Y-2 through
            // Y+3.
            ValueList lJahreFilter = new ValueList();
            lJahreFilter.ValueListItems.Add( FilterWertJahrAlle, Properties.Resources.Alle );
            Int32 lAktuellesJahr = Programm.GlobaleDaten.Uhr.AktuelleZeit.Year;
            for ( Int32 lDelta = -2 ; lDelta < 4 ; lDelta++ ) {
                Int32 lJahr = lAktuellesJahr + lDelta;
                lJahreFilter.ValueListItems.Add( lJahr, lJahr.ToString() );
            }
            mDropDownJahr.ValueList = lJahreFilter;
            // The current year is preselected, so the first calendar activation shows and
            // generates that year's holidays.
            mDropDownJahr.Value = lAktuellesJahr;
            // Paste stays disabled until KopiereFeiertage has collected at least one holiday.
            FormHilfsfunktionen.SetzeToolEnabled( mToolbarManagerFeiertage, "FeiertageEinfügen", false );

            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung( mGridFeiertage );
            mGridFeiertage._AktiviereZeilenfilter();
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung( mGridFeiertagsKalender );
            mGridFeiertagsKalender._AktiviereZeilenfilter();

            // Both toolbar managers share one handler that suppresses the toolbar list dropdown.
            mToolbarManagerFeiertagskalender.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler( FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken );
            mToolbarManagerFeiertage.BeforeToolbarListDropdown += new BeforeToolbarListDropdownEventHandler( FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken );
        }

        /// <summary>
        /// Saved grid layouts are loaded before the base activation. DeAktivieren does the reverse
        /// order and saves the layouts after the base deactivation.
        /// </summary>
        public override void Aktivieren() {
            mGridFeiertage._LayoutLaden();
            mGridFeiertagsKalender._LayoutLaden();
            base.Aktivieren();
        }

        public override void DeAktivieren() {
            base.DeAktivieren();
            mGridFeiertage._LayoutSpeichern();
            mGridFeiertagsKalender._LayoutSpeichern();
        }

        /// <summary>
        /// Only the calendar list is reloaded here. The holiday grid follows through row activation
        /// and SetzeFeiertageZuKalender.
        /// </summary>
        protected override void DatenAktualisieren() {
            mBindFeiertagsKalender.DataSource = TSZDBEx.SucheFeiertagskalender( TSZDB );
        }

        /// <summary>
        /// With no active calendar, an empty list is bound. For a concrete year, the yearly
        /// holidays are generated, saved, and filtered by Datum.Year. For "all", or an unparsable
        /// dropdown value (flag false), every holiday of the calendar is bound and nothing is
        /// generated.
        /// </summary>
        private void SetzeFeiertageZuKalender() {
            TFeiertagsKalender lKalender = FormHilfsfunktionen.DatenObjektAusZeile<TFeiertagsKalender>( mGridFeiertagsKalender.ActiveRow );
            if ( lKalender == null ) {
                mBindFeiertage.DataSource = new List<TFeiertag>();
            } else {
                Int32? lJahr = FilterJahrBestimmen( false );
                if ( lJahr != null ) {
                    BcFeiertage.ErzeugeJährlicheFeiertage( TSZDB, lJahr.Value, lKalender );
                    // Generated entries are saved before the filtered list is built from
                    // lKalender.Feiertage.
                    Speichern();
                    mBindFeiertage.DataSource = lKalender.Feiertage.Where( o => o.Datum.Year == lJahr ).ToList();
                } else {
                    mBindFeiertage.DataSource = lKalender.Feiertage.ToList();
                }
            }
        }

        /// <summary>
        /// Opens a report preview for the active calendar and year. Passing true makes an
        /// unparsable dropdown value fall back to the current year, but "all" still yields null, so
        /// no report is shown. The finally block resets the wait cursor even if building or showing
        /// the report throws.
        /// </summary>
        private void BerichtAufbereiten() {
            try {
                this.Cursor = Cursors.WaitCursor;
                // Calendar and year are read before AktualisiereDaten rebinds the calendar grid.
                TFeiertagsKalender lKalender = FormHilfsfunktionen.DatenObjektAusZeile<TFeiertagsKalender>( mGridFeiertagsKalender.ActiveRow );
                Int32? lJahr = FilterJahrBestimmen( true );

                AktualisiereDaten();
                if ( lKalender != null && lJahr != null ) {
                    BerichtVorschau.Neu( FacBerichte.LiefereFeiertagsKalenderBericht( lKalender, lJahr.Value, Programm.GlobaleDaten ), null ).ShowDialog( this.ParentForm );
                }
            } finally {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Speichern runs first, so pending edits are written before the cache is cleared and both
        /// lists are reloaded and redrawn.
        /// </summary>
        private void AktualisiereDaten() {
            Speichern();
            LöscheCache();
            DatenAktualisieren();
            GridAktualisieren( mGridFeiertagsKalender );
            GridAktualisieren( mGridFeiertage );
        }

        /// <summary>
        /// Returns null for the "all" sentinel and the parsed year for any other number. A value
        /// that does not parse gives the current year when pAktuellWennUngültig is true, otherwise
        /// null.
        /// </summary>
        private Int32? FilterJahrBestimmen( Boolean pAktuellWennUngültig ) {
            if ( Int32.TryParse( mDropDownJahr.Value.ToString(), out Int32 lJahr ) ) {
                if ( lJahr == FilterWertJahrAlle ) {
                    return null;
                } else {
                    return lJahr;
                }
            } else if ( pAktuellWennUngültig ) {
                return Programm.GlobaleDaten.Uhr.AktuelleZeit.Year;
            } else {
                return null;
            }
        }

        /// <summary>
        /// Shared by both grids, so every committed row edit, in calendars or holidays, is saved
        /// immediately.
        /// </summary>
        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e) {
            Speichern();
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid( (UltraGrid) sender );
        }

        private void mGrid_Error(object sender, ErrorEventArgs e) {
            ExceptionBehandlung.Anzeigen( e );
        }

        private void mGrid_Click(object sender, EventArgs e) {
            FormHilfsfunktionen.GridClick( (Infragistics.Win.UltraWinGrid.UltraGrid) sender, (MouseEventArgs) e );
        }

        /// <summary>
        /// Rebinds the holiday grid to the newly active calendar and selects the holiday grid's
        /// active row.
        /// </summary>
        private void mGridFeiertagsKalender_AfterRowActivate(object sender, EventArgs e) {
            SetzeFeiertageZuKalender();
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid( mGridFeiertage );
        }

        /// <summary>
        /// The incoming calendar row's bound object goes through TSZDB.Aktualisiere before the row
        /// becomes active and its holidays are listed.
        /// </summary>
        private void mGridFeiertagsKalender_BeforeRowActivate(object sender, RowEventArgs e) {
            TSZDB.Aktualisiere( e.Row.ListObject );
        }

        /// <summary>
        /// Keys must match the ButtonTool keys created in InitializeComponent; any other key is
        /// ignored.
        /// </summary>
        private void mToolbarManagerFeiertagskalender_ToolClick(object sender, ToolClickEventArgs e) {
            switch ( e.Tool.Key ) {
                case "Aktualisieren": AktualisiereDaten(); break;
                case "Neu": ErstelleNeuenFeiertagskalender(); break;
                case "Duplizieren": DupliziereFeiertagskalender(); break;
                case "Bearbeiten": BearbeiteFeiertagskalender(); break;
                case "Löschen": LöscheFeiertagskalender(); break;
                case "Drucke": BerichtAufbereiten(); break;
            }
        }

        /// <summary>
        /// The new calendar is added to the binding source, its row is located by list index, and
        /// the Name cell enters edit mode. Saving follows when the row update commits through
        /// mGrid_AfterRowUpdate.
        /// </summary>
        private void ErstelleNeuenFeiertagskalender() {
            if ( Meldungen.ZeigeMeldungAn( Programm.Hauptfenster, Properties.Resources.FrageFeiertagskalenderErstellen,
                Properties.Resources.Feiertage, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes ) {
                TFeiertagsKalender lKalender = BcFeiertage.NeuerFeiertagsKalender( TSZDB );
                lKalender.Name = Properties.Resources.Neu;
                Int32 lIndex = mBindFeiertagsKalender.Add( lKalender );
                UltraGridRow lZeile = mGridFeiertagsKalender.Rows.GetRowWithListIndex( lIndex );

                mGridFeiertagsKalender.ActiveCell = lZeile.Cells["Name"];
                mGridFeiertagsKalender.PerformAction( UltraGridAction.EnterEditMode );
            }
        }

        /// <summary>
        /// Saves first, then copies the active calendar and names the copy with a " 2" suffix, so
        /// "Standard" becomes "Standard 2". The copy's row is activated and saved again, and its
        /// holidays are bound.
        /// </summary>
        private void DupliziereFeiertagskalender() {
            TFeiertagsKalender lKalender = FormHilfsfunktionen.DatenObjektAusZeile<TFeiertagsKalender>( mGridFeiertagsKalender.ActiveRow );
            if ( lKalender == null ) {
                return;
            }

            if ( Meldungen.ZeigeMeldungAn( Programm.Hauptfenster, string.Format( Properties.Resources.FrageFeiertagskalenderDuplizieren, lKalender.Name ),
                Properties.Resources.Feiertage, MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes ) {
                Speichern();
                TFeiertagsKalender lKopie = BcFeiertage.NeuerFeiertagsKalender( TSZDB, lKalender );
                lKopie.Name = lKalender.Name + " 2";
                Int32 lIndex = mBindFeiertagsKalender.Add( lKopie );
                UltraGridRow lZeile = mGridFeiertagsKalender.Rows.GetRowWithListIndex( lIndex );
                mGridFeiertagsKalender.ActiveRow = lZeile;
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid( mGridFeiertagsKalender );
                Speichern();
                SetzeFeiertageZuKalender();
            }
        }

        private void BearbeiteFeiertagskalender() {
            if ( FormHilfsfunktionen.DatenObjektAusZeile<TFeiertagsKalender>( mGridFeiertagsKalender.ActiveRow ) != null ) {
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid( mGridFeiertagsKalender );
                mGridFeiertagsKalender.ActiveCell = mGridFeiertagsKalender.ActiveRow.Cells["Name"];
                mGridFeiertagsKalender.PerformAction( UltraGridAction.EnterEditMode );
            }
        }

        /// <summary>
        /// After deleting and saving, the row is only hidden, not removed from the binding source.
        /// Clearing ActiveRow makes SetzeFeiertageZuKalender bind an empty holiday list.
        /// </summary>
        private void LöscheFeiertagskalender() {
            TFeiertagsKalender lKalender = FormHilfsfunktionen.DatenObjektAusZeile<TFeiertagsKalender>( mGridFeiertagsKalender.ActiveRow );
            if ( lKalender != null ) {
                if ( Meldungen.WirklichLöschen( lKalender.Name ) ) {
                    BcFeiertage.Lösche( TSZDB, lKalender );
                    Speichern();
                    mGridFeiertagsKalender.ActiveRow.Hidden = true;
                    mGridFeiertagsKalender.ActiveRow = null;
                    SetzeFeiertageZuKalender();
                }
            }
        }

        /// <summary>
        /// Non-data rows, such as the filter row, neither refresh anything nor reset the edit flag.
        /// Moving to another holiday requires an explicit edit action again.
        /// </summary>
        private void mGridFeiertage_BeforeRowActivate(object sender, RowEventArgs e) {
            if ( !e.Row.IsDataRow ) {
                return;
            }

            TSZDB.Aktualisiere( e.Row.ListObject );
            mBearbeitenAktiv = false;
        }

        /// <summary>
        /// Only the holiday grid's DoubleClickRow is wired to this handler.
        /// </summary>
        private void mGrid_DoubleClickRow(object sender, DoubleClickRowEventArgs e) {
            BearbeiteFeiertag();
        }

        /// <summary>
        /// When a concrete year is filtered, the edited date keeps its month and day but takes the
        /// filter year. For example, with year Y filtered, an entry for 24 December of any year is
        /// stored as 24 December Y. With "all", the date is left unchanged.
        /// </summary>
        private void mGridFeiertage_BeforeRowUpdate(object sender, CancelableRowEventArgs e) {
            TFeiertag lFeiertag = (TFeiertag) e.Row.ListObject;
            Int32? lJahrKalender = FilterJahrBestimmen( false );
            if ( lJahrKalender != null ) {
                lFeiertag.Datum = new DateTime( FilterJahrBestimmen( true ).Value, lFeiertag.Datum.Month, lFeiertag.Datum.Day );    // Jahr aus Filter in Datum speichern
            }
        }

        /// <summary>
        /// Only data rows are gated, so the filter row stays editable regardless of
        /// mBearbeitenAktiv.
        /// </summary>
        private void mGrid_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e) {
            if ( mGridFeiertage.ActiveRow.IsDataRow ) {
                e.Cancel = !mBearbeitenAktiv;
            }
        }

        private void mToolbarManagerFeiertage_ToolClick(object sender, ToolClickEventArgs e) {
            switch ( e.Tool.Key ) {
                case "Aktualisieren": AktualisiereDaten(); break;
                case "Neu": ErstelleNeuenFeiertag(); break;
                case "Bearbeiten": BearbeiteFeiertag(); break;
                case "Löschen": LöscheFeiertag(); break;
                case "FeiertageKopieren": KopiereFeiertage(); break;
                case "FeiertageEinfügen": KopierteFeiertageEinfügen(); break;
            }
        }

        /// <summary>
        /// The new holiday is created for the filtered year (null for "all") and saved. The list is
        /// then rebound, and the binding and grid are refreshed so a row exists for the new index
        /// before its Datum cell enters edit mode.
        /// </summary>
        private void ErstelleNeuenFeiertag() {
            TFeiertagsKalender lKalender = FormHilfsfunktionen.DatenObjektAusZeile<TFeiertagsKalender>( mGridFeiertagsKalender.ActiveRow );
            if ( lKalender == null ) {
                return;
            }

            Int32? lJahr = FilterJahrBestimmen( false );
            TFeiertag lFeiertag = BcFeiertage.NeuerFeiertag( TSZDB, lKalender, lJahr );
            lFeiertag.Name = Properties.Resources.Neu;
            Speichern();
            SetzeFeiertageZuKalender();
            Int32 lIndex = mBindFeiertage.IndexOf( lFeiertag );
            mBindFeiertage.ResetBindings( false );
            mGridFeiertage.DataBind();
            UltraGridRow lZeile = mGridFeiertage.Rows.GetRowWithListIndex( lIndex );
            mGridFeiertage.ActiveCell = lZeile.Cells["Datum"];
            // The flag must be set before PerformAction, otherwise mGrid_BeforeEnterEditMode
            // cancels edit mode.
            mBearbeitenAktiv = true;
            mGridFeiertage.PerformAction( UltraGridAction.EnterEditMode );
        }

        /// <summary>
        /// The flag is set even when no holiday row is active.
        /// </summary>
        private void BearbeiteFeiertag() {
            mBearbeitenAktiv = true;
            if ( FormHilfsfunktionen.DatenObjektAusZeile<TFeiertag>( mGridFeiertage.ActiveRow ) != null ) {
                FormHilfsfunktionen.SelektiereAktiveZeileImGrid( mGridFeiertage );
                mGridFeiertage.ActiveCell = mGridFeiertage.ActiveRow.Cells["Name"];
                mGridFeiertage.PerformAction( UltraGridAction.EnterEditMode );
            }
        }

        /// <summary>
        /// Only holidays attached to a calendar are deleted. The holiday is removed from the
        /// calendar's Feiertage collection, so the rebind that follows, which reads that
        /// collection, no longer lists it.
        /// </summary>
        private void LöscheFeiertag() {
            TFeiertag lFeiertag = FormHilfsfunktionen.DatenObjektAusZeile<TFeiertag>( mGridFeiertage.ActiveRow );
            if ( lFeiertag != null && lFeiertag.TFeiertagsKalender != null ) {
                if ( Meldungen.WirklichLöschen( lFeiertag.Name ) ) {
                    mGridFeiertage.ActiveRow.Hidden = true;
                    lFeiertag.TFeiertagsKalender.Feiertage.Remove( lFeiertag );
                    BcFeiertage.Lösche( TSZDB, lFeiertag );
                    Speichern();
                    SetzeFeiertageZuKalender();
                }
            }
        }

        /// <summary>
        /// Each copy replaces the previous one. The active row is added to the selection, so a
        /// single active row is copied even without an explicit selection, and extended row
        /// selection allows several.
        /// </summary>
        private void KopiereFeiertage() {
            mKopierteFeiertage.Clear();
            if ( mGridFeiertage.ActiveRow != null ) {
                mGridFeiertage.ActiveRow.Selected = true;
            }
            foreach ( UltraGridRow lZeile in mGridFeiertage.Selected.Rows ) {
                TFeiertag lTag = lZeile.ListObject as TFeiertag;
                if ( lTag != null ) {
                    mKopierteFeiertage.Add( lTag );
                }
            }
            Boolean lEinfügenErtaubt = mKopierteFeiertage.Count > 0;
            FormHilfsfunktionen.SetzeToolEnabled( mToolbarManagerFeiertage, "FeiertageEinfügen", lEinfügenErtaubt );
        }

        /// <summary>
        /// Pastes into the active calendar, which may be the source calendar. Each copy keeps its
        /// month and day. The year comes from the filter, or from the original when "all" is shown.
        /// For example, with year Y filtered, a holiday on 1 May Y-1 is pasted as 1 May Y. A single
        /// save follows the loop.
        /// </summary>
        private void KopierteFeiertageEinfügen() {
            TFeiertagsKalender lZielKalender = FormHilfsfunktionen.DatenObjektAusZeile<TFeiertagsKalender>( mGridFeiertagsKalender.ActiveRow );
            if ( lZielKalender == null ) {
                return;
            }

            Int32? lJahr = FilterJahrBestimmen( false );
            foreach ( TFeiertag lKopierterTag in mKopierteFeiertage ) {
                Int32 lJahrZielKalender = lJahr ?? lKopierterTag.Datum.Year;
                DateTime lDatum = new DateTime( lJahrZielKalender, lKopierterTag.Datum.Month, lKopierterTag.Datum.Day );

                // The holiday is created with the original year, and its Datum is then overwritten
                // with the computed lDatum.
                TFeiertag lNeuerTag = BcFeiertage.NeuerFeiertag( TSZDB, lZielKalender, lKopierterTag.Datum.Year );
                lNeuerTag.Name = lKopierterTag.Name;
                lNeuerTag.Datum = lDatum;
                lNeuerTag.JedesJahrAnDiesemTag = lKopierterTag.JedesJahrAnDiesemTag;
                lNeuerTag.Parameter = lKopierterTag.Parameter;
                lNeuerTag.ProzBezahlt = lKopierterTag.ProzBezahlt;
                lNeuerTag.ProzBezahltVortag = lKopierterTag.ProzBezahltVortag;
            }

            Speichern();
            SetzeFeiertageZuKalender();
        }

        /// <summary>
        /// For a concrete year, rebinding also generates that year's holidays.
        /// </summary>
        private void mDropDownJahr_SelectionChangeCommitted(object sender, EventArgs e) {
            SetzeFeiertageZuKalender();
        }

        /// <summary>
        /// Each component is disposed on its own and exceptions are swallowed, so one failing
        /// Dispose does not stop the rest. The container itself is disposed afterwards.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if ( disposing && (components != null) ) {
                foreach ( Component lKomponente in components.Components ) {
                    try {
                        lKomponente.Dispose();
                    } catch ( Exception ) {
                    }
                }
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( PanelFeiertage ) );
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand( "TFeiertagsKalender", -1 );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Id" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Name" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "LetzteAenderung", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "tBenutzerArbeitszeitModell" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Feiertage" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Instanz" );
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar( "Funktionen" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Aktualisieren" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Neu" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Duplizieren" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Bearbeiten" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Löschen" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Drucke" );
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Aktualisieren" );
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Neu" );
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Bearbeiten" );
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Löschen" );
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Drucke" );
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Duplizieren" );
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand( "TFeiertag", -1 );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Id" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "FeiertagsKalenderID" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn28 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Name" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Datum" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn29 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "DatumVariabel" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn30 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "JedesJahrAnDiesemTag" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn31 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Parameter" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "LetzteAenderung" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "ProzBezahlt" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "ProzBezahltVortag" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn32 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "TFeiertagsKalender" );
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn33 = new Infragistics.Win.UltraWinGrid.UltraGridColumn( "Instanz" );
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar( "Funktionen" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Aktualisieren" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Neu" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Bearbeiten" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Löschen" );
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool1 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool( "Container" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "FeiertageKopieren" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "FeiertageEinfügen" );
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Aktualisieren" );
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Neu" );
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Bearbeiten" );
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "Löschen" );
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ControlContainerTool controlContainerTool4 = new Infragistics.Win.UltraWinToolbars.ControlContainerTool( "Container" );
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "FeiertageKopieren" );
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool( "FeiertageEinfügen" );
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            this.mSplitKalenderFeiertage = new System.Windows.Forms.SplitContainer();
            this.mGridFeiertagsKalender = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindFeiertagsKalender = new System.Windows.Forms.BindingSource( this.components );
            this._Panel1_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mToolbarManagerFeiertagskalender = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.components );
            this._Panel1_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel1_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel1_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mDropDownJahr = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mGridFeiertage = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.mBindFeiertage = new System.Windows.Forms.BindingSource( this.components );
            this._Panel2_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.mToolbarManagerFeiertage = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager( this.components );
            this._Panel2_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel2_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._Panel2_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize) (this.Details)).BeginInit();
            this.Details.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.mSplitKalenderFeiertage)).BeginInit();
            this.mSplitKalenderFeiertage.Panel1.SuspendLayout();
            this.mSplitKalenderFeiertage.Panel2.SuspendLayout();
            this.mSplitKalenderFeiertage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) (this.mGridFeiertagsKalender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.mBindFeiertagsKalender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.mToolbarManagerFeiertagskalender)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.mDropDownJahr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.mGridFeiertage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.mBindFeiertage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize) (this.mToolbarManagerFeiertage)).BeginInit();
            this.SuspendLayout();
            // 
            // Details
            // 
            this.Details.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedSquare;
            this.Details.Controls.Add( this.mSplitKalenderFeiertage );
            resources.ApplyResources( this.Details, "Details" );
            // 
            // mSplitKalenderFeiertage
            // 
            resources.ApplyResources( this.mSplitKalenderFeiertage, "mSplitKalenderFeiertage" );
            this.mSplitKalenderFeiertage.Name = "mSplitKalenderFeiertage";
            // 
            // mSplitKalenderFeiertage.Panel1
            // 
            this.mSplitKalenderFeiertage.Panel1.Controls.Add( this.mGridFeiertagsKalender );
            this.mSplitKalenderFeiertage.Panel1.Controls.Add( this._Panel1_Toolbars_Dock_Area_Left );
            this.mSplitKalenderFeiertage.Panel1.Controls.Add( this._Panel1_Toolbars_Dock_Area_Right );
            this.mSplitKalenderFeiertage.Panel1.Controls.Add( this._Panel1_Toolbars_Dock_Area_Bottom );
            this.mSplitKalenderFeiertage.Panel1.Controls.Add( this._Panel1_Toolbars_Dock_Area_Top );
            // 
            // mSplitKalenderFeiertage.Panel2
            // 
            this.mSplitKalenderFeiertage.Panel2.Controls.Add( this.mDropDownJahr );
            this.mSplitKalenderFeiertage.Panel2.Controls.Add( this.mGridFeiertage );
            this.mSplitKalenderFeiertage.Panel2.Controls.Add( this._Panel2_Toolbars_Dock_Area_Left );
            this.mSplitKalenderFeiertage.Panel2.Controls.Add( this._Panel2_Toolbars_Dock_Area_Right );
            this.mSplitKalenderFeiertage.Panel2.Controls.Add( this._Panel2_Toolbars_Dock_Area_Bottom );
            this.mSplitKalenderFeiertage.Panel2.Controls.Add( this._Panel2_Toolbars_Dock_Area_Top );
            // 
            // mGridFeiertagsKalender
            // 
            this.mGridFeiertagsKalender.DataSource = this.mBindFeiertagsKalender;
            ultraGridColumn1.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 130;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.MinWidth = 180;
            ultraGridColumn2.Width = 270;
            ultraGridColumn8.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn8.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn8.Header.Caption = resources.GetString( "resource.Caption" );
            ultraGridColumn8.Header.VisiblePosition = 2;
            ultraGridColumn8.MinWidth = 180;
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 5;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 3;
            ultraGridColumn19.Hidden = true;
            ultraGridBand1.Columns.AddRange( new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn11,
            ultraGridColumn19} );
            ultraGridBand1.Header.Caption = resources.GetString( "resource.Caption1" );
            ultraGridBand1.HeaderVisible = true;
            ultraGridBand1.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridFeiertagsKalender.DisplayLayout.BandsSerializer.Add( ultraGridBand1 );
            this.mGridFeiertagsKalender.DisplayLayout.InterBandSpacing = 10;
            this.mGridFeiertagsKalender.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridFeiertagsKalender.DisplayLayout.MaxBandDepth = 1;
            this.mGridFeiertagsKalender.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridFeiertagsKalender.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridFeiertagsKalender.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridFeiertagsKalender.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridFeiertagsKalender.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridFeiertagsKalender.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridFeiertagsKalender.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridFeiertagsKalender.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridFeiertagsKalender.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.mGridFeiertagsKalender.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.CombinedWithEditor;
            this.mGridFeiertagsKalender.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            this.mGridFeiertagsKalender.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridFeiertagsKalender.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridFeiertagsKalender.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.mGridFeiertagsKalender.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGridFeiertagsKalender.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridFeiertagsKalender.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridFeiertagsKalender.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.mGridFeiertagsKalender.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridFeiertagsKalender.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.mGridFeiertagsKalender.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridFeiertagsKalender.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridFeiertagsKalender.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.mGridFeiertagsKalender.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.mGridFeiertagsKalender.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridFeiertagsKalender.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridFeiertagsKalender.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources( this.mGridFeiertagsKalender, "mGridFeiertagsKalender" );
            this.mGridFeiertagsKalender.Name = "mGridFeiertagsKalender";
            this.mGridFeiertagsKalender.AfterRowActivate += new System.EventHandler( this.mGridFeiertagsKalender_AfterRowActivate );
            this.mGridFeiertagsKalender.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.mGrid_AfterRowUpdate );
            this.mGridFeiertagsKalender.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.mGridFeiertagsKalender_BeforeRowActivate );
            this.mGridFeiertagsKalender.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler( this.mGrid_Error );
            this.mGridFeiertagsKalender.Click += new System.EventHandler( this.mGrid_Click );
            // 
            // mBindFeiertagsKalender
            // 
            this.mBindFeiertagsKalender.DataSource = typeof( Cytanex.TimeSafeZeiterfassung.Common.Daten.TFeiertagsKalender );
            // 
            // _Panel1_Toolbars_Dock_Area_Left
            // 
            this._Panel1_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Panel1_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel1_Toolbars_Dock_Area_Left, "_Panel1_Toolbars_Dock_Area_Left" );
            this._Panel1_Toolbars_Dock_Area_Left.Name = "_Panel1_Toolbars_Dock_Area_Left";
            this._Panel1_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManagerFeiertagskalender;
            // 
            // mToolbarManagerFeiertagskalender
            // 
            this.mToolbarManagerFeiertagskalender.DesignerFlags = 1;
            this.mToolbarManagerFeiertagskalender.DockWithinContainer = this.mSplitKalenderFeiertage.Panel1;
            this.mToolbarManagerFeiertagskalender.LockToolbars = true;
            this.mToolbarManagerFeiertagskalender.ShowFullMenusDelay = 500;
            this.mToolbarManagerFeiertagskalender.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.IsStockToolbar = false;
            buttonTool12.InstanceProps.IsFirstInGroup = true;
            buttonTool15.InstanceProps.IsFirstInGroup = true;
            ultraToolbar2.NonInheritedTools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool21,
            buttonTool15} );
            this.mToolbarManagerFeiertagskalender.Toolbars.AddRange( new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar2} );
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance5.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.Appearance = appearance5;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Bottom;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManagerFeiertagskalender.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool1.SharedPropsInternal.AppearancesLarge.Appearance = appearance1;
            resources.ApplyResources( buttonTool1.SharedPropsInternal, "buttonTool1.SharedPropsInternal" );
            buttonTool1.ForceApplyResources = "SharedPropsInternal";
            appearance3.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool7.SharedPropsInternal.AppearancesLarge.Appearance = appearance3;
            resources.ApplyResources( buttonTool7.SharedPropsInternal, "buttonTool7.SharedPropsInternal" );
            buttonTool7.ForceApplyResources = "SharedPropsInternal";
            appearance4.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            buttonTool8.SharedPropsInternal.AppearancesLarge.Appearance = appearance4;
            resources.ApplyResources( buttonTool8.SharedPropsInternal, "buttonTool8.SharedPropsInternal" );
            buttonTool8.ForceApplyResources = "SharedPropsInternal";
            appearance8.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            buttonTool9.SharedPropsInternal.AppearancesLarge.Appearance = appearance8;
            resources.ApplyResources( buttonTool9.SharedPropsInternal, "buttonTool9.SharedPropsInternal" );
            buttonTool9.ForceApplyResources = "SharedPropsInternal";
            appearance2.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.notes_32;
            buttonTool22.SharedPropsInternal.AppearancesLarge.Appearance = appearance2;
            resources.ApplyResources( buttonTool22.SharedPropsInternal, "buttonTool22.SharedPropsInternal" );
            buttonTool22.ForceApplyResources = "SharedPropsInternal";
            appearance9.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_add_32;
            buttonTool24.SharedPropsInternal.AppearancesLarge.Appearance = appearance9;
            resources.ApplyResources( buttonTool24.SharedPropsInternal, "buttonTool24.SharedPropsInternal" );
            buttonTool24.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManagerFeiertagskalender.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool22,
            buttonTool24} );
            this.mToolbarManagerFeiertagskalender.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler( this.mToolbarManagerFeiertagskalender_ToolClick );
            // 
            // _Panel1_Toolbars_Dock_Area_Right
            // 
            this._Panel1_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Panel1_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel1_Toolbars_Dock_Area_Right, "_Panel1_Toolbars_Dock_Area_Right" );
            this._Panel1_Toolbars_Dock_Area_Right.Name = "_Panel1_Toolbars_Dock_Area_Right";
            this._Panel1_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManagerFeiertagskalender;
            // 
            // _Panel1_Toolbars_Dock_Area_Bottom
            // 
            this._Panel1_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Panel1_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel1_Toolbars_Dock_Area_Bottom, "_Panel1_Toolbars_Dock_Area_Bottom" );
            this._Panel1_Toolbars_Dock_Area_Bottom.Name = "_Panel1_Toolbars_Dock_Area_Bottom";
            this._Panel1_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManagerFeiertagskalender;
            // 
            // _Panel1_Toolbars_Dock_Area_Top
            // 
            this._Panel1_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel1_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Panel1_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Panel1_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel1_Toolbars_Dock_Area_Top, "_Panel1_Toolbars_Dock_Area_Top" );
            this._Panel1_Toolbars_Dock_Area_Top.Name = "_Panel1_Toolbars_Dock_Area_Top";
            this._Panel1_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManagerFeiertagskalender;
            // 
            // mDropDownJahr
            // 
            this.mDropDownJahr.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownJahr.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownJahr.DropDownListWidth = -1;
            resources.ApplyResources( this.mDropDownJahr, "mDropDownJahr" );
            this.mDropDownJahr.Name = "mDropDownJahr";
            this.mDropDownJahr.SelectionChangeCommitted += new System.EventHandler( this.mDropDownJahr_SelectionChangeCommitted );
            // 
            // mGridFeiertage
            // 
            this.mGridFeiertage.DataSource = this.mBindFeiertage;
            ultraGridColumn26.Header.VisiblePosition = 0;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.Header.VisiblePosition = 1;
            ultraGridColumn27.Hidden = true;
            ultraGridColumn28.Header.VisiblePosition = 3;
            ultraGridColumn28.MinWidth = 150;
            ultraGridColumn28.Width = 196;
            resources.ApplyResources( ultraGridColumn7, "ultraGridColumn7" );
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn7.MinWidth = 75;
            ultraGridColumn7.Width = 107;
            resources.ApplyResources( ultraGridColumn7.Header, "ultraGridColumn7.Header" );
            ultraGridColumn7.ForceApplyResources = "|Header";
            ultraGridColumn29.Header.VisiblePosition = 5;
            ultraGridColumn29.Hidden = true;
            ultraGridColumn30.Header.Caption = resources.GetString( "resource.Caption2" );
            ultraGridColumn30.Header.VisiblePosition = 4;
            ultraGridColumn31.Header.VisiblePosition = 9;
            ultraGridColumn31.Hidden = true;
            ultraGridColumn10.CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGridColumn10.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn10.Header.Caption = resources.GetString( "resource.Caption3" );
            ultraGridColumn10.Header.VisiblePosition = 8;
            ultraGridColumn10.MinWidth = 100;
            ultraGridColumn10.Width = 100;
            resources.ApplyResources( ultraGridColumn12, "ultraGridColumn12" );
            ultraGridColumn12.Header.Caption = resources.GetString( "resource.Caption4" );
            ultraGridColumn12.Header.ToolTipText = resources.GetString( "resource.ToolTipText" );
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.MinWidth = 75;
            ultraGridColumn12.PromptChar = ' ';
            ultraGridColumn12.Width = 75;
            ultraGridColumn12.ForceApplyResources = "";
            resources.ApplyResources( ultraGridColumn13, "ultraGridColumn13" );
            ultraGridColumn13.Header.Caption = resources.GetString( "resource.Caption5" );
            ultraGridColumn13.Header.ToolTipText = resources.GetString( "resource.ToolTipText1" );
            ultraGridColumn13.Header.VisiblePosition = 7;
            ultraGridColumn13.MinWidth = 75;
            ultraGridColumn13.PromptChar = ' ';
            ultraGridColumn13.Width = 75;
            ultraGridColumn13.ForceApplyResources = "";
            ultraGridColumn32.Header.VisiblePosition = 10;
            ultraGridColumn32.Hidden = true;
            ultraGridColumn33.Header.VisiblePosition = 11;
            ultraGridColumn33.Hidden = true;
            ultraGridBand2.Columns.AddRange( new object[] {
            ultraGridColumn26,
            ultraGridColumn27,
            ultraGridColumn28,
            ultraGridColumn7,
            ultraGridColumn29,
            ultraGridColumn30,
            ultraGridColumn31,
            ultraGridColumn10,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn32,
            ultraGridColumn33} );
            ultraGridBand2.Header.Caption = resources.GetString( "resource.Caption6" );
            ultraGridBand2.HeaderVisible = true;
            ultraGridBand2.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridFeiertage.DisplayLayout.BandsSerializer.Add( ultraGridBand2 );
            this.mGridFeiertage.DisplayLayout.InterBandSpacing = 10;
            this.mGridFeiertage.DisplayLayout.LoadStyle = Infragistics.Win.UltraWinGrid.LoadStyle.LoadOnDemand;
            this.mGridFeiertage.DisplayLayout.MaxBandDepth = 1;
            this.mGridFeiertage.DisplayLayout.MaxColScrollRegions = 1;
            this.mGridFeiertage.DisplayLayout.MaxRowScrollRegions = 1;
            this.mGridFeiertage.DisplayLayout.NewBandLoadStyle = Infragistics.Win.UltraWinGrid.NewBandLoadStyle.Hide;
            this.mGridFeiertage.DisplayLayout.NewColumnLoadStyle = Infragistics.Win.UltraWinGrid.NewColumnLoadStyle.Hide;
            this.mGridFeiertage.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.mGridFeiertage.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.mGridFeiertage.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
            this.mGridFeiertage.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.True;
            this.mGridFeiertage.DisplayLayout.Override.FilterClearButtonLocation = Infragistics.Win.UltraWinGrid.FilterClearButtonLocation.Row;
            this.mGridFeiertage.DisplayLayout.Override.FilterOperandStyle = Infragistics.Win.UltraWinGrid.FilterOperandStyle.CombinedWithEditor;
            this.mGridFeiertage.DisplayLayout.Override.FilterOperatorDefaultValue = Infragistics.Win.UltraWinGrid.FilterOperatorDefaultValue.Equals;
            this.mGridFeiertage.DisplayLayout.Override.FilterOperatorLocation = Infragistics.Win.UltraWinGrid.FilterOperatorLocation.WithOperand;
            this.mGridFeiertage.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
            this.mGridFeiertage.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.mGridFeiertage.DisplayLayout.Override.RowSelectorHeaderStyle = Infragistics.Win.UltraWinGrid.RowSelectorHeaderStyle.ColumnChooserButton;
            this.mGridFeiertage.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.True;
            this.mGridFeiertage.DisplayLayout.Override.RowSelectorWidth = 15;
            this.mGridFeiertage.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.AutoFree;
            this.mGridFeiertage.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Extended;
            this.mGridFeiertage.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            this.mGridFeiertage.DisplayLayout.Override.SupportDataErrorInfo = Infragistics.Win.UltraWinGrid.SupportDataErrorInfo.RowsAndCells;
            this.mGridFeiertage.DisplayLayout.Override.TipStyleScroll = Infragistics.Win.UltraWinGrid.TipStyle.Show;
            this.mGridFeiertage.DisplayLayout.RowConnectorColor = System.Drawing.Color.White;
            this.mGridFeiertage.DisplayLayout.RowConnectorStyle = Infragistics.Win.UltraWinGrid.RowConnectorStyle.Solid;
            this.mGridFeiertage.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.mGridFeiertage.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.mGridFeiertage.DisplayLayout.ViewStyle = Infragistics.Win.UltraWinGrid.ViewStyle.SingleBand;
            resources.ApplyResources( this.mGridFeiertage, "mGridFeiertage" );
            this.mGridFeiertage.Name = "mGridFeiertage";
            this.mGridFeiertage.AfterRowUpdate += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.mGrid_AfterRowUpdate );
            this.mGridFeiertage.BeforeRowActivate += new Infragistics.Win.UltraWinGrid.RowEventHandler( this.mGridFeiertage_BeforeRowActivate );
            this.mGridFeiertage.BeforeRowUpdate += new Infragistics.Win.UltraWinGrid.CancelableRowEventHandler( this.mGridFeiertage_BeforeRowUpdate );
            this.mGridFeiertage.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler( this.mGrid_BeforeEnterEditMode );
            this.mGridFeiertage.Error += new Infragistics.Win.UltraWinGrid.ErrorEventHandler( this.mGrid_Error );
            this.mGridFeiertage.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler( this.mGrid_DoubleClickRow );
            this.mGridFeiertage.Click += new System.EventHandler( this.mGrid_Click );
            // 
            // mBindFeiertage
            // 
            this.mBindFeiertage.AllowNew = true;
            this.mBindFeiertage.DataSource = typeof( Cytanex.TimeSafeZeiterfassung.Common.Daten.TFeiertag );
            // 
            // _Panel2_Toolbars_Dock_Area_Left
            // 
            this._Panel2_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._Panel2_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel2_Toolbars_Dock_Area_Left, "_Panel2_Toolbars_Dock_Area_Left" );
            this._Panel2_Toolbars_Dock_Area_Left.Name = "_Panel2_Toolbars_Dock_Area_Left";
            this._Panel2_Toolbars_Dock_Area_Left.ToolbarsManager = this.mToolbarManagerFeiertage;
            // 
            // mToolbarManagerFeiertage
            // 
            this.mToolbarManagerFeiertage.DesignerFlags = 1;
            this.mToolbarManagerFeiertage.DockWithinContainer = this.mSplitKalenderFeiertage.Panel2;
            this.mToolbarManagerFeiertage.LockToolbars = true;
            this.mToolbarManagerFeiertage.ShowFullMenusDelay = 500;
            this.mToolbarManagerFeiertage.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.IsMainMenuBar = true;
            ultraToolbar1.IsStockToolbar = false;
            buttonTool6.InstanceProps.IsFirstInGroup = true;
            controlContainerTool1.ControlName = "mDropDownJahr";
            controlContainerTool1.InstanceProps.IsFirstInGroup = true;
            buttonTool16.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool3,
            buttonTool6,
            buttonTool10,
            buttonTool23,
            controlContainerTool1,
            buttonTool16,
            buttonTool25} );
            resources.ApplyResources( ultraToolbar1, "ultraToolbar2" );
            this.mToolbarManagerFeiertage.Toolbars.AddRange( new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1} );
            this.mToolbarManagerFeiertage.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertage.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertage.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertage.ToolbarSettings.AllowDockRight = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertage.ToolbarSettings.AllowDockTop = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertage.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.mToolbarManagerFeiertage.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance6.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.mToolbarManagerFeiertage.ToolbarSettings.Appearance = appearance6;
            this.mToolbarManagerFeiertage.ToolbarSettings.CaptionPlacement = Infragistics.Win.TextPlacement.Bottom;
            this.mToolbarManagerFeiertage.ToolbarSettings.PaddingBottom = 5;
            this.mToolbarManagerFeiertage.ToolbarSettings.ShowToolTips = Infragistics.Win.DefaultableBoolean.True;
            this.mToolbarManagerFeiertage.ToolbarSettings.ToolDisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            this.mToolbarManagerFeiertage.ToolbarSettings.ToolSpacing = 5;
            this.mToolbarManagerFeiertage.ToolbarSettings.UseLargeImages = Infragistics.Win.DefaultableBoolean.True;
            appearance10.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.refresh_32;
            buttonTool17.SharedPropsInternal.AppearancesLarge.Appearance = appearance10;
            resources.ApplyResources( buttonTool17.SharedPropsInternal, "buttonTool17.SharedPropsInternal" );
            buttonTool17.ForceApplyResources = "SharedPropsInternal";
            appearance11.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.add_32_gruen5;
            buttonTool18.SharedPropsInternal.AppearancesLarge.Appearance = appearance11;
            resources.ApplyResources( buttonTool18.SharedPropsInternal, "buttonTool18.SharedPropsInternal" );
            buttonTool18.ForceApplyResources = "SharedPropsInternal";
            appearance12.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.edit_32_28;
            resources.ApplyResources( appearance12, "appearance11" );
            buttonTool19.SharedPropsInternal.AppearancesLarge.Appearance = appearance12;
            resources.ApplyResources( buttonTool19.SharedPropsInternal, "buttonTool19.SharedPropsInternal" );
            buttonTool19.ForceApplyResources = "SharedPropsInternal";
            appearance13.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            resources.ApplyResources( appearance13, "appearance12" );
            buttonTool20.SharedPropsInternal.AppearancesLarge.Appearance = appearance13;
            resources.ApplyResources( buttonTool20.SharedPropsInternal, "buttonTool20.SharedPropsInternal" );
            buttonTool20.ForceApplyResources = "SharedPropsInternal";
            controlContainerTool4.ControlName = "mDropDownJahr";
            resources.ApplyResources( controlContainerTool4.SharedPropsInternal, "controlContainerTool4.SharedPropsInternal" );
            controlContainerTool4.ForceApplyResources = "SharedPropsInternal";
            appearance14.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.copy_32;
            resources.ApplyResources( appearance14, "appearance13" );
            buttonTool4.SharedPropsInternal.AppearancesLarge.Appearance = appearance14;
            resources.ApplyResources( buttonTool4.SharedPropsInternal, "buttonTool4.SharedPropsInternal" );
            buttonTool4.ForceApplyResources = "SharedPropsInternal";
            appearance15.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.paste_32;
            resources.ApplyResources( appearance15, "appearance14" );
            buttonTool5.SharedPropsInternal.AppearancesLarge.Appearance = appearance15;
            resources.ApplyResources( buttonTool5.SharedPropsInternal, "buttonTool5.SharedPropsInternal" );
            buttonTool5.ForceApplyResources = "SharedPropsInternal";
            this.mToolbarManagerFeiertage.Tools.AddRange( new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool17,
            buttonTool18,
            buttonTool19,
            buttonTool20,
            controlContainerTool4,
            buttonTool4,
            buttonTool5} );
            this.mToolbarManagerFeiertage.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler( this.mToolbarManagerFeiertage_ToolClick );
            // 
            // _Panel2_Toolbars_Dock_Area_Right
            // 
            this._Panel2_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._Panel2_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel2_Toolbars_Dock_Area_Right, "_Panel2_Toolbars_Dock_Area_Right" );
            this._Panel2_Toolbars_Dock_Area_Right.Name = "_Panel2_Toolbars_Dock_Area_Right";
            this._Panel2_Toolbars_Dock_Area_Right.ToolbarsManager = this.mToolbarManagerFeiertage;
            // 
            // _Panel2_Toolbars_Dock_Area_Bottom
            // 
            this._Panel2_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._Panel2_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel2_Toolbars_Dock_Area_Bottom, "_Panel2_Toolbars_Dock_Area_Bottom" );
            this._Panel2_Toolbars_Dock_Area_Bottom.Name = "_Panel2_Toolbars_Dock_Area_Bottom";
            this._Panel2_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.mToolbarManagerFeiertage;
            // 
            // _Panel2_Toolbars_Dock_Area_Top
            // 
            this._Panel2_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._Panel2_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._Panel2_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._Panel2_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources( this._Panel2_Toolbars_Dock_Area_Top, "_Panel2_Toolbars_Dock_Area_Top" );
            this._Panel2_Toolbars_Dock_Area_Top.Name = "_Panel2_Toolbars_Dock_Area_Top";
            this._Panel2_Toolbars_Dock_Area_Top.ToolbarsManager = this.mToolbarManagerFeiertage;
            // 
            // PanelFeiertage
            // 
            resources.ApplyResources( this, "$this" );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "PanelFeiertage";
            ((System.ComponentModel.ISupportInitialize) (this.Details)).EndInit();
            this.Details.ResumeLayout( false );
            this.mSplitKalenderFeiertage.Panel1.ResumeLayout( false );
            this.mSplitKalenderFeiertage.Panel2.ResumeLayout( false );
            this.mSplitKalenderFeiertage.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) (this.mSplitKalenderFeiertage)).EndInit();
            this.mSplitKalenderFeiertage.ResumeLayout( false );
            ((System.ComponentModel.ISupportInitialize) (this.mGridFeiertagsKalender)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.mBindFeiertagsKalender)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.mToolbarManagerFeiertagskalender)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.mDropDownJahr)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.mGridFeiertage)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.mBindFeiertage)).EndInit();
            ((System.ComponentModel.ISupportInitialize) (this.mToolbarManagerFeiertage)).EndInit();
            this.ResumeLayout( false );

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Bound to the result of TSZDBEx.SucheFeiertagskalender in DatenAktualisieren.
        /// </summary>
        private System.Windows.Forms.BindingSource mBindFeiertagsKalender;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridFeiertagsKalender;
        /// <summary>
        /// Its DataSource is replaced by list snapshots in SetzeFeiertageZuKalender. Adding a
        /// holiday therefore goes through BcFeiertage, followed by a rebind.
        /// </summary>
        private System.Windows.Forms.BindingSource mBindFeiertage;
        private Infragistics.Win.UltraWinGrid.UltraGrid mGridFeiertage;
        private System.Windows.Forms.SplitContainer mSplitKalenderFeiertage;
        /// <summary>
        /// Hosted in the holiday toolbar through a control container tool. Its year entries are
        /// filled in the constructor.
        /// </summary>
        private Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown mDropDownJahr;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManagerFeiertage;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel2_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManagerFeiertagskalender;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _Panel1_Toolbars_Dock_Area_Top;

        #endregion
    }
}
