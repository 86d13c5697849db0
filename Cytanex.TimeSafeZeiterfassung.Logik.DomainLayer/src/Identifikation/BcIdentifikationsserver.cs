/*
 * Runs one background polling thread that asks an RFID serial reader and then a fingerprint reader
 * for an identification feature, and reports each hit or failure through events. Server hands out
 * the single shared instance and stores the preview-handle callback. The callback must be set
 * before Starte, because the thread invokes it once when it begins. Starte creates the thread only
 * when none is alive, and Stoppe aborts it, after which the thread disposes both devices itself.
 * Read results arrive as IdentifikationGelesen and device errors as FehlerAufgetreten, both raised
 * on the polling thread.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex4.Common.Logging;
using System;
using System.Threading;
using static Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException;
using static Cytanex.TimeSafeZeiterfassung.Common.Interfaces.IIdentifikationsServer;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation
{
    public class BcIdentifikationsserver : IIdentifikationsServer
    {
        #region -- Felder --

        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Every caller of Server shares this instance, so a later Server call replaces the preview
        /// callback for all of them, though the change takes effect only at the next thread start.
        /// </summary>
        private static BcIdentifikationsserver mBcIdentifikationsserver = new BcIdentifikationsserver();

        private ErzeugeNeuesVorschauObjekt mVorschauMethode;

        /// <summary>
        /// Static so Starte and Stoppe see the same thread; it is null before the first start and
        /// after Stoppe.
        /// </summary>
        private static Thread mServerThread;

        #endregion -- Felder --

        /// <summary>
        /// Creates a fresh RFID reader for the given port, separate from the one the polling thread
        /// builds from the settings.
        /// </summary>
        public static IIdentifikationsGerät LiefereRFIDLeserServer(string pPortName)
        {
            return new IdentifikationTWN3(pPortName);
        }


        public static BcIdentifikationsserver Server(ErzeugeNeuesVorschauObjekt pVorschauMethode)
        {
            mBcIdentifikationsserver.mVorschauMethode = pVorschauMethode;
            return mBcIdentifikationsserver;
        }

        #region -- Methoden --

        private void ThreadProzedur()
        {
            mLogger.Log(Level.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + "- Startet ");
            ApplikationsEinstellungen lAppEinstellungen = ApplikationsEinstellungen.Lesen();
            // The preview handle and both devices are created once per thread run, so changed
            // settings apply only after Stoppe and Starte.
            IdentifikationFingerprint lFingerprint = new IdentifikationFingerprint((LeserTyp)lAppEinstellungen.PCLeserTyp, mVorschauMethode.Invoke());
            IdentifikationTWN3 lTWN3 = new IdentifikationTWN3(lAppEinstellungen.TWN3PortName);
            Thread.Sleep(300);

            while (true)
            {
                try
                {
                    // The RFID reader sleeps up to 200 ms when no complete card number is
                    // buffered, so one round can take well over the 10 ms pause.
                    Thread.Sleep(10);
                    EinlesenVon(lTWN3);
                    EinlesenVon(lFingerprint);
                }
                catch (ThreadAbortException)
                {
                    // Stoppe aborts the thread, and the devices are released here because only
                    // this thread holds them.
                    mLogger.Log(Level.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + "- ThreadAbort Excpetion -> Beende Thread ");
                    GerätSchliessen(lFingerprint);
                    GerätSchliessen(lTWN3);
                    break;
                }
                catch (FacException)
                {
                }
                catch (Exception ex)
                {
                    // EinlesenVon already reports device failures, so exceptions here come from
                    // event subscribers; a FacException is dropped without logging, anything else
                    // is logged, and polling continues.
                    mLogger.Log(Level.ERROR, "{1}-{0}", ex, "EXCEPTION: ", System.Reflection.MethodBase.GetCurrentMethod().Name);
                }
            }
        }

        /// <summary>
        /// Polls one device and raises IdentifikationGelesen on a hit; errors are logged with the
        /// device type and turned into FehlerAufgetreten, and any error that is not a FacException
        /// is wrapped as WATCHDOG.
        /// </summary>
        private void EinlesenVon(IIdentifikationsGerät pGerät)
        {
            object lID = null;
            try
            {
                if (pGerät.LiefereIdentifikationsMerkmal(200, out lID))
                    OnIdentifikationGelesen(lID);

            }
            catch (ThreadAbortException)
            {
                // Rethrown so the abort reaches ThreadProzedur, which closes the devices.
                throw;
            }
            catch (FacException ex)
            {
                mLogger.Log(Level.ERROR, pGerät.Typ + ": " + ex.Message);
                OnFehlerAufgetreten(new FehlerAufgetretenEventArgs(ex));
            }
            catch (Exception ex)
            {
                mLogger.Log(Level.ERROR, pGerät.Typ + ": " + ex.Message);
                OnFehlerAufgetreten(new FehlerAufgetretenEventArgs(new FacException(ExDetail.WATCHDOG, null, ex)));
            }
        }

        private static void GerätSchliessen(IIdentifikationsGerät pGerät)
        {
            if (pGerät != null)
                pGerät.Dispose();
        }

        /// <summary>
        /// Returns the employee unchanged, or null when the employee is null or has left as of
        /// pJetzt.
        /// </summary>
        private TBenutzer MitarbeiterKannSichAnmelden(TBenutzer pMitarbeiter, DateTime pJetzt)
        {
            if (pMitarbeiter == null) return null;

            if (pMitarbeiter.IstAusgetreten(pJetzt))
                return null;

            return pMitarbeiter;
        }

        #endregion -- Methoden --

        #region -- IIdentifikationsServer Implementation --
        public void Starte()
        {
            // A live thread is kept as is; a finished one is replaced by a new thread.
            if (ThreadLäuftBereits())
            {
                mLogger.Log(Level.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + "- Thread läuft bereits! ");
                return;
            }
            mServerThread = new Thread(new ThreadStart(this.ThreadProzedur));
            mServerThread.Name = System.Reflection.MethodBase.GetCurrentMethod().DeclaringType.Name;
            // Background, so the thread does not keep the process alive if Stoppe is never called.
            mServerThread.IsBackground = true;

            mServerThread.Start();
            mLogger.Log(Level.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + "- Thread wurde erzeugt ");
        }

        public void Stoppe()
        {
            if (ThreadLäuftBereits())
            {
                mServerThread.Abort();
                // Waits at most five seconds for the device cleanup in ThreadProzedur; the field
                // is cleared even if the thread is still running then.
                mServerThread.Join(5000);
                mServerThread = null;
            }
        }

        //IIdentifikationsServer Events
        #region -- IIdentifikationsServer Events --
        public event FehlerAufgetretenEventHandler<FehlerAufgetretenEventArgs> FehlerAufgetreten;
        protected virtual void OnFehlerAufgetreten(FehlerAufgetretenEventArgs pParameter)
        {
            // Copied to a local so a subscriber removed between the check and the call cannot
            // cause a null invoke.
            FehlerAufgetretenEventHandler<FehlerAufgetretenEventArgs> lEvent = FehlerAufgetreten;
            if (lEvent != null)
                lEvent.Invoke(this, pParameter);
        }

        public event IdentifikationGelesenEventHandler<IdentifikationGelesenEventArgs> IdentifikationGelesen;
        protected virtual void OnIdentifikationGelesen(object pMerkmal)
        {
            if (IdentifikationGelesen != null)
            {
                IdentifikationGelesenEventArgs lParam = new IdentifikationGelesenEventArgs();

                // With the two readers here only one is set: TWN3 yields a string, the fingerprint
                // reader a Fingerabdruck.
                lParam.Fingerabdruck = pMerkmal as Fingerabdruck;
                lParam.RFID = pMerkmal as string;

                IdentifikationGelesen.Invoke(this, lParam);
            }
        }
        #endregion -- IIdentifikationsServer Events --


        private bool ThreadLäuftBereits()
        {
            if (mServerThread == null) return false;
            return mServerThread.IsAlive;
        }
        #endregion -- IIdentifikationsServer Implementation --
    }
}
