/*
 * Sends one queued planning mail and returns at once for every other mail type or when the
 * employee has no EMailAdresse. The PDF bytes are written to a file in the temporary folder under
 * the entry's file name. The subject and text are filled from the planning template, and the mail
 * goes out with that file attached through BcMailVersand.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System;
using System.IO;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    internal static class BcMailVersandPlanung
    {
        internal static void SendePlanungsMail(TSZDB pDB, Guid pMitarbeiterID, MailVersand pMailVersand, GlobaleDaten pGlobaleDaten)
        {
            if (pMailVersand.Typ != MailVersandTyp.Planung)
            {
                return;
            }

            TBenutzer lMitarbeiter = pDB.tBenutzer.Find(pMitarbeiterID);

            // This check uses EMailAdresse, while VersendePlanungAn queued the entry after
            // checking emailadresseDB.
            if (string.IsNullOrEmpty(lMitarbeiter.EMailAdresse))
            {
                return;
            }

            string lTempTestdatei = Path.GetTempPath();
            lTempTestdatei = Path.Combine(lTempTestdatei, pMailVersand.Dateiname);
            // An existing file with the same name is deleted first, so the attachment always holds
            // this entry's bytes.
            if (File.Exists(lTempTestdatei))
            {
                File.Delete(lTempTestdatei);
            }

            File.WriteAllBytes(lTempTestdatei, pMailVersand.Dateidaten);
            string lBetreff = BcMailVersand.ErsetzePlatzhalterImMail(pGlobaleDaten.SystemEinstellungen.MailVorlagePlanung.Betreff, lMitarbeiter, pMailVersand);
            string lText = BcMailVersand.ErsetzePlatzhalterImMail(pGlobaleDaten.SystemEinstellungen.MailVorlagePlanung.Text, lMitarbeiter, pMailVersand);

            BcMailVersand.VersendeEinEMail(pGlobaleDaten,  lMitarbeiter._Name, lMitarbeiter.EMailAdresse, lBetreff, lText, lTempTestdatei);
        }
    }
}
