/*
 * Sends the daily-totals mail for one user, with the job's stored file attached. The job's bytes
 * are written to the temp folder under the job's file name. Subject and body come from the
 * system's daily-totals template, with placeholders filled for this user and job.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using System;
using System.IO;
using System.Net.Mail;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    static class BcMailversandTagessummen
    {
        internal static void SendeTagessummenMail(TSZDB pDB, Guid pMitarbeiterID, MailVersand pMailVersand, GlobaleDaten pGlobaleDaten)
        {
            if (pMailVersand.Typ != MailVersandTyp.Tagessummen)
            {
                return;
            }

            TBenutzer lBenutzer = pDB.tBenutzer.Find(pMitarbeiterID);

            // The recipient comes from the report-address lookup; if it is empty, the call returns
            // before any file is written.
            string Empfänger = BcMailVersand.LiefereEmailFürBerichtVersand(lBenutzer);
            if (string.IsNullOrEmpty(Empfänger))
            {
                return;
            }

            string lPfad = System.IO.Path.GetTempPath();
            lPfad = System.IO.Path.Combine(lPfad, pMailVersand.Dateiname);
            if (File.Exists(lPfad))
            {
                File.Delete(lPfad);
            }

            File.WriteAllBytes(lPfad, pMailVersand.Dateidaten);

            string lBetreff = BcMailVersand.ErsetzePlatzhalterImMail(pGlobaleDaten.SystemEinstellungen.MailVorlageTagessummen.Betreff, lBenutzer, pMailVersand);
            string lText = BcMailVersand.ErsetzePlatzhalterImMail(pGlobaleDaten.SystemEinstellungen.MailVorlageTagessummen.Text, lBenutzer, pMailVersand);

            BcMailVersand.VersendeEinEMail(pGlobaleDaten, lBenutzer._Name, Empfänger, lBetreff, lText, new string[] { lPfad });
        }
    }
}
