using System;


namespace Cytanex.TimeSafeZeiterfassung.Common
{
    /// <summary>
    /// Kapselung es Fingerabdrucks mit interessanten Methoden.
    /// </summary>
    public class Fingerabdruck
    {
        /// <summary>
        /// Die unterschiedlichen Fingerprint-Datenformate.
        /// </summary>
        public enum FingerpintVersion { Unbekannt, V2006Raw, V2007,
            // Values other parts use that have no same-meaning value above.
            SPB21H2 = 3,
            V2004 = 5,
            // Names other parts use for a value above (aliases, the same stored value).
            TSZ_V1 = V2006Raw,
            V2006 = V2006Raw,
            TSZ_Alternativ = V2007,
        }

        private byte[] mFingerabdruck;

        /// <summary>
        /// Hilfskonstruktor
        /// </summary>
        private Fingerabdruck()
        {
        }

        /// <summary>
        /// Normkonstruktor eines Fingerabdrucks.
        /// </summary>
        /// <param name="pFingerabdruck">Der Fingerprint als Byte-Array.</param>
        public Fingerabdruck(byte[] pFingerabdruck)
        {
            mFingerabdruck = pFingerabdruck;
            Version = BestimmeVersion();
        }

        /// <summary>
        /// Konstruktor mit einem im Base64-Code gespeichertem Datensatz.
        /// </summary>
        /// <param name="pFingerabdruckString">Der Fingerabdruck als Base64-String.</param>
        public Fingerabdruck(string pFingerabdruckString)
        {
            if (string.IsNullOrEmpty(pFingerabdruckString))
                mFingerabdruck = Convert.FromBase64String("");
            else
                mFingerabdruck = Convert.FromBase64String(pFingerabdruckString);

            Version = BestimmeVersion();
        }

        /// <summary>
        /// Liefert den Fingerabdruck als Binärdaten.
        /// </summary>
        public byte[] AlsBinärDaten { get { return mFingerabdruck; } }
        /// <summary>
        /// Liefert den Fingerabdruck als Base64-String.
        /// </summary>
        public string AlsString { get { return Convert.ToBase64String(mFingerabdruck); } }
        /// <summary>
        /// Liefert die Qualität (in %) auf Basis der Versionsnummer und deren Fpc-Encodierung.
        /// </summary>
        public int Qualität
        {
            get
            {
                // Quality is the share of the array up to the last non-zero byte. Example: 300
                // bytes, last non-zero at index 149: 100 * 149 / 299 = 49, for V2006Raw * 16 / 10
                // = 78.
                int lGesamtLängeInd = mFingerabdruck.Length - 1;
                if (lGesamtLängeInd > 0)
                {
                    int lIstLänge = 0;
                    // Index 0 is never checked, so an array with only byte 0 set yields 0.
                    for (int lInd = lGesamtLängeInd; lInd > 0; lInd--)
                    {
                        if (mFingerabdruck[lInd] != 0)
                        {
                            lIstLänge = lInd;
                            break;
                        }
                    }

                    int lQualität = 100 * lIstLänge / lGesamtLängeInd;

                    switch (Version)
                    {
                        case FingerpintVersion.V2006Raw:
                            lQualität = lQualität * 16 / 10;
                            break;
                        case FingerpintVersion.V2007:
                            lQualität = lQualität * 13 / 10;
                            break;
                        default:
                            // Unknown formats always report 0.
                            return 0;
                    }

                    lQualität = Math.Max(0, lQualität);
                    // Scale factors can exceed 100, so the result is capped.
                    lQualität = Math.Min(100, lQualität);

                    return lQualität;
                }
                else
                    return 0;
            }
        }

        /// <summary>
        /// Liefert die Version auf Basis der Längenmerkmale.
        /// </summary>
        public FingerpintVersion Version { get; private set; }

        /// <summary>
        /// Bestimmt die Version auf Basis der Längenmerkmale der gespeicherten Daten
        /// </summary>
        /// <returns></returns>
        private FingerpintVersion BestimmeVersion()
        {
            int lLänge = AlsBinärDaten.Length;
            // Below 256 bytes unknown, 256 to 277 V2007, 278 or more V2006Raw.
            if (lLänge >= 256)
            {
                if (lLänge < 278)
                    return FingerpintVersion.V2007;
                return FingerpintVersion.V2006Raw;
            }
            else
                return FingerpintVersion.Unbekannt;
        }
    }
}
