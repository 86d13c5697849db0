/*
 * Runs a callback over and over on a named background thread that the constructor starts at once.
 * Each pass builds fresh global data and a fresh sync log from the application directory, runs the
 * callback, then sleeps for the configured interval. An error is written to the sync log and
 * followed by a one-minute pause. A thread abort, raised by Stoppe, ends the loop after the stop
 * event is logged.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    using Cytanex.TimeSafeZeiterfassung.Common;
    using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
    using Cytanex4.Common.Logging;
    using System;
    using System.Reflection;
    using System.Threading;

    public class BcHintergrundService : IDisposable
    {
        private Thread? mServerThread;
        private string mName;
        private Action<GlobaleDaten, IAbgleichLog> mEndlosFunktion;
        /// <summary>
        /// Seconds between passes, multiplied by 1000 for the wait: 60 gives 60000 ms.
        /// </summary>
        private int mWiederholungsintervallInSek;
        private ILogger mLogger;

        public BcHintergrundService(string pName, Action<GlobaleDaten, IAbgleichLog> pEndlosFunktion, int pWiederholungsintervallInSek)
        {
            mName = pName;
            mEndlosFunktion = pEndlosFunktion;
            mWiederholungsintervallInSek = pWiederholungsintervallInSek;

            mLogger = LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType!);

            Starte();
        }

        private void Starte()
        {
            // A running thread is left alone; a finished one is cleared through Stoppe before a
            // new thread is created.
            if (mServerThread?.IsAlive == true)
            {
                return;
            }

            if (mServerThread is not null)
            {
                Stoppe();
            }

            mServerThread = new Thread(ThreadProzedur);
            mServerThread.Name = mName;
            // Background thread, so it does not keep the process alive on exit.
            mServerThread.IsBackground = true;
            mServerThread.Start();
        }

        public void Stoppe()
        {
            if (mServerThread is not null)
            {
                mServerThread.Abort();
                // Waits at most ten seconds for the thread to end, and the reference is dropped in
                // either case.
                mServerThread.Join(10000);
            }

            mServerThread = null;
        }

        private void ThreadProzedur()
        {
            mLogger.Log(Level.ALL, mName + " - Start");
            GlobaleDaten lGlobaleDaten;
            BcAbgleichLog lAbgleichLog;
            try
            {
                lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
                lAbgleichLog = new BcAbgleichLog(lGlobaleDaten);
                lAbgleichLog.AbgleichWurdeGestartet(lGlobaleDaten.NeueTSZDBZumÄndern, lGlobaleDaten.Uhr.AktuelleZeit, mName);
            }
            // A stop during the start ends the thread before the loop; the abort may arrive wrapped, as below.
            catch (Exception lException) when (lException.GetBaseException() is ThreadAbortException)
            {
                mLogger.Log(Level.ALL, mName + " - Thread-Abort >> Beende Abgleich", lException);
                return;
            }

            // Five-second pause between the start event and the first pass.
            ThreadFunktionen.Warte(5 * 1000);

            while (true)
            {
                try
                {
                    mLogger.Log(Level.ALL, mName + " - Durchlaufstart");
                    // Rebuilt on every pass, so changed settings take effect in the next pass.
                    lGlobaleDaten = BcSystemeinstellungen.ErzeugeGlobaleDaten(AssemblyInfo.AnwendungsVerzeichnis);
                    lAbgleichLog = new BcAbgleichLog(lGlobaleDaten);

                    mEndlosFunktion(lGlobaleDaten, lAbgleichLog);

                    // The wait sits inside the try block: a pass that throws skips it and uses the
                    // one-minute pause below instead.
                    ThreadFunktionen.Warte(mWiederholungsintervallInSek * 1000);
                }
                catch (Exception lException)
                {
                    mLogger.Log(Level.ALL, mName + " - Exception", lException);
                    if (lException.GetBaseException() is ThreadAbortException)
                    {
                        mLogger.Log(Level.ALL, mName + " - Thread-Abort >> Beende Abgleich");
                        // The stop event uses the data objects of the last pass.
                        lAbgleichLog.AbgleichWurdeGestoppt(lGlobaleDaten.NeueTSZDBZumÄndern, lGlobaleDaten.Uhr.AktuelleZeit, mName);
                        break;
                    }
                    else
                    {
                        // A failure while logging is caught, so the loop goes on even when the
                        // database cannot be written.
                        try
                        {
                            mLogger.Log(Level.WARN, mName + " - Unerwartete Exception");
                            lAbgleichLog.AllgemeinerFehler(lGlobaleDaten.NeueTSZDBZumÄndern, mName, lException, lGlobaleDaten.Uhr.AktuelleZeit);
                        }
                        catch (Exception lException2)
                        {
                            mLogger.Log(Level.ALL, mName + " - Exception beim Loggen", lException2);
                        }

                        // One-minute pause after an error, whatever the configured interval is.
                        ThreadFunktionen.Warte(60 * 1000);
                    }
                }
            }
        }

        public void Dispose()
        {
            this.Stoppe();
        }
    }
}
