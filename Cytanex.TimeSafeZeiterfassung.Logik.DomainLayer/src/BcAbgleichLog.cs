/*
 * Records sync and mail events as rows in the event table of a database context, with one row per
 * call that is saved at once. Each public method picks an event kind and passes a device, an
 * employee or text to one of two private ZeichneEreignisAuf overloads. The typed overload turns
 * device and employee into display strings, and the string overload fills the row and saves it.
 * Every row also carries a server string that is built on first use and then cached in a static
 * field. A static method deletes old rows before a cutoff taken from the settings and the clock.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Daten;
    using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
    using System;
    using System.Text;
    using static Cytanex.TimeSafeZeiterfassung.Common.Daten.TAbgleichEreignis;

    public class BcAbgleichLog : IAbgleichLog
    {
        /// <summary>
        /// Machine name plus the managed ID of the first thread that logged; it is filled on first
        /// use and from then on shared by all instances and threads, so later rows keep that first
        /// thread ID.
        /// </summary>
        private static string mServerInfo;

        public BcAbgleichLog(GlobaleDaten pGlobaleDaten)
        {
        }

        internal BcAbgleichLog()
        {
        }

        // ########################################################
        // IMPLEMENTIERUNG INTERFACE ABGLEICHLOG
        // ########################################################
        public void GeräteInitialisierung(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt)
        {
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.GeräteInitialisierung, null, pGerät, null, pZeitpunkt);
        }

        public void AbgleichWurdeGestartet(TSZDB pDB, DateTime pZeitpunkt, string pName)
        {
            // Passing default(String) as the device argument selects the string overload, so the
            // event has no employee and no device, and the service name goes into the information
            // text.
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.AbgleichGestartet, null, default(String), pName, pZeitpunkt);
        }

        public void AbgleichWurdeGestoppt(TSZDB pDB, DateTime pZeitpunkt, string pName)
        {
            // Same overload choice as the start event; BcHintergrundService writes this when its
            // loop ends.
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.AbgleichGestoppt, null, default(String), pName, pZeitpunkt);
        }

        public void AllgemeinerGeräteFehler(TSZDB pDB, IGerät pGerät, Exception pException, DateTime pZeitpunkt)
        {
            // The whole exception chain becomes the information text, and the device is converted
            // by the typed overload.
            string lInfo = ExceptionDetails(pException);
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.AllgemeinerFehler, null, pGerät, lInfo, pZeitpunkt);
        }

        public void AllgemeinerFehler(TSZDB pDB, string pInfo, Exception pException, DateTime pZeitpunkt, bool pLoggeAlsInfo = false)
        {
            // Example: info "TSZ-Mailversand" with an exception that has one inner exception gives
            // the name, a line break, then two blocks of message, stack trace and blank line.
            string lInfo = pInfo + Environment.NewLine + ExceptionDetails(pException);
            // pLoggeAlsInfo changes only the event kind; the text is the same in both cases.
            AbgleichEreignisArtWert lAbgleichArt = pLoggeAlsInfo ? AbgleichEreignisArtWert.InformativeMeldung : AbgleichEreignisArtWert.AllgemeinerFehler;
            // Passing default(IGerät) picks the typed overload, which turns the null device and
            // employee into null columns.
            ZeichneEreignisAuf(pDB, lAbgleichArt, null, default(IGerät), lInfo, pZeitpunkt);
        }

        private string ExceptionDetails(Exception pException)
        {
            Exception lException = pException;
            StringBuilder lInfo = new();
            // Walks from the outer exception inward through InnerException and appends message,
            // stack trace and an empty line for each level; a null exception gives an empty
            // string.
            while (lException is not null)
            {
                lInfo.AppendLine(lException.Message);
                lInfo.AppendLine(lException.StackTrace);
                lInfo.AppendLine();
                lException = lException.InnerException;
            }

            return lInfo.ToString();
        }

        public void GeräteUpdate(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt)
        {
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.GeräteUpdate, null, pGerät, null, pZeitpunkt);
        }

        public void MailVersendet(TSZDB pDB, string pEmpfänger, string pBetreff, string pMailServer, DateTime pZeitpunkt)
        {
            // All arguments are strings, so the string overload runs: the recipient goes into the
            // employee column, the mail server into the device column and the subject into the
            // information text.
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.MailVersandt, pEmpfänger, pMailServer, pBetreff, pZeitpunkt);
        }

        public void GeräteVerbindung(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt)
        {
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.GeräteVerbindung, null, pGerät, null, pZeitpunkt);
        }

        public void UhrUpdate(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt)
        {
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.UhrUpdate, null, pGerät, null, pZeitpunkt);
        }

        public void MitarbeiterUpdate(TSZDB pDB, IGerät pGerät, TBenutzer pBenutzer, DateTime pZeitpunkt)
        {
            // The employee and device objects both go to the typed overload, so a departed
            // employee is marked the same way as in other events.
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.MitarbeiterUpdate, pBenutzer, pGerät, null, pZeitpunkt);
        }

        public void AbgleichErfolgreichBeendet(TSZDB pDB, IGerät pGerät, string pInfo, DateTime pZeitpunkt)
        {
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.AbgleichErfolgreichBeendet, null, pGerät, pInfo, pZeitpunkt);
        }

        public void SaldoUpdate(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt)
        {
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.SaldoUpdate, null, pGerät, null, pZeitpunkt);
        }

        public void AllgemeineInformation(TSZDB pDB, IGerät pGerät, TBenutzer pMitarbeiter, DateTime pZeitpunkt, string pInformation)
        {
            // Converts employee and device here and calls the string overload directly, with the
            // same result the typed overload would give.
            ZeichneEreignisAuf(pDB, AbgleichEreignisArtWert.InformativeMeldung, BenutzerInfo(pMitarbeiter, pZeitpunkt), GeräteInfo(pGerät), pInformation, pZeitpunkt);
        }

        // ########################################################
        // EREIGNIS AUFZEICHNEN
        // ########################################################
        private static string GeräteInfo(IGerät? pGerät)
        {
            if (pGerät == null)
            {
                return null;
            }

            // Identification "0" leaves the ID out: type T at address A gives "T @ A", while ID 7
            // gives "T (7) @ A".
            if (pGerät.Identifikation == "0")
            {
                return pGerät.GeräteTyp + " @ " + pGerät.TCPAdresse;
            }
            else
            {
                return pGerät.GeräteTyp + " (" + pGerät.Identifikation + ") @ " + pGerät.TCPAdresse;
            }
        }

        private static string ServerInfo()
        {
            if (mServerInfo == null)
            {
                mServerInfo = string.Format("{0} (ID={1})", Environment.MachineName, System.Threading.Thread.CurrentThread.ManagedThreadId);
            }

            return mServerInfo;
        }

        private static string? BenutzerInfo(TBenutzer? pBenutzer, DateTime pZeitpunkt)
        {
            if (pBenutzer == null)
            {
                return null;
            }

            // An employee who has left as of the event time is marked, so name N becomes
            // "Gelöscht: N".
            if (pBenutzer.IstAusgetreten(pZeitpunkt))
            {
                return "Gelöscht: " + pBenutzer._Name;
            }
            else
            {
                return pBenutzer._Name;
            }
        }

        // ########################################################
        // EREIGNIS AUFZEICHNEN
        // ########################################################
        private static void ZeichneEreignisAuf(TSZDB pDB, AbgleichEreignisArtWert pEreignisArt, TBenutzer? pMitarbeiter, IGerät? pGerät, string? pInfo, DateTime pZeitpunkt)
        {
            ZeichneEreignisAuf(pDB, pEreignisArt, BenutzerInfo(pMitarbeiter, pZeitpunkt), GeräteInfo(pGerät), pInfo, pZeitpunkt);
        }

        private static void ZeichneEreignisAuf(TSZDB pDB, AbgleichEreignisArtWert pEreignisArt, string? pMitarbeiterInfo, string? pGeräteInfo, string? pInfo, DateTime pZeitpunkt)
        {
            // The new entity is added to the context before its fields are set, and the context is
            // saved right away, so every log call means one save.
            TAbgleichEreignis lEreignis = pDB.tAbgleichEreignis.Add(new TAbgleichEreignis());
            lEreignis.ID = Guid.NewGuid();
            lEreignis.Art = pEreignisArt;
            lEreignis.Zeitpunkt = pZeitpunkt;
            // The cached server string, so all rows written by this process show the same value.
            lEreignis.Server = ServerInfo();
            lEreignis.Mitarbeiter = pMitarbeiterInfo;
            lEreignis.Gerät = pGeräteInfo;
            lEreignis.Information = pInfo;
            pDB.Speichere();
        }

        public static void LöscheAlteEreignisse(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            // The cutoff is midnight of the current clock date minus the maximum age: 14:30 on day
            // D with 30 days gives 00:00 of D−30, and 0 days gives today's midnight.
            int lMaxAlterInTagen = pGlobaleDaten.SystemEinstellungen.AbgleichLogMaxAlterInTagen;
            DateTime lLöschZeitspanne = pGlobaleDaten.Uhr.AktuelleZeit.Date;
            lLöschZeitspanne = lLöschZeitspanne.AddDays(-1 * lMaxAlterInTagen);
            // Deleting the rows by this cutoff is done entirely by LöscheAbgleichLog.
            TSZDBEx.LöscheAbgleichLog(pDB, lLöschZeitspanne);
        }
    }
}
