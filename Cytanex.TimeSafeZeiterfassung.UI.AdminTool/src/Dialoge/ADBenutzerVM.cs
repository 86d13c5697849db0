/*
 * Wraps one user found in a directory search so that a grid can bind to the user's name, mail,
 * logon and phone fields. It also copies those fields onto an employee record. Every property
 * reads the wrapped principal on each access, so nothing is cached.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System.DirectoryServices.AccountManagement;

namespace Cytanex.TimeSafeZeiterfassung.UI.AdminTool.Dialoge
{
    /// <summary>
    /// ViewModel für einen Benutzer, der im AD gefunden wurde
    /// </summary>
	public class ADBenutzerVM
    {
        /// <summary>
        /// The wrapped principal. Every property dereferences it, so it must not be null.
        /// </summary>
        private UserPrincipal mADBenutzer = null;
        /*==========================================================================
		 * Konstruktor
		 *==========================================================================*/
        public ADBenutzerVM(UserPrincipal pPrincipal) 
        {
            mADBenutzer = pPrincipal;
        }


        /*==========================================================================
		 * Properties
		 *==========================================================================*/
        public string Vorname { get { return mADBenutzer.GivenName; } }
        public string Nachname { get { return mADBenutzer.Surname; } }
        public string Email { get { return mADBenutzer.EmailAddress; } }
        public string Anmeldename_UPN { get { return mADBenutzer.UserPrincipalName; } }
        /// <summary>
        /// The prefix is the domain of the current process user, not the principal's own domain.
        /// For example, domain "ABC" and account "mmeier" give "ABC\mmeier".
        /// </summary>
        public string Anmeldename_SAM { get { return System.Environment.UserDomainName + @"\" + mADBenutzer.SamAccountName; } }
        public string Rufnummer { get { return mADBenutzer.VoiceTelephoneNumber; } }

        /*==========================================================================
		 * Methoden
		 *==========================================================================*/

        internal void SpeichereDatenInMitarbeiter(TBenutzer pMitarbeiter)
        {
            pMitarbeiter.Vorname = Vorname;
            pMitarbeiter.Nachname = Nachname;
            pMitarbeiter.EMailAdresse = Email;
            // The web user name gets the domain-qualified SAM form, not the UPN.
            pMitarbeiter.WebBenutzerName = Anmeldename_SAM;
            pMitarbeiter.TelefonDirekt = Rufnummer;
        }
    }
}
