/*
 * Sends e-mails directly and through per-employee queues. VersendeEinEMail chooses the transport
 * from the system settings and logs each sent mail. VersendeTestAn, VersendeTagessummenAn and
 * VersendePlanungAn only append a MailVersand entry to the employee's list.
 * VersendeMitarbeiterMails later works through those lists for active employees, hands each entry
 * to the type-specific senders, empties the lists and saves once. ErsetzePlatzhalterImMail fills
 * the templates the senders use.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.SystemEinstellungen;
using System;
using System.Net.Mail;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    public static class BcMailVersand
    {
        /// <summary>
        /// An empty address returns without sending or logging. A transport value without a case
        /// throws ApplicationException, and the log entry is written only after the transport call
        /// returns without an exception.
        /// </summary>
        public static void VersendeEinEMail(GlobaleDaten pGlobaleDaten, string pEmpfängerName, string pEmpfängerMailadresse, string pBetreff, string pText, params string[] pDateinamenAnhang)
        {
            if (string.IsNullOrEmpty(pEmpfängerMailadresse))
            {
                return;
            }

            switch (pGlobaleDaten.SystemEinstellungen.MailversandÜber)
            {
                case SystemEinstellungen.MailversandÜberWerte.MicrosoftGraph:
                    BcMailM365.VersendeEinEMailMSGraph(pGlobaleDaten, pEmpfängerName, pEmpfängerMailadresse, pBetreff, pText, pDateinamenAnhang);
                    break;
                case SystemEinstellungen.MailversandÜberWerte.STMP:
                    BcMail.VersendeEinEMailPerSTMP(pGlobaleDaten, pEmpfängerName, pEmpfängerMailadresse, pBetreff, pText, pDateinamenAnhang);
                    break;
                default:
                    throw new ApplicationException();
            }

            BcAbgleichLog lBcAbgleichLog = new BcAbgleichLog(pGlobaleDaten);
            // The recipient is logged as "Name <address>" through the context from
            // NeueTSZDBZumÄndern, together with the configured mail server.
            lBcAbgleichLog.MailVersendet(pGlobaleDaten.NeueTSZDBZumÄndern, $"{pEmpfängerName} <{pEmpfängerMailadresse}>", pBetreff, pGlobaleDaten.SystemEinstellungen.MailServer, pGlobaleDaten.Uhr.AktuelleZeit);
            }

        /// <summary>
        /// Sends to the employee's EMailAdresse, with no attachments.
        /// </summary>
        internal static void VersendeEinEMail(GlobaleDaten pGlobaleDaten, TBenutzer pEmpfänger, string pBetreff, string pText)
        {
            VersendeEinEMail(pGlobaleDaten, pEmpfänger._Name, pEmpfänger.EMailAdresse, pBetreff, pText);
        }

        public static void VersendeTestAn(TSZDB pDB, Guid pMitarbeiterID, string pErsteller)
        {
            TBenutzer lMitarbeiter = pDB.tBenutzer.Find(pMitarbeiterID);

            // The test mail is queued only when emailadresseDB is set; the mail itself is sent
            // later by VersendeMitarbeiterMails.
            if (string.IsNullOrEmpty(lMitarbeiter.emailadresseDB))
            {
                return;
            }

            MailVersand lMailversand = new MailVersand(MailVersandTyp.Test, pErsteller);
            lMitarbeiter.Ergänze_MailVersandListe(lMailversand);
        }

        public static void VersendeTagessummenAn(TSZDB pDB, Guid pMitarbeiterID, DateTime pVon, DateTime pBis, string pPDFDatei, byte[] pPDFDaten, GlobaleDaten pGlobaleDaten)
        {
            TBenutzer lMitarbeiter = pDB.tBenutzer.Find(pMitarbeiterID);

            // Unlike the planning and test queues, this check uses the report address, which may
            // be the private one.
            if (string.IsNullOrEmpty(LiefereEmailFürBerichtVersand(lMitarbeiter)))
            {
                return;
            }

            // Ersteller is null when no employee is logged in.
            MailVersand lMailversand = new MailVersand(MailVersandTyp.Tagessummen, pGlobaleDaten.AngemeldeterMitarbeiter?._Name)
            {
                Von = pVon,
                Bis = pBis,
                Dateiname = pPDFDatei,
                Dateidaten = pPDFDaten
            };
            lMitarbeiter.Ergänze_MailVersandListe(lMailversand);
        }

        /// <param name="pMitarbeiter">Ggf. wird das private Mailadresse zurückgegeben</param>
        public static string LiefereEmailFürBerichtVersand(TBenutzer pMitarbeiter)
        {
            // When the private-mail flag is set, the private address is returned even if it is
            // empty, with no fallback to emailadresseDB.
            if (pMitarbeiter.mPrivateMailVerwenden)
            {
                return pMitarbeiter.EMailPrivat;
            }
            return pMitarbeiter.emailadresseDB;
        }

        public static void VersendePlanungAn(TSZDB pDB, Guid pMitarbeiterID, DateTime pVon, DateTime pBis, string pPDFDatei, byte[] pPDFDaten, GlobaleDaten pGlobaleDaten)
        {
            TBenutzer lMitarbeiter = pDB.tBenutzer.Find(pMitarbeiterID);

            if (string.IsNullOrEmpty(lMitarbeiter.emailadresseDB))
            {
                return;
            }

            MailVersand lMailversand = new MailVersand(MailVersandTyp.Planung, pGlobaleDaten.AngemeldeterMitarbeiter?._Name)
            {
                Von = pVon,
                Bis = pBis,
                Dateiname = pPDFDatei,
                Dateidaten = pPDFDaten
            };
            lMitarbeiter.Ergänze_MailVersandListe(lMailversand);
        }

        /// <summary>
        /// Works through only active employees. An exception stops the remaining entries of that
        /// employee, is logged as a general error, and does not stop the other employees.
        /// </summary>
        public static void VersendeMitarbeiterMails(TSZDB pDB, GlobaleDaten pGlobaleDaten, IAbgleichLog pAbgleichLog)
        {
            foreach (TBenutzer lBenutzer in pDB.SucheMitarbeiter(pAktiv: true))
            {
                try
                {
                    VersendeMails(pDB, pGlobaleDaten, lBenutzer);

                    // The list is replaced after success and after failure alike, so failed
                    // entries are dropped, not retried; the single Speichere after the loop writes
                    // all emptied lists.
                    lBenutzer.MailVersandListe = new MailVersandListe();
                }
                catch (Exception ex)
                {
                    Exception lAllgemeinerfehler = new Exception("Mailversand fehlgeschlagen", ex);
                    pAbgleichLog.AllgemeinerFehler(pDB, pGlobaleDaten.SystemEinstellungen.MailServer, lAllgemeinerfehler, pGlobaleDaten.Uhr.AktuelleZeit, false);
                    
                    lBenutzer.MailVersandListe = new MailVersandListe();
                }
            }
            pDB.Speichere();
        }

        private static void VersendeMails(TSZDB pDB, GlobaleDaten pGlobaleDaten, TBenutzer pMitarbeiter)
        {
            // Each entry goes to all three senders; the planning sender returns at once for
            // entries of any other type.
            foreach (MailVersand lMailversand in pMitarbeiter.MailVersandListe)
            {
                BcMailVersandPlanung.SendePlanungsMail(pDB, pMitarbeiter.Id, lMailversand, pGlobaleDaten);

                BcMailversandTagessummen.SendeTagessummenMail(pDB, pMitarbeiter.Id, lMailversand, pGlobaleDaten);

                BcMailVersandTEST.SendeTestMail(pDB, pMitarbeiter.Id, lMailversand, pGlobaleDaten);
            }
        }

        public static string ErsetzePlatzhalterImMail(string pVorlage, TBenutzer pMitarbeiter, MailVersand pMailversand)
        {
            // Replacements are chained: each one works on the text left by the previous one, and
            // the period dates use the short date format "d" of the current culture.
            string lText = pVorlage;
            
            // Each name of the enum values is treated as a placeholder in braces, e.g. {Mitarbeiter}
            // or its alias {MitarbeiterName}. A new enum value without a case here throws
            // NotImplementedException.
            foreach (SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen lWert in Enum.GetValues(typeof(SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen)))
            {
                switch (lWert)
                {
                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen.MitarbeiterName:
                        lText = BcAntrag.ErsetzeEinenPlatzhalter(lText, lWert, pMitarbeiter._Name);
                        break;
                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen.PeriodeVom:
                        lText = BcAntrag.ErsetzeEinenPlatzhalter(lText, lWert, pMailversand.Von.ToString("d"));
                        break;
                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen.PeriodeBis:
                        lText = BcAntrag.ErsetzeEinenPlatzhalter(lText, lWert, pMailversand.Bis.ToString("d"));
                        break;
                    case SystemEinstellungen.MailVorlage.PlatzhalteWerteTagessummen.Ersteller:
                        lText = BcAntrag.ErsetzeEinenPlatzhalter(lText, lWert, pMailversand.Ersteller);
                        break;
                    default:
                        throw new NotImplementedException();
                }
            }

            return lText;
        }


        /// <summary>
        /// Clears the certificate and its fingerprint together; saving the settings is left to the
        /// caller.
        /// </summary>
        public static void LöscheZertifikat(SystemEinstellungen pSystemEinstellungen)
        {
            pSystemEinstellungen.MailversandZertifikat = null;
            pSystemEinstellungen.MailversandZertifikatFingerabdruck = null;
        }
    }
}
