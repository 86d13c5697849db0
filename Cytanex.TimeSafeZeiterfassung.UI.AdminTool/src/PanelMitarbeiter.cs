/*
 * Manages employees in a panel with four grids: employees, their working-time models, closings and
 * deputies, each bound through a BindingSource. The constructor sets up sorting, row filters and
 * the display-filter drop-down. Aktivieren restores grid layouts, builds the lookup lists, applies
 * license and system settings, applies the signed-in user's personnel right and then attaches the
 * filter handlers. DeAktivieren saves the layouts and detaches those handlers. DatenAktualisieren
 * loads employees through SucheMitarbeiterGemässFilter, which reads the org-unit drop-down, so
 * AktualisiereUIGemässBerechtigung must have filled that drop-down first or the employee list
 * stays empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;
using static Cytanex.TimeSafeZeiterfassung.Common.Berechtigung;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    public partial class PanelMitarbeiter : PanelBasis
    {
        /// <summary>
        /// Built in Aktivieren from the ProgrammMontagID column and then reused for the other
        /// weekday columns and AZRegelFeiertagID, so all of these columns offer the same choices.
        /// </summary>
        private ValueList mAuswahllisteTP;
        private ValueList mAuswahllisteWP;
        private ValueList mAuswahllisteAZRMonat;
        private ValueList mAuswahllisteKalender;
        private ValueList mAuswahllisteOrgEinheitenID;
        private ValueList mAuswahllisteBerechtigung;
        /// <summary>
        /// Attached to the TKostenstelle column of the employee grid in Aktivieren.
        /// </summary>
        private ValueList mAuswahllisteKostenstellen;

        private IContainer components;
        private BindingSource mBindMitarbeiter;
        private UltraGrid mGridMitarbeiter;
        private UltraGrid mGridMitarbeiterAZModell;
        private BindingSource mBindBenutzerAZModell;
        private SplitContainer splitContainer2;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl mTabAnhänge;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private BindingSource mBindAbschlüsse;
        private UltraGrid mGridAbschlüsse;
        private SaveFileDialog mDateiAuswahlSpeichern;
        private OpenFileDialog mDateiAuswahlLesen;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManagerAbschlüsse;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl2_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManagerAZModelle;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _ultraTabPageControl1_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManagerMitarbeiter;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PanelBasis_Toolbars_Dock_Area_Top;
        /// <summary>
        /// Org unit and display filter together decide which employees are loaded; both raise
        /// MitarbeiterFilter_SelectionChanged only while the panel is active.
        /// </summary>
        private Controls.DropDown mDropDownAnzeigeFilter;
        private Controls.DropDown mDropDownOrgEinheit;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private UltraGrid mGridStellvertretungen;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea3;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager mToolbarManagerStellvertretungen;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea4;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea ultraToolbarsDockArea2;
        private BindingSource mBindeStellvertretungen;

        public PanelMitarbeiter(  )
            : base()
        {
            this.InitializeComponent();
            this.mTabAnhänge.DrawFilter = new UltraTabControlOhneFokusRechteckDrawFilter();

            // Empty typed lists give the binding sources their row type before any data is loaded;
            // the deputies source is not set here.
            this.mBindMitarbeiter.DataSource = new List<TBenutzer>();
            this.mBindAbschlüsse.DataSource = new List<TAbschluss>();
            this.mBindBenutzerAZModell.DataSource = new List<TBenutzerArbeitszeitModell>();

            // Anzeigefilter
            Infragistics.Win.ValueList lValueListe = new Infragistics.Win.ValueList();
            // Each enum value becomes one drop-down item, with TAnzeigeFilter supplying the stored
            // value and the display text; the initial selection is Aktive.
            foreach (AnzeigeFilterWert lEnumValue in Enum.GetValues(typeof(AnzeigeFilterWert)))
            {
                var lFilter = new TAnzeigeFilter(lEnumValue);
                lValueListe.ValueListItems.Add(lFilter.Wert, lFilter.Text);
            }
            this.mDropDownAnzeigeFilter.ValueList = lValueListe;
            this.mDropDownAnzeigeFilter.Value = AnzeigeFilterWert.Aktive;

            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(this.mGridAbschlüsse);
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(this.mGridMitarbeiter);
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(this.mGridMitarbeiterAZModell);
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(this.mGridStellvertretungen);

            this.mGridMitarbeiter._AktiviereZeilenfilter();
            this.mGridMitarbeiterAZModell._AktiviereZeilenfilter();
            this.mGridAbschlüsse._AktiviereZeilenfilter();
            this.mGridStellvertretungen._AktiviereZeilenfilter();

            this.mToolbarManagerMitarbeiter.BeforeToolbarListDropdown   += new BeforeToolbarListDropdownEventHandler(FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken);
            this.mToolbarManagerAbschlüsse.BeforeToolbarListDropdown    += new BeforeToolbarListDropdownEventHandler(FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken);
            this.mToolbarManagerAZModelle.BeforeToolbarListDropdown     += new BeforeToolbarListDropdownEventHandler(FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken);

            // As constructed, the detail area is visible but not usable.
            this.splitContainer2.Panel2.Enabled         = false;
            this.splitContainer2.Panel2Collapsed        = false;
        }

        public override void Aktivieren( )
        {
            // Layouts are restored before the column settings below, so those settings are applied
            // on top of the restored layout.
            this.mGridMitarbeiter._LayoutLaden();
            this.mGridMitarbeiterAZModell._LayoutLaden();
            this.mGridAbschlüsse._LayoutLaden();
            this.mGridStellvertretungen._LayoutLaden();

            // The list is built from the Monday program column and then shared with the remaining
            // weekday columns and the holiday rule column. DropDownValidate restricts input in
            // those columns to the list's entries.
            this.mAuswahllisteTP = FormHilfsfunktionen._ErzeugeValueListe(this.mGridMitarbeiterAZModell, "ProgrammMontagID");
            // ValueList an verschiedene Columns hängen
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammDienstagID" ].ValueList       = this.mAuswahllisteTP;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammDienstagID" ].Style           = ColumnStyle.DropDownValidate;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammMittwochID" ].ValueList        = this.mAuswahllisteTP;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammMittwochID" ].Style            = ColumnStyle.DropDownValidate;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammDonnerstagID" ].ValueList      = this.mAuswahllisteTP;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammDonnerstagID" ].Style          = ColumnStyle.DropDownValidate;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammFreitagID" ].ValueList         = this.mAuswahllisteTP;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammFreitagID" ].Style             = ColumnStyle.DropDownValidate;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammSamstagID" ].ValueList         = this.mAuswahllisteTP;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammSamstagID" ].Style             = ColumnStyle.DropDownValidate;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammSonntagID" ].ValueList         = this.mAuswahllisteTP;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "ProgrammSonntagID" ].Style             = ColumnStyle.DropDownValidate;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "AZRegelFeiertagID" ].ValueList         = this.mAuswahllisteTP;
            this.mGridMitarbeiterAZModell.DisplayLayout.Bands[ 0 ].Columns[ "AZRegelFeiertagID" ].Style             = ColumnStyle.DropDownValidate;
            // The remaining lists come from one column each, the first three from the model grid
            // and the rest from the employee grid.
            this.mAuswahllisteWP = FormHilfsfunktionen._ErzeugeValueListe(this.mGridMitarbeiterAZModell, "ProgrammWoche");
            this.mAuswahllisteAZRMonat = FormHilfsfunktionen._ErzeugeValueListe(this.mGridMitarbeiterAZModell, "AZRegelMonatID");
            this.mAuswahllisteKalender = FormHilfsfunktionen._ErzeugeValueListe(this.mGridMitarbeiterAZModell, "FeiertagsKalenderID");
            this.mAuswahllisteOrgEinheitenID = FormHilfsfunktionen._ErzeugeValueListe(this.mGridMitarbeiter, "OrgEinheitID");
            // With SortStyle None the items keep the order in which _ErzeugeValueListe added them
            // instead of being sorted by display text.
            this.mAuswahllisteOrgEinheitenID.SortStyle = ValueListSortStyle.None;
            this.mAuswahllisteBerechtigung = FormHilfsfunktionen._ErzeugeValueListe(this.mGridMitarbeiter, "BerechtigungID");
            this.mAuswahllisteKostenstellen = FormHilfsfunktionen._ErzeugeValueListe(this.mGridMitarbeiter, "KostenstellenID");

            // Ist Kostenstelle Lizenziert
            var lStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(this.TSZDB, Programm.GlobaleDaten.Lizenz);
            // The cost-center column is shown only when the licensed master data include cost
            // centers.
            this.mGridMitarbeiter.DisplayLayout.Bands[0].Columns["TKostenstelle"].Hidden = !lStammdaten.Kostenstellen;
            this.mGridMitarbeiter.DisplayLayout.Bands[0].Columns["TKostenstelle"].ValueList = this.mAuswahllisteKostenstellen;

            // Abschluss: Zusatzkonten
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK3Saldo" ].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK3Sichtbar;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK4Saldo" ].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK4Sichtbar;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK5Saldo" ].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK5Sichtbar;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK6Saldo" ].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK6Sichtbar;            
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK7Saldo" ].Hidden = !Programm.GlobaleDaten.SystemEinstellungen.ZK7Sichtbar;

            // Captions come from the configurable account labels; account 2 gets the resource text
            // for "sum of" placed before its label, separated by a space.
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_GleitzeitSaldo" ].Header.Caption        = Programm.GlobaleDaten.SystemEinstellungen.ZK1Bezeichnung;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_SummeFerienbezug" ].Header.Caption      = Properties.Resources.PanelMitarbeiterAbschlussSpalteSummeVon + " " + Programm.GlobaleDaten.SystemEinstellungen.ZK2Bezeichnung;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK3Saldo" ].Header.Caption               = Programm.GlobaleDaten.SystemEinstellungen.ZK3Bezeichnung;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK4Saldo" ].Header.Caption               = Programm.GlobaleDaten.SystemEinstellungen.ZK4Bezeichnung;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK5Saldo" ].Header.Caption               = Programm.GlobaleDaten.SystemEinstellungen.ZK5Bezeichnung;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK6Saldo" ].Header.Caption               = Programm.GlobaleDaten.SystemEinstellungen.ZK6Bezeichnung;
            this.mGridAbschlüsse.DisplayLayout.Bands[ 0 ].Columns[ "_ZK7Saldo" ].Header.Caption               = Programm.GlobaleDaten.SystemEinstellungen.ZK7Bezeichnung;

            // This call throws FacException when the user has no personnel right. In that case the
            // handlers below are not attached and base.Aktivieren is not reached.
            this.AktualisiereUIGemässBerechtigung();

            // The handlers are attached only after the permission step, so the drop-down value set
            // there does not reach MitarbeiterFilter_SelectionChanged. Each activation adds one
            // subscription, which DeAktivieren removes again.
            this.mDropDownOrgEinheit.SelectionChanged += new EventHandler(this.MitarbeiterFilter_SelectionChanged);
            this.mDropDownAnzeigeFilter.SelectionChanged += new EventHandler(this.MitarbeiterFilter_SelectionChanged);

            // The base is activated last, once lookup lists, permissions and filter handlers are
            // in place.
            base.Aktivieren( );
        }

        public override void DeAktivieren( )
        {
            // The base is deactivated first; the layouts of all four grids are saved afterwards.
            base.DeAktivieren( );

            this.mGridMitarbeiter._LayoutSpeichern();
            this.mGridMitarbeiterAZModell._LayoutSpeichern();
            this.mGridAbschlüsse._LayoutSpeichern();
            this.mGridStellvertretungen._LayoutSpeichern();

            if( this.mDropDownOrgEinheit != null )
            {
                // A newly created delegate still removes the earlier subscription, because
                // delegates with the same target and method compare equal.
                this.mDropDownOrgEinheit.SelectionChanged -= new EventHandler(this.MitarbeiterFilter_SelectionChanged);
            }

            if( this.mDropDownAnzeigeFilter != null )
            {
                this.mDropDownAnzeigeFilter.SelectionChanged -= new EventHandler(this.MitarbeiterFilter_SelectionChanged);
            }
        }

        /// <summary>
        /// Derives the effective personnel right and configures the grid, tabs and toolbar from it.
        /// It then rebuilds the org-unit drop-down with the permitted units and keeps the previous
        /// selection where possible.
        /// </summary>
        private void AktualisiereUIGemässBerechtigung()
        {
            List<TOrgEinheit> lNeueberechtigteOrgEinheiten = new List<TOrgEinheit>( );

            // The current selection is saved before the value list is replaced, so it can be
            // restored if it is still permitted.
            object lSelektierteID = this.mDropDownOrgEinheit.Value;

            ValueList lValueListeOrgEinheiten = new ValueList();

            var lBenutzer = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
            var lFürRechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter( this.TSZDB, Programm.GlobaleDaten, lBenutzer );

            // The highest Personal value among all relevant employees counts as the user's right;
            // the int result is cast back to RechtAufPersonal.
            var lRechtAufPersonal = (RechtAufPersonal)BcStellvertretungen.BestimmeGrösstesRechtAufFunktion( lFürRechteRelevanteMitarbeiter, lBerechtigung => (int)lBerechtigung.Personal );

            List<TOrgEinheit> lAlleOrgEinheiten = TSZDBEx.SucheOrgEinheiten( this.TSZDB );

            switch ( lRechtAufPersonal )
            {
                case RechtAufPersonal.KeinPersonal:
                    {
                        // Aborts the permission setup and, through it, the activation of the
                        // panel.
                        throw new FacException( FacException.ExDetail.Kein_Zugriff_auf_Personal, "Kein Zugriff auf Personal" );
                    }

                case RechtAufPersonal.Personaloffline:
                    {
                        // Read-only access: cells cannot be edited and a click selects the whole
                        // row. The closings and deputies tabs are hidden.
                        this.mGridMitarbeiter.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.False;
                        this.mGridMitarbeiter.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;

                        this.mTabAnhänge.Tabs[ "TabAbschlüsse" ].Visible        = false;
                        this.mTabAnhänge.Tabs[ "TabStellvertretungen" ].Visible = false;

                        // Only the org units that SucheOrgEinheitenPersonal returns for the
                        // relevant employees are offered.
                        lNeueberechtigteOrgEinheiten.AddRange( BcOrgEinheiten.SucheOrgEinheitenPersonal( lAlleOrgEinheiten, lFürRechteRelevanteMitarbeiter ) );

                        break;
                    }

                case RechtAufPersonal.PersonalProfil:
                    {
                        this.mGridMitarbeiter.DisplayLayout.Override.AllowUpdate = DefaultableBoolean.Default;
                        this.mGridMitarbeiter.DisplayLayout.Override.CellClickAction = CellClickAction.Default;

                        // Full access: every org unit plus an extra "all" entry built from the
                        // resource text. SucheMitarbeiterGemässFilter treats a Guid.Empty id as
                        // having no org-unit restriction.
                        lNeueberechtigteOrgEinheiten.AddRange( lAlleOrgEinheiten );

                        lNeueberechtigteOrgEinheiten.Add( new TOrgEinheit( Properties.Resources.Alle ) );

                        break;
                    }
                default:
                    // Any right not handled above, including values above PersonalProfil, stops
                    // here.
                    throw new NotImplementedException( );
            }

            // The other cases throw, so only PersonalProfil reaches this point with berechtigt
            // set; with Personaloffline all six tools are disabled.
            bool berechtigt = lRechtAufPersonal >= RechtAufPersonal.PersonalProfil;
            FormHilfsfunktionen.SetzeToolEnabled( this.mToolbarManagerMitarbeiter, "Neu", berechtigt );
            FormHilfsfunktionen.SetzeToolEnabled( this.mToolbarManagerMitarbeiter, "Duplizieren", berechtigt );
            FormHilfsfunktionen.SetzeToolEnabled( this.mToolbarManagerMitarbeiter, "Bearbeiten", berechtigt );
            FormHilfsfunktionen.SetzeToolEnabled( this.mToolbarManagerMitarbeiter, "Löschen", berechtigt );
            FormHilfsfunktionen.SetzeToolEnabled( this.mToolbarManagerMitarbeiter, "Exportieren", berechtigt );
            FormHilfsfunktionen.SetzeToolEnabled( this.mToolbarManagerMitarbeiter, "Importieren", berechtigt );


            // OrgEinheiten nach Pfad sortieren
            lNeueberechtigteOrgEinheiten = lNeueberechtigteOrgEinheiten.OrderBy( lOE => lOE.Pfad ).ToList( );
            lNeueberechtigteOrgEinheiten.ForEach( lOE => lValueListeOrgEinheiten.ValueListItems.Add( lOE.Id, lOE.NameEingerückt ) );

            this.mDropDownOrgEinheit.ValueList = lValueListeOrgEinheiten;
            // Without any permitted unit the value is cleared, so the employee search returns an
            // empty list.
            if( !lNeueberechtigteOrgEinheiten.Any( ) )
            {
                this.mDropDownOrgEinheit.Value = null;
            }
            else
            {
                // SingleOrDefault throws if two entries share the previous id. A null or no longer
                // permitted previous id finds no match, so the first entry in path order is
                // chosen.
                var lExistenteOE = lNeueberechtigteOrgEinheiten.SingleOrDefault( x => x.Id.Equals( lSelektierteID ) );
                this.mDropDownOrgEinheit.Value = lExistenteOE == null ? lNeueberechtigteOrgEinheiten.First( ).Id : lExistenteOE.Id;
            }
        }

        protected override void DatenAktualisieren( )
        {
            // The search result depends on the current org-unit and display-filter selections.
            List<TBenutzer> lMitarbeiter = this.SucheMitarbeiterGemässFilter();
            this.ErgänzeAZModellInformationen( lMitarbeiter );
            // Rows are ordered by _Sortierung after the working-time model data has been added to
            // them.
            lMitarbeiter = lMitarbeiter.OrderBy( lBenutzer => lBenutzer._Sortierung ).ToList( );
            FormHilfsfunktionen.SetzeDaten( this.mBindMitarbeiter, lMitarbeiter );
            // The active row is selected only after the new data is bound.
            FormHilfsfunktionen.SelektiereAktiveZeileImGrid( this.mGridMitarbeiter );

            // The lookup lists are refreshed before the details of the selected employee are set.
            this.AuswahlListenAktualisieren();
            this.SetzeDetailsZuMitarbeiter();
        }

        private List<TBenutzer> SucheMitarbeiterGemässFilter( )
        {
            Guid lFilterOrgEinheitID = Guid.Empty;
            // A null value becomes a null string and, like any text that is not a Guid, fails to
            // parse, which yields an empty list without touching the database.
            if( !Guid.TryParse( this.mDropDownOrgEinheit.Value?.ToString( ), out lFilterOrgEinheitID ) )
            {
                return new List<TBenutzer>( );
            }

            // Related data loaded together with each employee: closings, working-time models, org
            // units, permission and cost center.
            var lBedingung = new List<string>
            {
                "Abschlüsse",
                "ArbeitszeitModelle",
                "tOrgEinheitDB",
                "WeitereOrgEinheiten",
                "tBerechtigungDB",
                "tKostenstelleDB"
            };

            // A Guid.Empty id searches across all org units, filtered only by the active state.
            if( lFilterOrgEinheitID == Guid.Empty )
            {
                return TSZDBEx.SucheMitarbeiter( this.TSZDB, pAktiv: BestimmeFilterAktive(), pIncludes: lBedingung );
            }
            else
            {
                return TSZDBEx.SucheMitarbeiter( this.TSZDB, pOrgEinheitID: lFilterOrgEinheitID, pAktiv: BestimmeFilterAktive(), pIncludes: lBedingung );
            }
        }

    }
}
