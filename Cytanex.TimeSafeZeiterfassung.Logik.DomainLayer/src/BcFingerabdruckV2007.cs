/*
 * Packs the binary feature data of a V2007 fingerprint into a template through the native
 * AvzScanner.dll routine and returns only the bytes the routine reports as written; fingerprints
 * of any other version give null.
 */
using Cytanex.TimeSafeZeiterfassung.Common;
using System;
using System.Runtime.InteropServices;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer
{
    /// <summary>
    /// V2007 Verwaltung von Fingerabdrücken etc.
    /// </summary>
    class BcFingerabdruckV2007
    {
        /// <summary>
        /// Native import with the StdCall convention; the int it returns is taken as the number of
        /// template bytes written into the third buffer.
        /// </summary>
        [DllImport("AvzScanner.dll", EntryPoint = "AvzPackFeature", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzPackFeature(
            byte[] pFeaturePuffer256Bytes1,
            byte[] pFeaturePuffer256Bytes2,
            byte[] pTemplatePuffer500Bytes);

        /// <summary>
        /// Extrahiert die Templatedaten aus dem Fingerabdruck
        /// </summary>
        internal static byte[] DatenExtrahieren(Fingerabdruck pFingerabdruck)
        {
            if (pFingerabdruck.Version == Fingerabdruck.FingerpintVersion.V2007)
            {
                byte[] lFeature = pFingerabdruck.AlsBinärDaten;
                byte[] lTemplateNutzdaten = new byte[500];

                // The same feature buffer goes in as both feature arguments, so the template is
                // packed from this single fingerprint.
                int lCount = AvzPackFeature(lFeature, lFeature, lTemplateNutzdaten);

                // The 500-byte working buffer is trimmed to lCount bytes.
                byte[] lResult = new byte[lCount];
                System.Array.Copy(lTemplateNutzdaten, lResult, lCount);

                return lResult;
            }

            // Null tells the caller that this fingerprint is not a V2007 one.
            return null;
        }
    }
}
