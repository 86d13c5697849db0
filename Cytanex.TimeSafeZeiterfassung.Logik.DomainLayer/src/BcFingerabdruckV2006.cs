/*
 * Turns the raw data of a V2006 fingerprint into a template through a native library call and
 * returns null for every other fingerprint version.
 */
using System;
using System.Runtime.InteropServices;
using Cytanex.TimeSafeZeiterfassung.Common;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    class BcFingerabdruckV2006
    {
        #region DLL-Import
        [DllImport("Anviz.dll")]
        static extern Int32 TempletPackage(
            byte[] pFeatures,
            byte[] pTemplet);
        #endregion

        #region Methoden
        internal byte[] DatenExtrahieren(Fingerabdruck pFingerabdruck)
        {
            switch (pFingerabdruck.Version)
            {
                case Fingerabdruck.FingerpintVersion.V2004:
                case Fingerabdruck.FingerpintVersion.SPB21H2:   //ANV-6326
                    return null;
                case Fingerabdruck.FingerpintVersion.V2006:
                    byte[] lTemplet = new byte[512];
                    // The return value is taken as the number of bytes written into the 512-byte
                    // buffer, and only that many are copied out. A return of 384, for example,
                    // yields a 384-byte array.
                    Int32 lTempletLeange = TempletPackage(pFingerabdruck.AlsBinärDaten, lTemplet);
                    byte[] lAusgabe = new byte[lTempletLeange];
                    Buffer.BlockCopy(lTemplet, 0, lAusgabe, 0, lTempletLeange);
                    return lAusgabe;
                default:
                    return null;
            }
        }
        #endregion
    }
}
