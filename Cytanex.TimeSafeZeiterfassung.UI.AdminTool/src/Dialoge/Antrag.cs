/*
 * Lets a user file a request (Antrag) for an employee, with request type, date range, duration and
 * optional deputy, and creates it when the dialog closes with valid input. Zeige builds the
 * dialog, fills the binding sources from the database and preselects org unit and employee.
 * Changing the request type rebuilds the duration options, and the chosen duration option decides
 * which input panel is visible. On closing, Dialog_FormClosing hands EingabenSindOK to a shared
 * closing helper, and EingabenSindOK checks the fields in order and then creates the request.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public partial class Antrag : Form
    {

        #region Attribute

        /// <summary>
        /// Database context set by Zeige; used when closing the form and when the request is
        /// created.
        /// </summary>
        private TSZDB mTSZDB;
        /// <summary>
        /// Duration choices for the current request type; the same list instance stays bound to
        /// mBindungDauerOptionen, so it is refilled in place rather than replaced.
        /// </summary>
        private List<DauerOption> mDauerOptionen = new List<DauerOption>();

        #endregion

        #region Initialisierung

        /// <summary>
        /// Privater Konstruktor
        /// </summary>
        private Antrag()
        {
            // Reachable only through Zeige. The option list is bound once here, and both input
            // panels stay hidden until a duration option is committed.
            this.InitializeComponent();
            mBindungDauerOptionen.DataSource = mDauerOptionen;
            mPanelZeiten.Visible = false;
            mPanelIndProzentzahl.Visible = false;
        }

        /// <summary>
        /// Rebuilds the duration options from the request type's flags, adding up to four in a
        /// fixed order: 100 %, 50 %, individual percentage (Prozent null), then from-to time.
        /// </summary>
        private void ErstelleDauerOptionswerte(TAntragsArt pAntragsArt)
        {
            this.mDauerOptionen.Clear();
            if (pAntragsArt.GanzerTagErlaubt)
            {
                this.mDauerOptionen.Add(new DauerOption(DauerOptionenWert.ProzentualFest, 100, Resx.String("DauerOptionenWert.Prozentual100")));
            }
            if (pAntragsArt.HalberTagErlaubt)
            {
                this.mDauerOptionen.Add(new DauerOption(DauerOptionenWert.ProzentualFest, 50, Resx.String("DauerOptionenWert.Prozentual50")));
            }
            if (pAntragsArt.IndividuelleProzentzahlErlaubt)
            {
                this.mDauerOptionen.Add(new DauerOption(DauerOptionenWert.ProzentualFest, null, Resx.String("DauerOptionenWert.ProzentualInd")));
            }
            if (pAntragsArt.VonBisDauerErlaubt)
            {
                this.mDauerOptionen.Add(new DauerOption(DauerOptionenWert.VonBisZeit, null, Resx.String("DauerOptionenWert.FixeDauer")));
            }
            // A plain List raises no change events, so the binding must be reset for the dropdown
            // to show the new entries.
            this.mBindungDauerOptionen.ResetBindings(false);
            // With exactly one option, that option is selected and the commit handler is called
            // directly so the panels match it. With zero or several options, the list is opened
            // for the user.
            if (mDauerOptionen.Count == 1)
            {
                this.mDropDownDauer.SelectedIndex = 0;
                this.mDropDownDauer_SelectionChangeCommitted(this.mDropDownDauer, EventArgs.Empty);
            }
            else
                mDropDownDauer.DropDown();
        }

        #endregion

        #region Dialogsteuerung

        /// <summary>
        /// Builds, fills and shows the dialog modally, and disposes it afterwards. Without an
        /// employee or org unit ID, the user starts from an empty org unit choice.
        /// </summary>
        internal static DialogResult Zeige(Form pBesitzer, TSZDB pDB, Guid? pBenutzerID, Guid? pOrgEinheitID)
        {
            using (Antrag Dialog = new Antrag())
            {
                Dialog.mTSZDB = pDB;

                // Active employees sorted by _Sortierung. The same list first backs both the
                // employee and the deputy dropdowns until an org unit narrows either one.
                List<TBenutzer> lBenutzerListe = TSZDBEx.SucheMitarbeiter(pDB, pAktiv: true);

                lBenutzerListe = lBenutzerListe.OrderBy(lBenutzer => lBenutzer._Sortierung).ToList();

                Dialog.mBindungBenutzer.DataSource = lBenutzerListe;
                Dialog.mBindungStellvertretung.DataSource = lBenutzerListe;
                var Eingeloggter = pDB.tBenutzer.Find(Programm.GlobaleDaten.AngemeldeterMitarbeiter.IDDB);
                // Only org units relevant to the logged-in user's rights are offered for the
                // employee, while the deputy org unit dropdown gets every org unit in the table.
                var liste = BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(pDB, Programm.GlobaleDaten, Eingeloggter);
                List<TOrgEinheit> lOrgEinheitenListe = BcOrgEinheiten.SucheOrgEinheitenZeitkontrolle(TSZDBEx.SucheOrgEinheiten(pDB), liste, false);

                Dialog.mBindungOrgEinheiten.DataSource = lOrgEinheitenListe;

                List<TOrgEinheit> lOrgEinheiten = pDB.tOrgEinheit.ToList();
                Dialog.mBindungOrgEinheitenStellvertreter.DataSource = lOrgEinheiten;

                IOrderedEnumerable<TAntragsArt> lAntragsArten = TSZDBEx.SucheAntragsarten(pDB, pAktive: true).OrderBy(o => o.Name);
                // Handed over as a list: a binding source cannot reset the sorted query (Mono).
                Dialog.mBindungAntragsarten.DataSource = lAntragsArten.ToList();

                if (pBenutzerID == null)
                {
                    if (pOrgEinheitID == null)
                    {
                        Dialog.mDropDownOrgEinheit.Value = null;
                        Dialog.AktualisiereMitarbeiterDaten(null);
                    }
                    else
                    {
                        TOrgEinheit lOrgEinheit = lOrgEinheitenListe.SingleOrDefault(o => o.Id == pOrgEinheitID);
                        Dialog.mDropDownOrgEinheit.Value = lOrgEinheit;
                        Dialog.AktualisiereMitarbeiterDaten(lOrgEinheit);
                    }
                }
                else
                {
                    // The employee is set only after AktualisiereMitarbeiterDaten, because that
                    // method clears the employee selection. Reversing the two steps would leave
                    // the employee empty.
                    TBenutzer lBenutzer = lBenutzerListe.FirstOrDefault(o => o.Id == pBenutzerID);
                    TOrgEinheit lOrgEinheit = lOrgEinheitenListe.SingleOrDefault(o => o.Id == lBenutzer.OrgEinheitID);
                    Dialog.mDropDownOrgEinheit.Value = lOrgEinheit;
                    Dialog.AktualisiereMitarbeiterDaten(lOrgEinheit);
                    Dialog.mDropDownMitarbeiter.Value = lBenutzer;
                }

                // Both dates start at today's date from the program clock, and no request type is
                // preselected, so no duration options exist yet.
                Dialog.mComboDatumVom.Value = Programm.GlobaleDaten.Uhr.AktuelleZeit.Date;
                Dialog.mComboDatumBisUndMit.Value = Programm.GlobaleDaten.Uhr.AktuelleZeit.Date;
                Dialog.mDropDownAntragsart.Value = null;

                DialogResult lAntwort = Dialog.ShowDialog(pBesitzer);
                return lAntwort;
            }
        }

        /// <summary>
        /// Fenster wird angezeigt
        /// </summary>
        private void Dialog_Load(object sender, EventArgs e)
        {
            // Focus goes to the first empty choice in the order org unit, employee, request type.
            if (this.mDropDownOrgEinheit.SelectedIndex < 0)
            {
                this.mDropDownOrgEinheit.Focus();
                this.mDropDownOrgEinheit.DropDown();
            }
            else if (this.mDropDownMitarbeiter.SelectedIndex < 0)
            {
                this.mDropDownMitarbeiter.Focus();
                this.mDropDownMitarbeiter.DropDown();
            }
            else
            {
                this.mDropDownAntragsart.Focus();
            }
        }

        /// <summary>
        /// Fenster wird geschlossen
        /// </summary>
        private void Dialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The closing is cancelled when the helper returns true; EingabenSindOK is passed in
            // for the helper to call.
            e.Cancel = FormHilfsfunktionen.BehandleOnClosing(this, e.CloseReason, mTSZDB, EingabenSindOK);
        }

        /// <summary>
        /// Checks the input in a fixed order and stops at the first problem: it focuses the
        /// control, shows a message and returns false. When every check passes, it creates the
        /// request through BcAntrag and returns true.
        /// </summary>
        private bool EingabenSindOK()
        {
            DateTime lVonDatum = new DateTime();
            DateTime lBisUndMitDatum = new DateTime();
            TBenutzer lMitarbeiter = null;
            TAntragsArt lAntragsArt = null;
            int? lVon = null;
            int? lBis = null;
            int? lDauer = null;
            DauerOptionenWert lDauerAuswahl = DauerOptionenWert.VonBisZeit;
            int? lDauerAnWert = null;

            // 1. Prüfungen aller Pflichtfelder bzw. -auswahlen
            lMitarbeiter = this.mDropDownMitarbeiter.Value as TBenutzer;
            if (lMitarbeiter == null)
            {
                this.mDropDownMitarbeiter.Focus();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.MitarbeiterWählen, Properties.Resources.Antrag, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.mDropDownMitarbeiter.DroppedDown = true;
                return false;
            }

            lAntragsArt = this.mDropDownAntragsart.Value as TAntragsArt;
            if (lAntragsArt == null)
            {
                mDropDownAntragsart.Focus();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.AntragsartWählen, Properties.Resources.Antrag, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                mDropDownAntragsart.DroppedDown = true;
                return false;
            }

            lVonDatum = (DateTime)mComboDatumVom.Value;
            lBisUndMitDatum = (DateTime)mComboDatumBisUndMit.Value;
            // Reversed dates are swapped rather than rejected, and the swap is written back to the
            // controls so the user sees what is saved.
            if (lVonDatum > lBisUndMitDatum)
            {
                DateTime lTausch = lBisUndMitDatum;
                lBisUndMitDatum = lVonDatum;
                lVonDatum = lTausch;

                this.mComboDatumVom.Value = lVonDatum;
                this.mComboDatumBisUndMit.Value = lBisUndMitDatum;
            }

            // The start must lie strictly after the employee's last closing; a start on the
            // closing day itself is refused.
            if (lVonDatum <= lMitarbeiter.LetzterAbschluss.Datum)
            {
                mComboDatumVom.Focus();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster,
                    String.Format(Properties.Resources.AnträgeNachAktuellstenAbschluss, lMitarbeiter.LetzterAbschluss.Datum.ToString(DatumsFormat.VollesFormatMitWochenTag)),
                    Properties.Resources.Antrag, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                mComboDatumVom.SelectAll();
                return false;
            }

            if (this.mDropDownDauer.SelectedItem == null)
            {
                this.mDropDownDauer.Focus();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.AntragDauerFehlt, Properties.Resources.Antrag, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                this.mDropDownDauer.DropDown();
                return false;
            }

            // The selected option's Prozent is 100 or 50 for the fixed options and null for the
            // individual-percentage and from-to options.
            DauerOption lDauerOptionAusgewählt = this.mDropDownDauer.SelectedItem.ListObject as DauerOption;
            lDauerAuswahl = lDauerOptionAusgewählt.Option;
            lDauerAnWert = lDauerOptionAusgewählt.Prozent;

            switch (lDauerAuswahl)
            {
                case DauerOptionenWert.VonBisZeit:
                    // The true flag is passed for the two time-of-day fields but not for the
                    // duration, matching the flag used in mTextZeit_Validating.
                    lVon = KonvertierFunktionen.NullableMinutenFromString(this.mTextUhrzeitVon.Text, true);
                    lBis = KonvertierFunktionen.NullableMinutenFromString(this.mTextUhrzeitBis.Text, true);
                    lDauer = KonvertierFunktionen.NullableMinutenFromString(this.mTextDauer.Text);

                    if (lVon.HasValue && lBis.HasValue)
                    {
                        // With both times given, the end may reach at most 24*60*2 = 2880 minutes,
                        // so 2880 passes and 2881 is refused.
                        if (lBis > (24 * 60 * 2))
                        {
                            this.mTextUhrzeitBis.Focus();
                            Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.GültigenZeitraumWählen, Properties.Resources.Antrag, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                    else if (!lDauer.HasValue)
                    {
                        this.mTextUhrzeitVon.Focus();
                        Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.GültigenZeitraumWählen, Properties.Resources.Antrag, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return false;
                    }
                    break;

                case DauerOptionenWert.ProzentualFest:
                    // A null Prozent marks the individual option, so the value comes from the text
                    // box. For example, "75" gives 75, while "75 %" or an empty box fails to parse
                    // and is refused.
                    if (!lDauerAnWert.HasValue)
                    {
                        int lWertAusTextBox;
                        if (Int32.TryParse(this.mTextIndProzent.Text, out lWertAusTextBox))
                            lDauerAnWert = lWertAusTextBox;
                        else
                        {
                            this.mTextIndProzent.Focus();
                            Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Properties.Resources.GültigeDauerAngeben, Properties.Resources.Antrag, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                            return false;
                        }
                    }
                    break;
            }

            // A null comment becomes an empty string, so the request is created with a non-null
            // text.
            if (string.IsNullOrEmpty(mTextKommentar.Text))
                mTextKommentar.Text = "";

            TBenutzer lBenutzerStellvertration = mDropDownStellvertretung.Value as TBenutzer;
            TAntrag lNeuerAntrag;
            // For the from-to option lDauerAnWert stays null, so GetValueOrDefault passes 0. The
            // deputy may be null when none was chosen.
            lNeuerAntrag = BcAntrag.AntragErzeugen(mTSZDB, lVonDatum, lBisUndMitDatum, lMitarbeiter, lAntragsArt, lDauerAuswahl, lVon, lBis, lDauer, lDauerAnWert.GetValueOrDefault(), this.mTextKommentar.Text, Programm.GlobaleDaten, lBenutzerStellvertration, out _);

            return true;
        }

        /// <summary>
        /// Selecting the whole date lets typed input replace it instead of being inserted into it.
        /// </summary>
        private void mComboDatum_Enter(object sender, EventArgs e)
        {
            ((Infragistics.Win.UltraWinEditors.UltraDateTimeEditor)sender).SelectAll();
        }

        /// <summary>
        /// Keeps the range ordered while editing: if the start moves past the end, the end is
        /// pulled up to the start. EingabenSindOK still swaps the dates in case the end was edited
        /// below the start.
        /// </summary>
        private void mComboDatumVom_AfterExitEditMode(object sender, EventArgs e)
        {
            DateTime lBisUndMitDatum = (DateTime)this.mComboDatumBisUndMit.Value;
            DateTime lVonDatum = (DateTime)this.mComboDatumVom.Value;
            if (lBisUndMitDatum < lVonDatum)
            {
                this.mComboDatumBisUndMit.Value = lVonDatum;
            }
        }

        /// <summary>
        /// Reformats the edited field to its normalized form and keeps the two entry modes
        /// exclusive. A non-empty duration clears both times, while leaving either time field, even
        /// when it is empty, clears the duration.
        /// </summary>
        private void mTextZeit_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            Control lCtrl = (Control)sender;
            bool lNurStunden = lCtrl == mTextDauer;
            lCtrl.Text = KonvertierFunktionen.MinutenToString(KonvertierFunktionen.NullableMinutenFromString(lCtrl.Text, !lNurStunden), !lNurStunden);
            if (lNurStunden && !string.IsNullOrEmpty(mTextDauer.Text))
                mTextUhrzeitVon.Text = mTextUhrzeitBis.Text = "";
            else if (!lNurStunden)
            {
                mTextDauer.Text = "";
            }
        }

        #endregion

        #region Benutzersteuerung

        private void mDropDownOrgEinheit_SelectionChanged(object sender, EventArgs e)
        {
            TOrgEinheit lOrgEinheit = this.mDropDownOrgEinheit.Value as TOrgEinheit;
            AktualisiereMitarbeiterDaten(lOrgEinheit);
        }

        /// <summary>
        /// Replaces the employee list with the active members of the chosen org unit, sorted by
        /// _Sortierung, and clears any employee selection. With no org unit, the list becomes empty
        /// and focus goes back to the org unit dropdown.
        /// </summary>
        private void AktualisiereMitarbeiterDaten(TOrgEinheit pOrgEinheit)
        {
            if (pOrgEinheit == null)
            {
                this.mBindungBenutzer.DataSource = new List<TBenutzer>();
                mDropDownOrgEinheit.Focus();
            }
            else
            {
                List<TBenutzer> lBenutzerListe = new List<TBenutzer>(pOrgEinheit.Mitarbeiter.Where(o=>o.Aktiv));
                lBenutzerListe = lBenutzerListe.OrderBy(lBenutzer => lBenutzer._Sortierung).ToList();
                this.mBindungBenutzer.DataSource = lBenutzerListe;
                this.mDropDownMitarbeiter.Value = null;
                this.mDropDownMitarbeiter.Text = null;
                mDropDownMitarbeiter.Focus();
            }
        }

        /// <summary>
        /// Narrows the deputy list to the chosen org unit; until then the deputy dropdown shows all
        /// active employees loaded by Zeige.
        /// </summary>
        private void mDropDownOrgEinheitStellvertretung_SelectionChanged(object sender, EventArgs e)
        {
            TOrgEinheit lOrgEinheit = this.mDropDownOrgEinheitStellvertretung.Value as TOrgEinheit;
            AktualisiereStellvertretungsDaten(lOrgEinheit);
        }

        /// <summary>
        /// Works like AktualisiereMitarbeiterDaten but does not move focus.
        /// </summary>
        private void AktualisiereStellvertretungsDaten(TOrgEinheit pOrgEinheit)
        {
            if (pOrgEinheit == null)
            {
                this.mBindungStellvertretung.DataSource = new List<TBenutzer>();
            }
            else
            {
                List<TBenutzer> lBenutzerListe = new List<TBenutzer>(pOrgEinheit.Mitarbeiter.Where(o=>o.Aktiv));
                lBenutzerListe = lBenutzerListe.OrderBy(lBenutzer => lBenutzer._Sortierung).ToList();
                this.mBindungStellvertretung.DataSource = lBenutzerListe;
                this.mDropDownStellvertretung.Value = null;
                this.mDropDownStellvertretung.Text = null;
            }
        }

        /// <summary>
        /// Both panels are hidden first, because the old duration option no longer applies. With no
        /// request type, the options are only cleared; otherwise the duration selection is dropped
        /// before the options are rebuilt.
        /// </summary>
        private void mDropDownAntragsart_SelectionChanged(object sender, EventArgs e)
        {
            TAntragsArt lGewählteAntragsart = this.mDropDownAntragsart.Value as TAntragsArt;
            this.mPanelZeiten.Visible = false;
            this.mPanelIndProzentzahl.Visible = false;
            if (lGewählteAntragsart == null)
            {
                this.mDauerOptionen.Clear();
            }
            else
            {
                this.mDropDownDauer.SelectedIndex = -1;
                this.ErstelleDauerOptionswerte(lGewählteAntragsart);
            }
        }

        /// <summary>
        /// The from-to panel shows only for the time option, and the percentage box shows only for
        /// the individual option. The fixed 100 % and 50 % options show neither panel.
        /// </summary>
        private void mDropDownDauer_SelectionChangeCommitted(object sender, EventArgs e)
        {
            DauerOption lGewählteOption = this.mDropDownDauer.SelectedItem.ListObject as DauerOption;
            this.mPanelZeiten.Visible = lGewählteOption.Option == DauerOptionenWert.VonBisZeit;
            this.mPanelIndProzentzahl.Visible = lGewählteOption.Option == DauerOptionenWert.ProzentualFest && !lGewählteOption.Prozent.HasValue;
        }

        /// <summary>
        /// Choosing an employee moves straight on to the request type, the next required field.
        /// </summary>
        private void mDropDownMitarbeiter_SelectionChangeCommitted(object sender, EventArgs e)
        {
            mDropDownAntragsart.Focus();
        }
        #endregion
    }
}
