/*
 * Lets the logged-in employee make time stamps, optionally tagged with an order, a work step and a
 * cost center, and shows today's entries and balance figures. Aktivieren switches to a writable
 * data context and fills the stamping functions, today's entries, the combo boxes and the cockpit
 * figures, then starts the focus and refresh timers; DeAktivieren stops both timers and resets the
 * state. The current selection lives in mAuftragsdaten: combo events and barcode input write to
 * it, and ÜbernehmeAuftragsdatenInComboboxen copies it back into the three combos. Stempeln reads
 * the combos' selected entries, books and saves the stamp, then reloads the list and the cockpit.
 * The refresh timer is switched off during key handling and stamping, because a refresh refills
 * the combos and clears their text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Datenzugriff;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Controls;
using Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Dialoge;

namespace Cytanex.TimeSafeZeiterfassung.UI.WindowsTerminal.Panels
{
    /// <summary>
    /// Zeiterfassung mit Auftragsdaten
    /// </summary>
    public partial class PanelAuftragsbuchung : PanelBasis
    {
        // Datenbasis
        private Cytanex.TimeSafeZeiterfassung.Common.Daten.TSZDB mTSZDB;

        // Heutige Zeiten
        private readonly List<TZeiteintrag> mZeiteinträge = new();

        // Im Grid selektierte Daten
        private readonly VMAuftragsdaten mAuftragsdaten = new();

        /// <summary>
        /// Holds the order, work step and cost center chosen on this panel apart from the combo
        /// lists, so the choice survives InitialisiereComboboxen clearing and refilling the items.
        /// </summary>
        private class VMAuftragsdaten : IAuftragsObjekt
        {
            /// <summary>
            /// Daten von anderem Auftragsobjekt übernehmen
            /// </summary>
            public void KopiereVon(IAuftragsObjekt? pAuftragsobjekt)
            {
                // A null argument clears all three properties through the null-conditional access;
                // DeAktivieren, the delete buttons and the case without preselection rely on this.
                this.TArbeitsschritt = pAuftragsobjekt?.TArbeitsschritt;
                this.TAuftrag = pAuftragsobjekt?.TAuftrag;
                this.TKostenstelle = pAuftragsobjekt?.TKostenstelle;
            }

            /// <summary>
            /// Arbeitsschritt
            /// </summary>
            public TArbeitsschritt? TArbeitsschritt { get; set; }

            /// <summary>
            /// Auftrag
            /// </summary>
            public TAuftrag? TAuftrag { get; set; }

            /// <summary>
            /// Kostenstelle
            /// </summary>
            public TKostenstelle? TKostenstelle { get; set; }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PanelAuftragsbuchung()
        {
            // Must run first, because it creates the binding source, the timers and the combos
            // that the following lines configure.
            InitializeComponent();

            // The binding source keeps this list instance. AktualisiereHeutigeZeiteinträge only
            // clears and refills it, so the grid binding stays valid; assigning a new list to the
            // field would detach it.
            mBindingSourceZeiteinträge.DataSource = mZeiteinträge;

            // Only the starting context. Aktivieren replaces it with NeueTSZDBZumÄndern and
            // DeAktivieren sets it back to NeueTSZDB.
            mTSZDB = Programm.GlobaleDaten.NeueTSZDB;

            // Timer für Aktualisierung einstellen
            mTimerRefresh.Interval = Programm.GlobaleDaten.Einstellungen.WindowsTerminalAktualisierungAlle * 1000;

            // InitialisiereComboboxen clears and fills ValueList.ValueListItems of this combo, so
            // a ValueList must exist here before the first activation.
            mComboKostenstellen.ValueList = new ValueList();
        }

        /// <summary>
        /// Tastatur auswerten für die Comboboxen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MCombo_KeyDown(object sender, KeyEventArgs e)
        {
            // Timer für Aktualisierung deaktivieren
            mTimerRefresh.Enabled = false;

            // The finally re-enables the refresh timer even when one of the barcode branches
            // returns early or an exception is thrown.
            try
            {
                // The designer wires this handler only to the three DropDown combos, so the cast
                // holds.
                DropDown lCombo = (DropDown)sender;

                // #Eingabe bzw. Return innerhalb der Combo-Box auswerten
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Tab)
                {
                    // Timeout
                    OnTimeoutAufgeschoben();

                    // #Eingabe abfangen
                    lCombo._SelektiereTrefferAutomatisch = false;
                    // The text prefix, not the combo it was typed into, decides the target list:
                    // "00#" selects an order, "20#" a work step and "40#" a cost center. For
                    // example, a "20#…" code entered in the order combo still selects a work step.
                    string lText = lCombo.Text;

                    if (lText.StartsWith("00#"))
                    {
                        // Matches each item's DataValue as IBarcodeID against the full text. If
                        // nothing matches, lTreffer is null, the selection is cleared and TAuftrag
                        // becomes null.
                        var lTreffer = mComboAufträge.Items.Cast<ValueListItem>().Where(x => ((IBarcodeID)x.DataValue).BarcodeNummer == lText).FirstOrDefault();

                        mComboAufträge.SelectedItem = lTreffer;
                        // A newly scanned order clears the work step, so a step from before is not
                        // carried over. Focus then moves to the work-step combo for the next scan
                        // (order → step → cost center).
                        mAuftragsdaten.TAuftrag = mComboAufträge.SelectedItem?.DataValue as TAuftrag;
                        mAuftragsdaten.TArbeitsschritt = null;
                        // Writes mAuftragsdaten back into all three combos. This also empties the
                        // scanned text that is still in the combo.
                        ÜbernehmeAuftragsdatenInComboboxen();
                        SetzeFocusAufCombo(mComboArbeitsschritte);
                        // Returns before the flag is restored and SetzeStempelKnöpfe runs; the
                        // finally block still re-enables the timer.
                        return;
                    }

                    // Work-step barcode: only the step changes, and the order already chosen is
                    // kept.
                    if (lText.StartsWith("20#"))
                    {
                        var lTreffer = mComboArbeitsschritte.Items.Cast<ValueListItem>().Where(x => ((IBarcodeID)x.DataValue).BarcodeNummer == lText).FirstOrDefault();

                        // As with orders, a code without a match clears the work step.
                        mComboArbeitsschritte.SelectedItem = lTreffer;
                        mAuftragsdaten.TArbeitsschritt = mComboArbeitsschritte.SelectedItem?.DataValue as TArbeitsschritt;
                        ÜbernehmeAuftragsdatenInComboboxen();
                        SetzeFocusAufCombo(mComboKostenstellen);
                        return;
                    }

                    // Cost-center barcode: last in the scan sequence, so focus stays in place.
                    if (lText.StartsWith("40#"))
                    {
                        var lTreffer = mComboKostenstellen.Items.Cast<ValueListItem>().Where(x => ((IBarcodeID)x.DataValue).BarcodeNummer == lText).FirstOrDefault();

                        mComboKostenstellen.SelectedItem = lTreffer;
                        mAuftragsdaten.TKostenstelle = mComboKostenstellen.SelectedItem?.DataValue as TKostenstelle;
                        ÜbernehmeAuftragsdatenInComboboxen();
                        return;
                    }

                    // #Eingabe wieder deaktivieren
                    lCombo._SelektiereTrefferAutomatisch = true;

                    // Nach dem Einlesen Buttons versorgen
                    SetzeStempelKnöpfe();
                }
            }
            finally
            {
                // Timer für Aktualisierung reaktivieren
                mTimerRefresh.Enabled = true;
            }
        }

        /// <summary>
        /// Setzt den Eingabefokus in eine Combobox
        /// </summary>
        /// <param name="pCombo"></param>
        private void SetzeFocusAufCombo(DropDown pCombo)
        {
            // SelectAll after Focus makes the next typed or scanned text replace the whole
            // content.
            pCombo.Focus();
            pCombo.SelectAll();
        }

        /// <summary>
        /// Prüft ob Stempelknöpfe aktiv sein dürfen
        /// </summary>
        /// <returns></returns>
        private void SetzeStempelKnöpfe()
        {
            // The stamping group is enabled only if every combo has either a matched entry or
            // empty text. Example: "xyz" typed in the order combo with no match gives
            // SelectedIndex -1 and non-empty text, so stamping is disabled. All three empty
            // enables it, so stamping without order data is allowed.
            this.mGroupBoxStempelfunktionen.Enabled = (mComboArbeitsschritte.SelectedIndex >= 0 || string.IsNullOrEmpty(mComboArbeitsschritte.Text)) &&
                                                      (mComboAufträge.SelectedIndex >= 0 || string.IsNullOrEmpty(mComboAufträge.Text)) &&
                                                      (mComboKostenstellen.SelectedIndex >= 0 || string.IsNullOrEmpty(mComboKostenstellen.Text));

            // Timeout
            OnTimeoutAufgeschoben();
        }

        /// <summary>
        /// Panel wird aktiviert
        /// </summary>
        public override void Aktivieren()
        {
            // Cursor aktivieren
            this.Cursor = Cursors.AppStarting;

            // Every query and every booking while the panel is active goes through this context.
            mTSZDB = Programm.GlobaleDaten.NeueTSZDBZumÄndern;

            // Resets the figures with a freshly built CockpitDaten before the real data is loaded
            // by StarteCockpitUpdate.
            AktualisiereZeitInformationen(new CockpitDaten());
            // Both status labels stay hidden until cockpit data decides which one to show.
            this.mLabelAnwesendSeit.Visible = mLabelAbwesendSeit.Visible = false;
            this.mLabelStempelfunktionErfasst.Visible = false;
            AktualisiereVerfügbareStempelfunktionen();
            // Must run before InitialisiereComboboxen. It sets mAuftragsdaten, possibly from the
            // last booking, and the combos then show that selection.
            AktualisiereHeutigeZeiteinträge();
            InitialisiereComboboxen();
            ZeigeEinstellungen();
            // The captions for the first three time accounts come from system settings; the ZK3
            // row is hidden completely when ZK3Sichtbar is false.
            mLabelGZ.Text = Programm.GlobaleDaten.SystemEinstellungen.ZK1Bezeichnung + ":";
            mLabelFerien.Text = Programm.GlobaleDaten.SystemEinstellungen.ZK2Bezeichnung + ":";
            mLabelZK3.Text = Programm.GlobaleDaten.SystemEinstellungen.ZK3Bezeichnung + ":";
            mLabelZK3.Visible = mLabelZK3Wert.Visible = Programm.GlobaleDaten.SystemEinstellungen.ZK3Sichtbar;
            // Decides which order-data rows and grid columns are shown for the available master
            // data.
            SetzeAuftragsdatenElemente();
            // Runs synchronously and disables the panel while it loads.
            StarteCockpitUpdate();

            // The base class is activated only after the panel's own data is loaded.
            base.Aktivieren();

            // Cursor wieder deaktivieren
            this.Cursor = Cursors.Default;

            // Timer für Eingabefokus starten
            mTimerFokus.Enabled = true;

            // Timer für Aktualisierung starten
            mTimerRefresh.Enabled = true;
        }

        /// <summary>
        /// Shows the settings button only if the highest System right among the persons returned by
        /// BcStellvertretungen for the logged-in employee is at least 100.
        /// </summary>
        private void ZeigeEinstellungen()
        {
            var lPersonen = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(Programm.GlobaleDaten.NeueTSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
            var lGrößteRecht = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lPersonen, pBerechtigung => (int)pBerechtigung.System);

            mButtonEinstellungen.Visible = lGrößteRecht >= 100;
        }

        /// <summary>
        /// Ordnet die einzelnen Elemente abhängig von den gefüllten Daten
        /// </summary>
        private void SetzeAuftragsdatenElemente()
        {
            // The result flags tell which master-data kinds exist under the current license.
            var lStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mTSZDB, Programm.GlobaleDaten.Lizenz);

            // The whole group is hidden when none of the three kinds exists.
            mGruppeAuftragsdaten.Visible = lStammdaten.Arbeitssschritte || lStammdaten.Aufträge || lStammdaten.Kostenstellen;
            mPanelArbeitsschritte.Visible = lStammdaten.Arbeitssschritte;
            mPanelAufträge.Visible = lStammdaten.Aufträge;
            mPanelKostenstellen.Visible = lStammdaten.Kostenstellen;

            // Höhe der Gruppe anpassen
            mGruppeAuftragsdaten.Height = 15;

            // The height starts at 15 and grows by each visible row's height (30 in the designer).
            // Example: orders and cost centers give 15 + 30 + 30 = 75.
            if (lStammdaten.Arbeitssschritte)
            {
                mGruppeAuftragsdaten.Height += mPanelArbeitsschritte.Height;
            }

            if (lStammdaten.Aufträge)
            {
                mGruppeAuftragsdaten.Height += mPanelAufträge.Height;
            }

            if (lStammdaten.Kostenstellen)
            {
                mGruppeAuftragsdaten.Height += mPanelKostenstellen.Height;
            }

            // Spalten im Grid aktivieren oder deaktivieren
            this.mGridZeiteinträge.DisplayLayout.Bands[0].Columns["Arbeitsschritt"].Hidden = !lStammdaten.Arbeitssschritte;
            // The column keys must match the band column names in the designer, or the indexer
            // cannot find the column.
            this.mGridZeiteinträge.DisplayLayout.Bands[0].Columns["Auftrag"].Hidden = !lStammdaten.Aufträge;
            this.mGridZeiteinträge.DisplayLayout.Bands[0].Columns["Kostenstelle"].Hidden = !lStammdaten.Kostenstellen;
        }

        /// <summary>
        /// Fokus wird aus irgend einen Grund auf einen anderen Control gesetzt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTimerFokus_Tick(object sender, EventArgs e)
        {
            // Timer deaktivieren
            mTimerFokus.Enabled = false;
            // The timer is one-shot, because it disables itself. It puts the cursor into the order
            // combo with its text selected, ready for the next scan.
            mComboAufträge.Focus();
            mComboAufträge.SelectAll();
        }

        /// <summary>
        /// Daten müssen aktualisiert werden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTimerRefresh_Tick(object sender, EventArgs e)
        {
            // Runs every WindowsTerminalAktualisierungAlle seconds. Unlike in Aktivieren, the
            // combos are refilled before the entries are reloaded, so they show the selection that
            // mAuftragsdaten held before this tick.
            InitialisiereComboboxen();
            AktualisiereHeutigeZeiteinträge();
            StarteCockpitUpdate();
            // Calls the focus handler directly, so focus is reset at once rather than after
            // another timer tick.
            mTimerFokus_Tick(sender, e);
        }

        /// <summary>
        /// Speichert notwendige Einstellungen
        /// </summary>
        public override void DeAktivieren()
        {
            // Timer deaktivieren
            mTimerFokus.Enabled = false;
            // Both timers stop before the context is switched, so neither can fire against an
            // inactive panel.
            mTimerRefresh.Enabled = false;

            // Switches back to the general context that the constructor also uses.
            mTSZDB = Programm.GlobaleDaten.NeueTSZDB;

            this.mLabelStempelfunktionErfasst.Visible = false;

            // Clears the order, work step and cost center held for this panel.
            mAuftragsdaten.KopiereVon(null);

            base.DeAktivieren();
        }

        /// <summary>
        /// Holt die heutigen Zeiteinträge des Angemeldeten
        /// </summary>
        /// <returns></returns>
        private void AktualisiereHeutigeZeiteinträge()
        {
            // Both search bounds are midnight of the current date on the program clock; how they
            // limit the search is decided inside SucheZeiteinträge.
            var lHeute = Programm.GlobaleDaten.Uhr.AktuelleZeit.Date;

            // Zeiteinträge auslesen
            var lEinträge = TSZDBEx.SucheZeiteinträge(mTSZDB, pMitarbeiterID: Programm.GlobaleDaten.AngemeldeterMitarbeiter.IDDB, pVorDiesemZeitpunkt: lHeute, pNachDiesemZeitpunkt: lHeute);

            // Clears and refills the same list instance bound in the constructor, newest first,
            // then DataBind refreshes the grid.
            mZeiteinträge.Clear();
            mZeiteinträge.AddRange(lEinträge.OrderByDescending(o => o.Zeitpunkt));

            mGridZeiteinträge.DataBind();

            // After the reload no row is selected or active.
            mGridZeiteinträge.Selected.Rows.Clear();
            mGridZeiteinträge.ActiveRow = null;

            // With preselection on, the employee's last order information at the current time
            // becomes the selection; otherwise the selection is cleared.
            if (Programm.GlobaleDaten.SystemEinstellungen.AuftragsdatenVorwählen)
            {
                mAuftragsdaten.KopiereVon(BcAuftragsbuchung.LiefereLetzteAuftragsInformation(mTSZDB, Programm.GlobaleDaten.AngemeldeterMitarbeiter.Id, Programm.GlobaleDaten.Uhr.AktuelleZeit));
            }
            else
            {
                mAuftragsdaten.KopiereVon(null);
            }
        }

        /// <summary>
        /// Button zum Abmelden wurde gedrückt
        /// </summary>
        private void mButtonAbmelden_Click(object? sender, EventArgs e)
        {
            // Logging off is handled by the base class through OnAbmelden.
            OnAbmelden();
        }

        /// <summary>
        /// Stellt Aufträge, Arbeitsschritte, Kostenstellen und Stempelfunktionen zur Verfügung
        /// </summary>
        private void InitialisiereComboboxen()
        {
            // Aufträge auslesen und zuordnen
            var lAufträge = TSZDBEx.SucheAufträge(mTSZDB, pAktiv: true, pZugelassenFürOrgeinheiten: Programm.GlobaleDaten.AngemeldeterMitarbeiter.OrgEinheiten);
            // Each list is cleared before refilling, so repeated refreshes do not add duplicates.
            // Each item carries the entity as DataValue and ListenBezeichnung as text, and the
            // barcode lookup and selection handlers read DataValue back.
            mComboAufträge.ValueList.ValueListItems.Clear();
            mComboAufträge.ValueList.SortStyle = ValueListSortStyle.Ascending;
            mComboAufträge.ValueList.ValueListItems.AddRange(lAufträge.Select(x => new ValueListItem(x, x.ListenBezeichnung)).ToArray());

            // Kostenstellen auslesen
            var lKostenstellen = TSZDBEx.SucheKostenstellen(mTSZDB, pAktiv: true);
            // Cost centers are filtered by the active flag only; orders and work steps are also
            // limited to the employee's org units.
            mComboKostenstellen.ValueList.ValueListItems.Clear();
            mComboKostenstellen.ValueList.SortStyle = ValueListSortStyle.Ascending;
            mComboKostenstellen.ValueList.ValueListItems.AddRange(lKostenstellen.Select(x => new ValueListItem(x, x.ListenBezeichnung)).ToArray());

            // Arbeitsschritte auslesen und zuordnen
            var lArbeitsschritte = TSZDBEx.SucheArbeitsschritte(mTSZDB, pAktiv: true, pZugelassenFürOrgeinheiten: Programm.GlobaleDaten.AngemeldeterMitarbeiter.OrgEinheiten);
            mComboArbeitsschritte.ValueList.ValueListItems.Clear();
            mComboArbeitsschritte.ValueList.SortStyle = ValueListSortStyle.Ascending;
            mComboArbeitsschritte.ValueList.ValueListItems.AddRange(lArbeitsschritte.Select(x => new ValueListItem(x, x.ListenBezeichnung)).ToArray());

            // Puts the held selection back into the freshly filled combos.
            ÜbernehmeAuftragsdatenInComboboxen();
        }

        /// <summary>
        /// Aktualisiert die Comboboxen
        /// </summary>
        private void ÜbernehmeAuftragsdatenInComboboxen()
        {
            // Each combo's text is emptied before its entry is set, so typed or scanned input does
            // not remain next to the new selection.
            mComboAufträge.Text = "";
            mComboAufträge._SelektiererEintrag = mAuftragsdaten.TAuftrag;
            mComboArbeitsschritte.Text = "";
            mComboArbeitsschritte._SelektiererEintrag = mAuftragsdaten.TArbeitsschritt;
            mComboKostenstellen.Text = "";
            mComboKostenstellen._SelektiererEintrag = mAuftragsdaten.TKostenstelle;

            // Wenn das Gerät eine Kostenstelle hat, und wir auf keine anderen Kostenstellen Zugriff haben, dann Default-Kostenstelle des Geräts vorwählen.
            if (mAuftragsdaten.TKostenstelle == null)
            {
                // Used only when no cost center is chosen: a default is derived from this PC's
                // terminal device (found by PCTerminalName) and the employee, and null means no
                // default.
                var lKostenstelle = BcKostenstelle.BestimmeStandardKostenstelle(BcGeräte.WindowsTerminal(mTSZDB, Programm.GlobaleDaten.Einstellungen.PCTerminalName), Programm.GlobaleDaten.AngemeldeterMitarbeiter);

                if (lKostenstelle != null)
                {
                    // The default is looked up again by Id in mTSZDB, so the combo holds the
                    // entity from the current context.
                    mComboKostenstellen._SelektiererEintrag = mTSZDB.tKostenstelle.Find(lKostenstelle.Id);
                }
            }
        }

        /// <summary>
        /// Stempelt mit der ausgewählten Stempelfunktion
        /// </summary>
        /// <param name="pFunktionsnummer"></param>
        /// <param name="pBezeichnung"></param>
        private void Stempeln(int pFunktionsnummer, string pBezeichnung)
        {
            // Sicherstellen, dass Timer nicht ausgeführt wird
            mTimerRefresh.Enabled = false;

            // Timeout
            OnTimeoutAufgeschoben();

            // Daten werden übergeben
            BcZeiteinträge.Stempeln(mTSZDB,
                                    Programm.GlobaleDaten.AngemeldeterMitarbeiter.Id,
                                    pFunktionsnummer,
                                    Programm.AktuelleZeit,
                                    (TAuftrag?)mComboAufträge._SelektiererEintrag,
                                    (TArbeitsschritt?)mComboArbeitsschritte._SelektiererEintrag,
                                    (TKostenstelle?)mComboKostenstellen._SelektiererEintrag,
                                    "Windows-Terminal",
                                    Programm.GlobaleDaten.Einstellungen.PCTerminalName,
                                    Environment.MachineName);

            // The booking above takes order, step and cost center from the combos'
            // _SelektiererEintrag, not from mAuftragsdaten. It is saved at once, and saved again
            // at the end of this method.
            BcTSZDB.Speichere(mTSZDB, Programm.GlobaleDaten, true);

            // Zeitinformation anzeigen
            var lAktuelleZeit = Programm.AktuelleZeit.ToString(Konstanten.DatumsFormat.StundenMinuten);
            // The resource text is formatted with the function name and the time as hours and
            // minutes. The label stays visible until DeAktivieren or the next Aktivieren hides it.
            mLabelStempelfunktionErfasst.Text = string.Format(Properties.Resources.StempelFunktionErfasst, pBezeichnung, lAktuelleZeit);
            mLabelStempelfunktionErfasst.Visible = true;

            // Zeiteinträge aktualisieren
            AktualisiereHeutigeZeiteinträge();

            // Fenster neu zeichnen
            Refresh();

            // Update auf Cockpit starten
            StarteCockpitUpdate();

            // Timeout
            OnTimeoutAufgeschoben();

            // Daten speichern
            BcTSZDB.Speichere(mTSZDB, Programm.GlobaleDaten, true);

            // Timer wieder neu starten
            mTimerFokus.Enabled = true;

            // Timer neu starten
            mTimerRefresh.Enabled = true;
        }

        /// <summary>
        /// Besorgt die Funktion für das Terminal
        /// </summary>
        private void AktualisiereVerfügbareStempelfunktionen()
        {
            // Stempelfunktionen einlesen
            var lStempelfunktionen = TSZDBEx.SucheStempelFunktionen(mTSZDB, pSichtbar: true, pAktiv: true);

            // Stempelfunktionen anpassen anhand Güligkeit eingestellter Geräte
            lStempelfunktionen = BcGeräte.FiltereStempelfunktionenNachGerät(BcGeräte.WindowsTerminal(mTSZDB, Programm.GlobaleDaten.Einstellungen.PCTerminalName), lStempelfunktionen);

            // Stempelfunktionen anzeigen
            mStempelFunktionen.SetzeStempelFunktionen(lStempelfunktionen);
        }

        /// <summary>
        /// Zeigt die Zeitinforationen an
        /// </summary>
        private void AktualisiereZeitInformationen(CockpitDaten pCockpitDaten)
        {
            // The cockpit values arrive as ready-made strings and are shown unchanged; only the
            // remaining leave goes through a resource format.
            mLabelIstzeitWert.Text = pCockpitDaten.HeuteIstZeit;
            mLabelSollzeitWert.Text = pCockpitDaten.HeuteSollZeit;
            mLabelDifferenzWert.Text = pCockpitDaten.HeuteDifferenz;
            mLabelGleitzeitWert.Text = pCockpitDaten.GZSaldo;
            mLabelZK3Wert.Text = pCockpitDaten.ZK3Saldo;
            mLabelUrlaubWert.Text = pCockpitDaten.Urlaubssaldo;
            mLabelResturlaub.Text = string.Format(Properties.Resources.ResturlaubOffen, pCockpitDaten.UrlaubRestanspruch);

            // Without a booking type, the status says present or absent; with one, it shows the
            // type's name in single quotes.
            if (pCockpitDaten.BuchungsArt == null)
            {
                if (pCockpitDaten.IstAnwesend)
                {
                    mLabelAnwesendSeit.Text = Properties.Resources.Anwesend;
                }
                else
                {
                    mLabelAnwesendSeit.Text = Properties.Resources.Abwesend;
                }
            }
            else
            {
                mLabelAnwesendSeit.Text = $"'{pCockpitDaten.BuchungsArt._Name}'";
            }

            // A "since" time is added when known. If it falls on today, only the time with seconds
            // is shown; otherwise the full date with weekday. For example, present since 07:30:12
            // today shows the time only, while since yesterday shows the full date.
            if (pCockpitDaten.AnAbwesendSeit != null)
            {
                string? lFormat;

                // Wenn das Datum von heute entspricht einfaches Format sonst nur Zeit anzeigen
                if (pCockpitDaten.AnAbwesendSeit.Value.Date == Programm.AktuelleZeit.Date)
                {
                    lFormat = Konstanten.DatumsFormat.StundenMinutenSekunden;
                }
                else
                {
                    lFormat = Konstanten.DatumsFormat.VollesFormatMitWochenTagMitStundenMinutenSekunden;
                }

                var lDatum = pCockpitDaten.AnAbwesendSeit.Value.ToString(lFormat);
                mLabelAnwesendSeit.Text = string.Format(Properties.Resources.Seit, mLabelAnwesendSeit.Text, lDatum);
            }

            // Both labels get the same text and differ only in color (green or red in the
            // designer); exactly one is visible, chosen by IstAnwesend.
            mLabelAbwesendSeit.Text = mLabelAnwesendSeit.Text;
            mLabelAnwesendSeit.Visible = pCockpitDaten.IstAnwesend;
            mLabelAbwesendSeit.Visible = !mLabelAnwesendSeit.Visible;
        }

        /// <summary>
        /// Stempelfunktion wurde angeklickt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mStempelFunktionen_StempelFunktionBetätigt(StempelFunktionen pQuelle, StempelFunktionen.StempelFunktionBetätigtEventArgs pArgumente)
        {
            // The control reports which function was pressed; its label is used for the
            // confirmation text.
            var lFunktionsnummer = pArgumente.Funktionsnummer;
            var lBezeichnung = pArgumente.Bezeichnung;

            Stempeln(lFunktionsnummer, lBezeichnung);

            // Timeout
            OnTimeoutAufgeschoben();
        }

        /// <summary>
        /// Aktualisiert die Cockpitdaten
        /// </summary>
        private void StarteCockpitUpdate()
        {
            // Clears the figures, hides the status labels and disables the whole panel with a wait
            // cursor while the data loads and mTSZDB is saved. On an exception the error is shown,
            // the figures stay cleared and both status labels stay hidden; the finally block
            // always re-enables the panel.
            try
            {
                AktualisiereZeitInformationen(new CockpitDaten());
                mLabelAbwesendSeit.Visible = mLabelAnwesendSeit.Visible = false;
                this.Cursor = Cursors.WaitCursor;
                this.Enabled = false;

                var lCockpitDaten = BcCockpit.LiefereCockpitDaten(mTSZDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);

                // Speichern
                mTSZDB.Speichere(true);

                // Runs only when loading and saving succeeded.
                AktualisiereZeitInformationen(lCockpitDaten);
            }
            catch (Exception lException)
            {
                AdminTool.ExceptionBehandlung.Anzeigen(lException);
            }
            finally
            {
                this.Enabled = true;
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Auftrag wurde gewählt
        /// </summary>
        private void mComboAufträge__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
        {
            // Timeout
            OnTimeoutAufgeschoben();
            // Choosing an order clears the work-step combo's entry; clearing the order leaves the
            // step as it is.
            mAuftragsdaten.TAuftrag = mComboAufträge.SelectedItem?.DataValue as TAuftrag;

            if (mComboAufträge._SelektiererEintrag != null)
            {
                mComboArbeitsschritte._SelektiererEintrag = null;
            }

            SetzeStempelKnöpfe();
        }

        /// <summary>
        /// Arbeitsschritt wurde gewählt
        /// </summary>
        private void mComboArbeitsschritte__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
        {
            // Timeout
            OnTimeoutAufgeschoben();
            // Keeps mAuftragsdaten in step with the work-step combo.
            mAuftragsdaten.TArbeitsschritt = mComboArbeitsschritte.SelectedItem?.DataValue as TArbeitsschritt;
            SetzeStempelKnöpfe();
        }

        /// <summary>
        /// Kostenstelle wurde gewählt
        /// </summary>
        private void mComboKostenstellen__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente)
        {
            // Timeout
            OnTimeoutAufgeschoben();
            // Keeps mAuftragsdaten in step with the cost-center combo.
            mAuftragsdaten.TKostenstelle = mComboKostenstellen.SelectedItem?.DataValue as TKostenstelle;
            SetzeStempelKnöpfe();
        }

        /// <summary>
        /// Button zum Löschen der Auftragsinformationen wurde geklickt
        /// </summary>
        private void mButtonLöschen_Click(object sender, EventArgs e)
        {
            // Timeout
            OnTimeoutAufgeschoben();

            // The designer wires all three delete buttons to this handler, so each one clears
            // order, work step and cost center together, not only its own row, and then returns
            // focus to the order combo.
            mAuftragsdaten.KopiereVon(null);
            mComboArbeitsschritte._SelektiererEintrag = null;
            mComboAufträge._SelektiererEintrag = null;
            mComboKostenstellen._SelektiererEintrag = null;

            SetzeFocusAufCombo(mComboAufträge);
        }

        /// <summary>
        /// Verändere in einer Combobox wurde
        /// </summary>
        private void mCombo_ValueChanged(object? pQuelle, EventArgs pEventArgs)
        {
            // Raised by all three combos, so every edit re-checks whether stamping is allowed.
            SetzeStempelKnöpfe();
        }

        /// <summary>
        /// Button zum Zeigen der Einstellungen wurde gedrückt
        /// </summary>
        private void mButtonEinstellungen_Click(object? sender, EventArgs e)
        {
            // The button is visible only when ZeigeEinstellungen found a sufficient System right.
            DialogEinstellungen._Zeige(ParentForm);
        }

    }
}
