/*
 * Shows a modal dialog for editing one booking (TBuchung), opened through the static ZeigeBuchung.
 * ZeigeBuchung binds the booking to the controls, fills the org-unit, employee, booking-type,
 * order, cost-centre and work-step lists, and then SetzeZugriffAufControls limits editing by the
 * logged-in user's rights and the booking's closure. Edits are written through the bindings into
 * the booking that was passed in. The save buttons only validate with EingabenSindOk and call
 * BcBuchungen.QuittiereBuchung, and the returned DialogResult (OK, Retry or Cancel) tells the
 * caller what happened. Choosing an org unit reloads the employee list, choosing an employee
 * copies that employee's cost centre, and a one-shot timer sets the first focus once the dialog is
 * running.
 */
namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using Infragistics.Win;
    using Infragistics.Win.UltraWinEditors;
    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
    using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
    using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;

    /// <summary>
    /// Modal editor for a single TBuchung. It is only created through ZeigeBuchung, because the
    /// parameterless constructor is private and leaves mDB and mBuchung unset.
    /// </summary>
    public class BuchungsDetail : Form {
        #region Felder 
        /// <summary>
        /// The booking being edited and the data source of mBindungBuchung, so the bound controls
        /// read and write its properties. ZeigeBuchung sets it once, and every handler reads it
        /// afterwards.
        /// </summary>
        private TBuchung mBuchung;
        /// <summary>
        /// Holds the binding sources, the tooltip manager and the focus timer created in
        /// InitializeComponent, and Dispose releases them together.
        /// </summary>
        private IContainer components;
        private Infragistics.Win.Misc.UltraButton mButtonAbbrechen;
        private Infragistics.Win.Misc.UltraPanel mPanelButtons;
        private Infragistics.Win.Misc.UltraButton mButtonOK;
        /// <summary>
        /// Binding source for mBuchung. Every field control in the data panels is bound through it.
        /// </summary>
        private BindingSource mBindungBuchung;
        /// <summary>
        /// Date editor bound to DatumBindung. Its MinDate is bound to Eintrittsdatum, so earlier
        /// dates cannot be picked.
        /// </summary>
        private UltraDateTimeEditor mComboDatum;
        private Infragistics.Win.Misc.UltraPanel mPanelDaten;
        /// <summary>
        /// Duration text bound to _Dauer. Its Enabled follows DauerÄnderbar, and its editor button
        /// opens the duration helper.
        /// </summary>
        private UltraTextEditor mTextDauer;
        /// <summary>
        /// Stop-time text bound to _Geht, which EingabenSindOk checks against its upper limit.
        /// </summary>
        private UltraTextEditor mTextGehen;
        /// <summary>
        /// Start-time text bound to _Kommt. Several focus rules move the cursor here while it is
        /// still empty.
        /// </summary>
        private UltraTextEditor mTextKommen;
        private UltraTextEditor mTextKommentar;
        /// <summary>
        /// Read-only display of LetzteAenderung, the same value ZeigeBuchung uses to treat a
        /// booking as new.
        /// </summary>
        private UltraTextEditor mTextLetzteÄnderung;
        private Infragistics.Win.Misc.UltraLabel label1;
        private Infragistics.Win.Misc.UltraLabel label2;
        private Infragistics.Win.Misc.UltraLabel label3;
        private Infragistics.Win.Misc.UltraLabel label8;
        private Infragistics.Win.Misc.UltraLabel label7;
        private Infragistics.Win.Misc.UltraLabel label6;
        private Infragistics.Win.Misc.UltraLabel label5;
        /// <summary>
        /// List of booking types for mDropDownBuchungsart, filled in SetzeBindungenFürComboboxen.
        /// </summary>
        private BindingSource mBindungBuchungsarten;
        private Infragistics.Win.Misc.UltraLabel label9;
        /// <summary>
        /// Delete button, hidden for bookings that are already deleted and disabled when the dialog
        /// is locked.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton mButtonDeaktivieren;
        /// <summary>
        /// Saves and closes with Retry, so the caller can open a fresh booking.
        /// </summary>
        private Infragistics.Win.Misc.UltraButton mButtonOkUndNeu;
        private BindingSource mBindingSourceAuftrag;
        private BindingSource mBindingSourceKostenstelle;
        private BindingSource mBindingSourceArbeitsschritt;
        private BindingSource mBindingSourceAuftragsbuchung;
        private Infragistics.Win.Misc.UltraLabel label10;
        private Infragistics.Win.Misc.UltraLabel label11;
        private Infragistics.Win.Misc.UltraLabel label12;
        private Infragistics.Win.Misc.UltraPanel mPanelMitarbeiterUndZeit;
        private Infragistics.Win.Misc.UltraPanel mPanelBuchungsart;
        /// <summary>
        /// Optional panel whose visibility SetzeZugriffAufControls decides from the booking and the
        /// available master data.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel mPanelAuftrag;
        private Infragistics.Win.Misc.UltraPanel mPanelKommentar;
        /// <summary>
        /// Org-unit choice. Its items carry the unit's Id as value, and each selection change
        /// rebuilds the list in mDropDownMitarbeiter.
        /// </summary>
        private DropDown mDropDownOrgEinheiten;
        /// <summary>
        /// Employee choice. Its value list is replaced on every org-unit change, and its item
        /// values are TBenutzer objects.
        /// </summary>
        private DropDown mDropDownMitarbeiter;
        private DropDown mDropDownBuchungsart;
        private DropDown mDropDownAuftrag;
        private DropDown mDropDownArbeitsschritt;
        private DropDown mDropDownKostenstelle;
        /// <summary>
        /// Supplies the tooltip attached to mTextDauer.
        /// </summary>
        private Infragistics.Win.UltraWinToolTip.UltraToolTipManager mTooltip;
        private Infragistics.Win.Misc.UltraPanel mPanelArbeitsschritt;
        private Infragistics.Win.Misc.UltraPanel mPanelKostenstelle;
        /// <summary>
        /// Banner shown only for bookings attached to a closure, with its text set in
        /// SetzeAbschlussInfo.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel mPanelBanner;
        private Infragistics.Win.Misc.UltraLabel mLabelBuchungBlockiert;
        private Infragistics.Win.Misc.UltraLabel mLabelIcon;
        /// <summary>
        /// One-shot timer that sets the initial focus; see mTimerFuerFokus_Tick.
        /// </summary>
        private System.Windows.Forms.Timer mTimerFuerFokus;
        #endregion Felder 
        #region Konstruktoren 
        /// <summary>
        /// Für den Design-Time-Support
        /// </summary>
        /// <remarks>
        /// <b>ACHTUNG! Nur in Kombination mit einem anderen Konstruktor verwenden </b>
        /// </remarks>
        private BuchungsDetail()
        {
            // Builds all controls and bindings. The data sources still point at types rather than
            // a booking until ZeigeBuchung assigns them.
            InitializeComponent();
        }
        #endregion Konstruktoren 
        #region Methoden 
        #region Statische Methoden 

        /// <summary>
        /// Hiermit können Eigenschaften einer Buchung bearbeitet und gespeichert werden
        /// </summary>
        /// <param name="pBesitzer"></param>
        /// <param name="pDB"></param>
        /// <param name="pBuchung">Buchung die bearbeitet werden soll</param>
        /// <returns></returns>
        internal static DialogResult ZeigeBuchung(Form pBesitzer, TSZDB pDB, TBuchung pBuchung)
        {
            // The using block disposes the dialog after ShowDialog returns. Only the DialogResult
            // leaves this method.
            using (var buchungsDetail = new BuchungsDetail())
            {
                // mDB is set first because SetzeZugriffAufControls and the org-unit handler query
                // the database through it.
                buchungsDetail.mDB = pDB;
                buchungsDetail.mBuchung = pBuchung;
                // The booking is bound before the combobox lists are built, because
                // SetzeBindungenFürComboboxen reads mBuchung.
                buchungsDetail.mBindungBuchung.DataSource = buchungsDetail.mBuchung;

                //Für ComboBoxen binden
                buchungsDetail.SetzeBindungenFürComboboxen(pDB);

                //Überschreibt AcceptButton falls Einstellungen vom Benutzer gewünscht
                switch ((BuchungsDetailStandardWerte)Properties.Settings.Default.BuchungsDetailStandard)
                {
                    // A stored value that matches neither case keeps mButtonOK, the AcceptButton
                    // set in InitializeComponent.
                    case BuchungsDetailStandardWerte.BuchungSpeichern:
                        buchungsDetail.AcceptButton = buchungsDetail.mButtonOK;
                        break;

                    case BuchungsDetailStandardWerte.BuchungSpeichernUndNeueBuchungErstellen:
                        buchungsDetail.AcceptButton = buchungsDetail.mButtonOkUndNeu;
                        break;
                }
                // Runs after the lists are bound. It shows or hides the banner and the optional
                // panels, and it may disable the editing controls and clear DauerÄnderbar.
                buchungsDetail.SetzeZugriffAufControls();

                //Initialen Event triggern, damit die Mitarbeiterliste zur Org-Einheit der Buchung passt
                buchungsDetail.mDropDownOrgEinheiten.Value = pBuchung.OrgEinheitBindung;
                // The handler is called by hand because it is only subscribed two lines below, so
                // setting Value above does not raise it. This fills the employee list for the
                // booking's org unit.
                buchungsDetail.MDropDownOrgEinheiten__SelektionGeändert(buchungsDetail.mDropDownOrgEinheiten, new DropDown._SelektionGeändertEventArgs());
                // The employee is set only after the list for the org unit exists, so the dropdown
                // has an entry for it.
                buchungsDetail.mDropDownMitarbeiter.Value = pBuchung.TBenutzer;
                // Subscribing after the initial setup means only later changes of the org unit
                // reload the employee list.
                buchungsDetail.mDropDownOrgEinheiten._SelektionGeändert +=
                    new DropDown._SelektionGeändertEventHandler(buchungsDetail.MDropDownOrgEinheiten__SelektionGeändert);

                // Bei neuen Buchungen Kostenstelle aus Benutzer nehmen
                if (pBuchung?.LetzteAenderung == null)
                {
                    // This replaces any cost centre the new booking already had with the
                    // employee's. With no employee nothing changes.
                    buchungsDetail.SetzeKostenstelleDesMitarbeiters(pBuchung?.TBenutzer);
                }

                // ShowDialog blocks until a button handler sets DialogResult or the user cancels.
                // The focus timer ticks while the dialog is running.
                return buchungsDetail.ShowDialog(pBesitzer);
            }
        }

        #endregion Statische Methoden 

        /// <summary>
        /// Zugriff auf die Datenbank
        /// </summary>
        public TSZDB mDB { get; private set; }

        #endregion Methoden 

        /// <summary>
        /// Editing stays open in exactly two cases, both for a booking with no closure: the booking
        /// right is at least Kiosk, or the order-times module is licensed and the largest
        /// order-times right is above 20. Every other case falls through to the lock at the end.
        /// </summary>
        private void SetzeZugriffAufControls() {
            // Banner
            SetzeAbschlussInfo();
            // Buchungsart nur wenn Personalzeiten freigeschalten
            mPanelBuchungsart.Visible = Programm.GlobaleDaten.Lizenz.ModulPersonalzeiten;
            // Reports which kinds of master data exist under the current licence. It is used only
            // for the three optional panels.
            BcAuftragstamm.VorhandeneStammdaten lVorhandeneStammdaten = BcAuftragstamm.BestimmeVorhandeneStammdaten(mDB, Programm.GlobaleDaten.Lizenz);
            // A panel stays visible when the booking already references such an entry, even if no
            // master data of that kind exists, so existing values are still shown.
            mPanelArbeitsschritt.Visible = mBuchung.ArbeitsschrittID.HasValue || lVorhandeneStammdaten.Arbeitssschritte;
            mPanelAuftrag.Visible = mBuchung.AuftragID.HasValue || lVorhandeneStammdaten.Aufträge;
            mPanelKostenstelle.Visible = mBuchung.KostenstelleID.HasValue || lVorhandeneStammdaten.Kostenstellen;
            // The delete button is hidden for bookings that are already deleted.
            mButtonDeaktivieren.Visible = !mBuchung.Geloescht;
            // A booking attached to a closure is always locked, whatever the user's rights.
            if (mBuchung.TAbschluss == null) {
                // Rights are evaluated over this list of employees derived from the logged-in
                // user, not over the user alone.
                List<TBenutzer> lFürRechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(mDB, Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter);
                Berechtigung.RechtZeitkontrolle lRechtZeitkontrolle = BcStellvertretungen.BestimmeRechtAufBuchung(lFürRechteRelevanteMitarbeiter, mBuchung, Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten);
                // A right of Kiosk or higher on this booking keeps every control editable.
                if (lRechtZeitkontrolle >= Berechtigung.RechtZeitkontrolle.Kiosk) {
                    return;
                }
                // The order-times fallback is only checked when that module is licensed. Otherwise
                // a right below Kiosk locks the dialog.
                if (Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten) {
                    var lauftragsRecht = BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(lFürRechteRelevanteMitarbeiter, pBerechtigung => (int)pBerechtigung.Auftragszeiten);
                    // Without enough booking rights, the largest order-times right across the
                    // relevant employees is compared against 20. Only values above it keep the
                    // dialog editable.
                    if (lauftragsRecht > 20) {
                        return;
                    }
                }
            }
            // Keine Bearbeitung erlaubt: alles ausser Abbrechen sperren
            Control[] lBearbeitbareControls = new Control[] { mButtonOkUndNeu, mButtonOK, mButtonDeaktivieren, mTextKommentar, mTextGehen, mTextKommen, mComboDatum,
                                                            mDropDownKostenstelle, mDropDownArbeitsschritt, mDropDownAuftrag, mDropDownBuchungsart, mDropDownMitarbeiter, mDropDownOrgEinheiten };
            // The org-unit and employee dropdowns are disabled too, so the user cannot trigger
            // their selection handlers.
            foreach (Control lControl in lBearbeitbareControls) {
                lControl.Enabled = false;
            }
            // mTextDauer is not in the array because its Enabled is bound to DauerÄnderbar.
            // Setting the property is what disables it; setting Enabled directly would be
            // overwritten by the binding.
            mBuchung.DauerÄnderbar = false;
            // Cancel stays usable so a locked dialog can still be closed.
            mButtonAbbrechen.Enabled = true;
        }

        /// <summary>
        /// Prüft die Eingaben auf Richtigkeit.
        /// </summary>
        /// <returns>
        /// true: die Eingabe ist korrekt, ODER der Datensatz ist gelöscht und wird nicht mehr validiert.
        /// <br/>false: die Eingabe ist nicht korrekt und wird nicht gespeichert.
        /// </returns>
        private bool EingabenSindOk() 
        {
            // Alles wird akzeptiert falls die Buchung bereits gelöscht ist
            if (mBuchung.Geloescht) {
                return true;
            }
            // The type test fails both for an empty selection and for a value that is not a
            // TBenutzer.
            if (!(mDropDownMitarbeiter.Value is TBenutzer lMitarbeiter)) {
                // Each failed check focuses the field at fault, shows a warning and returns false
                // at once, so one click reports only the first problem.
                mDropDownMitarbeiter.Focus();
                _ = Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.BenutzerWählen,
                                             Properties.Resources.Buchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Opening the list shows the available employees straight away.
                mDropDownMitarbeiter.DroppedDown = true;
                return false;
            }
            // The chosen employee is written to the booking before the date checks, because the
            // closure check below reads TBenutzer.LetzterAbschluss.
            mBuchung.TBenutzer = lMitarbeiter;

            // DatumBindung is checked first, so the comparison with Datum below only runs on a set
            // date.
            if (!mBuchung.DatumBindung.HasValue) {
                mComboDatum.Focus();
                _ = Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, string.Format(Properties.Resources.BuchungDetailBuchungsDatumFehlt),
                                             Properties.Resources.Buchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mComboDatum.SelectAll();
                _ = mComboDatum.Focus();
                return false;
            }
            // TBenutzer has just been set to the chosen employee. The code expects that employee's
            // LetzterAbschluss to be set, since its Datum is read directly.
            DateTime lLetzterAbzuschliessenderTag = mBuchung.TBenutzer.LetzterAbschluss.Datum;
            // Only dates after the employee's latest closure are accepted. With a closure on
            // 31.03, a booking on 31.03 is rejected and one on 01.04 passes.
            if (mBuchung.Datum <= lLetzterAbzuschliessenderTag) {
                mComboDatum.Focus();
                _ = Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, string.Format(Properties.Resources.BuchungenNachAktuellstenAbschluss,
                                                                                   lLetzterAbzuschliessenderTag.ToString(DatumsFormat.VollesFormatMitWochenTag)),
                                             Properties.Resources.Buchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mComboDatum.SelectAll();
                _ = mComboDatum.Focus();
                // Opening the calendar lets the user pick a later date at once.
                mComboDatum.DropDown();
                return false;
            }

            // Geht values above 2880 are rejected; exactly 2880 is still accepted.
            if (mBuchung.Geht > 2880) 
            {
                _ = Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.BuchungDetailBisZuGross,
                                             Properties.Resources.Buchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mTextGehen.SelectAll();
                _ = mTextGehen.Focus();
                return false;
            }

            // This check runs whether or not mPanelBuchungsart is visible.
            if (!(mDropDownBuchungsart.Value is TBuchungsArt lBuchungsart)) 
            {
                mDropDownBuchungsart.Focus();
                _ = Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.BuchungsartWählen,
                                             Properties.Resources.Buchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mDropDownBuchungsart.DroppedDown = true;
                return false;
            }
            // Writing the type back makes the booking hold the object shown in the dropdown before
            // QuittiereBuchung runs.
            mBuchung.TBuchungsArt = lBuchungsart;

            return true;
        }

        #region Event-Handler 

        /// <summary>
        /// Deletes the booking without running EingabenSindOk. The button is hidden for deleted
        /// bookings and disabled when the dialog is locked.
        /// </summary>
        private void mButtonDeaktivieren_Click(object sender, EventArgs e)
        {
            // After deleting, the dialog closes with OK so the caller sees a change.
            BcBuchungen.Lösche(mDB, mBuchung, Programm.GlobaleDaten, false);
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Same flow as mButtonOK_Click, but it stores the other default and returns Retry.
        /// </summary>
        private void mButtonOkUndNeu_Click(object sender, EventArgs e)
        {
            // The preference is stored before validation, so it is kept even when the input is
            // rejected. The next dialog picks it up as its AcceptButton.
            Properties.Settings.Default.BuchungsDetailStandard = (int)BuchungsDetailStandardWerte.BuchungSpeichernUndNeueBuchungErstellen;
            if (EingabenSindOk()) 
            {
                // QuittiereBuchung runs only after every check passes. A failed check leaves the
                // dialog open with the values already entered.
                BcBuchungen.QuittiereBuchung(mBuchung, Programm.GlobaleDaten);
                // Retry lets the caller tell "save and new" apart from a plain save, which returns
                // OK.
                DialogResult = DialogResult.Retry;
                Close();
            }
        }

        /// <summary>
        /// Validates, confirms the booking through QuittiereBuchung and closes with OK. On failed
        /// input the dialog stays open.
        /// </summary>
        private void mButtonOK_Click(object sender, EventArgs e)
        {
            // Remembers a plain save as the preferred AcceptButton for the next opening, even if
            // validation fails below.
            Properties.Settings.Default.BuchungsDetailStandard = (int)BuchungsDetailStandardWerte.BuchungSpeichern;
            if (EingabenSindOk())
            {
                BcBuchungen.QuittiereBuchung(mBuchung, Programm.GlobaleDaten);
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// ReadValue reloads the control from the bound property after validation, so the text
        /// shows the value as the booking stores it. Index 0 is the Text binding; mTextDauer's
        /// Enabled binding is added second.
        /// </summary>
        private void mText_Validated(object sender, EventArgs e)
        {
            ((Control)sender).DataBindings[0].ReadValue();
        }

        /// <summary>
        /// Jede Combobox die gebunden werden soll setzen
        /// </summary>
        /// <param name="pDB"></param>
        private void SetzeBindungenFürComboboxen(TSZDB pDB)
        {
            TBenutzer angemeldeterMitarbeiter = Programm.GlobaleDaten.AngemeldeterMitarbeiter;
            // This is the same rights list that SetzeZugriffAufControls builds; the two methods
            // compute it separately.
            List<TBenutzer> lFürRechteRelevanteMitarbeiter = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, Programm.GlobaleDaten, angemeldeterMitarbeiter);
            // All org units are loaded once and then filtered for each module below.
            List<TOrgEinheit> lAlleOrgEinheiten = TSZDBEx.SucheOrgEinheiten(pDB, null, null);
            // lChefRecht decides whether any org unit is offered at all.
            Berechtigung.RechtZeitkontrolle lChefRecht = BcStellvertretungen.BestimmeRechtAufBuchung(lFürRechteRelevanteMitarbeiter, mBuchung, Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten);
            List<TOrgEinheit> lOrgEinheitListe = new List<TOrgEinheit>();
            // Org units are only offered for unclosed bookings with at least Kiosk rights.
            // Otherwise the list stays empty.
            if (mBuchung.TAbschluss == null && lChefRecht >= Berechtigung.RechtZeitkontrolle.Kiosk) {
                lOrgEinheitListe = BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(lAlleOrgEinheiten, lFürRechteRelevanteMitarbeiter, true);
                //In welchen hiervon, ist auch Auftagszeiten freigeschalten?
                if (Programm.GlobaleDaten.Lizenz.ModulAuftragszeiten) {
                    // Units already in the time-control list are skipped, so a unit allowed for
                    // both modules appears only once.
                    var lOrgEinheitAuftragszeiten = from o in BcOrgEinheiten.SucheOrgEinheitenAuftragszeiten(lAlleOrgEinheiten, lFürRechteRelevanteMitarbeiter, true)
                                                    where lOrgEinheitListe.Contains(o) == false
                                                    select o;
                    lOrgEinheitListe.AddRange(lOrgEinheitAuftragszeiten);
                }
            }

            //DropDown bestücken
            var lOrgEinheitVLI = from lOE
                                 in lOrgEinheitListe.OrderBy(lOE => lOE.Name)
                                 select new Infragistics.Win.ValueListItem(lOE.Id, lOE.Name);
            ValueList lOrgEinheitVL = new ValueList();
            lOrgEinheitVL.ValueListItems.AddRange(lOrgEinheitVLI.ToArray());
            mDropDownOrgEinheiten.ValueList = lOrgEinheitVL;

            //Buchungsarten
            List<TBuchungsArt> lBuchungsArten = TSZDBEx.SucheBuchungsarten(pDB, null, true, null, null);
            // Ergänze is given the booking's current value before sorting, so whatever it adds is
            // ordered with the rest.
            lBuchungsArten.Ergänze(mBuchung.TBuchungsArt);
            // Booking types are sorted by Name, while the other three lists use ListenBezeichnung,
            // which is also their DisplayMember.
            mBindungBuchungsarten.DataSource = lBuchungsArten.OrderBy(lBA => lBA.Name).ToList();

            //Aufträge
            List<TAuftrag> lAuftrag = TSZDBEx.SucheAufträge(pDB, true, null, null, null);
            lAuftrag.Ergänze(mBuchung.TAuftrag);
            lAuftrag = lAuftrag.OrderBy(lAu => lAu.ListenBezeichnung).ToList();
            mBindingSourceAuftrag.DataSource = lAuftrag;

            //Kostenstellen
            List<TKostenstelle> lKostenstellen = TSZDBEx.SucheKostenstellen(pDB, null, null, true, true, null);
            lKostenstellen.Ergänze(mBuchung.TKostenstelle);
            mBindingSourceKostenstelle.DataSource = lKostenstellen.OrderBy(lKST => lKST.ListenBezeichnung).ToList();

            //Arbeitsschritt
            List<TArbeitsschritt> lArbeitsschritt = TSZDBEx.SucheArbeitsschritte(pDB, true, null, null, null);
            lArbeitsschritt.Ergänze(mBuchung.TArbeitsschritt);
            mBindingSourceArbeitsschritt.DataSource = lArbeitsschritt.OrderBy(lAS => lAS.ListenBezeichnung).ToList();
        }

        /// <summary>
        /// Wird immer aufgerufen wenn wir eine Orgeinheit auswählen.
        /// Lädt die aktiven Mitarbeiter der gewählten Org-Einheit in die Mitarbeiterauswahl.
        /// </summary>
        /// <param name="pQuelle"></param>
        /// <param name="pArgumente"></param>
        void MDropDownOrgEinheiten__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente) {
            //Mitarbeiter gefiltert nach Orgeinheit
            Guid? lOrgEinheitID = mDropDownOrgEinheiten.Value as Guid?;
            // lOrgEinheitID is null when the value is empty or not a Guid, and that null goes
            // straight to SucheMitarbeiter. SetzeBenutzerListe sorts again by _Name, so the final
            // order is by name. Because OrderBy is stable, equal names keep this _Sortierung
            // order.
            List<TBenutzer> lMitarbeiter = TSZDBEx.SucheMitarbeiter(mDB, null, null, lOrgEinheitID, null, null, null, true, null, null, null, null, null, null, null)
                                             .OrderBy(o => o._Sortierung)
                                             .ToList();

            SetzeBenutzerListe(lMitarbeiter);
            // Focus moves to the employee only if the booking has none yet.
            if (mBuchung.TBenutzer == null) {
                mDropDownMitarbeiter.Focus();
            }
        }

        /// <summary>
        /// Unlike the org-unit list, each item carries the TBenutzer object itself as value. That
        /// lets the TBenutzer binding and the type test in EingabenSindOk use Value directly.
        /// </summary>
        private void SetzeBenutzerListe(List<TBenutzer> pBenutzer) {
            var lBenutzerVLI = from lMA
                               in pBenutzer.OrderBy(lMA => lMA._Name)
                               select new Infragistics.Win.ValueListItem(lMA, lMA._Name);
            ValueList lMitarbeiterVL = new ValueList();
            lMitarbeiterVL.ValueListItems.AddRange(lBenutzerVLI.ToArray());
            mDropDownMitarbeiter.ValueList = lMitarbeiterVL;
        }

        /// <summary>
        /// Setzt beim Ändern des Mitarbeiters die Kostenstelle des Mitarbeiters
        /// </summary>
        private void SetzeKostenstelleDesMitarbeiters(TBenutzer pMitarbeiter) {
            // A cleared employee leaves the cost centre unchanged.
            if (pMitarbeiter == null) {
                return;
            }
            // Both the booking and the dropdown are set, so data and display agree without waiting
            // for a binding refresh.
            mBuchung.TKostenstelle = pMitarbeiter.TKostenstelle;
            // If the employee has no cost centre, both the booking and the dropdown become null,
            // which clears any earlier one.
            mDropDownKostenstelle.Value = pMitarbeiter.TKostenstelle;
        }

        /// <summary>
        /// Opens the duration helper for bookings that lack start or stop, and its result replaces
        /// _Dauer.
        /// </summary>
        private void mTextDauer_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            // Once start and stop are both set, the duration helper does nothing.
            if (mBuchung.HatStartUndStop)
            {
                //Wenn beides schon da ist, kann nichts mehr angepasst werden
                return;
            }
            // The helper needs the booking's employee and date, so an employee must be chosen
            // first.
            if (mBuchung.TBenutzer == null)
            {
                _ = Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.MitarbeiterWählen,
                                             Properties.Resources.Buchung, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                mDropDownMitarbeiter.Focus();
                return;
            }

            // A missing duration is passed to the helper as 0.
            mBuchung._Dauer = DauerBearbeiten._ZeigeAn(this, mDB, mBuchung.Dauer ?? 0, mBuchung.TBenutzer, mBuchung.Datum);

            // _Dauer was set directly on the object, so the bound controls are refreshed by hand.
            mBindungBuchung.ResetBindings(false);
        }

        /// <summary>
        /// Every employee selection copies that employee's cost centre onto the booking and
        /// replaces one chosen earlier. Clearing the employee leaves it unchanged.
        /// </summary>
        private void mDropDownMitarbeiter__SelektionGeändert(DropDown pQuelle, DropDown._SelektionGeändertEventArgs pArgumente) {
            //Kostenstelle von Mitarbeiter übernehmen
            TBenutzer lgewählterBenutzer = mDropDownMitarbeiter.Value as TBenutzer;
            SetzeKostenstelleDesMitarbeiters(lgewählterBenutzer);
            // Moves on to the date only while it is still empty.
            if (!mBuchung.DatumBindung.HasValue) {
                mComboDatum.Focus();
            }
        }

        /// <summary>
        /// Called from SetzeZugriffAufControls. The banner text is the BuchungBlockiert resource
        /// with the closure's name filled in.
        /// </summary>
        private void SetzeAbschlussInfo() {
            // The banner is only shown for bookings attached to a closure.
            if (mBuchung.TAbschluss == null) {
                mPanelBanner.Visible = false;
            }
            else {
                mPanelBanner.Visible = true;
                mLabelBuchungBlockiert.Text = string.Format(Properties.Resources.BuchungBlockiert, mBuchung.TAbschluss.Name);
            }
        }

        /// <summary>
        /// Setzt den Fokus auf das erste Feld, das noch nicht ausgefüllt ist
        /// </summary>
        private void SetzeFokus() {
            // Focus goes to the first empty field in the order org unit, employee, date. If all
            // are filled it goes to the start time.
            if (!mBuchung.OrgEinheitBindung.HasValue) {
                mDropDownOrgEinheiten.Focus();
            } else if (mBuchung.TBenutzer == null) {
                mDropDownMitarbeiter.Focus();
            } else if (!mBuchung.DatumBindung.HasValue) {
                mComboDatum.Focus();
                // Datumsdropdown öffnen, wenn das Datum bei der Buchungsaufnahme noch nicht gesetzt ist
                mComboDatum.DropDown();
            } else {
                // mTextKommen is the start-time field bound to _Kommt.
                mTextKommen.Focus();
            }
        }

        /// <summary>
        /// This is a Windows Forms timer, so the tick runs on the UI thread and may touch controls
        /// directly.
        /// </summary>
        private void mTimerFuerFokus_Tick(object sender, EventArgs e) {
            // The timer is stopped first so SetzeFokus runs only once. Because it is enabled in
            // the designer with a 1 ms interval, the tick arrives after the dialog is shown, when
            // focus changes take effect.
            mTimerFuerFokus.Enabled = false;
            SetzeFokus();
        }

        /// <summary>
        /// Together with the Validated and AfterCloseUp handlers this guides entry: an empty date
        /// opens the calendar, then focus moves on to the start time.
        /// </summary>
        private void mComboDatum_Enter(object sender, EventArgs e) {
            // An empty date opens the calendar as soon as the field is entered.
            if (mComboDatum.Value == null) {
                mComboDatum.DropDown();
            }
        }

        private void mComboDatum_Validated(object sender, EventArgs e) {
            // After the date is done, focus jumps to the start time only while that is still
            // empty.
            if (!mBuchung.Kommt.HasValue)
            {
                mTextKommen.Focus();
            }
        }

        /// <summary>
        /// Closing the calendar moves focus to the start time while it is empty, the same rule as
        /// mComboDatum_Validated.
        /// </summary>
        private void mComboDatum_AfterCloseUp(object sender, EventArgs e) {
            if (!mBuchung.Kommt.HasValue) {
                mTextKommen.Focus();
            }
        }
        #endregion Event-Handler 

        #region Vom FCD-Generierten Code 

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds the binding sources, tooltip manager and focus timer, so they are
            // released together with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call disposes the form's child controls.
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BuchungsDetail));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolTip.UltraToolTipInfo ultraToolTipInfo1 = new Infragistics.Win.UltraWinToolTip.UltraToolTipInfo("Verwenden Sie die Hilfsfunktion '...' um die Dauer in Tage umzurechnen.", Infragistics.Win.ToolTipImage.Default, "Dauer", Infragistics.Win.DefaultableBoolean.Default);
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            this.mPanelButtons = new Infragistics.Win.Misc.UltraPanel();
            this.mButtonOkUndNeu = new Infragistics.Win.Misc.UltraButton();
            this.mButtonOK = new Infragistics.Win.Misc.UltraButton();
            this.mButtonAbbrechen = new Infragistics.Win.Misc.UltraButton();
            this.mButtonDeaktivieren = new Infragistics.Win.Misc.UltraButton();
            this.mPanelDaten = new Infragistics.Win.Misc.UltraPanel();
            this.mPanelKommentar = new Infragistics.Win.Misc.UltraPanel();
            this.mTextKommentar = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mBindungBuchung = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new Infragistics.Win.Misc.UltraLabel();
            this.mTextLetzteÄnderung = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label8 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelKostenstelle = new Infragistics.Win.Misc.UltraPanel();
            this.mDropDownKostenstelle = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindingSourceKostenstelle = new System.Windows.Forms.BindingSource(this.components);
            this.label11 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelArbeitsschritt = new Infragistics.Win.Misc.UltraPanel();
            this.mDropDownArbeitsschritt = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindingSourceArbeitsschritt = new System.Windows.Forms.BindingSource(this.components);
            this.label10 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelAuftrag = new Infragistics.Win.Misc.UltraPanel();
            this.mDropDownAuftrag = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindingSourceAuftrag = new System.Windows.Forms.BindingSource(this.components);
            this.label12 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelBuchungsart = new Infragistics.Win.Misc.UltraPanel();
            this.mDropDownBuchungsart = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mBindungBuchungsarten = new System.Windows.Forms.BindingSource(this.components);
            this.label6 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelMitarbeiterUndZeit = new Infragistics.Win.Misc.UltraPanel();
            this.mDropDownMitarbeiter = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mDropDownOrgEinheiten = new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown();
            this.mComboDatum = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.mTextKommen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextGehen = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.mTextDauer = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.label1 = new Infragistics.Win.Misc.UltraLabel();
            this.label2 = new Infragistics.Win.Misc.UltraLabel();
            this.label3 = new Infragistics.Win.Misc.UltraLabel();
            this.label5 = new Infragistics.Win.Misc.UltraLabel();
            this.label9 = new Infragistics.Win.Misc.UltraLabel();
            this.mPanelBanner = new Infragistics.Win.Misc.UltraPanel();
            this.mLabelBuchungBlockiert = new Infragistics.Win.Misc.UltraLabel();
            this.mLabelIcon = new Infragistics.Win.Misc.UltraLabel();
            this.mTooltip = new Infragistics.Win.UltraWinToolTip.UltraToolTipManager(this.components);
            this.mBindingSourceAuftragsbuchung = new System.Windows.Forms.BindingSource(this.components);
            this.mTimerFuerFokus = new System.Windows.Forms.Timer(this.components);
            this.mPanelButtons.ClientArea.SuspendLayout();
            this.mPanelButtons.SuspendLayout();
            this.mPanelDaten.ClientArea.SuspendLayout();
            this.mPanelDaten.SuspendLayout();
            this.mPanelKommentar.ClientArea.SuspendLayout();
            this.mPanelKommentar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKommentar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchung)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).BeginInit();
            this.mPanelKostenstelle.ClientArea.SuspendLayout();
            this.mPanelKostenstelle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownKostenstelle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceKostenstelle)).BeginInit();
            this.mPanelArbeitsschritt.ClientArea.SuspendLayout();
            this.mPanelArbeitsschritt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownArbeitsschritt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceArbeitsschritt)).BeginInit();
            this.mPanelAuftrag.ClientArea.SuspendLayout();
            this.mPanelAuftrag.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAuftrag)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAuftrag)).BeginInit();
            this.mPanelBuchungsart.ClientArea.SuspendLayout();
            this.mPanelBuchungsart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).BeginInit();
            this.mPanelMitarbeiterUndZeit.ClientArea.SuspendLayout();
            this.mPanelMitarbeiterUndZeit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheiten)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKommen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextGehen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauer)).BeginInit();
            this.mPanelBanner.ClientArea.SuspendLayout();
            this.mPanelBanner.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAuftragsbuchung)).BeginInit();
            this.SuspendLayout();
            // 
            // mPanelButtons
            // 
            // 
            // mPanelButtons.ClientArea
            // 
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOkUndNeu);
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonOK);
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonAbbrechen);
            this.mPanelButtons.ClientArea.Controls.Add(this.mButtonDeaktivieren);
            resources.ApplyResources(this.mPanelButtons, "mPanelButtons");
            this.mPanelButtons.Name = "mPanelButtons";
            // 
            // mButtonOkUndNeu
            // 
            resources.ApplyResources(this.mButtonOkUndNeu, "mButtonOkUndNeu");
            this.mButtonOkUndNeu.Name = "mButtonOkUndNeu";
            this.mButtonOkUndNeu.Click += new System.EventHandler(this.mButtonOkUndNeu_Click);
            // 
            // mButtonOK
            // 
            resources.ApplyResources(this.mButtonOK, "mButtonOK");
            this.mButtonOK.Name = "mButtonOK";
            this.mButtonOK.Click += new System.EventHandler(this.mButtonOK_Click);
            // 
            // mButtonAbbrechen
            // 
            resources.ApplyResources(this.mButtonAbbrechen, "mButtonAbbrechen");
            this.mButtonAbbrechen.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mButtonAbbrechen.Name = "mButtonAbbrechen";
            // 
            // mButtonDeaktivieren
            // 
            resources.ApplyResources(this.mButtonDeaktivieren, "mButtonDeaktivieren");
            appearance1.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.del_32;
            this.mButtonDeaktivieren.Appearance = appearance1;
            this.mButtonDeaktivieren.Name = "mButtonDeaktivieren";
            this.mButtonDeaktivieren.Click += new System.EventHandler(this.mButtonDeaktivieren_Click);
            // 
            // mPanelDaten
            // 
            // 
            // mPanelDaten.ClientArea
            // 
            this.mPanelDaten.ClientArea.Controls.Add(this.mPanelKommentar);
            this.mPanelDaten.ClientArea.Controls.Add(this.mPanelKostenstelle);
            this.mPanelDaten.ClientArea.Controls.Add(this.mPanelArbeitsschritt);
            this.mPanelDaten.ClientArea.Controls.Add(this.mPanelAuftrag);
            this.mPanelDaten.ClientArea.Controls.Add(this.mPanelBuchungsart);
            this.mPanelDaten.ClientArea.Controls.Add(this.mPanelMitarbeiterUndZeit);
            this.mPanelDaten.ClientArea.Controls.Add(this.mPanelBanner);
            resources.ApplyResources(this.mPanelDaten, "mPanelDaten");
            this.mPanelDaten.Name = "mPanelDaten";
            // 
            // mPanelKommentar
            // 
            // 
            // mPanelKommentar.ClientArea
            // 
            this.mPanelKommentar.ClientArea.Controls.Add(this.mTextKommentar);
            this.mPanelKommentar.ClientArea.Controls.Add(this.label7);
            this.mPanelKommentar.ClientArea.Controls.Add(this.mTextLetzteÄnderung);
            this.mPanelKommentar.ClientArea.Controls.Add(this.label8);
            resources.ApplyResources(this.mPanelKommentar, "mPanelKommentar");
            this.mPanelKommentar.Name = "mPanelKommentar";
            // 
            // mTextKommentar
            // 
            this.mTextKommentar.AcceptsReturn = true;
            resources.ApplyResources(this.mTextKommentar, "mTextKommentar");
            this.mTextKommentar.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBuchung, "FehlerKommentar", true));
            this.mTextKommentar.MaxLength = 250;
            this.mTextKommentar.Name = "mTextKommentar";
            this.mTextKommentar.Validated += new System.EventHandler(this.mText_Validated);
            // 
            // mBindungBuchung
            // 
            this.mBindungBuchung.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung);
            // 
            // label7
            // 
            resources.ApplyResources(this.label7, "label7");
            this.label7.Name = "label7";
            // 
            // mTextLetzteÄnderung
            // 
            resources.ApplyResources(this.mTextLetzteÄnderung, "mTextLetzteÄnderung");
            this.mTextLetzteÄnderung.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBuchung, "LetzteAenderung", true));
            this.mTextLetzteÄnderung.Name = "mTextLetzteÄnderung";
            this.mTextLetzteÄnderung.ReadOnly = true;
            this.mTextLetzteÄnderung.TabStop = false;
            // 
            // label8
            // 
            resources.ApplyResources(this.label8, "label8");
            this.label8.Name = "label8";
            // 
            // mPanelKostenstelle
            // 
            // 
            // mPanelKostenstelle.ClientArea
            // 
            this.mPanelKostenstelle.ClientArea.Controls.Add(this.mDropDownKostenstelle);
            this.mPanelKostenstelle.ClientArea.Controls.Add(this.label11);
            resources.ApplyResources(this.mPanelKostenstelle, "mPanelKostenstelle");
            this.mPanelKostenstelle.Name = "mPanelKostenstelle";
            // 
            // mDropDownKostenstelle
            // 
            this.mDropDownKostenstelle.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownKostenstelle.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownKostenstelle.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBuchung, "TKostenstelle", true));
            this.mDropDownKostenstelle.DataSource = this.mBindingSourceKostenstelle;
            this.mDropDownKostenstelle.DisplayMember = "ListenBezeichnung";
            this.mDropDownKostenstelle.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownKostenstelle, "mDropDownKostenstelle");
            this.mDropDownKostenstelle.Name = "mDropDownKostenstelle";
            this.mDropDownKostenstelle.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownKostenstelle.ValueMember = "Instanz";
            // 
            // mBindingSourceKostenstelle
            // 
            this.mBindingSourceKostenstelle.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TKostenstelle);
            // 
            // label11
            // 
            resources.ApplyResources(this.label11, "label11");
            this.label11.Name = "label11";
            // 
            // mPanelArbeitsschritt
            // 
            // 
            // mPanelArbeitsschritt.ClientArea
            // 
            this.mPanelArbeitsschritt.ClientArea.Controls.Add(this.mDropDownArbeitsschritt);
            this.mPanelArbeitsschritt.ClientArea.Controls.Add(this.label10);
            resources.ApplyResources(this.mPanelArbeitsschritt, "mPanelArbeitsschritt");
            this.mPanelArbeitsschritt.Name = "mPanelArbeitsschritt";
            // 
            // mDropDownArbeitsschritt
            // 
            this.mDropDownArbeitsschritt.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownArbeitsschritt.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownArbeitsschritt.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBuchung, "TArbeitsschritt", true));
            this.mDropDownArbeitsschritt.DataSource = this.mBindingSourceArbeitsschritt;
            this.mDropDownArbeitsschritt.DisplayMember = "ListenBezeichnung";
            this.mDropDownArbeitsschritt.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownArbeitsschritt, "mDropDownArbeitsschritt");
            this.mDropDownArbeitsschritt.Name = "mDropDownArbeitsschritt";
            this.mDropDownArbeitsschritt.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownArbeitsschritt.ValueMember = "Instanz";
            // 
            // mBindingSourceArbeitsschritt
            // 
            this.mBindingSourceArbeitsschritt.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TArbeitsschritt);
            // 
            // label10
            // 
            resources.ApplyResources(this.label10, "label10");
            this.label10.Name = "label10";
            // 
            // mPanelAuftrag
            // 
            // 
            // mPanelAuftrag.ClientArea
            // 
            this.mPanelAuftrag.ClientArea.Controls.Add(this.mDropDownAuftrag);
            this.mPanelAuftrag.ClientArea.Controls.Add(this.label12);
            resources.ApplyResources(this.mPanelAuftrag, "mPanelAuftrag");
            this.mPanelAuftrag.Name = "mPanelAuftrag";
            // 
            // mDropDownAuftrag
            // 
            this.mDropDownAuftrag.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownAuftrag.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownAuftrag.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBuchung, "TAuftrag", true));
            this.mDropDownAuftrag.DataSource = this.mBindingSourceAuftrag;
            this.mDropDownAuftrag.DisplayMember = "ListenBezeichnung";
            this.mDropDownAuftrag.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownAuftrag, "mDropDownAuftrag");
            this.mDropDownAuftrag.Name = "mDropDownAuftrag";
            this.mDropDownAuftrag.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownAuftrag.ValueMember = "Instanz";
            // 
            // mBindingSourceAuftrag
            // 
            this.mBindingSourceAuftrag.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TAuftrag);
            // 
            // label12
            // 
            resources.ApplyResources(this.label12, "label12");
            this.label12.Name = "label12";
            // 
            // mPanelBuchungsart
            // 
            // 
            // mPanelBuchungsart.ClientArea
            // 
            this.mPanelBuchungsart.ClientArea.Controls.Add(this.mDropDownBuchungsart);
            this.mPanelBuchungsart.ClientArea.Controls.Add(this.label6);
            resources.ApplyResources(this.mPanelBuchungsart, "mPanelBuchungsart");
            this.mPanelBuchungsart.Name = "mPanelBuchungsart";
            // 
            // mDropDownBuchungsart
            // 
            this.mDropDownBuchungsart.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownBuchungsart.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownBuchungsart.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBuchung, "TBuchungsArt", true));
            this.mDropDownBuchungsart.DataSource = this.mBindungBuchungsarten;
            this.mDropDownBuchungsart.DisplayMember = "_Name";
            this.mDropDownBuchungsart.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownBuchungsart, "mDropDownBuchungsart");
            this.mDropDownBuchungsart.Name = "mDropDownBuchungsart";
            this.mDropDownBuchungsart.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownBuchungsart.ValueMember = "Instanz";
            // 
            // mBindungBuchungsarten
            // 
            this.mBindungBuchungsarten.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchungsArt);
            // 
            // label6
            // 
            resources.ApplyResources(this.label6, "label6");
            this.label6.Name = "label6";
            // 
            // mPanelMitarbeiterUndZeit
            // 
            // 
            // mPanelMitarbeiterUndZeit.ClientArea
            // 
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.mDropDownMitarbeiter);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.mDropDownOrgEinheiten);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.mComboDatum);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.mTextKommen);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.mTextGehen);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.mTextDauer);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.label1);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.label2);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.label3);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.label5);
            this.mPanelMitarbeiterUndZeit.ClientArea.Controls.Add(this.label9);
            resources.ApplyResources(this.mPanelMitarbeiterUndZeit, "mPanelMitarbeiterUndZeit");
            this.mPanelMitarbeiterUndZeit.Name = "mPanelMitarbeiterUndZeit";
            // 
            // mDropDownMitarbeiter
            // 
            this.mDropDownMitarbeiter.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownMitarbeiter.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownMitarbeiter.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBuchung, "TBenutzer", true));
            this.mDropDownMitarbeiter.DisplayMember = "_Name";
            this.mDropDownMitarbeiter.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownMitarbeiter, "mDropDownMitarbeiter");
            this.mDropDownMitarbeiter.Name = "mDropDownMitarbeiter";
            this.mDropDownMitarbeiter.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownMitarbeiter.ValueMember = "Instanz";
            this.mDropDownMitarbeiter._SelektionGeändert += new Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls.DropDown._SelektionGeändertEventHandler(this.mDropDownMitarbeiter__SelektionGeändert);
            // 
            // mDropDownOrgEinheiten
            // 
            this.mDropDownOrgEinheiten._NullIstErlaubt = false;
            this.mDropDownOrgEinheiten.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.mDropDownOrgEinheiten.AutoSuggestFilterMode = Infragistics.Win.AutoSuggestFilterMode.Contains;
            this.mDropDownOrgEinheiten.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBuchung, "OrgEinheitBindung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mDropDownOrgEinheiten.DisplayMember = "Name";
            this.mDropDownOrgEinheiten.DropDownListWidth = -1;
            resources.ApplyResources(this.mDropDownOrgEinheiten, "mDropDownOrgEinheiten");
            this.mDropDownOrgEinheiten.Name = "mDropDownOrgEinheiten";
            this.mDropDownOrgEinheiten.Nullable = false;
            this.mDropDownOrgEinheiten.SortStyle = Infragistics.Win.ValueListSortStyle.Ascending;
            this.mDropDownOrgEinheiten.ValueMember = "Instanz";
            // 
            // mComboDatum
            // 
            appearance2.BackColor = System.Drawing.SystemColors.Window;
            this.mComboDatum.Appearance = appearance2;
            this.mComboDatum.BackColor = System.Drawing.SystemColors.Window;
            this.mComboDatum.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.mBindungBuchung, "DatumBindung", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboDatum.DataBindings.Add(new System.Windows.Forms.Binding("MinDate", this.mBindungBuchung, "Eintrittsdatum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mComboDatum.FormatString = "ddd, dd.MM.yy";
            resources.ApplyResources(this.mComboDatum, "mComboDatum");
            this.mComboDatum.Name = "mComboDatum";
            this.mComboDatum.SpinButtonAlignment = Infragistics.Win.ButtonAlignment.Left;
            this.mComboDatum.AfterCloseUp += new System.EventHandler(this.mComboDatum_AfterCloseUp);
            this.mComboDatum.Enter += new System.EventHandler(this.mComboDatum_Enter);
            this.mComboDatum.Validated += new System.EventHandler(this.mComboDatum_Validated);
            // 
            // mTextKommen
            // 
            resources.ApplyResources(appearance3, "appearance3");
            this.mTextKommen.Appearance = appearance3;
            this.mTextKommen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBuchung, "_Kommt", true));
            resources.ApplyResources(this.mTextKommen, "mTextKommen");
            this.mTextKommen.MaxLength = 50;
            this.mTextKommen.Name = "mTextKommen";
            this.mTextKommen.WordWrap = false;
            this.mTextKommen.Validated += new System.EventHandler(this.mText_Validated);
            // 
            // mTextGehen
            // 
            resources.ApplyResources(appearance4, "appearance4");
            this.mTextGehen.Appearance = appearance4;
            this.mTextGehen.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBuchung, "_Geht", true));
            resources.ApplyResources(this.mTextGehen, "mTextGehen");
            this.mTextGehen.MaxLength = 50;
            this.mTextGehen.Name = "mTextGehen";
            this.mTextGehen.Validated += new System.EventHandler(this.mText_Validated);
            // 
            // mTextDauer
            // 
            resources.ApplyResources(appearance5, "appearance5");
            this.mTextDauer.Appearance = appearance5;
            resources.ApplyResources(appearance6, "appearance6");
            editorButton1.Appearance = appearance6;
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.WindowsXPCommandButton;
            resources.ApplyResources(editorButton1, "editorButton1");
            editorButton1.Width = 15;
            this.mTextDauer.ButtonsRight.Add(editorButton1);
            this.mTextDauer.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.mBindungBuchung, "_Dauer", true));
            this.mTextDauer.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.mBindungBuchung, "DauerÄnderbar", true));
            resources.ApplyResources(this.mTextDauer, "mTextDauer");
            this.mTextDauer.MaxLength = 50;
            this.mTextDauer.Name = "mTextDauer";
            resources.ApplyResources(ultraToolTipInfo1, "ultraToolTipInfo1");
            this.mTooltip.SetUltraToolTip(this.mTextDauer, ultraToolTipInfo1);
            this.mTextDauer.WordWrap = false;
            this.mTextDauer.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.mTextDauer_EditorButtonClick);
            this.mTextDauer.Validated += new System.EventHandler(this.mText_Validated);
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // label5
            // 
            resources.ApplyResources(this.label5, "label5");
            this.label5.Name = "label5";
            // 
            // label9
            // 
            resources.ApplyResources(this.label9, "label9");
            this.label9.Name = "label9";
            // 
            // mPanelBanner
            // 
            // 
            // mPanelBanner.ClientArea
            // 
            this.mPanelBanner.ClientArea.Controls.Add(this.mLabelBuchungBlockiert);
            this.mPanelBanner.ClientArea.Controls.Add(this.mLabelIcon);
            resources.ApplyResources(this.mPanelBanner, "mPanelBanner");
            this.mPanelBanner.Name = "mPanelBanner";
            // 
            // mLabelBuchungBlockiert
            // 
            appearance7.ImageHAlign = Infragistics.Win.HAlign.Left;
            appearance7.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.mLabelBuchungBlockiert.Appearance = appearance7;
            resources.ApplyResources(this.mLabelBuchungBlockiert, "mLabelBuchungBlockiert");
            this.mLabelBuchungBlockiert.Name = "mLabelBuchungBlockiert";
            // 
            // mLabelIcon
            // 
            appearance8.Image = global::Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties.Resources.stempelfunktion11;
            this.mLabelIcon.Appearance = appearance8;
            resources.ApplyResources(this.mLabelIcon, "mLabelIcon");
            this.mLabelIcon.Name = "mLabelIcon";
            this.mLabelIcon.Padding = new System.Drawing.Size(15, 0);
            // 
            // mTooltip
            // 
            this.mTooltip.ContainingControl = this;
            // 
            // mBindingSourceAuftragsbuchung
            // 
            this.mBindingSourceAuftragsbuchung.DataSource = typeof(Cytanex.TimeSafeZeiterfassung.Common.Daten.TBuchung);
            // 
            // mTimerFuerFokus
            // 
            this.mTimerFuerFokus.Enabled = true;
            this.mTimerFuerFokus.Interval = 1;
            this.mTimerFuerFokus.Tick += new System.EventHandler(this.mTimerFuerFokus_Tick);
            // 
            // BuchungsDetail
            // 
            this.AcceptButton = this.mButtonOK;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mButtonAbbrechen;
            this.Controls.Add(this.mPanelDaten);
            this.Controls.Add(this.mPanelButtons);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "BuchungsDetail";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.mPanelButtons.ClientArea.ResumeLayout(false);
            this.mPanelButtons.ResumeLayout(false);
            this.mPanelDaten.ClientArea.ResumeLayout(false);
            this.mPanelDaten.ResumeLayout(false);
            this.mPanelKommentar.ClientArea.ResumeLayout(false);
            this.mPanelKommentar.ClientArea.PerformLayout();
            this.mPanelKommentar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTextKommentar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchung)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextLetzteÄnderung)).EndInit();
            this.mPanelKostenstelle.ClientArea.ResumeLayout(false);
            this.mPanelKostenstelle.ClientArea.PerformLayout();
            this.mPanelKostenstelle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownKostenstelle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceKostenstelle)).EndInit();
            this.mPanelArbeitsschritt.ClientArea.ResumeLayout(false);
            this.mPanelArbeitsschritt.ClientArea.PerformLayout();
            this.mPanelArbeitsschritt.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownArbeitsschritt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceArbeitsschritt)).EndInit();
            this.mPanelAuftrag.ClientArea.ResumeLayout(false);
            this.mPanelAuftrag.ClientArea.PerformLayout();
            this.mPanelAuftrag.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownAuftrag)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAuftrag)).EndInit();
            this.mPanelBuchungsart.ClientArea.ResumeLayout(false);
            this.mPanelBuchungsart.ClientArea.PerformLayout();
            this.mPanelBuchungsart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownBuchungsart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBindungBuchungsarten)).EndInit();
            this.mPanelMitarbeiterUndZeit.ClientArea.ResumeLayout(false);
            this.mPanelMitarbeiterUndZeit.ClientArea.PerformLayout();
            this.mPanelMitarbeiterUndZeit.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownMitarbeiter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDropDownOrgEinheiten)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mComboDatum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextKommen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextGehen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTextDauer)).EndInit();
            this.mPanelBanner.ClientArea.ResumeLayout(false);
            this.mPanelBanner.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mBindingSourceAuftragsbuchung)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Vom Windows Form-Designer generierter Code
        #endregion Vom FCD-Generierten Code 
    }
}
