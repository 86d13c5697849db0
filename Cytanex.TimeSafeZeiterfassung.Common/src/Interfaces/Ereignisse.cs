/*
 * Carries the data for two notifications: an identification read as an RFID number or a
 * fingerprint image, and an error held as a FacException. Both classes are plain holders whose
 * properties can be reassigned after construction.
 */
using System;
using Cytanex.TimeSafeZeiterfassung.Common.Exceptions;


namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
    public class IdentifikationGelesenEventArgs : EventArgs
    {
        /// <summary>
        /// RFID Nummer
        /// </summary>
        public string RFID { get; set; }

        /// <summary>
        /// Fingerabdruckbild
        /// </summary>
        public Fingerabdruck Fingerabdruck { get; set; }

        /// <summary>
        /// RFID and Fingerabdruck both start as null until they are assigned.
        /// </summary>
        public IdentifikationGelesenEventArgs()
        {

        }

    }

    public class FehlerAufgetretenEventArgs : EventArgs
    {
        private FacException mException;
        public FehlerAufgetretenEventArgs(FacException pException)
        {
            mException = pException;
        }

        public FacException Exception
        {
            get
            {
                return mException;
            }
            set
            {
                mException = value;
            }
        }
    }
}
