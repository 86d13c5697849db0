/*
 * Sends a plain test mail to one user's own address, naming the mail job's creator in the body.
 * Jobs that are not of the test type are ignored.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
	static class BcMailVersandTEST
	{
        public static void SendeTestMail(TSZDB pDB, Guid pMitarbeiterID, MailVersand pMailVersand, GlobaleDaten pGlobaleDaten)
		{
            if (pMailVersand.Typ != MailVersandTyp.TEST)
            {
                return;
            }

            TBenutzer lBenutzer = pDB.tBenutzer.Find(pMitarbeiterID);

            // A user with no e-mail address ends the call quietly, without an error.
            if (string.IsNullOrEmpty(lBenutzer.EMailAdresse))
            {
                return;
            }

            string lBetreff = "TimeSafe Testmail";
            string lText = "TimeSafe Testmail gesendet von" + Environment.NewLine + pMailVersand.Ersteller;

            BcMailVersand.VersendeEinEMail(pGlobaleDaten, lBenutzer._Name, lBenutzer.EMailAdresse, lBetreff, lText);

        }
	}
}
