/*
 * Wraps several native fingerprint scanner libraries behind one reader interface. OA99Leser,
 * OA99LeserPlus and OA99LeserPlusPlus each bind the protected hook methods of OA99LeserBasis to
 * their own DLL. UBioReader implements IPCLeser directly against a separate DLL that has different
 * signatures. OA99LeserPlus supplies its own capture routine: it grabs a raw image, converts it
 * into a 256-byte feature block and a feature image, writes that image as a bitmap and returns the
 * features. OA99LeserPlusPlus inherits that routine and only redirects the hooks, so the same
 * sequence runs against its own library.
 */
namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.PCLeser
{
    using System;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Text;

    using Cytanex.TimeSafeZeiterfassung.Common;
    using static Cytanex.TimeSafeZeiterfassung.Common.Konstanten;

    /// <summary>
    /// Routes each overridden hook of the base class to the matching entry point in AvzScanner.dll.
    /// The private imports share names with the hooks but are reached only through these wrappers.
    /// </summary>
    internal class OA99Leser : OA99LeserBasis
    {
        #region Auf der DLL basierende Methoden

        /// <summary>
        /// Fills the caller's 78400-byte buffer with the raw image. pFingerErkannt comes back
        /// nonzero when a finger was seen, which is how the capture routine in OA99LeserPlus reads
        /// it.
        /// </summary>
        protected override void _AvzGetImage(uint pGeräteID, byte[] pBildPuffer78400Bytes, out uint pFingerErkannt)
            => AvzGetImage(pGeräteID, pBildPuffer78400Bytes, out pFingerErkannt);

        #endregion

        #region überschriebene Methoden und Eigenschaften

        public override LeserTyp Typ => LeserTyp.OA99;

        #endregion

        #region Methoden, die auf der DLL basieren

        [DllImport("AvzScanner.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzFindDevice(byte[] pGeräteBezeichnung);

        /// <summary>
        /// A fresh 1024-byte name buffer is allocated on each call and then discarded. Only the
        /// boolean result reaches the caller.
        /// </summary>
        protected override bool _AvzFindDevice() => AvzFindDevice(new byte[1024]);

        [DllImport("AvzScanner.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster);

        /// <summary>
        /// Negates the native result, so a false from the DLL is returned as true, meaning the
        /// device was opened.
        /// </summary>
        protected override bool _AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster)
            => !AvzOpenDevice(pGeräteID, pVorschauFenster);

        [DllImport("AvzScanner.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzCloseDevice(uint pGeräteID);

        protected override bool _AvzCloseDevice(uint pGeräteID) => AvzCloseDevice(pGeräteID);

        [DllImport("AvzScanner.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzGetImage(uint pGeräteID, byte[] pBildPuffer78400Bytes, out uint pFingerErkannt);

        [DllImport("AvzScanner.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSetParm(
            uint pGeräteID,
            uint pBrightness,
            uint pContrast,
            uint pHUE,
            uint pSaturation,
            uint pSharpness,
            uint pGama,
            uint pWBalance,
            uint pExposure);

        protected override void _AvzSetParm(
            uint pGeräteID,
            uint pBrightness,
            uint pContrast,
            uint pHUE,
            uint pSaturation,
            uint pSharpness,
            uint pGama,
            uint pWBalance,
            uint pExposure)
            => AvzSetParm(pGeräteID, pBrightness, pContrast, pHUE, pSaturation, pSharpness, pGama, pWBalance, pExposure);

        [DllImport("AvzScanner.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes);

        /// <summary>
        /// The DLL takes the file name as a byte array, so callers must encode the path themselves,
        /// as LeseAbdruck in OA99LeserPlus does with ASCII.
        /// </summary>
        protected override void _AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes)
            => AvzSaveHueBMPFile(pFileName, pBildPuffer78400Bytes);

        [DllImport("AvzScanner.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzProcess(
            byte[] pBildPuffer78400Bytes,
            byte[] pFeaturePuffer256Bytes,
            byte[] pFeatureBildPuffer78400Bytes,
            bool pKorrigieren,
            bool pFeatureBildErzeugen);

        /// <summary>
        /// Reads the raw image and writes the 256-byte feature block and the feature image into the
        /// two output buffers. LeseAbdruck in OA99LeserPlus treats a return of 0 as success and
        /// anything else as failure.
        /// </summary>
        protected override int _AvzProcess(
            byte[] pBildPuffer78400Bytes,
            byte[] pFeaturePuffer256Bytes,
            byte[] pFeatureBildPuffer78400Bytes,
            bool pKorrigieren,
            bool pFeatureBildErzeugen)
            => AvzProcess(
                pBildPuffer78400Bytes,
                pFeaturePuffer256Bytes,
                pFeatureBildPuffer78400Bytes,
                pKorrigieren,
                pFeatureBildErzeugen);

        #endregion
    }

    /// <summary>
    /// Binds the hooks to AvzScannerPlus.dll and replaces the inherited capture routine with one
    /// that processes the image itself. It also introduces _AvzSaveClrBMPFile as a new virtual
    /// hook, so a subclass can redirect the bitmap write.
    /// </summary>
    internal class OA99LeserPlus : OA99LeserBasis
    {
        #region Auf der DLL basierende Methoden

        /// <summary>
        /// Makes one capture attempt on device 0 through the overridable hooks, so a subclass
        /// changes the library without touching this sequence. The result is null unless a finger
        /// was reported and processing returned 0; only in that case is the bitmap written and a
        /// Fingerabdruck built from the features.
        /// </summary>
        public override Fingerabdruck LeseAbdruck(out string pVorschauBild, int pTimeoutInMillisekunden)
        {
            const int cBildgroesse = 78400;
            var bildPuffer = new byte[cBildgroesse];
            var fingerErkannt = 0u;
            this._AvzGetImage(0, bildPuffer, out fingerErkannt);

            var fingerErkannt2 = fingerErkannt != 0;
            pVorschauBild = string.Empty;
            // On a detected finger, the preview path is built in an FP subfolder of the user's
            // Pictures folder, which is created if absent. With the counter at 0, the first name
            // is FP_0.FP.bmp in that folder.
            if (fingerErkannt2)
            {
                pVorschauBild = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
                pVorschauBild = Path.Combine(pVorschauBild, "FP");
                if (!Directory.Exists(pVorschauBild))
                {
                    Directory.CreateDirectory(pVorschauBild);
                }

                pVorschauBild = Path.Combine(pVorschauBild, "FP_" + mVorschauZähler + ".FP.bmp");
                // The counter advances before processing, so a failed AvzProcess still uses up a
                // number. The next successful capture therefore skips it, for example FP_3 after
                // FP_1 if attempt 2 failed.
                mVorschauZähler++;

                var bitmap = new byte[cBildgroesse];
                var feature = new byte[256];
                // Both correction and feature-image generation are requested, so feature receives
                // 256 bytes and bitmap receives the drawn feature image. Any nonzero error code
                // turns the outcome into null.
                var errorcode = this._AvzProcess(bildPuffer, feature, bitmap, true, true);
                fingerErkannt2 = fingerErkannt2 && errorcode == 0;
                if (fingerErkannt2)
                {
                    // Encoding.ASCII replaces every non-ASCII character of the path with '?'
                    // before the bytes reach the DLL.
                    this._AvzSaveClrBMPFile(Encoding.ASCII.GetBytes(pVorschauBild), bitmap);
                    return new Fingerabdruck(feature);
                }
            }

            // Reached when no finger was reported or processing failed. In the second case
            // pVorschauBild already holds the new path, although this call wrote no file there.
            return null;
        }

        #endregion

        #region überschriebene Methoden und Eigenschaften

        public override LeserTyp Typ => LeserTyp.OA99_Plus;

        #endregion

        #region Auf der DLL basierende Methoden

        /// <summary>
        /// Overridden again so the hook binds to this class's own AvzScannerPlus.dll import instead
        /// of the one used by OA99Leser.
        /// </summary>
        protected override void _AvzGetImage(uint pGeräteID, byte[] pBildPuffer78400Bytes, out uint pFingerErkannt)
            => AvzGetImage(pGeräteID, pBildPuffer78400Bytes, out pFingerErkannt);

        #endregion

        #region Methoden, die auf der DLL basieren

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzFindDevice(byte[] pGeräteBezeichnung);

        protected override bool _AvzFindDevice() => AvzFindDevice(new byte[1024]);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster);

        /// <summary>
        /// Same inversion as in OA99Leser: a false native result is reported as an opened device.
        /// </summary>
        protected override bool _AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster)
            => !AvzOpenDevice(pGeräteID, pVorschauFenster);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzCloseDevice(uint pGeräteID);

        protected override bool _AvzCloseDevice(uint pGeräteID) => AvzCloseDevice(pGeräteID);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzGetImage(
            uint pGeräteID,
            byte[] pBildPuffer78400Bytes,
            out uint pFingerErkannt);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSetParm(
            uint pGeräteID,
            uint pBrightness,
            uint pContrast,
            uint pHUE,
            uint pSaturation,
            uint pSharpness,
            uint pGama,
            uint pWBalance,
            uint pExposure);

        protected override void _AvzSetParm(
            uint pGeräteID,
            uint pBrightness,
            uint pContrast,
            uint pHUE,
            uint pSaturation,
            uint pSharpness,
            uint pGama,
            uint pWBalance,
            uint pExposure)
            => AvzSetParm(pGeräteID, pBrightness, pContrast, pHUE, pSaturation, pSharpness, pGama, pWBalance, pExposure);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes);

        protected override void _AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes)
            => AvzSaveHueBMPFile(pFileName, pBildPuffer78400Bytes);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSaveClrBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes);

        /// <summary>
        /// Declared virtual rather than override, because the base class has no such hook.
        /// OA99LeserPlusPlus overrides it to send the bitmap write to its own library while reusing
        /// LeseAbdruck.
        /// </summary>
        protected virtual void _AvzSaveClrBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes)
            => AvzSaveClrBMPFile(pFileName, pBildPuffer78400Bytes);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzProcess(
            byte[] pBildPuffer78400Bytes,
            byte[] pFeaturePuffer256Bytes,
            byte[] pFeatureBildPuffer78400Bytes,
            bool pKorrigieren,
            bool pFeatureBildErzeugen);

        protected override int _AvzProcess(
            byte[] pBildPuffer78400Bytes,
            byte[] pFeaturePuffer256Bytes,
            byte[] pFeatureBildPuffer78400Bytes,
            bool pKorrigieren,
            bool pFeatureBildErzeugen)
            => AvzProcess(
                pBildPuffer78400Bytes,
                pFeaturePuffer256Bytes,
                pFeatureBildPuffer78400Bytes,
                pKorrigieren,
                pFeatureBildErzeugen);

        [DllImport("AvzScannerPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzMatch(byte[] pFeaturePuffer256Bytes1, byte[] pFeaturePuffer256Bytes2, uint pMatchingLevel);

        #endregion

        #region private Felder

        /// <summary>
        /// Static and starting at 0, so numbering continues across all instances of OA99LeserPlus
        /// and OA99LeserPlusPlus for the life of the process.
        /// </summary>
        private static int mVorschauZähler;

        #endregion
    }

    /// <summary>
    /// Inherits the capture routine of OA99LeserPlus and redirects every hook it uses to
    /// AvzScannerPlusPlus.dll. Opening additionally checks the device identity.
    /// </summary>
    internal class OA99LeserPlusPlus : OA99LeserPlus
    {
        #region überschriebene Methoden und Eigenschaften

        public override LeserTyp Typ => LeserTyp.OA99_PlusPlus;

        #endregion

        #region Auf der DLL basierende Methoden

        protected override void _AvzGetImage(uint pGeräteID, byte[] pBildPuffer78400Bytes, out uint pFingerErkannt)
            => AvzGetImage(pGeräteID, pBildPuffer78400Bytes, out pFingerErkannt);

        #endregion

        #region Methoden, die auf der DLL basieren

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzFindDevice(byte[] pGeräteBezeichnung);//wir benötigen nur den Rückgabewert

        protected override bool _AvzFindDevice() => AvzFindDevice(new byte[1024]);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzOpenLED(uint pGeräteID);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzCloseLED(uint pGeräteID);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzGetID(uint pGeräteID, byte[] pDaten);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster);

        /// <summary>
        /// Success now needs two things: the inverted native open result must be true, and the 512
        /// identification bytes from AvzGetID, read as ASCII, must contain "Ver 3.06 ANVIZ". A
        /// device that opens without that marker is reported as false.
        /// </summary>
        protected override bool _AvzOpenDevice(uint pGeräteID, IntPtr pVorschauFenster)
        {
            var result = !AvzOpenDevice(pGeräteID, pVorschauFenster);
            if (result)
            {
                var daten = new byte[512];
                AvzGetID(pGeräteID, daten); //sehr wichtig zum Unterscheiden
                result = Encoding.ASCII.GetString(daten).Contains("Ver 3.06 ANVIZ"); //sehr wichtig zum Unterscheiden
            }

            return result;
        }

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern bool AvzCloseDevice(uint pGeräteID);

        protected override bool _AvzCloseDevice(uint pGeräteID) => AvzCloseDevice(pGeräteID);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzGetImage(
            uint pGeräteID,
            byte[] pBildPuffer78400Bytes,
            out uint pFingerErkannt);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSetParm(
            uint pGeräteID,
            uint pBrightness,
            uint pContrast,
            uint pHUE,
            uint pSaturation,
            uint pSharpness,
            uint pGama,
            uint pWBalance,
            uint pExposure);

        protected override void _AvzSetParm(
            uint pGeräteID,
            uint pBrightness,
            uint pContrast,
            uint pHUE,
            uint pSaturation,
            uint pSharpness,
            uint pGama,
            uint pWBalance,
            uint pExposure)
            => AvzSetParm(pGeräteID, pBrightness, pContrast, pHUE, pSaturation, pSharpness, pGama, pWBalance, pExposure);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes);

        protected override void _AvzSaveHueBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes)
            => AvzSaveHueBMPFile(pFileName, pBildPuffer78400Bytes);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern void AvzSaveClrBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes);

        /// <summary>
        /// Overrides the hook introduced by OA99LeserPlus, so the inherited LeseAbdruck writes its
        /// bitmap through AvzScannerPlusPlus.dll.
        /// </summary>
        protected override void _AvzSaveClrBMPFile(byte[] pFileName, byte[] pBildPuffer78400Bytes)
            => AvzSaveClrBMPFile(pFileName, pBildPuffer78400Bytes);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzProcess(
            byte[] pBildPuffer78400Bytes,
            byte[] pFeaturePuffer256Bytes,
            byte[] pFeatureBildPuffer78400Bytes,
            bool pKorrigieren,
            bool pFeatureBildErzeugen);

        protected override int _AvzProcess(
            byte[] pBildPuffer78400Bytes,
            byte[] pFeaturePuffer256Bytes,
            byte[] pFeatureBildPuffer78400Bytes,
            bool pKorrigieren,
            bool pFeatureBildErzeugen)
            => AvzProcess(
                pBildPuffer78400Bytes,
                pFeaturePuffer256Bytes,
                pFeatureBildPuffer78400Bytes,
                pKorrigieren,
                pFeatureBildErzeugen);

        [DllImport("AvzScannerPlusPlus.dll", CallingConvention = CallingConvention.StdCall)]
        private static extern int AvzMatch(byte[] pFeaturePuffer256Bytes1, byte[] pFeaturePuffer256Bytes2, uint pMatchingLevel);

        #endregion
    }

    /// <summary>
    /// Talks to AvzScannerTS99.2C.dll through its own signatures: short device IDs, a ushort status
    /// and a uint window handle. It keeps three reusable buffers as fields instead of relying on a
    /// base class, and every call here addresses device 0.
    /// </summary>
    internal class UBioReader : IPCLeser
    {
        #region Methoden, die auf der DLL basieren

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern ushort AvzFindDevice(byte[] pDeviceName);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern uint AvzOpenDevice(short uDeviceID, uint hWnd);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern void AvzCloseDevice(short uDeviceID);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern void AvzGetImage(short uDeviceID, byte[] pImage, ref ushort uStatus);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern void AvzGetImage(short uDeviceID, IntPtr pImage, ref ushort uStatus);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern void AvzGetCard(short uDeviceID, ref uint lCardID);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern int AvzProcess(byte[] pimagein, byte[] feature, byte[] pimagebin, byte bthin, byte bdrawfea, ushort uRate);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern int AvzProcess(IntPtr ptr, byte[] feature, byte[] pimagebin, byte bthin, byte bdrawfea, ushort uRate);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern ushort AvzSaveHueBMPFile([MarshalAs(UnmanagedType.LPStr)] string pName, byte[] praw);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern ushort AvzSaveClrBMPFile([MarshalAs(UnmanagedType.LPStr)] string pName, byte[] praw);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern ushort AvzShowImage(IntPtr pHND, byte[] praw, uint a, uint b, uint c, uint d, uint e, uint f, uint g, uint h);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern ushort AvzPackFeature(byte[] pFeature1, byte[] pFeature2, byte[] pFeatureBuf);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern ushort AvzUnpackFeature(byte[] pFeatureBuf, [Out] byte[] pFeature1, [Out] byte[] pFeature2);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern int AvzMatch(byte[] pFeature1, byte[] pFeature2, ushort level, ushort rotate);

        [DllImport("AvzScannerTS99.2C.dll", CharSet = CharSet.Ansi)]
        private static extern int AvzMatchN(byte[] pFeature, byte[] gpFeatureLib, uint FingerNum, ushort level, ushort rotate);

        #endregion

        #region besondere öffentliche Methoden

        /// <summary>
        /// Returns true only when AvzFindDevice reports a value above 0 and AvzOpenDevice then
        /// returns 0. Any other case returns false, including the case where no device was found.
        /// </summary>
        public bool Öffnen(System.IntPtr pVorschauHandle)
        {
            var schliessen = true;
            // Closing device 0 first means a repeated Öffnen starts from a closed device before
            // searching and opening again.
            AvzCloseDevice(0);
            var bpdvicename = new byte[1024];
            var val1 = AvzFindDevice(bpdvicename);
            var val2 = Encoding.Default.GetString(bpdvicename, 0, 128);

            if (val1 > 0)
            {
                ushort gpStatus = 0;
                // For this library a nonzero open result means failure. After a successful open,
                // one image is grabbed into gpImage and its status is ignored.
                schliessen = AvzOpenDevice(0, 0) != 0u;

                if (!schliessen)
                {
                    AvzGetImage(0, this.gpImage, ref gpStatus);
                }
            }

            return !schliessen;
        }

        /// <summary>
        /// Makes a single capture into gpImage. A status of 0 means no finger and yields null, as
        /// does any nonzero result from AvzProcess. pVorschauBild stays empty in both failure
        /// cases.
        /// </summary>
        public Fingerabdruck LeseAbdruck(out string pVorschauBild, int pTimeoutInMillisekunden)
        {
            pVorschauBild = string.Empty;
            ushort gpStatus = 0;

            AvzGetImage(0, this.gpImage, ref gpStatus);
            if (gpStatus == 0)
            {
                return null;
            }
            // Processing reads gpImage and writes the features into gpFeature and the processed
            // image into gpBin, which is saved next. The byte and rate arguments are fixed for
            // every call.
            if (AvzProcess(this.gpImage, this.gpFeature, this.gpBin, 1, 1, 94) != 0)
            {
                return null;
            }

            // The file name comes from BcPCLeser, not from the Pictures-folder counter that the
            // OA99 Plus readers use.
            pVorschauBild = BcPCLeser.LiefereBildDateiname();
            AvzSaveClrBMPFile(pVorschauBild, this.gpBin);
            return new Fingerabdruck(this.gpFeature);
        }

        /// <summary>
        /// The close import returns void, so no result is checked.
        /// </summary>
        public void Schliessen() => AvzCloseDevice(0);

        #endregion

        #region Eigenschaften

        public LeserTyp Typ => LeserTyp.UBIO;

        #endregion

        #region private Felder

        /// <summary>
        /// Image buffers are 75 * 1024 = 76800 bytes, smaller than the 78400 bytes the OA99 readers
        /// allocate. The 256-byte feature buffer matches theirs.
        /// </summary>
        private byte[] gpImage = new byte[75 * 1024]; //Bilderkennungspuffer
        private byte[] gpBin = new byte[75 * 1024];
        private byte[] gpFeature = new byte[256];

        #endregion
    }
}
