/*
 * Defines the contract for a fingerprint reader attached to the PC, and a base class that
 * implements the open, read and close steps on top of abstract native calls. AV99Leser binds those
 * calls to its scanner DLL through P/Invoke. A caller opens the reader with a preview window
 * handle, reads as often as needed and then closes it; every call addresses device ID 0. A read
 * captures a 78400-byte image, extracts 256 bytes of features and stores the processed image as a
 * file whose name it returns.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.PCLeser
{
    using System;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using Cytanex.TimeSafeZeiterfassung.Common;
    using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

    /// <summary>
    /// A fingerprint reader attached to the PC.
    /// </summary>
    public interface IPCLeser
    {
        LeserTyp Typ { get; }

        /// <summary>Opens the reader; false when it cannot be opened.</summary>
        bool Öffnen(IntPtr pVorschauHandle);

        /// <summary>Reads one finger; null when none was recognised. pVorschauBild names the saved preview.</summary>
        Fingerabdruck LeseAbdruck(out string pVorschauBild, int pTimeoutInMillisekunden);

        void Schliessen();
    }

    /// <summary>
    /// Base of the OA-99 readers: the sequence is the same for every model, the scanner DLL calls
    /// differ (each subclass binds them to its own DLL).
    /// </summary>
    internal abstract class OA99LeserBasis : IPCLeser
    {
        /// <summary>
        /// The underscore hooks mirror the DLL exports one to one, so a subclass can adapt
        /// arguments or return values before the base sequence sees them.
        /// </summary>
        public abstract LeserTyp Typ { get; }

        protected abstract bool _AvzFindDevice();
        protected abstract bool _AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster);
        protected abstract bool _AvzCloseDevice(uint pGeräteID);
        protected abstract void _AvzGetImage(uint pGeräteID, byte[] pBildPuffer78400Bytes, out uint pFingerErkannt);
        protected abstract void _AvzSetParm(uint pGeräteID, uint pBrightness, uint pContrast, uint pHUE, uint pSaturation, uint pSharpness, uint pGama, uint pWBalance, uint pExposure);
        protected abstract void _AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes);
        protected abstract int _AvzProcess(byte[] pBildPuffer78400Bytes, byte[] pFeaturePuffer256Bytes, byte[] pFeatureBildPuffer78400Bytes, bool pKorrigieren, bool pFeatureBildErzeugen);

        /// <summary>Finds and opens device 0; true when it is open.</summary>
        public virtual bool Öffnen(IntPtr pVorschauHandle)
        {
            // Closes device 0 first, so that an earlier session does not block the new open; the
            // result of the close is ignored.
            _AvzCloseDevice(0);
            if (!_AvzFindDevice())
            {
                return false;
            }
            return _AvzOpenDevice(0, pVorschauHandle);
        }

        /// <summary>Takes one image; a recognised finger is turned into its features and the preview saved.</summary>
        public virtual Fingerabdruck LeseAbdruck(out string pVorschauBild, int pTimeoutInMillisekunden)
        {
            // The native calls write into these managed arrays, so each buffer needs exactly the
            // length named in the parameter names: 78400 for images, 256 for features.
            const int cBildgroesse = 78400;
            var lBild = new byte[cBildgroesse];
            // Assigned before any return, so the out value is empty whenever no fingerprint
            // results.
            pVorschauBild = string.Empty;
            _AvzGetImage(0, lBild, out uint lFingerErkannt);
            // Zero means no finger was recognised in this capture.
            if (lFingerErkannt == 0)
            {
                return null;
            }
            var lFeatureBild = new byte[cBildgroesse];
            var lFeature = new byte[256];
            // Any non-zero result from processing counts as failure; the features are then
            // discarded and the preview stays empty.
            if (_AvzProcess(lBild, lFeature, lFeatureBild, true, true) != 0)
            {
                return null;
            }
            pVorschauBild = BcPCLeser.LiefereBildDateiname();
            // The file name is passed as ASCII bytes, so any non-ASCII character becomes "?".
            _AvzSaveHueBMPFile(Encoding.ASCII.GetBytes(pVorschauBild), lFeatureBild);
            // Only the 256 feature bytes go into the result; the image itself is not kept.
            return new Fingerabdruck(lFeature);
        }

        public virtual void Schliessen() => _AvzCloseDevice(0);
    }

    /// <summary>
    /// The AV-99 PC reader: the OA-99 sequence over the scanner DLL of the AV-99.
    /// </summary>
    internal class AV99Leser : OA99LeserBasis
    {
        public override LeserTyp Typ => LeserTyp.AV99PCReader;

        /// <summary>
        /// A bool return is marshalled as a 4-byte Win32 BOOL. The DLL is loaded on the first call,
        /// so a missing file shows up as DllNotFoundException there and not when the reader is
        /// constructed.
        /// </summary>
        [DllImport("AvzScannerAV99.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzFindDevice(byte[] pGeräteBezeichnung);

        [DllImport("AvzScannerAV99.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster);

        [DllImport("AvzScannerAV99.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzCloseDevice(uint pGeräteID);

        [DllImport("AvzScannerAV99.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzGetImage(uint pGeräteID, byte[] pBildPuffer78400Bytes, out uint pFingerErkannt);

        [DllImport("AvzScannerAV99.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSetParm(uint pGeräteID, uint pBrightness, uint pContrast, uint pHUE, uint pSaturation, uint pSharpness, uint pGama, uint pWBalance, uint pExposure);

        [DllImport("AvzScannerAV99.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes);

        [DllImport("AvzScannerAV99.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzProcess(byte[] pBildPuffer78400Bytes, byte[] pFeaturePuffer256Bytes, byte[] pFeatureBildPuffer78400Bytes, bool pKorrigieren, bool pFeatureBildErzeugen);

        /// <summary>
        /// The 1024-byte buffer receives the device name and is then discarded.
        /// </summary>
        protected override bool _AvzFindDevice() => AvzFindDevice(new byte[1024]);
        protected override bool _AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster) => !AvzOpenDevice(pGeräteID, pVorschauFenster);
        protected override bool _AvzCloseDevice(uint pGeräteID) => AvzCloseDevice(pGeräteID);
        protected override void _AvzGetImage(uint pGeräteID, byte[] pBildPuffer78400Bytes, out uint pFingerErkannt) => AvzGetImage(pGeräteID, pBildPuffer78400Bytes, out pFingerErkannt);
        protected override void _AvzSetParm(uint pGeräteID, uint pBrightness, uint pContrast, uint pHUE, uint pSaturation, uint pSharpness, uint pGama, uint pWBalance, uint pExposure)
            => AvzSetParm(pGeräteID, pBrightness, pContrast, pHUE, pSaturation, pSharpness, pGama, pWBalance, pExposure);
        protected override void _AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes) => AvzSaveHueBMPFile(pFileName, pBildPuffer78400Bytes);
        protected override int _AvzProcess(byte[] pBildPuffer78400Bytes, byte[] pFeaturePuffer256Bytes, byte[] pFeatureBildPuffer78400Bytes, bool pKorrigieren, bool pFeatureBildErzeugen)
            => AvzProcess(pBildPuffer78400Bytes, pFeaturePuffer256Bytes, pFeatureBildPuffer78400Bytes, pKorrigieren, pFeatureBildErzeugen);
    }
}
