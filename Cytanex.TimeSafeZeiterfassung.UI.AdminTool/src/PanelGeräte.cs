/*
 * Shows devices (TGerät) in a grid bound through mBindGeräte and loads them with
 * TSZDB.SucheGeräte, filtered by the choice in mDropDownAnzeigeFilter. Each device gets a status
 * icon in ColStatus before the list is bound, and InitializeRow greys out hidden rows. Toolbar
 * clicks lead to create, edit, hide/unhide or delete, log display and a request to restart the
 * sync service. Each action that changes data calls Speichern and then Aktualisieren, which clears
 * the cache and reloads. Panel_Load must run before the first DatenAktualisieren, because
 * mAuswahllisteTyp, which AuswahlListenAktualisieren fills, is created only there.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Panels;
using Cytanex4.Common.Logging;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool
{
    /// <summary>
    /// Panel zur Konfiguration von Terminals.
    /// </summary>
    public partial class PanelGeräte : PanelBasis
    {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Default Konstruktor
        /// </summary>
        public PanelGeräte()
        {
            // InitializeComponent has to run first, because every following line uses controls it
            // creates.
            InitializeComponent();

            // hier wird besser nicht im Designer bearbeitet, da sonst murks
            mBindGeräte.DataSource = new List<TGerät>();
                       
            // Index 0 is chosen before the handler on the next line is attached, so this first
            // selection does not trigger a reload through that handler. In DatenAktualisieren,
            // index 0 means pAusgeblendet is false.
            mDropDownAnzeigeFilter.SelectedIndex = 0;
            mDropDownAnzeigeFilter.SelectionChanged += new EventHandler(mDropDownAnzeigeFilter_SelectionChanged);

            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridGeräte);

            // anzuzeigende Spalten aufgrund Lizenz einstellen
            mGridGeräte.DisplayLayout.Bands[0].Columns["_Kostenstelle"].Hidden = !Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten;

            // Ermöglicht Zeilenfilter
            mGridGeräte._AktiviereZeilenfilter();

            mToolbarManager.BeforeToolbarListDropdown += FormHilfsfunktionen.ToolbarKontextMenüUnterdrücken;
        }

        /// <summary>
        /// Hier wird es möglich die AuswahlListe an die UltraGrids zu binden
        /// </summary>
        private void Panel_Load(object sender, EventArgs e)
        {
            // Creates the value list for the GeraeteTyp column and attaches it with
            // DropDownValidate style. The list stays empty here and is filled on every reload by
            // AuswahlListenAktualisieren.
            mAuswahllisteTyp = mGridGeräte.DisplayLayout.Bands.Layout.ValueLists.Add();
            mGridGeräte.DisplayLayout.Bands[0].Columns["GeraeteTyp"].ValueList = mAuswahllisteTyp;
            mGridGeräte.DisplayLayout.Bands[0].Columns["GeraeteTyp"].Style = ColumnStyle.DropDownValidate;
        }

        public override void Aktivieren()
        {
            // Layout laden, wenn die TFE mehrfach aktiviert wird
            mGridGeräte._LayoutLaden();

            base.Aktivieren();

            // The handler is removed before it is added, so activating the panel several times
            // still leaves only one subscription on SelectionChanged.
            mDropDownAnzeigeFilter.SelectionChanged -= new EventHandler(mDropDownAnzeigeFilter_SelectionChanged);
            mDropDownAnzeigeFilter.SelectionChanged += new EventHandler(mDropDownAnzeigeFilter_SelectionChanged);

            // Starts with no active row, so BeforeRowActivate does not fire for a row the user has
            // not picked.
            mGridGeräte.ActiveRow = null;
        }

        public override void DeAktivieren()
        {
            // Layoutspeichern
            mGridGeräte._LayoutSpeichern();
           
            // While the panel is inactive, changes to the filter do not cause a reload; Aktivieren
            // attaches the handler again.
            mDropDownAnzeigeFilter.SelectionChanged -= new EventHandler(mDropDownAnzeigeFilter_SelectionChanged);

            base.DeAktivieren();
        }

        protected override void DatenAktualisieren()
        {
            try
            {
                // The finally block restores the default cursor even when the query or binding
                // throws.
                Cursor = Cursors.WaitCursor;

                bool? lIstAktiv;

                // Maps the filter index to the pAusgeblendet argument: 0 gives false, 1 gives
                // true, and any other index, such as 2 or -1 for no selection, gives null.
                switch (mDropDownAnzeigeFilter.SelectedIndex)
                {
                    case 0:
                        lIstAktiv = false;
                        break;
                    case 1:
                        lIstAktiv = true;
                        break;
                    default:
                        lIstAktiv = null;
                        break;
                }

                var lGeräte = TSZDB.SucheGeräte(pAusgeblendet: lIstAktiv);
                
                // Icons are set on the loaded objects before they are bound, so the ColStatus
                // column already has an image when the grid initializes the rows.
                SetzeStatusIcon(lGeräte, Programm.GlobaleDaten.Uhr.AktuelleZeit);

                mBindGeräte.DataSource = lGeräte;

                // Binding comes first, then the grid refresh, then the value list is refilled, and
                // finally the active row is cleared.
                GridAktualisieren(mGridGeräte);

                AuswahlListenAktualisieren();

                mGridGeräte.ActiveRow = null;

                // Button für den Neustart des Abgleichdienstes aktivieren
                var lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);

                // The settings are built fresh from the application directory, so the button state
                // follows the stored flag. The button stays disabled while
                // AbgleichDienstNeuStarten is true.
                FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "AbgleichNeuStart", !lGlobaleDaten.SystemEinstellungen.AbgleichDienstNeuStarten);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Befüllt die Auswahllisten
        /// </summary>
        private void AuswahlListenAktualisieren()
        {
            // Clearing before adding keeps repeated reloads from piling up duplicate TS-100 and
            // TS-200 entries.
            mAuswahllisteTyp.ValueListItems.Clear();
            mAuswahllisteTyp.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;

            mAuswahllisteTyp.ValueListItems.Add("TS-100", "TS-100");
            mAuswahllisteTyp.ValueListItems.Add("TS-200", "TS-200");
        }

        /// <summary>
        /// Setzt die Zustände auf die einzelnen Terminals je nach Letztem Abgleich Zeit
        /// </summary>
        private void SetzeStatusIcon(List<TGerät> pGeräte, DateTime pAktuelleZeit)
        {
            // The order of the checks decides the icon. Ausblenden comes first, so a hidden
            // Webclient shows stop_32, not check_32. Next, Webclient and Windows-Terminal always
            // get check_32. A device with no LetzterAbgleich gets check_32 if it is a KABA B-Comm
            // Server and atm_fav_32 otherwise. Only after these is AbgleichIstÜberfällig
            // consulted: overdue gives remove_32, anything else gives check_32.
            foreach (var lGerät in pGeräte)
            {
                // mit Icon fürs Ausblenden
                if (lGerät.Ausblenden)
                {
                    lGerät.ColStatus = Properties.Resources.stop_32;
                }
                // Geräte sind als OK markiert
                else if (lGerät.GeraeteTyp == "Webclient" || lGerät.GeraeteTyp == "Windows-Terminal")
                {              
                    // Geräte wie Web-Client und Windows-Terminal nehmen nicht am Abgleich teil, dort muss kein Status angezeigt werden
                    lGerät.ColStatus = Properties.Resources.check_32;
                }
                else if (!lGerät.LetzterAbgleich.HasValue)
                {
                    // Logik: Wenn es noch keinen Abgleich gab, bin ich noch nicht fertig mit authorisieren und muss etwas tun
                    if (lGerät.GeraeteTyp == "KABA B-Comm Server")
                    {
                        lGerät.ColStatus = Properties.Resources.check_32;
                    }
                    else
                    {
                        lGerät.ColStatus = Properties.Resources.atm_fav_32;
                    }
                }
                // Fehlerhaft mit Icon "verboten"
                else if (lGerät.AbgleichIstÜberfällig(Programm.GlobaleDaten))
                {
                    lGerät.ColStatus = Properties.Resources.remove_32;
                }
                // so wird der Zustand zur OK-Nachricht
                else
                {
                    lGerät.ColStatus = Properties.Resources.check_32;
                }
            }
        }

        private void mGrid_AfterRowUpdate(object sender, RowEventArgs e)
        {
            // die Änderungen sinken auf den Datensatz runter
            mGridGeräte.UpdateData();
            // UpdateData first commits pending cell edits to the bound object, so the object
            // handed to TSZDB.Aktualisiere holds the edited values.
            TSZDB.Aktualisiere(e.Row.ListObject);
        }
      
        private void mGridGeräte_AfterExitEditMode(object sender, EventArgs e)
        {
            // notwendig wegen ein paar Spaltenbesonderheitesn in der Tabelle
            mGridGeräte.UpdateData();
        }

        private void mGrid_Error(object sender, ErrorEventArgs e)
        {
            // Grid data errors are passed to the shared exception display instead of the grid's
            // own error handling.
            ExceptionBehandlung.Anzeigen(e);
        }

        private void mGridGeräte_MouseDown(object sender, MouseEventArgs e)
        {
            PanelBasis.mGrid_MouseDownSelektiereZeile((UltraGrid)sender, e);
        }

        private void mGridGeräte_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            // BearbeiteGerät reads the device from ActiveRow, so the clicked row must become
            // active before the call.
            mGridGeräte.ActiveRow = e.Row;
            BearbeiteGerät();
        }

        private void mGrid_Click(object sender, EventArgs e)
        {
            // wenn man nur einen freien Bereich unterhalb der Zeilen klickt, dann
            // fasst Infragistics die Selektionsänderungen nicht als Zeilenselection auf und der Mehrfachselektionsmechanismus
            // funktioniert nicht
            // Daher wird die erste Zeile selektiert.
            FormHilfsfunktionen.GridClick((UltraGrid)sender, (MouseEventArgs)e);
        }

        private void mGridGeräte_BeforeRowActivate(object sender, RowEventArgs e)
        {
            // Rows that are not data rows, such as the filter row turned on in the constructor,
            // carry no TGerät and are skipped.
            if (!e.Row.IsDataRow)
            {
                return;
            }

            var lGerät = e.Row.DatenObjektAusZeile<TGerät>();

            // Aktuellste Infos von der Datenbank holen 
            TSZDB.Aktualisiere(lGerät);
        }

        private void mToolbarManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // The keys match the ButtonTool keys set up in InitializeComponent. A key that is not
            // listed does nothing.
            switch (e.Tool.Key)
            {
                case "Aktualisieren":
                    Aktualisieren();
                    break;

                case "Neu":
                    ErfasseNeuesGerät();
                    break;
                case "Bearbeiten":
                    BearbeiteGerät();
                    break;
                case "Löschen":
                    DeaktiviereOderLöscheGerät();
                    break;
                case "ProtokollAnzeigen":
                    AbgleichLog.Zeige(ParentForm);

                    // sicherstellen, dass sich Statusvariablen an aus der Ansicht herausgenommenen Datensätzen drücken
                    Aktualisieren();
                    break;
                case "AbgleichNeuStart":
                    // The flag is stored first and the button is disabled afterwards. Later
                    // reloads keep it disabled for as long as the saved flag stays true.
                    Programm.GlobaleDaten.SystemEinstellungen.SetzeAbgleichdienstNeustart();
                    BcSystemeinstellungen.SpeichereSystemeinstellungen(Programm.GlobaleDaten);

                    // Button zum ersten Mal ausgeklickt
                    // die true-Einstellung ist nur mit AdminTool zurückzusätzen
                    FormHilfsfunktionen.SetzeToolEnabled(mToolbarManager, "AbgleichNeuStart", false);
                    break;
            }
        }

        private void Aktualisieren()
        {
            // The cache is cleared before reloading, so DatenAktualisieren does not show data held
            // from an earlier query.
            LöscheCache();
            DatenAktualisieren();
        }

        private void ErfasseNeuesGerät()
        {
            // The new device is created by BcGeräte on TSZDB and edited in the detail dialog. On
            // OK it is saved, added to the binding source and selected through its list index, and
            // then the list is reloaded.
            var lGerät = BcGeräte.NeuesClientModeGerät(TSZDB);

            // im Detailpanel auf Neu von der Datentabelle stellen
            if (GeräteDetail.ZeigeGerät(ParentForm, TSZDB, lGerät) == DialogResult.OK)
            {
                Speichern();

                // Datensatz in Ansicht aktualisieren, wenn Ok angeklickt wird
                var lListIndex = mBindGeräte.Add(lGerät);
                mGridGeräte.ActiveRow = mGridGeräte.Rows.GetRowWithListIndex(lListIndex);
                DatenAktualisieren();
            }
            else
            {
                // On cancel, TSZDB's pending changes are discarded instead of saved.
                TSZDB.VerwerfeÄnderungen();
            }
        }

        private void BearbeiteGerät()
        {
            // With no active row, the device is null and the method returns without opening the
            // dialog.
            var lGerät = mGridGeräte.ActiveRow.DatenObjektAusZeile<TGerät>();
            if (lGerät == null)
            {
                return;
            }

            // aktuellste Infos von der Datenbank holen 
            TSZDB.Aktualisiere(lGerät);

            // The list is reloaded whether the dialog ends with OK or not.
            if (GeräteDetail.ZeigeGerät(ParentForm, TSZDB, lGerät) == DialogResult.OK)
            {
                Speichern();
            }

            //Aktualisieren
            Aktualisieren();
        }

        private void DeaktiviereOderLöscheGerät()
        {
            var lGerät = mGridGeräte.ActiveRow.DatenObjektAusZeile<TGerät>();
            if (lGerät == null)
            {
                return;
            }

            // Holding Shift while clicking Löschen deletes the device for good, but only if
            // BcGeräte reports no time entries; otherwise a notice is shown. Without Shift, the
            // click toggles hiding: a hidden device is reactivated and a visible one is
            // deactivated.
            if (Control.ModifierKeys == Keys.Shift)
            {
                // endgültig löschen
                if (BcGeräte.HatKeineZeiteinträge(TSZDB, lGerät))
                {
                    // The text shown in the confirmation question is Beschreibung and
                    // Identifikation joined by " - ".
                    string lBeschreibung = lGerät.Beschreibung + " - " + lGerät.Identifikation;
                    var lAntwort = Meldungen.ZeigeMeldungAn(
                        Programm.Hauptfenster,
                        string.Format(Properties.Resources.GerätEndgültigLöschenFrage, lBeschreibung),
                        Properties.Resources.GerätEndgültigLöschen,
                        MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation);

                    // Deletion, saving and reloading happen only after the user answers Yes; No
                    // leaves everything unchanged.
                    if (lAntwort == DialogResult.Yes)
                    {
                        BcGeräte.Lösche(TSZDB, lGerät);
                        Speichern();
                        Aktualisieren();
                    }
                }
                else
                {
                    Meldungen.ZeigeMeldungAn(
                        Programm.Hauptfenster, 
                        Properties.Resources.GerätLöschenNichtMöglich,
                        Properties.Resources.GerätEndgültigLöschen,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                // beim Deaktivieren wird das Ausblenden ein- oder ausgestellt
                if (lGerät.Ausblenden)
                {
                    BcGeräte.Reaktiviere(TSZDB, lGerät);
                }
                else
                {
                    BcGeräte.Deaktiviere(TSZDB, lGerät);
                }
                
                Speichern();
                Aktualisieren();
            }
        }

        private void mDropDownAnzeigeFilter_SelectionChanged(object sender, EventArgs e)
        {
            // Reloads with the new filter index through the same path as the toolbar refresh.
            Aktualisieren();
        }

        private void mGridGeräte_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            var lGerät = e.Row.DatenObjektAusZeile<TGerät>();
            if (lGerät == null)
            {
                return;
            }

            // Hidden devices get an inactive look. The else branch resets the appearance, so a row
            // that has been unhidden loses the inactive look when it is initialized again.
            if (lGerät.Ausblenden)
            {// Zeile sieht inaktiv aus
                e.Row.Appearance.SetzeAppearanceInaktiv();
            }
            else
            { // Zeile aktiv (zurückstellen auf Originalwert)
                e.Row.Appearance.Reset();
            }
        }

    }
}
