/*
 * Lets the user search the current domain for enabled user accounts and pick one to take over into
 * an employee record. ZeigeADImport fills the search box with the employee's first and last name
 * and shows the dialog modally. A search runs when the form is shown, on the search button, on
 * Return, and on each text change once the text has three or more characters. Each search turns
 * the text into a wildcard pattern, queries the domain and binds the name-sorted results to the
 * grid. On closing, the active row is stored in mADBenutzer, and the caller reads it back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System.DirectoryServices.AccountManagement;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// Dialog zur Anzeige AD-Datenbasierter Informationen für den gewählten Mitarbeiter
    /// </summary>
    public partial class ADImportMitarbeiter : Form
    {
        /// <summary>
        /// Set only in FormClosing from the active grid row.
        /// </summary>
        private ADBenutzerVM mADBenutzer;

        /*==========================================================================
		 * Konstruktor
		 *==========================================================================*/
        public ADImportMitarbeiter()
        {
            InitializeComponent();
            FormHilfsfunktionen.AktiviereMehrfachSpaltensortierung(mGridActiveDirectory);
        }

        /*==========================================================================
		 * Methoden
		 *==========================================================================*/

        internal static DialogResult ZeigeADImport(Form pBesitzer, TBenutzer pMitarbeiter, out ADBenutzerVM pBenutzer)
        {
            using (ADImportMitarbeiter _Form = new ADImportMitarbeiter())
            {
                // With a null employee the text is " ". FormatiereSuchText turns that into "*",
                // which matches every enabled user.
                _Form.mTextSuche.Text = pMitarbeiter?.Vorname + " " + pMitarbeiter?.Nachname;
                DialogResult _Rueckgabe = _Form.ShowDialog(pBesitzer);
                // Read after ShowDialog returns, so it holds whatever FormClosing captured, even
                // when the dialog was cancelled.
                pBenutzer = _Form.mADBenutzer;
                return _Rueckgabe;
            }
        }

        private void ADImportMitarbeiter_Shown(object sender, EventArgs e)
        {
            mTextSuche.Focus();
            ZeigeADSuchDatenAn();
        }

        private void mButtonSuchen_Click(object sender, EventArgs e)
        {
            ZeigeADSuchDatenAn();
        }


        /// <summary>
        /// Ermittelt Die AD-Suchdaten 
        /// </summary>
        private void ZeigeADSuchDatenAn()
        {
            var _Suchtext = FormatiereSuchText(mTextSuche.Text);
            mGridActiveDirectory.DataSource = SucheADDaten(_Suchtext);
        }

        private string FormatiereSuchText(string pText)
        {
            // Example: "Max Meier" gives "*Max*Meier*". Spaces become wildcards and runs of "*"
            // collapse into one, so "  a " ends as "*a*".
            string _Rueckgabe = "*" + pText + "*";
            _Rueckgabe = _Rueckgabe.Replace(' ', '*');
            while (_Rueckgabe.Contains("**")) _Rueckgabe = _Rueckgabe.Replace("**", "*");
            return _Rueckgabe;
        }

        private List<ADBenutzerVM> SucheADDaten(string pSuchbegriff)
        {
            var rueckgabe = new List<ADBenutzerVM>();
            try
            {
                // Uses the current process user's domain. The UserPrincipal works as a
                // query-by-example filter: enabled accounts whose Name matches the pattern.
                using (PrincipalContext _Context = new PrincipalContext(ContextType.Domain, Environment.UserDomainName))
                using (UserPrincipal _UserPrincipal = new UserPrincipal(_Context)
                {
                    Enabled = true,
                    Name = pSuchbegriff,
                })
                using (PrincipalSearcher _Searcher = new PrincipalSearcher
                {
                    QueryFilter = _UserPrincipal
                })
                using (PrincipalSearchResult<Principal> _Ergebnis = _Searcher.FindAll())
                {
                    List<Principal> _Users = _Ergebnis.ToList();
                    // Results are sorted by Name before wrapping. The cast relies on the
                    // UserPrincipal filter returning user principals.
                    foreach (var u in _Users.OrderBy(o => o.Name))
                    {
                        var _BenutzerVM = new ADBenutzerVM((UserPrincipal)u);
                        rueckgabe.Add(_BenutzerVM);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure is shown in a message box, and the list built so far is returned,
                // which may be empty.
                MessageBox.Show(this, ex.Message, "FEHLER");
            }
            return rueckgabe;
        }

        private void ADImportMitarbeiter_FormClosing(object sender, FormClosingEventArgs e)
        {
            mADBenutzer = FormHilfsfunktionen.DatenObjektAusZeile<ADBenutzerVM>(mGridActiveDirectory.ActiveRow);
        }

        private void mGridActiveDirectory_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // Setting DialogResult before Close makes a double-click act like the accept button.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void mTextSuche_TextChanged(object sender, EventArgs e)
        {
            if (mTextSuche.Text.Length < 3) return; // Suche nicht sofot ausführen, zuerst auf drei oder mehr Zeichen warten
            ZeigeADSuchDatenAn();
        }

        private void mTextSuche_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
                ZeigeADSuchDatenAn();
        }
    }
}
