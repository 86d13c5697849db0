/*
 * Shows a modal dialog with the current license: customer name, licensed modules, active employees
 * against the licensed user count, and validity. Users with enough rights can also enter a new
 * product key there. The constructor builds the title and the license text from the global data.
 * Load decides whether the key group is visible and shows the message passed to _Anzeigen. OK with
 * an empty field just closes the dialog. With a key, LizenzKeyÜbernehmen checks it, saves the
 * system settings, refreshes the text and restarts the application. An invalid key keeps the
 * dialog open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer;
using Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Properties;
using ILizenzInformation = Cytanex.TimeSafeZeiterfassung.Common.Interfaces.ILizenzInformation;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    public partial class LizenzDialog : Form
    {
        /// <summary>
        /// Set by _Anzeigen; Load shows it in a message box unless it equals string.Empty.
        /// </summary>
        private string mMeldung;
        /// <summary>
        /// Read in the constructor and read again from the global data after a key is accepted.
        /// </summary>
        private ILizenzInformation mLizenzInfo;

        private LizenzDialog()
        {
            InitializeComponent();
            LabelTitle.Text = string.Format(Resources.CopyrightCytanex, Resources.TimeSafeZeiterfassung,
                                                BcSystemeinstellungen.ProgrammVersionMitBeta,
                                                Environment.NewLine,
                                                DateTime.Now.Year);
            mLizenzInfo = Programm.GlobaleDaten.Lizenz;
            AktuelleLizenzInfo();
        }

        /// <summary>
        /// Shows the dialog without an owner and returns the DialogResult that the OK handler set.
        /// </summary>
        public static DialogResult _Anzeigen(string pMeldung)
        {
            using (var frm = new LizenzDialog())
            {
                frm.mMeldung = pMeldung;
                frm.ShowDialog();
                return frm.DialogResult;
            }
        }

        /// <summary>
        /// Gibt false zurück, wenn Schlüssel ungültig ist, ansonsten true.
        /// </summary>
        private bool LizenzKeyÜbernehmen()
        {
            // Trimmed, so spaces picked up by copy and paste do not make the key fail.
            var neuer = mTextProduktSchlüssel.Text.Trim();
            if (BcLizenzKey.NeuerLizenzKey(neuer, Programm.GlobaleDaten))
            {
                // Saves the settings before the restart, so the accepted key persists.
                BcSystemeinstellungen.SpeichereSystemeinstellungen(Programm.GlobaleDaten);
                mLizenzInfo = Programm.GlobaleDaten.Lizenz;
                AktuelleLizenzInfo();
                Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.ProduktSchlüsselWurdeÜbernommen, Resources.ProduktSchlüsselÜbernehmen, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                // Restarts the application so it runs under the new license; the true return lets
                // buttonOk_Click close the dialog.
                Application.Restart();
                return true;
            }
            
            // On rejection, focus returns to the field with its text selected, so a pasted key can
            // replace it.
            Meldungen.ZeigeMeldungAn(Programm.Hauptfenster, Resources.ProduktSchlüsselUngültig, Resources.ProduktSchlüsselÜbernehmen, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            mTextProduktSchlüssel.Focus();
            mTextProduktSchlüssel.SelectAll();
            return false;
        }

        /// <summary>
        /// Load-Ereignis
        /// </summary>
        private void LizenzDialog_Load(object sender, EventArgs e)
        {
            // Takes the highest System right, cast to int, over the employees that
            // LiefereFürRechteRelevanteMitarbeiter returns for the logged-in employee.
            var gröstesRecht = (Berechtigung.Recht) BcStellvertretungen.BestimmeGrösstesRechtAufFunktion(
                BcStellvertretungen.LiefereFürRechteRelevanteMitarbeiter(Programm.GlobaleDaten.NeueTSZDB, 
                    Programm.GlobaleDaten, Programm.GlobaleDaten.AngemeldeterMitarbeiter), p => (int) p.System);
            // Only Mittel or a higher right may enter a new key.
            mGruppeNeuerSchlüssel.Visible = gröstesRecht >= Berechtigung.Recht.Mittel;
            if (mMeldung != string.Empty)
            {
                // Show makes the dialog visible before the message box appears over it.
                Show();
                Meldungen.ZeigeMeldungAn(this, mMeldung, Resources.TimeSafeLizenzierung, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void AktuelleLizenzInfo()
        {
            // Licensed modules are joined with ", ". For example, Personalzeiten and Planung give
            // two resource names separated by a comma.
            var modulListe = new List<string>();
            if (mLizenzInfo.ModulPersonalzeiten)
            {
                modulListe.Add(Resources.ProduktVariante_Personal);
            }
            if (mLizenzInfo.ModulAuftragszeiten)
            {
                modulListe.Add(Resources.ProduktVariante_Auftrag);
            }
            if (mLizenzInfo.ModulPlanung)
            {
                modulListe.Add(Resources.ProduktVariante_Planung);
            }
            if (mLizenzInfo.ModulLohnexport)
            {
                modulListe.Add(Resources.ProduktVariante_Lohnexport);
            }
            var module = string.Join(", ", modulListe);
            // Shown as "active/licensed", for example 12/25, followed by a blank line.
            var anzahlMitarbeiter = BcMitarbeiter.AnzahlAktiveMitarbeiter(Programm.GlobaleDaten.NeueTSZDB);
            mTextAktLizenz.Text = Resources.KundenName + " " + mLizenzInfo.KundenName + Environment.NewLine +
                                  Resources.Produkt + " " + module + Environment.NewLine +
                                  string.Format("{0} {1}/{2}{3}",
                                                    Resources.AnzahlMitarbeiter,
                                                    anzahlMitarbeiter,
                                                    mLizenzInfo.AnzahlUser,
                                                    Environment.NewLine) +
                                  Environment.NewLine;
            // An unlimited license shows the unlimited text instead of an end date.
            if (mLizenzInfo.UnlimitiertGültig)
            {
                mTextAktLizenz.Text += Resources.GültigkeitUnlimitiert;
            }
            else
            {
                mTextAktLizenz.Text += Resources.GültigBis + " " + mLizenzInfo.GültigBis.ToString("dd.MM.yyyy");
            }
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Set first, so closing with an empty field still returns OK.
            DialogResult = DialogResult.OK;
            // Only a null or empty text skips the key check. Whitespace-only input goes on to
            // LizenzKeyÜbernehmen, where it is trimmed.
            if (string.IsNullOrEmpty(mTextProduktSchlüssel.Text))
            {
                Close();
                return;
            }

            if (LizenzKeyÜbernehmen())
            {
                Close();
            }
            else
            {
                // None keeps the form open after a rejected key.
                DialogResult = DialogResult.None;
            }
        }

        private void mTextAktLizenz_BeforeEnterEditMode(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = true;
        }

        private void linkLabel1_Click(object sender, EventArgs e)
        {
            // Opens the fixed web address with the system's default handler.
            System.Diagnostics.Process.Start("https://hersteller.example/");
        }
    }
}
