/*
 * Wraps a PC fingerprint reader of the configured type so the polling loop can treat it like the
 * RFID device. The reader is created and opened lazily on the first poll and again after any
 * failure. A poll that cannot create or open it just returns false, so the next poll retries. A
 * read error closes the reader and is rethrown, leaving the reporting to the caller.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.PCLeser;
using Cytanex4.Common.Logging;
using System;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation
{
    class IdentifikationFingerprint : IIdentifikationsGerät
    {
        #region -- IIdentifikationsGerät Implementation --
        #region --Felder--

        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        protected IntPtr mVorschauHandle;
        private LeserTyp mLeserTyp;
        private IPCLeser mLeser;

        #endregion --Felder--

        internal IdentifikationFingerprint(LeserTyp pLeserTyp, IntPtr pVorschauHandle)
        {
            mVorschauHandle = pVorschauHandle;
            mLeserTyp = pLeserTyp;
        }
        #region -- Methoden --
        public string Typ
        {
            get
            {
                // Empty while no reader is open, for example before the first poll or after a
                // failure.
                if (mLeser == null)
                    return string.Empty;
                return mLeser.Typ.ToString();
            }
        }

        /// <summary>
        /// True only after a successful lazy open; unlike the RFID device, reading it never opens
        /// the reader.
        /// </summary>
        public bool LeserAngeschlossen { get { return mLeser != null; } }

        public bool LiefereIdentifikationsMerkmal(Int32 pTimeoutInMillisekunden, out object pIdentifikationsmerkmal)
        {
            pIdentifikationsmerkmal = null;

            if (mLeser == null)
            {
                // A null result from the factory means no reader of this type; nothing is cached,
                // so every poll asks again.
                mLeser = BcPCLeser.LieferePCLeser(mLeserTyp, mVorschauHandle);
                if (mLeser == null)
                    return false;

                if (!mLeser.Öffnen(mVorschauHandle))
                {
                    DeaktiviereLeser();
                    return false;
                }
            }
            try
            {
                string lWatchdogMessage;
                // Null means no finger within the timeout, which counts as a normal miss rather
                // than an error.
                Fingerabdruck lFingerabdruck = mLeser.LeseAbdruck(out lWatchdogMessage, pTimeoutInMillisekunden);
                if (lFingerabdruck == null)
                    return false;

                pIdentifikationsmerkmal = lFingerabdruck;
                return true;
            }
            catch (Exception ex)
            {
                mLogger.Log(Level.WARNING, System.Reflection.MethodBase.GetCurrentMethod().Name + " - Exception: " + ex.Message);
                // Dropping the reader forces a fresh create-and-open on the next poll.
                DeaktiviereLeser();
                throw;
            }
        }

        private void DeaktiviereLeser()
        {
            if (mLeser != null)
            {
                mLeser.Schliessen();
                mLeser = null;
            }
        }

        public void Dispose()
        {
            if (mLeser != null)
            {
                mLeser.Schliessen();
                mLeser = null;
            }
        }
        #endregion -- Methoden --
        #endregion -- IIdentifikationsGerät Implementation --
    }
}
