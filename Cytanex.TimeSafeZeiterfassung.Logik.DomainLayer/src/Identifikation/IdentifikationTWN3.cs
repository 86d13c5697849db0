/*
 * Reads RFID card numbers from a TWN3 reader on a named serial port and returns them as decimal
 * strings. The port is opened on demand in every poll and probed with a write to detect a vanished
 * device, in which case it is reopened on a following poll. Incoming characters are buffered
 * across polls until a carriage return ends a record, and only the last eight hex digits of that
 * record are converted. A poll checks the buffer, waits the timeout once if nothing is complete,
 * then checks again.
 */
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;
using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;
using Cytanex4.Common.Logging;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO.Ports;
using System.Threading;
using static Cytanex.TimeSafeZeiterfassung.Common.Exceptions.FacException;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Identifikation
{
    class IdentifikationTWN3 : IIdentifikationsGerät
    {
        #region -- IIdentifikationsGerät Implementation --
        #region --Felder--

        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private SerialPort mSeriellerPort;
        private string mPuffer;
        /// <summary>
        /// Record terminator; every occurrence is removed before the number is parsed.
        /// </summary>
        private string mEndeZeichen = '\r'.ToString();
        private string mPortName;

        #endregion --Felder--

        public IdentifikationTWN3(string pPortName)
        {
            mPortName = pPortName;
        }

        #region -- Properties --
        public string Typ
        {
            get
            {
                return ("TS-03");
            }
        }

        /// <summary>
        /// Reading this property opens the port as a side effect when the port is listed but not
        /// yet open.
        /// </summary>
        public bool LeserAngeschlossen { get { return PortÖffnen(mPortName); } }
        #endregion -- Properties --

        #region -- Methoden --
        /// <summary>
        /// pTimeout is used as one plain sleep between two buffer checks, not as a serial read
        /// timeout, so a miss blocks for about pTimeout.
        /// </summary>
        public bool LiefereIdentifikationsMerkmal(int pTimeout, out object pID)
        {
            pID = null;
            bool ok = PortÖffnen(mPortName);
            if (!ok)
                return false;

            string lID = LeseID();
            if (string.IsNullOrEmpty(lID))
            {
                Thread.Sleep(pTimeout);

                lID = LeseID();
                if (string.IsNullOrEmpty(lID))
                    return (false);
            }
            pID = lID;
            return (true);
        }

        private string LeseID()
        {
            // Returns only what has already been received, without waiting (Mono's ReadExisting waits for
            // data when nothing is buffered, which held up the fingerprint reader polled after this one).
            string lEinleseString = mSeriellerPort.BytesToRead > 0 ? mSeriellerPort.ReadExisting() : string.Empty;
            // Partial records stay in mPuffer until a later poll delivers the terminator.
            mPuffer += lEinleseString;

            if (mPuffer.Contains(mEndeZeichen))
            {
                string lEntireMatch = mPuffer.Replace(mEndeZeichen, "");
                // Keeps at most the last eight characters: "0012AB34CD" becomes "12AB34CD", which
                // is parsed as hex 0x12AB34CD and returned as "313210061"; shorter records are
                // taken whole.
                int lStartIndex = lEntireMatch.Length - 8;
                lStartIndex = Math.Max(0, lStartIndex);
                lEntireMatch = lEntireMatch.Substring(lStartIndex, lEntireMatch.Length - lStartIndex);

                // Cleared before parsing, so a record that is not valid hex throws once and is
                // then discarded; a lone terminator also throws, since an empty string cannot be
                // parsed.
                mPuffer = "";
                string lID = long.Parse(lEntireMatch, NumberStyles.HexNumber).ToString("0");
                return lID;
            }
            return (string.Empty);
        }

        private void PortSchliessen()
        {
            if (mSeriellerPort != null && mSeriellerPort.IsOpen)
            {
                try
                {
                    mSeriellerPort.Close();
                }
                catch (Exception)
                {
                }
                // Close failures are ignored, and the reference is dropped only when the port was
                // open.
                mSeriellerPort = null;
            }
        }


        private bool PortÖffnen(string pPortName)
        {
            if (PortIstOffen())
                return true;

            List<string> lPortNames = new List<string>(SerialPort.GetPortNames());
            // Only ports the system currently lists are tried; an unknown name returns false
            // without logging.
            if (lPortNames.Contains(pPortName))
            {
                mSeriellerPort = new SerialPort(pPortName);
                try
                {
                    mSeriellerPort.Open();
                    return true;
                }
                catch (Exception ex)
                {
                    mSeriellerPort = null;
                    // An open failure is logged at DEBUG only and the poll returns false, so the
                    // next poll tries again.
                    mLogger.Log(Level.DEBUG, System.Reflection.MethodBase.GetCurrentMethod().Name + " - " + ex.Message);
                }
            }
            return false;
        }

        private bool PortIstOffen()
        {
            if (mSeriellerPort == null)
                return false;
            if (!mSeriellerPort.IsOpen)
                return false;
            try
            {
                // Writing a newline is the liveness probe; an IOException means the device is
                // gone, and clearing the field makes PortÖffnen create a new port.
                mSeriellerPort.WriteLine("");
            }
            catch (System.IO.IOException)
            {
                mSeriellerPort = null;
                return false;
            }
            return true;
        }

        public void Dispose()
        {
            PortSchliessen();
            mSeriellerPort = null;
        }
        #endregion -- Methoden --
        #endregion -- IIdentifikationsGerät Implementation --
    }
}
