/*
 * Drives a second-generation time terminal over TCP through a native message library: each
 * operation sends one request and then blocks in WarteAufAntwort until the reply of the matching
 * message type arrives from the same device. Verbinde must run before any request, because it
 * starts the library handle and stores the device index that every later call passes. The handle
 * and device index are shared state that BeendeKommunikation and Dispose reset. Along the way the
 * code converts user numbers, time stamps, names, texts and time schemes into the fixed-size byte
 * layouts of the packed interop structs declared in tcbsdk.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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

        /// <summary>
        /// Native library handle: zero until the first Verbinde, reset to zero by Dispose, so a
        /// later Verbinde starts the library again.
        /// </summary>
        protected IntPtr mHandle = IntPtr.Zero;
        /// <summary>
        /// Device index from the login reply; while it has a value Verbinde does nothing, and every
        /// request after Verbinde reads its Value.
        /// </summary>
        protected int? mDeviceIndex;
        /// <summary>
        /// When true, BeendeKommunikation leaves the session open, so later operations reuse it
        /// without a new login.
        /// </summary>
        private readonly bool mVerbindungStehenLassen;
        private readonly IPAddress mTCPAdresse;
        private readonly int mTCPPort;
        private readonly string mGeräteTyp;
        /// <summary>
        /// These four settings are only cached here; each setter sends all of them together through
        /// SpeichereGrundeinstellungen.
        /// </summary>
        private int mLautstärke;
        private int mSchliesszeit;
        private int mWiegandModus;
        private int? mFPPraezision;
        private string mWillkommensText = "";
        private string mAdminPasswort = "";
        /// <summary>
        /// Set only by UhrAbgleichen, after the terminal has answered the time request.
        /// </summary>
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
            // Calling this repeatedly is cheap: once logged in, every public operation can call it
            // first without reconnecting.
            if (mDeviceIndex.HasValue)
                return;
            // The library is initialised only when no handle exists, so a reconnect after
            // BeendeKommunikation reuses the running handle.
            if (mHandle == IntPtr.Zero)
            {
                tcbsdk.CChex_Init();
                mHandle = tcbsdk.CChex_Start();
            }
            // The address goes to the native side as a zero-terminated ASCII byte string.
            tcbsdk.CChex_ClientConnect(mHandle, Encoding.ASCII.GetBytes(mTCPAdresse.ToString() + "\0"), mTCPPort, 0);
            // The device index is not known yet, so this wait accepts a login message from any
            // device, with a longer timeout of 10 seconds.
            var lLogin = WarteAufAntwort<tcbsdk.CCHEX_RET_DEV_LOGIN_STRU>(tcbsdk.MsgType.CCHEX_RET_DEV_LOGIN_TYPE, 10000, false);
            mDeviceIndex = lLogin.DevIdx;
            Serienummer = lLogin.MachineId.ToString();
            // Version is a fixed 24-byte field; trailing zero bytes and spaces are trimmed, and a
            // null array gives an empty string.
            FirmwareVersion = Encoding.ASCII.GetString(lLogin.Version ?? new byte[0]).TrimEnd('\0', ' ');
            VerbindungAufgebautAm = DateTime.Now;

            // The admin password comes from the basic configuration, as G1 reads it from the device info.
            tcbsdk.CChex_GetBasicConfigInfo(mHandle, mDeviceIndex.Value);
            // The numeric password field is turned into its decimal text.
            mAdminPasswort = WarteAufAntwort<tcbsdk.CCHEX_RET_GET_BASIC_CFG_STRU>(tcbsdk.MsgType.CCHEX_RET_GET_BASIC_CFG_TYPE, 4000).password.ToString();
        }

        public virtual void StarteKommunikation() => Verbinde();

        public virtual void BeendeKommunikation()
        {
            // Nothing is sent when the connection is to be kept or none is open; clearing the
            // index makes the next Verbinde log in again.
            if (mVerbindungStehenLassen || !mDeviceIndex.HasValue)
                return;
            tcbsdk.CChex_ClientDisconnect(mHandle, mDeviceIndex.Value);
            mDeviceIndex = null;
        }

        /// <summary>
        /// Disconnects and stops the library, ignoring any error from the native calls, and then
        /// always clears the index and handle so the object counts as unconnected.
        /// </summary>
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

        /// <summary>
        /// Each CChex_Update call takes one message from the library: messages of another type, or
        /// from another device when pNurDiesesGerät is set, are read and dropped. The loop pauses
        /// 20 ms only when nothing arrived, so queued messages are drained without delay. The reply
        /// is copied out of the unmanaged buffer with PtrToStructure, and the buffer is freed in
        /// finally on both the return and the timeout path. After the timeout it logs and throws an
        /// ApplicationException.
        /// </summary>
        private T WarteAufAntwort<T>(tcbsdk.MsgType pTyp, int pTimeoutInMillisekunden, bool pNurDiesesGerät) where T : struct
        {
            // Messages are copied into this 32000-byte unmanaged buffer, which holds one message
            // per poll.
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
                    // A nonpositive length means no message; a nullable index comparison is false
                    // while mDeviceIndex is null.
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
            // Reached only after the deadline passes without a matching message.
            mLogger.Log(Level.InformationImportant, "Keine Antwort {0} von Gerät {1}:{2}", pTyp, TCPAdresse, TCPPort);
            throw new ApplicationException(string.Format("Keine Antwort ({0}) von Gerät {1}:{2} erhalten", pTyp, TCPAdresse, TCPPort));
        }

        /// <summary>The user number as the terminal stores it: five bytes, most significant first.</summary>
        protected static byte[] WandleIDInBytesUm(int pID)
        {
            // The value is widened to long and its five lowest bytes are written in reverse order.
            // Example: 258 gives little-endian bytes 02 01 00 …, so the result is 00 00 00 01 02.
            // A negative number keeps its sign-extended bytes, so -1 gives FF FF FF FF FF. The
            // result always has exactly 5 bytes, which the structs' SizeConst of 5 requires.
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
        public string AdminPasswort => mAdminPasswort;
        public string FirmwareVersion { get; private set; }
        public string Serienummer { get; private set; }
        public string TCPAdresse => mTCPAdresse.ToString();
        public int TCPPort => mTCPPort;
        public int Standardfunktion { get; set; }
        public bool IstNeuVerbunden { get; set; }
        public DateTime LetzterUhrenAbgleich => mLetzterUhrenAbgleich;
        /// <summary>
        /// All three flags are constant true, so the caller always runs user, device data and clock
        /// synchronisation for this terminal.
        /// </summary>
        public bool BenutzerSpeichernIstNotwendig => true;
        public bool GeräteDatenSpeichernNotwendig => true;
        public bool GeräteUhrAbgleichenNotwendig => true;

        public int Lautstärke
        {
            get => mLautstärke;
            // Each setter connects and sends immediately, so setting the four values in turn makes
            // four round trips.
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

        /// <summary>
        /// Reading the device data is just logging in, which fills the serial number, firmware
        /// version and admin password.
        /// </summary>
        public void GeräteDatenLesen() => Verbinde();

        /// <summary>As G1: the settings go to the terminal when each one is set.</summary>
        public void SpeichereGerätedaten()
        {
        }

        /// <summary>Reads the records not read before.</summary>
        public virtual int ZeiteinträgeLesen(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            // The status request comes first so that no download starts when the terminal reports
            // no new records.
            Verbinde();
            tcbsdk.CChex_GetRecordInfoStatus(mHandle, mDeviceIndex.Value);
            var lStatus = WarteAufAntwort<tcbsdk.CCHEX_RET_DEV_STATUS_STRU>(tcbsdk.MsgType.CCHEX_RET_GET_RECORD_INFO_STATUS_TYPE, 4000);
            // No new records: returns 0 and nothing is written to the database.
            if (lStatus.NewRecNum <= 0) return 0;

            var lEinträge = new List<GeräteStempeleintrag>();
            // Each new record then arrives as a separate message; CurIdx counts them up to
            // TotalCnt. Example: TotalCnt 3 gives messages with CurIdx 1, 2 and 3, and the loop
            // stops after the third. A timeout on any record throws before anything is stored.
            tcbsdk.CChex_DownloadAllNewRecords(mHandle, mDeviceIndex.Value);
            tcbsdk.CCHEX_RET_TM_RECORD_INFO_STRU lDatensatz;
            do
            {
                lDatensatz = WarteAufAntwort<tcbsdk.CCHEX_RET_TM_RECORD_INFO_STRU>(tcbsdk.MsgType.CCHEX_RET_TM_NEW_RECORD_INFO_TYPE, 4000);
                lEinträge.Add(LiefereStempeleintrag(lDatensatz));
            } while (lDatensatz.CurIdx < lDatensatz.TotalCnt);

            BcZeiteinträge.FülleStempleinträgeAb(pDB, lEinträge, GeräteID, pGlobaleDaten);
            // The count returned is what a caller can pass on to ZeiteinträgeLöschen.
            return lEinträge.Count;
        }

        /// <summary>
        /// The device sends numbers most significant byte first; cloning and reversing lets
        /// BitConverter read them on a little-endian host. Example: Date bytes 00 00 0E 10 become
        /// 3600 seconds, i.e. one hour after mZeitBasis. EmployeeId 00 00 00 01 02 reverses to 02
        /// 01 00 00 00, and ToInt32 reads the first four bytes, 258, so the top byte is ignored.
        /// Cloning keeps the struct's own arrays unchanged.
        /// </summary>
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
            // Example: a RecordType of 130 gives status 2, and a RecordType of 2 stays 2.
            return lEintrag;
        }

        /// <summary>
        /// The records read are marked as no longer new (as G1 clears the records read), so the next
        /// download of the new records leaves them out.
        /// </summary>
        public void ZeiteinträgeLöschen(int pAnzahl)
        {
            Verbinde();
            // del_count carries the number of records read; a count below zero would wrap to a
            // large uint.
            var lLöschen = new tcbsdk.CCHEX_DEL_RECORD_INFO_STRU { del_type = 2, del_count = (uint)pAnzahl };
            tcbsdk.CChex_DeleteRecordInfo(mHandle, mDeviceIndex.Value, ref lLöschen);
            var lAntwort = WarteAufAntwort<tcbsdk.CCHEX_RET_DEL_RECORD_STRU>(tcbsdk.MsgType.CCHEX_RET_DEL_RECORD_OR_FLAG_INFO_TYPE, 4000);
            // Only a negative Result counts as failure; the deleted_count in the reply is not
            // compared with pAnzahl.
            if (lAntwort.Result < 0)
                throw new ApplicationException(string.Format("Zeiteinträge auf Gerät {0}:{1} konnten nicht gelöscht werden", TCPAdresse, TCPPort));
        }

        public void UhrAbgleichen(DateTime pAktuelleZeit)
        {
            Verbinde();
            tcbsdk.CChex_SetTime(mHandle, mDeviceIndex.Value, pAktuelleZeit.Year, pAktuelleZeit.Month, pAktuelleZeit.Day, pAktuelleZeit.Hour, pAktuelleZeit.Minute, pAktuelleZeit.Second);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_SETTIME_TYPE, 4000);
            // The reply is awaited but its Result is not checked; the time is recorded once any
            // reply arrives.
            mLetzterUhrenAbgleich = pAktuelleZeit;
        }

        /// <summary>Deletes every person and record on the terminal.</summary>
        public void Initialisieren()
        {
            Verbinde();
            tcbsdk.CChex_InitConfig(mHandle, mDeviceIndex.Value);
            // Uses a 10-second timeout, longer than the 4 seconds of most requests.
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_INIT_CONFIG_TYPE, 10000);
        }

        /// <summary>
        /// Sends all four cached values together. Volume is clamped to 0..100 and the lock delay to
        /// 0..255 before the byte cast: 150 gives 100 and -5 gives 0. The Wiegand mode is cast
        /// without clamping, so only its low byte is sent, and a null fingerprint precision is sent
        /// as 0.
        /// </summary>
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
            // The non-short-circuit | always evaluates both operands, so IstAusgetreten runs even
            // when pVorgängigLöschen is true.
            if (pBenutzer.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit) | pVorgängigLöschen)
            {
                var lLöschen = new tcbsdk.CCHEX_DEL_PERSON_INFO_STRU { EmployeeId = WandleIDInBytesUm(pBenutzer.GeraeteBenutzerNr), operation = 0xFF };
                tcbsdk.CChex_DeletePersonInfo(mHandle, mDeviceIndex.Value, ref lLöschen);
                WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_DEL_PERSON_INFO_TYPE, 4000);
            }
            // A person who has left is only deleted and never written back.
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
            // The last argument is the number of person records in the request, here one.
            tcbsdk.CChex_ModifyPersonInfo(mHandle, mDeviceIndex.Value, ref lPerson, 1);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_MODIFY_PERSON_INFO_TYPE, 4000);

            // Fingerprints are uploaded after the person record exists on the terminal, in the
            // same connection.
            SpeichereEinenFingerabdruck(pBenutzer, 0);
            SpeichereEinenFingerabdruck(pBenutzer, 1);
        }

        /// <summary>Uploads fingerprint 0 or 1 (format V2007) when the employee has one.</summary>
        protected virtual void SpeichereEinenFingerabdruck(TBenutzer pMitarbeiter, int pFingerNummer)
        {
            // This method does not call Verbinde itself, so it relies on the caller having
            // connected; when no template can be extracted for the finger, nothing is sent.
            byte[] lBytes = BcFingerabdruckV2007.DatenExtrahieren(new Fingerabdruck(pFingerNummer == 0 ? pMitarbeiter.Fingerabdruck1V2007 : pMitarbeiter.Fingerabdruck2V2007));
            if (lBytes == null)
                return;
            // The delete-person struct is reused as the key: the employee number plus the finger
            // number in operation.
            var lFinger = new tcbsdk.CCHEX_DEL_PERSON_INFO_STRU { EmployeeId = WandleIDInBytesUm(pMitarbeiter.GeraeteBenutzerNr), operation = (byte)pFingerNummer };
            tcbsdk.CChex_UploadFingerprint(mHandle, mDeviceIndex.Value, ref lFinger, lBytes, lBytes.Length);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_UPLOAD_FINGERPRINT_TYPE, 10000);
        }

        /// <summary>
        /// Copies at most pLänge bytes and leaves the rest zero, so both a short and a long input
        /// give exactly pLänge bytes.
        /// </summary>
        private static byte[] LiefereFesteLänge(byte[] pDaten, int pLänge)
        {
            byte[] lErgebnis = new byte[pLänge];
            Array.Copy(pDaten, lErgebnis, Math.Min(pLänge, pDaten.Length));
            return lErgebnis;
        }

        /// <summary>
        /// As G1: the old messages are deleted, then a public "no data" message from tomorrow on and
        /// one message per person for today with the balance display template.
        /// </summary>
        public virtual void SpeichereBenutzerSaldoAufGerät(TSZDB pDB, IAbgleichLog pAbgleichLog, GlobaleDaten pGlobaleDaten, List<MitarbeiterSaldoInformation> pSaldoInformationen)
        {
            Verbinde();
            // Deletes message slots 0 to 199 one by one and stops at the first reply with a
            // nonzero Result, so a terminal holding 5 messages needs about 6 round trips.
            for (int lIndex = 0; lIndex < 200; lIndex++)
            {
                tcbsdk.CChex_MsgDelByIdx(mHandle, mDeviceIndex.Value, (byte)lIndex);
                if (WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_MSGDELBYIDX_INFO_TYPE, 4000).Result != 0)
                    break;
            }

            string lVorlage = pGlobaleDaten.SystemEinstellungen.SaldoAnzeigeVorlage.Text;
            // With no template the old messages are still deleted, but no new ones are written and
            // no balance update is logged.
            if (string.IsNullOrEmpty(lVorlage))
                return;

            pAbgleichLog.SaldoUpdate(pGlobaleDaten.NeueTSZDBZumÄndern, this, pGlobaleDaten.Uhr.AktuelleZeit);

            DateTime lMorgen = pGlobaleDaten.Uhr.AktuelleZeit.Date.AddDays(1);
            // The public message (user 0) runs from tomorrow for one year, so persons see it only
            // once their own same-day message has expired.
            if (!SpeichereMeldung(0, lMorgen, lMorgen.AddYears(1), "Keine Daten verfuegbar"))
            {
                pAbgleichLog.AllgemeinerGeräteFehler(pGlobaleDaten.NeueTSZDBZumÄndern, this,
                    new Exception("Öffentliche Meldung konnte nicht gespeichert werden."), pGlobaleDaten.Uhr.AktuelleZeit);
                return;
            }

            // A running count of the messages tried, reported in the error when one fails.
            var lFortlaufenderIndex = 0;
            foreach (var lSaldoInformation in pSaldoInformationen)
            {
                lFortlaufenderIndex++;
                // Balances not computed without error get " !!" appended after the template is
                // filled.
                string lZeile = BcGeräte.ErsetzeTextmarken(lSaldoInformation, lSaldoInformation.Fehlerfrei ? string.Empty : " !!", lVorlage);
                // Each personal message is valid for today only; the first failure is logged and
                // the remaining persons are skipped.
                if (!SpeichereMeldung(lSaldoInformation.GeraeteBenutzerNr, pGlobaleDaten.Uhr.AktuelleZeit.Date, pGlobaleDaten.Uhr.AktuelleZeit.Date, lZeile))
                {
                    pAbgleichLog.AllgemeinerGeräteFehler(pGlobaleDaten.NeueTSZDBZumÄndern, this,
                        new Exception("Saldoanzeige konnte nicht gespeichert werden. Zuviele Benutzer für Saldo Anzeige? Anzahl=" + lFortlaufenderIndex.ToString()), pGlobaleDaten.Uhr.AktuelleZeit);
                    break;
                }
            }
        }

        /// <summary>
        /// One short message (person 0 = public): user number, start and end day (year counted from
        /// 2000) and 48 characters of text, two bytes each.
        /// </summary>
        private bool SpeichereMeldung(int pBenutzerNr, DateTime pVon, DateTime pBis, string pText)
        {
            // Builds the payload as 5 bytes user number, 6 date bytes (year minus 2000, month, day
            // for start and end) and 96 text bytes, 107 bytes in total.
            var lDaten = new List<byte>(WandleIDInBytesUm(pBenutzerNr));
            lDaten.AddRange(new[] { (byte)(pVon.Year - 2000), (byte)pVon.Month, (byte)pVon.Day, (byte)(pBis.Year - 2000), (byte)pBis.Month, (byte)pBis.Day });
            // The text is padded or cut to exactly 48 characters, and big-endian UTF-16 makes that
            // 96 bytes.
            lDaten.AddRange(Encoding.BigEndianUnicode.GetBytes(pText.PadRight(48).Substring(0, 48)));
            tcbsdk.CChex_MsgAddNew(mHandle, mDeviceIndex.Value, lDaten.ToArray(), lDaten.Count);
            // Only a Result of 0 counts as stored.
            return WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_MSGADDNEW_UNICODE_INFO_TYPE, 4000).Result == 0;
        }

        /// <summary>
        /// As G1: the names of the stamp functions as the attendance states of the terminal, ten
        /// characters each ("---" for a number without function); the count is the highest number
        /// in use plus one. The G2 terminals hold eight states.
        /// </summary>
        public virtual void SpeichereStempelfunktionen(List<TStempelFunktion> pStempelfunktionen)
        {
            Verbinde();
            string lText = "";
            int lAnzahl = 0;
            // Always writes eight slots, numbered 0 to 7; stamp functions with a number of 8 or
            // higher are not sent.
            for (int lIndex = 0; lIndex < 8; lIndex++)
            {
                var lFunktion = pStempelfunktionen.FirstOrDefault(x => x.FunktionsNummer == lIndex);
                string lName = "---";
                if (lFunktion != null)
                {
                    lName = lFunktion.BezeichnungDB;
                    // Since the loop counts upward, lAnzahl ends as the highest used number plus
                    // one. Example: functions 0, 1 and 4 give 5, with slots 2 and 3 left as "---".
                    lAnzahl = lIndex + 1;
                }
                // Padding with ten spaces and cutting to ten characters makes every slot exactly
                // 10 characters: "Kommen" becomes "Kommen    ", and longer names are cut off.
                lText += (lName + "          ").Substring(0, 10);
            }
            // The array sizes must match the SizeConst values of 160 and 3, or the marshaller
            // refuses the struct.
            var lZustände = new tcbsdk.CCHEX_SET_USER_ATTENDANCE_STATUS_STRU { fp_len = 80, atten_status_number = (byte)lAnzahl, data_info = new byte[160], padding = new byte[3] };
            // The 80 ASCII characters fill the first 80 bytes of data_info and the rest stays
            // zero; non-ASCII characters become '?'.
            Encoding.ASCII.GetBytes(lText).CopyTo(lZustände.data_info, 0);
            tcbsdk.CChex_SetUserAttendanceStatusInfo(mHandle, mDeviceIndex.Value, ref lZustände);
            WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_SET_USER_ATTENDANCE_STATUS_TYPE, 4000);
        }

        /// <summary>
        /// As G1: the 16 entries of the time scheme as the terminal's status switches (slot 1 to 16),
        /// each with its from-to times per weekday (Sunday first, as the terminal counts the week)
        /// and the stamp function number.
        /// </summary>
        public virtual void SpeichereZeitschema(Zeitschema pZeitschema)
        {
            Verbinde();
            var lFunktionen = pZeitschema.Funktionen;
            // An empty scheme sends nothing. Otherwise entries 0 to 15 are read by index, so the
            // list must hold at least 16.
            if (lFunktionen.Count <= 0)
                return;

            for (int lTag = 0; lTag < 16; lTag++)
            {
                var lF = lFunktionen[lTag];
                // Sunday comes first here because the terminal's week starts with Sunday; the 14
                // values fill the 28 bytes of day_week.
                int?[] lZeiten = { lF.mSonntagVon, lF.mSonntagBis, lF.mMontagVon, lF.mMontagBis, lF.mDienstagVon, lF.mDienstagBis, lF.mMittwochVon, lF.mMittwochBis,
                                   lF.mDonnerstagVon, lF.mDonnerstagBis, lF.mFreitagVon, lF.mFreitagBis, lF.mSamstagVon, lF.mSamstagBis };
                var lWechsel = new tcbsdk.CCHEX_SET_STATUS_SWITCH_STRU { group_id = (byte)(lTag + 1), day_week = new byte[28], status_id = (byte)lF.StempelfunktionNummer, padding = new byte[2] };
                for (int i = 0; i < lZeiten.Length; i++)
                {
                    // minutes as hour and minute
                    lWechsel.day_week[2 * i] = (byte)(lZeiten[i].GetValueOrDefault() / 60);
                    // A null time is sent as 00:00. Example: 510 minutes give hour 8 and minute
                    // 30.
                    lWechsel.day_week[2 * i + 1] = (byte)(lZeiten[i].GetValueOrDefault() % 60);
                }
                // One request and one reply per group, so a complete scheme takes 16 round trips.
                tcbsdk.CChex_SetStatusSwitch(mHandle, mDeviceIndex.Value, ref lWechsel);
                WarteAufAntwort<tcbsdk.CCHEX_RET_COMMON_STRU>(tcbsdk.MsgType.CCHEX_RET_SET_STATUS_SWITCH_TYPE, 4000);
            }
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

            /// <summary>
            /// The values must match the message type numbers the library passes back through
            /// CChex_Update.
            /// </summary>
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
                CCHEX_RET_MSGADDNEW_UNICODE_INFO_TYPE = 15,
                CCHEX_RET_MSGDELBYIDX_INFO_TYPE = 16,
                CCHEX_RET_UPLOAD_FACE_PICTURE_MODULE_TYPE = 17,
                CCHEX_RET_GET_BASIC_CFG_TYPE = 29,
                CCHEX_RET_DEL_RECORD_OR_FLAG_INFO_TYPE = 33,
                CCHEX_RET_SET_USER_ATTENDANCE_STATUS_TYPE = 56,
                CCHEX_RET_SET_STATUS_SWITCH_TYPE = 80,
                CCHEX_RET_TM_ALL_RECORD_INFO_TYPE = 150,
                CCHEX_RET_TM_NEW_RECORD_INFO_TYPE = 151,
            }

            /// <summary>
            /// Pack = 1 matches the byte-exact layouts the library writes; field order and
            /// SizeConst values decide every offset that PtrToStructure reads.
            /// </summary>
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
            public struct CCHEX_RET_GET_BASIC_CFG_STRU
            {
                public uint MachineId;
                public int Result;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
                public byte[] software_version;
                public uint password;
                public byte delay_for_sleep;
                public byte volume;
                public byte language;
                public byte date_format;
                public byte time_format;
                public byte machine_status;
                public byte modify_language;
                public byte cmd_version;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_DEL_RECORD_INFO_STRU
            {
                public byte del_type;
                public uint del_count;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_RET_DEL_RECORD_STRU
            {
                public uint MachineId;
                public int Result;
                public uint deleted_count;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_SET_USER_ATTENDANCE_STATUS_STRU
            {
                public uint fp_len;
                public byte atten_status_number;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 160)]
                public byte[] data_info;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
                public byte[] padding;
            }

            [StructLayout(LayoutKind.Sequential, Pack = 1)]
            public struct CCHEX_SET_STATUS_SWITCH_STRU
            {
                public byte group_id;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 28)]
                public byte[] day_week;
                public byte status_id;
                [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)]
                public byte[] padding;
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
            /// <summary>
            /// Returns the length of the message copied into pPuffer and, through the ref
            /// parameters, the device index and message type.
            /// </summary>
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
            [DllImport(cDll)] public static extern int CChex_GetBasicConfigInfo(IntPtr pHandle, int pGerät);
            [DllImport(cDll)] public static extern int CChex_DeleteRecordInfo(IntPtr pHandle, int pGerät, ref CCHEX_DEL_RECORD_INFO_STRU pLöschen);
            [DllImport(cDll)] public static extern int CChex_MsgDelByIdx(IntPtr pHandle, int pGerät, byte pIndex);
            [DllImport(cDll)] public static extern int CChex_MsgAddNew(IntPtr pHandle, int pGerät, byte[] pDaten, int pLänge);
            [DllImport(cDll)] public static extern int CChex_SetUserAttendanceStatusInfo(IntPtr pHandle, int pGerät, ref CCHEX_SET_USER_ATTENDANCE_STATUS_STRU pZustände);
            [DllImport(cDll)] public static extern int CChex_SetStatusSwitch(IntPtr pHandle, int pGerät, ref CCHEX_SET_STATUS_SWITCH_STRU pWechsel);
            [DllImport(cDll)] public static extern int CChex_UploadFacePictureModule(IntPtr pHandle, int pGerät, ref CCHEX_DEL_PERSON_INFO_STRU pPerson, byte[] pBild, int pLänge);
        }
    }
}
