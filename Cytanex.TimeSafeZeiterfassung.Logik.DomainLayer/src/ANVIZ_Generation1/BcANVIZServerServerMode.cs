/*
 * Runs a background poller that, on a fixed interval, walks the devices stored in the database,
 * skips those already in the shared dictionary of connected devices, and tries to reach each
 * remaining one over TCP. A reachable device is built as a G1, G2 or FaceDeep3 object from its
 * type text, its data is read, and the identification it reports is compared with the stored one.
 * Depending on that comparison the record is filled in, the device is announced through
 * NeuesGerät, or the address is moved to the matching record. The single instance comes from
 * LiefereServer, which must hand over the connected-device dictionary before Starte launches the
 * thread. The nested helper writes connection failures to the sync log at most once per interval
 * per device.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation2;
using Cytanex4.Common.Logging;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation1
{
    internal sealed class BcANVIZServerServerMode : IGeräteServer
    {
        private static readonly ILogger mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// The one shared instance; the constructor is private, so LiefereServer is the only way to
        /// reach it.
        /// </summary>
        private static BcANVIZServerServerMode mServer = new BcANVIZServerServerMode();
        /// <summary>
        /// Throttles device error entries in the sync log. A new helper is built on every poll
        /// pass, but the timestamps live in a static dictionary, so the throttle carries over from
        /// pass to pass.
        /// </summary>
        private class LoggingHelper
        {
            private int mVerbindungsfehlerLoggingIntervall;
            private IAbgleichLog mAbgleichLog;
            private IUhr mUhr;
            private TSZDB mDB;
            public LoggingHelper(IAbgleichLog pAbgleichLog, IUhr pUhr, TSZDB pDB, int pVerbindungsfehlerLoggingIntervall)
            {
                mAbgleichLog = pAbgleichLog;
                mUhr = pUhr;
                mDB = pDB;
                mVerbindungsfehlerLoggingIntervall = pVerbindungsfehlerLoggingIntervall;
            }

            /// <summary>
            /// Stamping the time before the log call means a failure inside AllgemeinerGeräteFehler
            /// still holds back further entries for this device until the interval has passed.
            /// </summary>
            internal void KommunikationFehlgeschlagen(IGerät pGerät, Exception pEx)
            {
                if (LoggingFällig(pGerät.GeräteID) == false)
                    return;

                mServerliste[pGerät.GeräteID] = DateTime.Now;

                Exception lEx = new Exception(string.Format("Verbindung zu {0}:{1} fehlgeschlagen.", pGerät.TCPAdresse, pGerät.TCPPort), pEx);
                mAbgleichLog.AllgemeinerGeräteFehler(mDB, pGerät, lEx, mUhr.AktuelleZeit);
                mServerliste[pGerät.GeräteID] = DateTime.Now;
            }

            /// <summary>
            /// An unseen id starts at DateTime.MinValue, so its first failure is always logged.
            /// Example: with an interval of 60 and a last entry at 10:00:00, nothing is logged
            /// until the clock passes 10:01:00.
            /// </summary>
            private bool LoggingFällig(Guid pID)
            {
                if (mServerliste.ContainsKey(pID) == false)
                    mServerliste.Add(pID, DateTime.MinValue);

                DateTime lNächstesLogging = mServerliste[pID].AddSeconds(mVerbindungsfehlerLoggingIntervall);
                if (DateTime.Now > lNächstesLogging)
                    return true;
                else
                    return false;
            }

            /// <summary>
            /// Same throttle as KommunikationFehlgeschlagen, but for a failed TCP test, so no inner
            /// exception is attached.
            /// </summary>
            internal void VerbindungIstFehlgeschlagen(IGerät pGerät)
            {
                if (LoggingFällig(pGerät.GeräteID) == false)
                    return;

                Exception lEx = new Exception(string.Format("Verbindung zu {0}:{1} fehlgeschlagen.", pGerät.TCPAdresse, pGerät.TCPPort));
                mAbgleichLog.AllgemeinerGeräteFehler(mDB, pGerät, lEx, mUhr.AktuelleZeit);
                mServerliste[pGerät.GeräteID] = DateTime.Now;
            }

            private static Dictionary<Guid, DateTime> mServerliste = new Dictionary<Guid, DateTime>();
        }

        private BcANVIZServerServerMode()
        {
            mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + "- Neue Instanz erzeugt. ");
        }

        #region IGeräteServer Members

        /// <summary>
        /// Each call replaces the dictionary on the shared instance. Later lookups in
        /// SucheVerbundenesGeräte read whatever was handed over last.
        /// </summary>
        internal static IGeräteServer LiefereServer(ref Dictionary<Guid, IGerät> pVerbundeneGeräte)
        {
            mServer.mVerbundeneGeräte = pVerbundeneGeräte;
            return mServer;
        }

        private static void MServer_NeuesGerät(IGeräteServer pQuelle, IGerät pGerät)
        {
        }

        /// <summary>
        /// A second call while the thread exists does nothing. The thread is a background thread,
        /// so it does not keep the process alive.
        /// </summary>
        public void Starte()
        {
            if (mServerThread != null)
                return;

            mServerThread = new Thread(mServer.GerätePoller);
            mServerThread.Name = MethodBase.GetCurrentMethod().DeclaringType.FullName;
            mServerThread.IsBackground = true;
            mServerThread.Start();
        }

        /// <summary>
        /// Subscribers are cleared first so that no NeuesGerät event reaches them while shutting
        /// down. Abort raises ThreadAbortException inside GerätePoller. Join waits at most 5000 ms.
        /// Resetting the field lets Starte create a new thread later.
        /// </summary>
        public void Stoppe()
        {
            NeuesGerät = null;
            if (mServerThread == null)
                return;
            mServerThread.Abort();
            mServerThread.Join(5000);
            mServerThread = null;
        }

        public event NeuesGerätEventHandler NeuesGerät;

        /// <summary>
        /// Runs on the poller thread, so handlers are called from that thread and not from the
        /// caller of Starte.
        /// </summary>
        private void OnNeuesGerät(IGerät pGerät)
        {
            if (NeuesGerät != null)
                NeuesGerät(this, pGerät);
        }

        private Thread mServerThread;
        private Dictionary<Guid, IGerät> mVerbundeneGeräte;

        private void GerätePoller()
        {
            // Read only once, so later changes to the polling time or the default keep-connection
            // flag do not reach this thread until it is restarted.
            ApplikationsEinstellungen lES = ApplikationsEinstellungen.Lesen();

            while (true)
            {
                try
                {
                    int handleCount = Process.GetCurrentProcess().HandleCount;
                    mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + " Anzahl Handles: " + handleCount.ToString());

                    // Global data and the database context are created anew on every pass and
                    // disposed at its end.
                    GlobaleDaten lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);

                    using (TSZDB lDB = lGlobaleDaten.NeueTSZDBZumÄndern)
                    {
                        IAbgleichLog lAbgleichLog = FacService.LiefereAbgleichLog(lGlobaleDaten);
                        LoggingHelper lLoggingHelper = new LoggingHelper(lAbgleichLog, lGlobaleDaten.Uhr, lDB, lGlobaleDaten.SystemEinstellungen.GeräteAbgleichIntervall);

                        foreach (TGerät lG in lDB.SucheGeräte(false, null, null, null))
                        {
                            // Devices already in the shared dictionary are skipped, so only
                            // unconnected ones are probed.
                            IGerät lGerät = SucheVerbundenesGeräte(lG.Id);
                            if (lGerät != null)
                                continue;       // gerät ist bereits verbunden und wird nicht geprüft!
                            
                            TSZDBEx.Aktualisiere(lDB, lG);

                            // Returns null for an empty address, an address marked with a leading
                            // "?", a name that cannot be resolved, or one with no IPv4 address.
                            IPAddress lAdresse = BestimmeAdresse(lG.TCPAdresse);
                            if (lAdresse == null)
                                continue;

                            // The type text chooses the implementation. Any other text skips the
                            // device without a log entry. A missing keep-connection flag falls
                            // back to the application setting.
                            switch (lG.GeraeteTyp)
                            {
                                case "G1: TS-100 / TS-200":
                                case "TS-5":
                                    lGerät = new BcAnvizGerätG1(lAdresse, lG.TCPPort.GetValueOrDefault(0), lG.GeraeteTyp, lG.TCPVerbindungStehenLassen.GetValueOrDefault(lES.TS200CVerbindungStehenLassen));
                                    break;
                                case "G2: TS-100 / TS-200":
                                case "TS-350":
                                    lGerät = new BcAnvizGerätG2(lAdresse, lG.TCPPort.GetValueOrDefault(0), lG.GeraeteTyp, lG.TCPVerbindungStehenLassen.GetValueOrDefault(lES.TS200CVerbindungStehenLassen));
                                    break;
                                case "TS-400":
                                    lGerät = new BcAnvizFaceDeep3(lAdresse, lG.TCPPort.GetValueOrDefault(0), lG.GeraeteTyp, lG.TCPVerbindungStehenLassen.GetValueOrDefault(lES.TS200CVerbindungStehenLassen));
                                    break;
                                default:
                                    continue;
                            }

                            // The database id comes first: the connection errors below are
                            // throttled per device id.
                            lGerät.GeräteID = lG.Id;

                            // A record without a port fails here. The 0 used as the default port
                            // above therefore never gets this far.
                            if (TesteVerbindung(lAdresse, lG.TCPPort) == false)
                            {
                                lLoggingHelper.VerbindungIstFehlgeschlagen(lGerät);
                                continue;
                            }

                            try
                            {
                                // The identification, volume and closing time copied below are
                                // read from lGerät after this call.
                                lGerät.GeräteDatenLesen();
                            }
                            catch (Exception e)
                            {
                                // An exception from reading ends work on this device for the pass
                                // only; the loop moves on to the next record.
                                lLoggingHelper.KommunikationFehlgeschlagen(lGerät, e);
                                handleCount = Process.GetCurrentProcess().HandleCount;
                                mLogger.Log(Level.Debug, " Gerätedaten können nicht gelesen werden!! Handles: " + handleCount.ToString());
                                continue;
                            }

                            //bei neu angelegten Geräten ist kein Eintrag in der DB vorhanden, wird nachgetragen
                            if (String.IsNullOrWhiteSpace(lG.Identifikation) == true)
                            {
                                TSZDBEx.Aktualisiere(lDB, lG);
                                lG.Identifikation = lGerät.Identifikation;
                                lG.Lautstaerke = lGerät.Lautstärke;
                                lG.Schliesszeit = lGerät.Schliesszeit;
                                lDB.Speichere();
                                OnNeuesGerät(lGerät);
                            }
                            else if (lGerät.Identifikation.Equals(lG.Identifikation))
                            {
                                // The stored identification matches the device's, so it is only
                                // announced; nothing is saved.
                                OnNeuesGerät(lGerät);
                            }
                            else
                            {
                                // IP-Adresse ändern 
                                TGerät lG2 = lDB.SucheGeräte(null, null, lGerät.GeräteTyp, lGerät.Identifikation).FirstOrDefault();
                                Exception lAllgemeinerFehler;

                                if (lG2 == null)
                                {
                                    lAllgemeinerFehler = new Exception("An der Adresse " + lG.TCPAdresse + " wurde ein unbekanntes Gerät mit der ID " +  lGerät.Identifikation + " entdeckt.");
                                }
                                else
                                {
                                    lG2.TCPAdresse = lG.TCPAdresse;
                                    lG2.TCPPort = lG.TCPPort;
                                    lG2.Ausblenden = false;

                                    lAllgemeinerFehler = new Exception("An der Adresse " + lG.TCPAdresse + " wurde das Gerät " + lG.Identifikation + " erwartet, aber " + lGerät.Identifikation + " entdeckt. Die IP-Adressen wurden angepasst.");
                                }

                                // Einstellungen als ungültig markieren:
                                lAbgleichLog.AllgemeinerFehler(lDB, "TS-200 Server", lAllgemeinerFehler, lGlobaleDaten.Uhr.AktuelleZeit, false);
                                // Adresse der alten Geräteeinstellung ändern, sodass das neue Gerät nicht wiederholt gefunden wird:
                                lG.TCPAdresse = "?" + lG.TCPAdresse;
                                // The leading "?" makes BestimmeAdresse return null for the old
                                // record on later passes, so it is not probed again. No NeuesGerät
                                // event is raised in this branch.
                                lDB.Speichere();
                            }
                        }
                    }
                    handleCount = Process.GetCurrentProcess().HandleCount;
                    mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + " Anzahl Handles: " + handleCount.ToString());

                    ThreadFunktionen.Warte(lES.AbgleichPollingZeit);
                }
                catch (ThreadAbortException)
                {
                    // The runtime raises ThreadAbortException again at the end of this catch block
                    // unless ResetAbort is called, so the while loop ends here.
                    mLogger.Log(Level.Debug, MethodInfo.GetCurrentMethod().Name + "- ThreadAbortException -> beende Server ");
                    // Suchschleife beenden!
                }
                catch (Exception ex)
                {
                    // Any other exception ends the current pass, including the rest of its device
                    // loop. The wait keeps a lasting failure from looping without pause.
                    mLogger.Log(Level.Warn, MethodInfo.GetCurrentMethod().Name + "- Exception ", ex);
                    ThreadFunktionen.Warte(lES.AbgleichPollingZeit);
                }
            }
        }

        private IGerät SucheVerbundenesGeräte(Guid pID)
        {
            // Locks the dictionary's SyncRoot, so the lookup is serialised with any other code
            // that locks the same object.
            lock (((ICollection)mVerbundeneGeräte).SyncRoot)
            {
                if (mVerbundeneGeräte.ContainsKey(pID))
                    return mVerbundeneGeräte[pID];
            }
            return null;
        }

        /// <summary>
        /// Reused across tests. After a successful connect it is closed and replaced, since a
        /// closed client cannot connect again.
        /// </summary>
        private TcpClient lTestverbindung = new TcpClient();

        private IPAddress BestimmeAdresse(string pTCPAdresse)
        {
            if (String.IsNullOrWhiteSpace(pTCPAdresse))
                return null;

            if (pTCPAdresse.StartsWith("?"))
                return null;

            try
            {
                // Accepts both a literal IP and a host name. The first IPv4 address wins and IPv6
                // results are ignored.
                foreach (IPAddress address in Dns.GetHostAddresses(pTCPAdresse))
                {
                    if (address.AddressFamily == AddressFamily.InterNetwork)
                    {
                        return address;
                    }
                }
                return null;
            }
            catch (SocketException)
            {
                // Only resolution errors are caught here; other exceptions reach the catch in
                // GerätePoller.
                return null;
            }
        }

        private bool TesteVerbindung(IPAddress pAdresse, int? pPort)
        {
            if (pPort == null)
                return false;

            if (pAdresse == null)
                return false;

            IPEndPoint lIPEnd = new IPEndPoint(pAdresse, pPort.Value);
            try
            {
                // Connect blocks until the connection is made or the socket gives up, which delays
                // the whole poll pass for an unreachable device.
                lTestverbindung.Connect(lIPEnd);
            }
            catch (SocketException)
            {
                //Gerät ist nicht verfügbar
            }
            catch (Exception)
            {
                // A failure other than SocketException replaces the client, so the next test
                // starts from a fresh one.
                lTestverbindung = new TcpClient();
            }

            if (lTestverbindung.Connected == false)
                return false;

            lTestverbindung.Close();
            lTestverbindung = new TcpClient();
            return true;
        }

        #endregion IGeräteServer Members
    }
}
