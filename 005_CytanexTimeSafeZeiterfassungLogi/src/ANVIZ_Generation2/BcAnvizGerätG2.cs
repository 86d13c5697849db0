using System;
using System.Collections.Generic;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Hilfsklassen;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation2
{
    /// <summary>
    /// Terminal of the second generation (G2: TS-100 / TS-200, TS-350), reached through the vendor's
    /// CChex library (tcbsdk): every request is answered by a message that WarteAufAntwort collects.
    /// Base of the face terminals (BcAnvizFaceDeep3).
    /// </summary>
    internal class BcAnvizGerätG2 : IGerät
    {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>Seconds in the device's time stamps count from this day.</summary>
        protected static readonly DateTime mZeitBasis = new DateTime(2000, 01, 02);

        protected IntPtr mHandle = IntPtr.Zero;
        protected int? mDeviceIndex;
        private readonly bool mVerbindungStehenLassen;
        private readonly IPAddress mTCPAdresse;
        private readonly int mTCPPort;
        private readonly string mGeräteTyp;
        private int mLautstärke;
        private int mSchliesszeit;
        private int mWiegandModus;
        private int? mFPPraezision;
        private string mWillkommensText = "";
        private DateTime mLetzterUhrenAbgleich;

        public BcAnvizGerätG2(IPAddress pTCPAdresse, int pTCPPort, string pGeräteTyp, bool pVerbindungStehenLassen)
        {
            mTCPAdresse = pTCPAdresse;
            mTCPPort = pTCPPort;
            mGeräteTyp = pGeräteTyp;
            mVerbindungStehenLassen = pVerbindungStehenLassen;
        }

        #region Verbindung

        /// <summary>
        /// Starts the library once and logs in to the terminal; the login message gives the device
        /// index that every later call names.
        /// </summary>
        protected void Verbinde()
        {
            if (mDeviceIndex.HasValue)
                return;
            if (mHandle == IntPtr.Zero)
            {
                tcbsdk.CChex_Init();
                mHandle = tcbsdk.CChex_Start();
            }
            tcbsdk.CChex_ClientConnect(mHandle, Encoding.ASCII.GetBytes(mTCPAdresse.ToString() + "\0"), mTCPPort, 0);
            var lLogin = WarteAufAntwort<tcbsdk.CCHEX_RET_DEV_LOGIN_STRU>(tcbsdk.MsgType.CCHEX_RET_DEV_LOGIN_TYPE, 10000, false);
            mDeviceIndex = lLogin.DevIdx;
            Serienummer = lLogin.MachineId.ToString();
            FirmwareVersion = Encoding.ASCII.GetString(lLogin.Version ?? new byte[0]).TrimEnd('\0', ' ');
            VerbindungAufgebautAm = DateTime.Now;
        }

        public virtual void StarteKommunikation() => Verbinde();

        public virtual void BeendeKommunikation()
        {
            if (mVerbindungStehenLassen || !mDeviceIndex.HasValue)
                return;
            tcbsdk.CChex_ClientDisconnect(mHandle, mDeviceIndex.Value);
            mDeviceIndex = null;
        }

        public void Dispose()
        {
            try
            {
                if (mDeviceIndex.HasValue)
                    tcbsdk.CChex_ClientDisconnect(mHandle, mDeviceIndex.Value);
                if (mHandle != IntPtr.Zero)
                    tcbsdk.CChex_Stop(mHandle);
            }
            catch (Exception)
            {
            }
            mDeviceIndex = null;
            mHandle = IntPtr.Zero;
        }

        /// <summary>
        /// Polls the library until the message of the given type arrives from this terminal and
        /// returns its content; throws when none arrives within the timeout.
        /// </summary>
        protected T WarteAufAntwort<T>(tcbsdk.MsgType pTyp, int pTimeoutInMillisekunden) where T : struct
            => WarteAufAntwort<T>(pTyp, pTimeoutInMillisekunden, true);

        private T WarteAufAntwort<T>(tcbsdk.MsgType pTyp, int pTimeoutInMillisekunden, bool pNurDiesesGerät) where T : struct
        {
            const int cPuffergrösse = 32000;
            IntPtr lPuffer = Marshal.AllocHGlobal(cPuffergrösse);
            try
            {
                DateTime lEnde = DateTime.Now.AddMilliseconds(pTimeoutInMillisekunden);
                while (DateTime.Now < lEnde)
                {
                    int lIndex = 0;
                    int lTyp = 0;
                    int lLänge = tcbsdk.CChex_Update(mHandle, ref lIndex, ref lTyp, lPuffer, cPuffergrösse);
                    if (lLänge > 0 && lTyp == (int)pTyp && (!pNurDiesesGerät || lIndex == mDeviceIndex))
                        return (T)Marshal.PtrToStructure(lPuffer, typeof(T));
                    if (lLänge <= 0)
                        Thread.Sleep(20);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(lPuffer);
            }
            mLogger.Log(Level.InformationImportant, "Keine Antwort {0} von Gerät {1}:{2}", pTyp, TCPAdresse, TCPPort);
            throw new ApplicationException(string.Format("Keine Antwort ({0}) von Gerät {1}:{2} erhalten", pTyp, TCPAdresse, TCPPort));
        }

        /// <summary>The user number as the terminal stores it: five bytes, most significant first.</summary>
        protected static byte[] WandleIDInBytesUm(int pID)
        {
            byte[] lBytes = new byte[5];
            byte[] lWert = BitConverter.GetBytes((long)pID);
            for (int i = 0; i < 5; i++)
                lBytes[4 - i] = lWert[i];
            return lBytes;
        }

        #endregion

        #region Eigenschaften

        public string GeräteTyp => mGeräteTyp;
        public virtual string Identifikation => Serienummer;
        public string Standardbeschreibung => "";
        public Guid GeräteID { get; set; }
        public DateTime VerbindungAufgebautAm { get; set; }
        public string AdminPasswort => "";
        public string FirmwareVersion { get; private set; }
        public string Serienummer { get; private set; }
        public string TCPAdresse => mTCPAdresse.ToString();
        public int TCPPort => mTCPPort;
        public int Standardfunktion { get; set; }
        public bool IstNeuVerbunden { get; set; }
        public DateTime LetzterUhrenAbgleich => mLetzterUhrenAbgleich;
        public bool BenutzerSpeichernIstNotwendig => true;
        public bool GeräteDatenSpeichernNotwendig => true;
        public bool GeräteUhrAbgleichenNotwendig => true;

        public int Lautstärke
        {
            get => mLautstärke;
            set { mLautstärke = value; SpeichereGrundeinstellungen(); }
        }

        public int Schliesszeit
        {
            get => mSchliesszeit;
            set { mSchliesszeit = value; SpeichereGrundeinstellungen(); }
        }

        public int WiegandModus
        {
            get => mWiegandModus;
            set { mWiegandModus = value; SpeichereGrundeinstellungen(); }
        }

        /// <summary>The terminal shows no welcome text; the value is kept only.</summary>
        public string WillkommensText
        {
            get => mWillkommensText;
            set => mWillkommensText = value;
        }

        public int? FPPraezision
        {
            get => mFPPraezision;
            set { mFPPraezision = value; SpeichereGrundeinstellungen(); }
        }

        #endregion

        #region Abgleich

        public void GeräteDatenLesen() => Verbinde();

        public void SpeichereGerätedaten()
        {
        }

        /// <summary>Reads the records not read before.</summary>
        public virtual int ZeiteinträgeLesen(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            Verbinde();
            tcbsdk.CChex_GetRecordInfoStatus(mHandle, mDeviceIndex.Value);
            var lStatus = WarteAufAntwort<tcbsdk.CCHEX_RET_DEV_STATUS_STRU>(tcbsdk.MsgType.CCHEX_RET_GET_RECORD_INFO_STATUS_TYPE, 4000);
            if (lStatus.NewRecNum <= 0) return 0;

            var lEinträge = new List<GeräteStempeleintrag>();
            tcbsdk.CChex_DownloadAllNewRecords(mHandle, mDeviceIndex.Value);
            tcbsdk.CCHEX_RET_TM_RECORD_INFO_STRU lDatensatz;
            do
            {
                lDatensatz = WarteAufAntwort<tcbsdk.CCHEX_RET_TM_RECORD_INFO_STRU>(tcbsdk.MsgType.CCHEX_RET_TM_NEW_RECORD_INFO_TYPE, 4000);
                lEinträge.Add(LiefereStempeleintrag(lDatensatz));
            } while (lDatensatz.CurIdx < lDatensatz.TotalCnt);

            BcZeiteinträge.FülleStempleinträgeAb(pDB, lEinträge, GeräteID, pGlobaleDaten);
            return lEinträge.Count;
        }

        private static GeräteStempeleintrag LiefereStempeleintrag(tcbsdk.CCHEX_RET_TM_RECORD_INFO_STRU pDatensatz)
        {
            byte[] lSekunden = (byte[])pDatensatz.Date.Clone();
            Array.Reverse(lSekunden);
            byte[] lBenutzer = (byte[])pDatensatz.EmployeeId.Clone();
            Array.Reverse(lBenutzer);
            var lEintrag = new GeräteStempeleintrag
            {
                Zeitstempel = mZeitBasis.AddSeconds(BitConverter.ToUInt32(lSekunden, 0)),
                BenutzerNr = BitConverter.ToInt32(lBenutzer, 0),
                Status = pDatensatz.RecordType
            };
            // The high bit marks the record as read before; the function number is the rest.
            if (lEintrag.Status >= 128) lEintrag.Status -= 128;
            return lEintrag;
        }

        /// <summary>New records are marked as read when downloaded; nothing is left to delete.</summary>
        public void ZeiteinträgeLöschen(int pAnzahl)
        {
        }

        public void UhrAbgleichen(DateTime pAktuelleZeit)
        {
            Verbinde();
            tcbsdk.CChex_SetTime(mHandle, mDeviceIndex.Value, pAktuelleZeit.Year, pAktuelleZeit.Month, pAktuelleZeit.Day, pAktuelleZeit.Hour, pAktuelleZeit.Minute, pAktuelleZeit.Second);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_SETTIME_TYPE, 4000);
            mLetzterUhrenAbgleich = pAktuelleZeit;
        }

        /// <summary>Deletes every person and record on the terminal.</summary>
        public void Initialisieren()
        {
            Verbinde();
            tcbsdk.CChex_InitConfig(mHandle, mDeviceIndex.Value);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_INIT_CONFIG_TYPE, 10000);
        }

        private void SpeichereGrundeinstellungen()
        {
            Verbinde();
            var lEinstellungen = new tcbsdk.CCHEX_SET_BASIC_CFG_INFO_STRU
            {
                Volume = (byte)Math.Max(0, Math.Min(100, mLautstärke)),
                LockDelayTime = (byte)Math.Max(0, Math.Min(255, mSchliesszeit)),
                WiegandType = (byte)mWiegandModus,
                FpPrecision = (byte)mFPPraezision.GetValueOrDefault(0)
            };
            tcbsdk.CChex_SetBasicConfigInfo(mHandle, mDeviceIndex.Value, ref lEinstellungen);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_SET_BASIC_CFG_INFO_TYPE, 4000);
        }

        /// <summary>Deletes a person that left (or when asked to); stores the others with name, card and fingerprints.</summary>
        public virtual void SpeichereBenutzer(TBenutzer pBenutzer, bool pVorgängigLöschen, GlobaleDaten pGlobaleDaten)
        {
            Verbinde();
            if (pBenutzer.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit) | pVorgängigLöschen)
            {
                var lLöschen = new tcbsdk.CCHEX_DEL_PERSON_INFO_STRU { EmployeeId = WandleIDInBytesUm(pBenutzer.GeraeteBenutzerNr), operation = 0xFF };
                tcbsdk.CChex_DeletePersonInfo(mHandle, mDeviceIndex.Value, ref lLöschen);
                WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_DEL_PERSON_INFO_TYPE, 4000);
            }
            if (pBenutzer.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit))
                return;

            var lPerson = new tcbsdk.CCHEX_EMPLOYEE_INFO_STRU
            {
                EmployeeId = WandleIDInBytesUm(pBenutzer.GeraeteBenutzerNr),
                Name = LiefereFesteLänge(Encoding.ASCII.GetBytes(pBenutzer._Name ?? ""), 20),
                Password = LiefereFesteLänge(Encoding.ASCII.GetBytes(pBenutzer.GeraetePasswort ?? ""), 4),
                CardId = uint.TryParse(pBenutzer.GeraeteKartenNr, out uint lKarte) ? lKarte : uint.MaxValue,
                Mode = (byte)pBenutzer.AuthentifizierungsmodusDB
            };
            tcbsdk.CChex_ModifyPersonInfo(mHandle, mDeviceIndex.Value, ref lPerson, 1);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_MODIFY_PERSON_INFO_TYPE, 4000);

            SpeichereEinenFingerabdruck(pBenutzer, 0);
            SpeichereEinenFingerabdruck(pBenutzer, 1);
        }

        /// <summary>Uploads fingerprint 0 or 1 (format V2007) when the employee has one.</summary>
        protected virtual void SpeichereEinenFingerabdruck(TBenutzer pMitarbeiter, int pFingerNummer)
        {
            byte[] lBytes = BcFingerabdruckV2007.DatenExtrahieren(new Fingerabdruck(pFingerNummer == 0 ? pMitarbeiter.Fingerabdruck1V2007 : pMitarbeiter.Fingerabdruck2V2007));
            if (lBytes == null)
                return;
            var lFinger = new tcbsdk.CCHEX_DEL_PERSON_INFO_STRU { EmployeeId = WandleIDInBytesUm(pMitarbeiter.GeraeteBenutzerNr), operation = (byte)pFingerNummer };
            tcbsdk.CChex_UploadFingerprint(mHandle, mDeviceIndex.Value, ref lFinger, lBytes, lBytes.Length);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_UPLOAD_FINGERPRINT_TYPE, 10000);
        }

        private static byte[] LiefereFesteLänge(byte[] pDaten, int pLänge)
        {
            byte[] lErgebnis = new byte[pLänge];
            Array.Copy(pDaten, lErgebnis, Math.Min(pLänge, pDaten.Length));
            return lErgebnis;
        }

        /// <summary>The G2 terminals show no balances, stamp functions or time schemes.</summary>
        public virtual void SpeichereBenutzerSaldoAufGerät(TSZDB pDB, IAbgleichLog pAbgleichLog, GlobaleDaten pGlobaleDaten, List<MitarbeiterSaldoInformation> pSaldoInformationen)
        {
        }

        public virtual void SpeichereStempelfunktionen(List<TStempelFunktion> pStempelfunktionen)
        {
        }

        public virtual void SpeichereZeitschema(Zeitschema pZeitschema)
        {
        }

        public void SetzeLetztenAbgleich(TGerät pGerät, DateTime pAktuellerGeräteAbgleich)
        {
            pGerät.LetzterAbgleichDB = pAktuellerGeräteAbgleich;
        }

        #endregion

        /// <summary>
        /// Declarations of the vendor's CChex library (native, tc-b_new_sdk) and of the messages it returns.
        /// </summary>
        public static class tcbsdk
        {
            private const string cDll = "tc-b_new_sdk.dll";

            public enum MsgType
            {
                CCHEX_RET_DEV_LOGIN_TYPE = 2,
                CCHEX_RET_SETTIME_TYPE = 8,
                CCHEX_RET_INIT_CONFIG_TYPE = 9,
                CCHEX_RET_SET_BASIC_CFG_INFO_TYPE = 10,
                CCHEX_RET_MODIFY_PERSON_INFO_TYPE = 11,
                CCHEX_RET_DEL_PERSON_INFO_TYPE = 12,
                CCHEX_RET_UPLOAD_FINGERPRINT_TYPE = 13,
                CCHEX_RET_GET_RECORD_INFO_STATUS_TYPE = 14,
                CCHEX_RET_TM_ALL_RECORD_INFO_TYPE = 15,
                CCHEX_RET_TM_NEW_RECORD_INFO_TYPE = 16,
                CCHEX_RET_UPLOAD_FACE_PICTURE_MODULE_TYPE = 17,
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_RET_DEV_LOGIN_STRU
            {
                public int DevIdx;
                public uint MachineId;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
                public byte[] Addr;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
                public byte[] Version;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_RET_COMMON_STRU
            {
                public uint MachineId;
                public int Result;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_RET_DEV_STATUS_STRU
            {
                public uint MachineId;
                public int EmployeeNum;
                public int FingerPrtNum;
                public int PasswdNum;
                public int CardNum;
                public int TotalRecNum;
                public int NewRecNum;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_RET_TM_RECORD_INFO_STRU
            {
                public uint MachineId;
                public byte NewRecordFlag;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public byte[] EmployeeId;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public byte[] Date;
                public byte BackId;
                public byte RecordType;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public byte[] WorkType;
                public int CurIdx;
                public int TotalCnt;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_DEL_PERSON_INFO_STRU
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public byte[] EmployeeId;
                public byte operation;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_EMPLOYEE_INFO_STRU
            {
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public byte[] EmployeeId;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
                public byte[] Password;
                public uint CardId;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
                public byte[] Name;
                public byte Mode;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_SET_BASIC_CFG_INFO_STRU
            {
                public byte Volume;
                public byte LockDelayTime;
                public byte WiegandType;
                public byte FpPrecision;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_UPLOAD_FACE_PICTURE_MODULE
            {
                public uint MachineId;
                public int Result;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
                public byte[] EmployeeId;
            }

            [DllImport(cDll)] public static extern int CChex_Init();
            [DllImport(cDll)] public static extern IntPtr CChex_Start();
            [DllImport(cDll)] public static extern void CChex_Stop(IntPtr pHandle);
            [DllImport(cDll)] public static extern int CChex_ClientConnect(IntPtr pHandle, byte[] pAdresse, int pPort, int pArt);
            [DllImport(cDll)] public static extern int CChex_ClientDisconnect(IntPtr pHandle, int pGerät);
            [DllImport(cDll)] public static extern int CChex_Update(IntPtr pHandle, ref int pGerät, ref int pTyp, IntPtr pPuffer, int pLänge);
            [DllImport(cDll)] public static extern int CChex_GetRecordInfoStatus(IntPtr pHandle, int pGerät);
            [DllImport(cDll)] public static extern int CChex_DownloadAllRecords(IntPtr pHandle, int pGerät);
            [DllImport(cDll)] public static extern int CChex_DownloadAllNewRecords(IntPtr pHandle, int pGerät);
            [DllImport(cDll)] public static extern int CChex_SetTime(IntPtr pHandle, int pGerät, int pJahr, int pMonat, int pTag, int pStunde, int pMinute, int pSekunde);
            [DllImport(cDll)] public static extern int CChex_InitConfig(IntPtr pHandle, int pGerät);
            [DllImport(cDll)] public static extern int CChex_SetBasicConfigInfo(IntPtr pHandle, int pGerät, ref CCHEX_SET_BASIC_CFG_INFO_STRU pEinstellungen);
            [DllImport(cDll)] public static extern int CChex_ModifyPersonInfo(IntPtr pHandle, int pGerät, ref CCHEX_EMPLOYEE_INFO_STRU pPerson, byte pAnzahl);
            [DllImport(cDll)] public static extern int CChex_DeletePersonInfo(IntPtr pHandle, int pGerät, ref CCHEX_DEL_PERSON_INFO_STRU pPerson);
            [DllImport(cDll)] public static extern int CChex_UploadFingerprint(IntPtr pHandle, int pGerät, ref CCHEX_DEL_PERSON_INFO_STRU pPerson, byte[] pDaten, int pLänge);
            [DllImport(cDll)] public static extern int CChex_UploadFacePictureModule(IntPtr pHandle, int pGerät, ref CCHEX_DEL_PERSON_INFO_STRU pPerson, byte[] pBild, int pLänge);
        }
    }
}
