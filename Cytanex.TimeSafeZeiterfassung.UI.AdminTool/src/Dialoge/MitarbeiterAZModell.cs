/*
 * Edits one employee's working-time model in a modal dialog. Zeige sets the database and then the
 * model; the BenutzerAZModell setter enables or locks editors and binds the model. Load then fills
 * the lookup lists, refreshes the bindings and builds the weekday map, which shows each day's
 * target time and the weekly total. Committing a weekday selection, or leaving either vacation
 * editor, recalculates the weekly total and the vacation-in-weeks figure. Closing with OK is
 * refused while the name is empty.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Controls;
using Infragistics.Win;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public partial class MitarbeiterAZModell : Form
    {
        /// <summary>
        /// Maps each weekday combo to the control showing that day's target time. It is null until
        /// Load builds it, and SollZeitControlUpdaten and LadeTotaleStunden index it.
        /// </summary>
        private IDictionary<DropDown, SollZeitHHMMProz> mDropDownZuUserControlVerknuepfung;

        TBenutzerArbeitszeitModell mBenutzerAZModell;
        TSZDB mDB;

        #region Konstruktoren

        /// <summary>
        /// Private, so instances come only from Zeige. The holiday dropdown needs a NullText
        /// because it is the one rule dropdown without _NullIstErlaubt = false.
        /// </summary>
        private MitarbeiterAZModell()
        {
            InitializeComponent();

            mDropDownFeiertag.NullText = Properties.Resources.Keine;
        }

        /// <summary>
        /// Each SollZeitControlUpdaten call also recomputes the weekly total over the whole map.
        /// The map is filled completely before the loop, so every pass sums all seven days.
        /// </summary>
        private void DropDownZuUserControlVerknuepfung()
        {
            mDropDownZuUserControlVerknuepfung = new Dictionary<DropDown, SollZeitHHMMProz>
            {
                { mComboTPMontag, SollZeitMontag },
                { mComboTPDienstag, SollZeitDienstag },
                { mComboTPMittwoch, SollZeitMittwoch },
                { mComboTPDonnerstag, SollZeitDonnerstag },
                { mComboTPFreitag, SollZeitFreitag },
                { mComboTPSamstag, SollZeitSamstag },
                { mComboTPSonntag, SollZeitSonntag },
            };

            foreach (var lElement in mDropDownZuUserControlVerknuepfung)
            {
                var lDropDown = lElement.Key;
                var lSollZeitControl = lElement.Value;

                SollZeitControlUpdaten(lDropDown);
            }
        }

        #endregion

        #region Methoden

        /// <summary>
        /// The model is set before ShowDialog because Load reads it along with mDB. The dialog is
        /// disposed when this returns. Edits reach the caller only through pAZModell, which the
        /// bindings write to.
        /// </summary>
        internal static DialogResult Zeige(Form pBesitzer,
                                           TSZDB pDB,
                                           TBenutzerArbeitszeitModell pAZModell)
        {
            using (var lNeu = new MitarbeiterAZModell())
            {
                lNeu.mDB = pDB;
                lNeu.BenutzerAZModell = pAZModell;
                return lNeu.ShowDialog(pBesitzer);
            }
        }

        #endregion

        #region Eigenschaften

        public TBenutzerArbeitszeitModell BenutzerAZModell
        {
            get { return mBenutzerAZModell; }
            // Editor states are set before DataSource is assigned, so binding fills controls whose
            // enabled state is already final. MinDate is only set when the start date may change.
            set
            {
                mBenutzerAZModell = value;

                if (BcMitarbeiter.KannDasGültigAbDatumGeändertwerden(mBenutzerAZModell))
                {
                    mComboGültigAb.Enabled = true;
                    mComboGültigAb.MinDate = BcMitarbeiter.BerechneGültigAbMinimum(mBenutzerAZModell);
                }
                else
                {
                    mComboGültigAb.Enabled = false;
                }

                // A single result of KannAZModellGeändertwerden enables or locks every rule and
                // vacation editor together.
                mEditorUrlaubsanspruch.Enabled =
                    mTextDauerUrlaubstag.Enabled =
                    mComboFeiertagskalender.Enabled =
                    mComboProgrammWoche.Enabled =
                    mComboRegelnMonat.Enabled =
                    mComboTPDienstag.Enabled =
                    mComboTPDonnerstag.Enabled =
                    mComboTPFreitag.Enabled =
                    mComboTPMittwoch.Enabled =
                    mComboTPMontag.Enabled =
                    mComboTPSamstag.Enabled =
                    mComboTPSonntag.Enabled = mDropDownFeiertag.Enabled = BcMitarbeiter.KannAZModellGeändertwerden(mBenutzerAZModell);

                mBindungBenutzerAZModell.DataSource = mBenutzerAZModell;
            }
        }
        #endregion

        #region Events

        void MitarbeiterAZModell_Load(object sender, EventArgs e)
        {
            // "_" is treated as no name, so the text box starts empty. FormClosing applies the
            // same mapping so "_" cannot be saved.
            if (BenutzerAZModell.Name == "_")
            {
                BenutzerAZModell.Name = null;
            }

            // Standard Tagesprogramme holen
            List<TTagesprogramm> lTPListe = TSZDBEx.SucheTagesprogramme(mDB, null, true);

            //Damit sicher sichergestellt ist, dass die Mitarbeiter-Programme auch verfügbar sind - falls der Mitarbeiter ein VIP-Programm benutzt.
            lTPListe.Ergänze(BenutzerAZModell.ProgrammMontag);
            lTPListe.Ergänze(BenutzerAZModell.ProgrammDienstag);
            lTPListe.Ergänze(BenutzerAZModell.ProgrammMittwoch);
            lTPListe.Ergänze(BenutzerAZModell.ProgrammDonnerstag);
            lTPListe.Ergänze(BenutzerAZModell.ProgrammFreitag);
            lTPListe.Ergänze(BenutzerAZModell.ProgrammSamstag);
            lTPListe.Ergänze(BenutzerAZModell.ProgrammSonntag);

            // The holiday rule is optional, so it is added only when its ID is set.
            if (BenutzerAZModell.AZRegelFeiertagID.HasValue)
            {
                lTPListe.Ergänze(BenutzerAZModell.AZRegelFeiertag);
            }

            // Lists are assigned before ResetBindings so each combo can find the model's current
            // object among its items.
            mBindungTPs.DataSource = lTPListe;
            mBindungWPs.DataSource = TSZDBEx.SucheAZRegelnWoche(mDB, null);
            mBindungAZRegelnMonat.DataSource = TSZDBEx.SucheAZRegelnMonat(mDB, null);
            mBindungFeiertagsKalender.DataSource = TSZDBEx.SucheFeiertagskalender(mDB, null);

            // This text box is not data-bound. It is filled here and written back in
            // mTextDauerUrlaubstag_Validating.
            mTextDauerUrlaubstag.Text = BenutzerAZModell._StundenProUrlaubstag;

            // Rebinding after the lists are set shows the model's values in the combos. The map is
            // built afterwards because SollZeitControlUpdaten casts each combo's Value to
            // TTagesprogramm.
            mBindungBenutzerAZModell.ResetBindings(false);
            DropDownZuUserControlVerknuepfung();
        }

        void MitarbeiterAZModell_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Cancel and other results close without any name check.
            if (this.DialogResult != DialogResult.OK)
                return;

            BenutzerAZModell.Name = BenutzerAZModell.Name?.Trim();

            if (BenutzerAZModell.Name == "_")
            {
                BenutzerAZModell.Name = null;
            }

            // Setting e.Cancel keeps the dialog open, and focus returns to the name so the user
            // can type one.
            if (string.IsNullOrEmpty(BenutzerAZModell.Name))
            {
                e.Cancel = true;
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster,
                                         Properties.Resources.BezeichnungEingeben,
                                         "",
                                         MessageBoxButtons.OK,
                                         MessageBoxIcon.Information);
                mTextBezeichnung.Focus();
                mTextBezeichnung.SelectAll();
            }
        }

        /// <summary>
        /// The property setter may throw on text it cannot parse; the exception is ignored. Writing
        /// the stored value back then replaces invalid input with the last accepted value. e.Cancel
        /// is never set, so focus can always leave.
        /// </summary>
        private void mTextDauerUrlaubstag_Validating(object sender, CancelEventArgs e)
        {
            try
            {
                mBenutzerAZModell._StundenProUrlaubstag = mTextDauerUrlaubstag.Text;
            }
            catch (Exception)
            {
            }

            mTextDauerUrlaubstag.Text = mBenutzerAZModell._StundenProUrlaubstag;
        }

        private void MitarbeiterAZModell_Shown(object sender, EventArgs e)
        {
            mTextBezeichnung.Focus();
            mTextBezeichnung.SelectAll();
        }

        private void AZRegelDropDownGeändert(object sender, EventArgs e)
        {
            var lDropDown = (DropDown)sender;
            SollZeitControlUpdaten(lDropDown);
        }

        /// <summary>
        /// A sender that is not one of the seven weekday combos has no map entry, so the lookup
        /// throws. The day's minutes are shown against the global daily target.
        /// </summary>
        private void SollZeitControlUpdaten(DropDown lDropDown)
        {
            var lSollZeitControl = mDropDownZuUserControlVerknuepfung[lDropDown];
            var lTP = (TTagesprogramm)lDropDown.Value;
            var SollMinuten = lTP._TPParameter.IntSollzeit;
            lSollZeitControl.SetzeWerte(SollMinuten, Programm.GlobaleDaten.SystemEinstellungen.TaeglicheSollZeit);

            LadeTotaleStunden();
        }

        /// <summary>
        /// Sums IntSollzeit over all seven days: five days of 480 and two of 0 give 2400 minutes,
        /// which is shown against the global weekly target.
        /// </summary>
        private void LadeTotaleStunden()
        {
            var TotalSoll = 0;

            foreach (var TagElement in mDropDownZuUserControlVerknuepfung)
            {
                var Tag = TagElement.Key;
                var TP = (TTagesprogramm)Tag.Value;
                var SollMinuten = TP._TPParameter.IntSollzeit;

                TotalSoll += SollMinuten;
            }

            this.SollZeitTotal.SetzeWerte(TotalSoll, Programm.GlobaleDaten.SystemEinstellungen.WochenSollZeit);
            SetzeFerienspruchEntsprechung(TotalSoll, BenutzerAZModell);
        }

        /// <summary>
        /// Both guards hide the result instead of showing it. The second one also prevents dividing
        /// by zero.
        /// </summary>
        private void SetzeFerienspruchEntsprechung(int pWochenTotalMinuten, TBenutzerArbeitszeitModell pAZModell)
        {
            if (pAZModell.AnzMinutenUrlaubProJahr <= 0)
            {
                mLabelWochen.Visible = mLabelWochenWert.Visible = false;
                return;
            }

            if (pWochenTotalMinuten <= 0)
            {
                mLabelWochen.Visible = mLabelWochenWert.Visible = false;
                return;
            }

            // With 12000 vacation minutes per year and a 2400-minute week the result is 5, shown
            // as "5.0" by the "0.0#" format.
            var lUrlaubstageWoche = pAZModell.AnzMinutenUrlaubProJahr / pWochenTotalMinuten;
            mLabelWochenWert.Text = lUrlaubstageWoche.ToString("0.0#");
            mLabelWochen.Visible = mLabelWochenWert.Visible = true;
        }

        /// <summary>
        /// Despite its name, this handler is attached to the Validated event of both the
        /// vacation-days editor and the hours-per-vacation-day text box.
        /// </summary>
        private void mEditorUrlaubsanspruch_AfterExitEditMode(object sender, EventArgs e)
        {
            LadeTotaleStunden();
        }

        #endregion
    }
}
