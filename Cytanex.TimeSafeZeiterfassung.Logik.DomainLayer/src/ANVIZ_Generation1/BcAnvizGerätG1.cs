/*
 * Drives a first-generation Anviz time-clock terminal over the network through the native TC400DLL
 * functions. It connects, reads device information, fetches and clears clock records, sets the
 * device clock, and pushes users, fingerprints, function-key labels, time schemes and balance
 * messages. Most operations call Verbinde first, which registers the device address with the
 * library once and tracks that in mVerbunden; BeendeKommunikation drops the registration unless
 * the instance was built to keep it. While mID is still 0, Verbinde only reads the device's
 * identity and settings and then unregisters again. Library results other than the accepted
 * success codes mostly become TC400KommunikationsException carrying the function name and device
 * ID. The device type "TS-5" skips function keys and messages, and its records take their status
 * from Standardfunktion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Hilfsklassen;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using System.Runtime.InteropServices;
using System.Net;
using Cytanex4.Common.Logging;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation1
{
    /// <summary>
    /// Business Logik Klasse für Anviz-Geräte der ersten Generation
    /// </summary>
    /// <remarks></remarks>
    internal class BcAnvizGerätG1 : IDisposable, IGerät
    {

        #region "Enumerationen"

        #endregion

        #region "Membervariablen"

        /// <summary>
        /// One logger shared by all instances, typed after the declaring class; used for skipped
        /// timestamps, retries and overfull balance messages.
        /// </summary>
        static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// 
        /// </summary>
        /// <remarks></remarks>
        protected int mID;
        /// <summary>
        /// True once CKT_RegisterNetWithPort succeeded for the current mID; Verbinde returns early
        /// while it is set, so repeated calls within one session register only once.
        /// </summary>
        private bool mVerbunden;
        /// <summary>
        /// When set, BeendeKommunikation returns immediately and the library registration stays in
        /// place between sessions; only Dispose unregisters it then.
        /// </summary>
        private bool mVerbindungStehenLassen;

        private Guid mGeräteID;
        /// <summary>
        /// Holds the raw device volume as read from DEVICEINFO or as sent by the Lautstärke setter,
        /// not the scaled value the property returns.
        /// </summary>
        private int mLautstärke;
        private DateTime mVerbindungAufgebautAm;
        private string mAdminPasswort;
        private string mFirmwareVersion;
        private int mSchliesszeit;
        /// <summary>
        /// Only cached from the last WiegandModus assignment; nothing in this class reads it back
        /// from the device.
        /// </summary>
        private int mWiegandModus;
        /// <summary>
        /// Null means no precision has been set through the property; the device is then not
        /// touched.
        /// </summary>
        private int? mFPPraezision;
        private System.Net.IPAddress mTCPAdresse;
        private int mTCPPort;
        /// <summary>
        /// Compared against "TS-5" in several methods to skip features or change how record status
        /// is filled.
        /// </summary>
        private string mGeräteTyp = "?";
        private bool mIstNeuVerbunden = false;
        /// <summary>
        /// Set only by UhrAbgleichen, to the time that was actually sent to the device including
        /// the 1.5 second lead.
        /// </summary>
        private DateTime mLetzterUhrenAbgleich;
        #endregion

        #region "Konstruktor"
        /// <summary>
        /// 
        /// </summary>
        /// <param name="pTCPAdresse"></param>
        /// <param name="pTCPPort"></param>
        /// <param name="pGeräteTyp"></param>
        /// <param name="pVerbindungStehenLassen"></param>
        /// <remarks></remarks>
        public BcAnvizGerätG1(System.Net.IPAddress pTCPAdresse, int pTCPPort, string pGeräteTyp, bool pVerbindungStehenLassen)
        {
            // The address and port are used only in Verbinde, where they are passed through the
            // TCPAdresse and TCPPort properties; the ID stays 0 until the first Verbinde reads it
            // from the device.
            mTCPAdresse = pTCPAdresse;
            mTCPPort = pTCPPort;
            mGeräteTyp = pGeräteTyp;
            mVerbunden = false;
            mVerbindungStehenLassen = pVerbindungStehenLassen;
        }
        #endregion

        #region "Eigenschaften"
        /// <summary>
        /// Datenbank-ID
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int ID
        {
            // Stays 0 until Verbinde has read DEVICEINFO from the terminal, after which it is the
            // ID the device reports.
            get { return mID; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool GeräteDatenSpeichernNotwendig
        {
            // Constant true, so callers always treat device data as something to save for this
            // model.
            get { return true; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool GeräteUhrAbgleichenNotwendig
        {
            // Constant true: callers are always told this model needs its clock synchronized.
            get { return true; }
        }

        #endregion

        #region "Methoden"
        /// <summary>
        /// 
        /// </summary>
        /// <remarks></remarks>
        public virtual void StarteKommunikation()
        {
            // Only connects; whether the registration is released afterwards is decided by
            // BeendeKommunikation.
            Verbinde();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <remarks></remarks>
        private void Verbinde()
        {
            // Already registered under the current mID, so no library call is made.
            if (mVerbunden)
                return;

            TC400DLL.CKT_Resultat lResultat;

            // 1. Verbindung registrieren
            lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_RegisterNetWithPort(mID, TCPPort, TCPAdresse);
            if (lResultat != TC400DLL.CKT_Resultat.OK)
                throw new TC400KommunikationsException("CKT_RegisterNet", lResultat, mID);

            mVerbunden = true; // Sonst endlosschleife!

            // First contact: read identity and settings under handle 0, then adopt the reported ID
            // for all later calls.
            if (mID == 0)
            {
                // The machine number is read into a fixed 16-byte buffer owned by this method.
                byte[] lBytes = new byte[16];
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_GetMachineNumber(mID, lBytes);
                if (lResultat != TC400DLL.CKT_Resultat.OK)
                    throw new TC400KommunikationsException("CKT_GetMachineNumber", lResultat, mID);

                // All 16 bytes are decoded with the system default code page, so any zero bytes
                // after the number stay in Serienummer as \0 characters.
                Serienummer = Encoding.Default.GetString(lBytes).ToString();

                // DEVICEINFO fills ID, volume, admin password, lock delay and the data
                // ExtrahiereVersion turns into the firmware string.
                TC400DLL.DEVICEINFO lDeviceInfo = new TC400DLL.DEVICEINFO();
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_GetDeviceInfoEx(mID, ref lDeviceInfo);
                if (lResultat != TC400DLL.CKT_Resultat.OK)
                    throw new TC400KommunikationsException("CKT_GetDeviceInfoEx", lResultat, mID);

                // From here on every call uses the device's own ID instead of 0.
                mID = lDeviceInfo.ID;
                mLautstärke = lDeviceInfo.SpeakerVolume;
                // Decoded as ASCII; AdminPasswort later reuses this string as the password of
                // every user written by SpeichereBenutzer.
                mAdminPasswort = System.Text.Encoding.ASCII.GetString(lDeviceInfo.AdminPassword);
                mSchliesszeit = lDeviceInfo.LockDelayTime;
                mFirmwareVersion = TC400DLL.ExtrahiereVersion(lDeviceInfo);

                // Sonst wird die Verbindung als belegt reservier
                TC400DLL.CKT_UnregisterSnoNet(0);
                // With mVerbunden false again, the next Verbinde call registers the device anew
                // under the ID just read; this call itself returns without re-registering.
                mVerbunden = false;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <remarks></remarks>
        public virtual void BeendeKommunikation()
        {
            // A connection meant to be kept open is never closed here, even if it is registered.
            if (mVerbindungStehenLassen)
                return;

            if (!mVerbunden)
                return;

            // The flag is cleared before unregistering, so even if the library call throws, the
            // next Verbinde will try to register again.
            mVerbunden = false;
            TC400DLL.CKT_UnregisterSnoNet(mID);
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool BenutzerSpeichernIstNotwendig
        {
            // Constant true, so user data is always sent to this model.
            get { return true; }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string GeräteTyp
        {
            get
            {
                return mGeräteTyp;
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public virtual string Identifikation
        {
            get
            {
                // Returns "0" until the first Verbinde has read the device ID.
                return mID.ToString();
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Standardbeschreibung
        {
            get
            {
                // This model supplies no default description; the empty string is returned every
                // time.
                return "";
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public Guid GeräteID
        {
            get
            {
                return mGeräteID;
            }
            set
            {
                mGeräteID = value;
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Lautstärke
        {
            get
            {
                // The stored device volume is scaled by 20 for callers, so a raw value of 3 reads
                // as 60.
                return mLautstärke * 20;
            }
            set
            {
                // Connects first so mID is the device's real ID before the volume is sent.
                Verbinde();
                // Integer division drops the remainder: setting 50 stores and sends 2, and reading
                // the property afterwards gives 40, not 50.
                mLautstärke = value / 20;

                TC400DLL.CKT_Resultat lResultat;
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetSpeakerVolume(mID, mLautstärke);
                if (lResultat != TC400DLL.CKT_Resultat.OK)
                    throw new TC400KommunikationsException("CKT_SetSpeakerVolume", lResultat, mID);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public DateTime VerbindungAufgebautAm
        {
            // Plain storage; nothing in this class sets or reads it besides the property.
            get { return mVerbindungAufgebautAm; }
            set { mVerbindungAufgebautAm = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string AdminPasswort
        {
            // Null until Verbinde has read DEVICEINFO under mID 0.
            get { return mAdminPasswort; }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string FirmwareVersion
        {
            get { return mFirmwareVersion; }
            // Overwritten by Verbinde on first contact with the version extracted from DEVICEINFO.
            set { mFirmwareVersion = value; }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string Serienummer { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <remarks></remarks>
        public void SpeichereGerätedaten()
        {
        }
        /// <summary>
        /// 
        /// </summary>
        /// <remarks></remarks>
        public void GeräteDatenLesen()
        {
            // Reading device data consists only of connecting; on first contact Verbinde fills ID,
            // serial number, volume, password, lock delay and firmware.
            Verbinde();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pDB"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public int ZeiteinträgeLesen(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            // Fetches new clock records from the device, converts them to GeräteStempeleintrag,
            // stores them through BcZeiteinträge and returns how many were stored. Records whose
            // timestamp cannot be parsed are logged and left out of both the stored list and the
            // returned count.
            Verbinde();

            int lAnzahlMitarbeiter = 0;
            int lAnzahlFinger = 0;
            int lAnzahlTransaktionen = 0;

            TC400DLL.CKT_Resultat lResultat;
            // Only the transaction count decides whether any download happens; the user and
            // fingerprint counts are read but not used.
            lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_GetCounts(mID, ref lAnzahlMitarbeiter, ref lAnzahlFinger, ref lAnzahlTransaktionen);
            if (lResultat != TC400DLL.CKT_Resultat.OK)
                throw new TC400KommunikationsException("CKT_GetCounts", lResultat, mID);

            // No records on the device: nothing is stored and 0 is returned without starting a
            // download.
            if (lAnzahlTransaktionen <= 0)
                return 0;

            int lAnzahl = 0;
            int lCount = 0;
            int lPtrRecord = 0;

            // Time must be a 20-byte array so the marshaled size matches the native record layout
            // that RtlMoveMemory copies into.
            TC400DLL.CLOCKINGRECORD lRec = new TC400DLL.CLOCKINGRECORD();
            lRec.Time = new byte[20];
            int lRecSize = Marshal.SizeOf(lRec);


            // Up to three attempts are made to start the download; each failed start is logged,
            // and after the third the last result is thrown.
            for (int lIndexVersuche = 0; lIndexVersuche < 3; lIndexVersuche++)
            {
                // On success lPtrRecord receives a handle that GetClockingRecordProgress uses to
                // hand out the records in batches.
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_GetClockingNewRecordEx(mID, ref lPtrRecord);
                if (lResultat == TC400DLL.CKT_Resultat.OK)
                {
                    List<GeräteStempeleintrag> lList = new List<GeräteStempeleintrag>();
                    do
                    {
                        // Each call delivers lAnzahl records starting at the native address placed
                        // in lCount; OK_WeitereDatenVorhanden means another batch follows, OK
                        // means this was the last one.
                        lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_GetClockingRecordProgress(
                            lPtrRecord, ref lAnzahlTransaktionen, ref lAnzahl, ref lCount);
                        if (lResultat != TC400DLL.CKT_Resultat.OK && lResultat != TC400DLL.CKT_Resultat.OK_WeitereDatenVorhanden)
                            throw new TC400KommunikationsException("CKT_GetClockingRecordProgress", lResultat, mID);

                        // The batch's start address is kept so the native buffer can be freed
                        // after lCount has been advanced past the records.
                        int lPtrTemp = lCount;

                        for (int lIndex = 0; lIndex < lAnzahl; lIndex++)
                        {
                            // Copies one record from native memory at lCount into lRec; lCount
                            // then moves by the record size, so with a size of 32 the second
                            // record is read at start plus 32.
                            TC400DLL.RtlMoveMemory(ref lRec, lCount, lRecSize);
                            lCount += lRecSize;

                            GeräteStempeleintrag lGeräteStempeleintrag = new GeräteStempeleintrag();

                            lGeräteStempeleintrag.BenutzerNr = lRec.PersonID;

                            // TS-5 records take the status from Standardfunktion instead of the
                            // status byte the device reports.
                            if (GeräteTyp == "TS-5")
                                lGeräteStempeleintrag.Status = this.Standardfunktion;
                            else
                                lGeräteStempeleintrag.Status = lRec.Stat;

                            string lZeitstempelString = System.Text.Encoding.Default.GetString(lRec.Time);
                            // The 20-byte time field is zero-padded, and the zeros must be removed
                            // before the exact parse or it would fail.
                            lZeitstempelString = lZeitstempelString.Replace("\0", "");


                            //Zeitstempel hätte nur TimeSpan sein können....
                            //Reklamation TC-400: "Seltsam" wird bereits von einem fehlerhaften Zeitstempel auf 0 Uhr zurückgesetzt.
                            //Komplette Zeile ignorieren und Log-Eintrag machen.

                            DateTime lZeitstempel;
                            // Exact format with a one- or two-digit hour and two-digit minutes and
                            // seconds; any other text, including an empty field, makes the record
                            // be skipped.
                            if (DateTime.TryParseExact(lZeitstempelString, "yyyy-MM-dd H\\:mm\\:ss", null, System.Globalization.DateTimeStyles.None, out lZeitstempel))
                            {
                                lGeräteStempeleintrag.Zeitstempel = lZeitstempel;
                                lList.Add(lGeräteStempeleintrag);
                            }
                            else
                            {
                                mLogger.Log(Level.Info, "Zeitstempel von Gerät TS-200C mit ID '{0}' konnte nicht interpretiert werden: '{1}'", mID.ToString(), lZeitstempelString);
                            }
                        }
                        // A zero start address means the batch had no native buffer, so nothing is
                        // freed.
                        if (lPtrTemp != 0)
                        {
                            TC400DLL.CKT_FreeMemory(lPtrTemp);
                            System.GC.Collect();
                        }
                    } while (lResultat != TC400DLL.CKT_Resultat.OK);

                    // All accepted records of all batches are stored in one call, tagged with this
                    // device's GeräteID.
                    BcZeiteinträge.FülleStempleinträgeAb(pDB, lList, GeräteID, pGlobaleDaten);
                    return lList.Count;

                }
                else
                {
                    mLogger.Log(Level.Info, "TS-200-C Kommando wird wiederholt: {0} >> {1}", "CKT_GetClockingNewRecordEx", lResultat.ToString());
                }

            }

            // Reached only when all three start attempts failed; the exception carries the result
            // of the last one.
            throw new TC400KommunikationsException("CKT_GetClockingNewRecordEx", lResultat, mID);

        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="pAnzahl"></param>
        /// <remarks></remarks>
        public void ZeiteinträgeLöschen(int pAnzahl)
        {
            // Connects first so mID is the device's real ID for the delete call.
            Verbinde();
            // Passes pAnzahl as the number of records to clear; only a negative result counts as
            // an error, so any zero or positive value is accepted.
            int lResultat = TC400DLL.CKT_ClearClockingRecord(mID, 0, pAnzahl);
            if (lResultat < 0)
                throw new TC400KommunikationsException("CKT_ClearClockingRecord", (TC400DLL.CKT_Resultat)lResultat, mID);
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pAktuelleZeit"></param>
        /// <remarks></remarks>
        public void UhrAbgleichen(DateTime pAktuelleZeit)
        {
            // Connects first so mID is the device's real ID before the clock is written.
            Verbinde();

            //1 Sekunde wird ca. für die Kommunikation benötigt.
            pAktuelleZeit = pAktuelleZeit.AddSeconds(1.5);

            // Time and date are separate library calls; time is written first, then the date.
            TC400DLL.CKT_Resultat lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetDeviceTime(mID, (byte)pAktuelleZeit.Hour, (byte)pAktuelleZeit.Minute, (byte)pAktuelleZeit.Second);
            if (lResultat != TC400DLL.CKT_Resultat.OK)
                throw new TC400KommunikationsException("CKT_SetDeviceTime", lResultat, mID);

            // Waits 1.5 seconds after each write before the next step.
            ThreadFunktionen.Warte(1500);

            lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetDeviceDate(mID, (short)pAktuelleZeit.Year, (byte)pAktuelleZeit.Month, (byte)pAktuelleZeit.Day);
            if (lResultat != TC400DLL.CKT_Resultat.OK)
                throw new TC400KommunikationsException("CKT_SetDeviceDate", lResultat, mID);

            ThreadFunktionen.Warte(1500);

            // Stores the adjusted time, not pAktuelleZeit as passed in.
            mLetzterUhrenAbgleich = pAktuelleZeit;

        }

        /// <summary>
        /// 
        /// </summary>
        /// <remarks></remarks>
        public void Initialisieren()
        {
            // Resets the device: deletes messages, all clock records and all users, then writes
            // fixed default settings.
            Verbinde();

            LöscheAlleMeldungen();

            // A count of 0 is passed here to clear the clock records; only a negative result is
            // treated as failure.
            int lResultat = TC400DLL.CKT_ClearClockingRecord(mID, 0, 0);
            if (lResultat < 0)
                throw new TC400KommunikationsException("CKT_ClearClockingRecord", (TC400DLL.CKT_Resultat)lResultat, mID);

            TC400DLL.CKT_Resultat lDLLResultat;
            lDLLResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_DeleteAllPersonInfo(mID);
            if (lDLLResultat != TC400DLL.CKT_Resultat.OK)
                throw new TC400KommunikationsException("CKT_DeleteAllPersonInfo", lDLLResultat, mID);
            
            // The results of this and the next four setting calls are stored but never checked, so
            // a failing setting does not stop initialization or raise an error.
            lDLLResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetDefaultVerify(mID, 248);
            lDLLResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetRepeatKQ(mID, 0);
            lDLLResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetRingAllow(mID, 0);

            lDLLResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetAutoUpdate(mID, 1);//Autosave
            lDLLResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetWorkCode(mID, 1);//Meldungen mit Schlüssel(Stempel)
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Schliesszeit
        {
            get
            {
                // Holds the lock delay read from DEVICEINFO on first contact, or the last value
                // assigned.
                return mSchliesszeit;
            }
            set
            {
                Verbinde();
                // The cached value is updated before the device call, so it keeps the new value
                // even when CKT_SetDoor throws.
                mSchliesszeit = value;

                TC400DLL.CKT_Resultat lResultat;
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetDoor(mID, mSchliesszeit);
                if (lResultat != TC400DLL.CKT_Resultat.OK)
                    throw new TC400KommunikationsException("CKT_SetDoor", lResultat, mID);    

                //Bei offener Schliesszeit Ton bei Stempelung aus.
                //Piepserei nervt im Büro wenns zu viele Geräte gibt.
                if (mSchliesszeit > 0)
                    lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetRingAllow(mID, 0);
                else 
                    lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetRingAllow(mID, 1);

            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int WiegandModus
        {
            get
            {
                return mWiegandModus;
            }
            set
            {
                Verbinde();
                // The cached value is updated and sent, but the result of CKT_SetWG is ignored.
                mWiegandModus = value;
                TC400DLL.CKT_SetWG(mID, value);
            }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string WillkommensText
        {
            get { return ""; } //wird nicht mehr verwendet. Dafür die Anzeigevorlage
            // Assignments are discarded and the getter always returns the empty string.
            set {  }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int? FPPraezision
        {
            get
            {
                return mFPPraezision;
            }
            set
            {
                // Connects even when null is assigned, though nothing is sent in that case.
                Verbinde();
                mFPPraezision = value;

                // Both precision arguments of the library call get the same value.
                if (mFPPraezision.HasValue)
                    TC400DLL.CKT_SetComparePrecisionEx(mID, value.Value, value.Value);
            }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pStempelfunktionen"></param>
        /// <remarks></remarks>
        public void SpeichereStempelfunktionen(List<TStempelFunktion> pStempelfunktionen)
        {
            // TS-5 devices are left unchanged.
            if (GeräteTyp == "TS-5")
                return;

            Verbinde();

            // Builds the label block for 16 function keys, ten characters each, 160 characters in
            // total, in key order 0 to 15.
            string lKQText = "";
            string lTemp = "";
            TC400DLL.CKT_KQState lKQState = default(TC400DLL.CKT_KQState);

            int lStats = 0;

            for (int lIndex = 0; lIndex <= 15; lIndex++)
            {
                // Only the first function with a given number is used; keys without a function get
                // "---".
                var lFunktion = pStempelfunktionen.FirstOrDefault(X => X.FunktionsNummer == lIndex);
                if (lFunktion == null)
                    lTemp = "---";
                else
                {
                    lTemp = lFunktion.BezeichnungDB;
                    // Ends as the highest key number that has a function, plus one: functions on
                    // keys 0, 1 and 3 give 4, gaps included.
                    lStats = lIndex + 1; //Tastenbelegung...
                }
                
                // Pads to at least ten characters and cuts to exactly ten, so a longer label loses
                // its tail and a short one is space-filled.
                lTemp += "          ";
                lTemp = lTemp.Substring(0, 10);
                lKQText += lTemp;
            }

            lKQState = default(TC400DLL.CKT_KQState);
            TC400DLL.CKT_Resultat lResultat;
            // The current state is read first so that only num and kqmsg are changed and the other
            // fields go back to the device as they were.
            lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_GetKQState(mID, ref lKQState);

            //TS-5 haben bereits die Funktionen, kann nicht auf alte Modelle gespeichert werden, 
            //ist eine Gerätetypabhängige Einstellung (im Dialog eliminiert)
            if (lResultat != TC400DLL.CKT_Resultat.OK) 
                return;

            // If no key has a function, num stays 0 and all 16 labels are "---".
            lKQState.num = lStats;
            // ASCII encoding turns characters outside ASCII, such as umlauts, into question marks.
            lKQState.kqmsg = Encoding.ASCII.GetBytes(lKQText);
            lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetKQState(mID, ref lKQState);
            if (lResultat != TC400DLL.CKT_Resultat.OK)
                throw new TC400KommunikationsException("CKT_SetKQState", lResultat, mID);

        }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int Standardfunktion { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string TCPAdresse
        {
            get { return mTCPAdresse.ToString(); }
        }
        /// <summary>
        /// 
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int TCPPort
        {
            get { return mTCPPort; }
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="pBenutzer"></param>
        /// <param name="pVorgängigLöschen"></param>
        /// <param name="pGlobaleDaten"></param>
        /// <remarks></remarks>
        public virtual void SpeichereBenutzer(TBenutzer pBenutzer, bool pVorgängigLöschen, GlobaleDaten pGlobaleDaten)
        {
            // Writes one user to the device, or removes the user if they have left or
            // pVorgängigLöschen is set.
            Verbinde();

            TC400DLL.CKT_Resultat lResultat;

            // The non-short-circuit | evaluates both sides; the user is deleted when either is
            // true, and a user who has left is deleted without being written again.
            if (pBenutzer.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit) | pVorgängigLöschen)
            {
                //Fängt einige Fehler ab...
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_DeletePersonInfo(mID, pBenutzer.GeraeteBenutzerNr, 255);
                // OK2 is accepted besides OK, so deleting a user the device does not hold does not
                // throw.
                if (lResultat != TC400DLL.CKT_Resultat.OK && lResultat != TC400DLL.CKT_Resultat.OK2)
                    throw new TC400KommunikationsException("CKT_DeletePersonInfo", lResultat, mID);
            }

            //Mitarbeiter die schon ausgetreten sind werden jetzt nicht mehr übertragen (also können gar nicht stempeln).

            if (!pBenutzer.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit))
            {
                //Get the instance of the encoding
                Encoding lAscii = Encoding.ASCII;

                TC400DLL.PERSONINFOEX lUserInfo;
                lUserInfo = default(TC400DLL.PERSONINFOEX);
                lUserInfo.PersonID = pBenutzer.GeraeteBenutzerNr;
                lUserInfo.Dept = 0;
                lUserInfo.Group = 0;
                lUserInfo.KQOption = 248;
                // Every user gets the device's admin password as read by Verbinde.
                lUserInfo.Password = lAscii.GetBytes(AdminPasswort);

                //Any >= 100 weil bisher auch noch die 100 schon Admin hatte....
                if ((int)pBenutzer.TBerechtigung._Berechtigung.System >= 100)
                    lUserInfo.Other = 1;
                else
                    lUserInfo.Other = 0;

                string lName = BcHilfsFunktionen.ErsetzeUmlaute(pBenutzer._Name);
                // Names longer than 18 characters are cut to 17 and end with a dot: a 20-character
                // name becomes its first 17 characters plus ".", 18 in total.
                if (lName.Length > 18)
                    lName = lName.Substring(0, 17) + ".";

                int lSize = 64;
                // The name is zero-padded to 64 characters, so the byte array passed to the
                // library is 64 bytes long.
                lName = lName.PadRight(lSize, '\0');

                lUserInfo.Name = lAscii.GetBytes(lName);

                uint lAnvizCardID;
                // A card number that is not a valid unsigned integer, including an empty one, is
                // written as uint.MaxValue.
                if (uint.TryParse(pBenutzer.GeraeteKartenNr, out lAnvizCardID))
                    lUserInfo.CardNo = lAnvizCardID;
                else
                    lUserInfo.CardNo = uint.MaxValue;

                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_ModifyPersonInfoLongName(mID, ref lUserInfo);
                if (lResultat != TC400DLL.CKT_Resultat.OK)
                    throw new TC400KommunikationsException("CKT_ModifyPersonInfoLongName", lResultat, mID);

                //Fingerprints must always be done (even if one is "empty", invalid etc.)
                SpeichereEinenFingerabdruck(pBenutzer, 0);
                // Finger slots 0 and 1 are written in that order; an empty fingerprint is skipped
                // inside SpeichereEinenFingerabdruck, not here.
                SpeichereEinenFingerabdruck(pBenutzer, 1);

            }
        }

        /// <summary>
        /// Ist virtuell, damit auch der TC-300 einen Fingerabdruck in der älteren Form (Boxenausrichtung) übertragen werden kann.
        /// </summary>
        /// <param name="pMitarbeiter"></param>
        /// <param name="pFingerNummer"></param>
        /// <remarks></remarks>
        protected virtual void SpeichereEinenFingerabdruck(TBenutzer pMitarbeiter, int pFingerNummer)
        {
            Fingerabdruck lBackupSaving;

            // Only slots 0 and 1 map to stored fingerprints; any other number throws before the
            // device is contacted.
            switch (pFingerNummer)
            {
                case 0:
                    {
                        lBackupSaving = new Fingerabdruck(pMitarbeiter.Fingerabdruck1V2007);
                        break;
                    }
                case 1:
                    {
                        lBackupSaving = new Fingerabdruck(pMitarbeiter.Fingerabdruck2V2007);
                        break;
                    }
                default:
                    {
                        throw new NotImplementedException("Unbekannte Finger-Nr: " + pFingerNummer.ToString());
                    }
            }

            // A null result means there is no template for this finger; the method then returns
            // without sending or deleting anything.
            byte[] lBytes = BcFingerabdruckV2007.DatenExtrahieren(lBackupSaving);

            if (lBytes == null)
                return;

            TC400DLL.CKT_Resultat lResultat;
            // Sends the template bytes with their length for this user and finger slot.
            lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_PutFPTemplate(mID, pMitarbeiter.GeraeteBenutzerNr, pFingerNummer, lBytes, lBytes.Length);
            if (lResultat != TC400DLL.CKT_Resultat.OK)
                throw new TC400KommunikationsException("CKT_PutFPTemplate", lResultat, mID);
        }

        /// <summary>
        /// Sagt, ob die letzte Kommunikation mit dem Gerät auf einen neuen Port verbunden ist. 
        /// Dann müssen neue Einstellungen und so weiter angepasst werden.
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool IstNeuVerbunden
        {
            get
            {
                // Plain flag storage; nothing in this class sets or reads it besides the property.
                return mIstNeuVerbunden;
            }
            set
            {
                mIstNeuVerbunden = value;
            }
        }

        /// <summary>
        /// Liefert den letzten Geräteabgleich (wird beim Programmstart zurückgesetzt)
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public DateTime LetzterUhrenAbgleich
        {
            // MinValue until UhrAbgleichen has run on this instance.
            get { return mLetzterUhrenAbgleich; }
        }

        public void SetzeLetztenAbgleich(TGerät pGerät, DateTime pAktuellerGeräteAbgleich)
        {
            // Writes to the passed TGerät, not to this instance; mLetzterUhrenAbgleich is left
            // unchanged.
            pGerät.LetzterAbgleichDB = pAktuellerGeräteAbgleich;
        }


        #region "IDisposable Support"

        /// <summary>
        /// Unregisters the current mID whether or not Verbinde ever registered it, and swallows any
        /// exception from the library call. mVerbunden is not reset.
        /// </summary>
        public void Dispose()
        {
            //Wird immer im Dispose aufgerufen, auch wenn Gerät überhaupt nicht angelegt wurde, oder auf die Platte geschrieben wird.
            try
            {
                TC400DLL.CKT_UnregisterSnoNet(mID);
            }
            catch (Exception)
            {
                //Meldet IDs von anderen Geräten...
            }
        }
        #endregion



        /// <summary>
        /// Replaces the device's messages with one public fallback line and one balance line per
        /// employee. Each line is built from the configured display template.
        /// </summary>
        public virtual void SpeichereBenutzerSaldoAufGerät(TSZDB pDB, IAbgleichLog pAbgleichLog, GlobaleDaten pGlobaleDaten, List<MitarbeiterSaldoInformation> pSaldoInformationen)
        {
            if (GeräteTyp == "TS-5")
                return;

            Verbinde();
            // All messages are deleted before the template is checked, so an empty template still
            // leaves the device without messages.
            LöscheAlleMeldungen();

            string lVorlageBezeichnung = pGlobaleDaten.SystemEinstellungen.SaldoAnzeigeVorlage.Text;


            //Falls keine Anzeigevorlage angegeben ist, gar nichts machen.
            if (String.IsNullOrEmpty(lVorlageBezeichnung))
                return;

            // The balance update is logged before any message is written, so it is logged even if
            // the writes fail.
            pAbgleichLog.SaldoUpdate(pGlobaleDaten.NeueTSZDBZumÄndern, this, pGlobaleDaten.Uhr.AktuelleZeit);

            TC400DLL.CKT_MessageInfo lMessageInfo;
            lMessageInfo = default(TC400DLL.CKT_MessageInfo);

            DateTime lGültigAb;

            // The public message is valid from tomorrow until the same day and month one year
            // later.
            lGültigAb = pGlobaleDaten.Uhr.AktuelleZeit.Date.AddDays(1);
            lMessageInfo.sDay = lGültigAb.Day;
            lMessageInfo.eDay = lGültigAb.Day;
            lMessageInfo.sMon = lGültigAb.Month;
            lMessageInfo.eMon = lGültigAb.Month;
            lMessageInfo.sYear = lGültigAb.Year;
            lMessageInfo.eYear = lGültigAb.Year + 1;
            lMessageInfo.PersonID = 0; //Offentlich

            // Each line is padded or cut to 47 characters in a 48-byte buffer, so the last byte
            // always stays 0.
            const int c_anzahlbytes = 48;

            //Vollständiges Zeilen(block) auffüllen, da nur eine Anzeige aktiv sein kann, die alten müssen explizit überschrieben werden.
            string lZeile = "Keine Daten verfuegbar";
            lZeile = lZeile.PadRight(c_anzahlbytes - 1);
            lZeile = lZeile.Substring(0, c_anzahlbytes - 1);
            lMessageInfo.msg = new byte[c_anzahlbytes];
            Encoding.ASCII.GetBytes(lZeile).CopyTo(lMessageInfo.msg, 0); //Encoding settings are important

            // The library reports success with 1 here; any other value logs a device error and
            // writes no personal messages.
            if (TC400DLL.CKT_AddMessage(mID, ref lMessageInfo) != 1)
            {
                pAbgleichLog.AllgemeinerGeräteFehler(pGlobaleDaten.NeueTSZDBZumÄndern, this,
                    new Exception("Öffentliche Meldung konnte nicht gespeichert werden."), pGlobaleDaten.Uhr.AktuelleZeit);
                return;
            }


            //Anzeige
            lGültigAb = pGlobaleDaten.Uhr.AktuelleZeit.Date;
            lMessageInfo.sDay = lGültigAb.Day;
            lMessageInfo.eDay = lGültigAb.Day;
            lMessageInfo.sMon = lGültigAb.Month;
            lMessageInfo.eMon = lGültigAb.Month;
            lMessageInfo.sYear = lGültigAb.Year;
            lMessageInfo.eYear = lGültigAb.Year;

            if (string.IsNullOrEmpty(lVorlageBezeichnung))
                return;

            var lFortlaufenderIndex = 0;
            foreach (var lSaldoInformation in pSaldoInformationen)
            {
                lFortlaufenderIndex++;

                // The message struct is reused, so only PersonID and msg change per employee while
                // the validity dates stay at today.
                lMessageInfo.PersonID = lSaldoInformation.GeraeteBenutzerNr;

                string lAnwesendTxt;
                // Employees whose balance information is not error-free get " !!" passed to the
                // template.
                if (lSaldoInformation.Fehlerfrei)
                    lAnwesendTxt = string.Empty;
                else
                    lAnwesendTxt = " !!";


                lZeile = BcGeräte.ErsetzeTextmarken(lSaldoInformation, lAnwesendTxt, lVorlageBezeichnung);

                // The template result is cut to 47 characters like the public line, so longer text
                // is lost.
                lZeile = lZeile.PadRight(c_anzahlbytes - 1);
                lZeile = lZeile.Substring(0, c_anzahlbytes - 1);
                lMessageInfo.msg = new byte[c_anzahlbytes];
                Encoding.ASCII.GetBytes(lZeile).CopyTo(lMessageInfo.msg, 0);

                // On the first failure the error is logged twice and the loop stops; messages
                // already written stay on the device.
                if (TC400DLL.CKT_AddMessage(mID, ref lMessageInfo) != 1)
                {
                    //Normal ginge aber "Zu" viele...
                    pAbgleichLog.AllgemeinerGeräteFehler(pGlobaleDaten.NeueTSZDBZumÄndern, this,
                        new Exception("Saldoanzeige konnte nicht gespeichert werden. Zuviele Benutzer für Saldo Anzeige? Anzahl=" + lFortlaufenderIndex.ToString()), pGlobaleDaten.Uhr.AktuelleZeit);
                    mLogger.Log(Level.Info, "Saldoanzeige konnte nicht gespeichert werden. Zuviele Benutzer für Saldo Anzeige? Anzahl:{0}", lFortlaufenderIndex.ToString());
                    break;
                }
            }
        }


        protected virtual void LöscheAlleMeldungen()
        {
            // TS-5 devices keep their messages.
            if (GeräteTyp == "TS-5")
                return;

            Verbinde();

            // At most 200 delete calls are made, for indices 0 to 199, stopping at the first
            // result other than OK or OK2.
            for (int lIndex = 0; lIndex < 200; lIndex++)
            {
                TC400DLL.CKT_Resultat lResultat;
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_DelMessageByIndex(mID, lIndex);

                if (lResultat != TC400DLL.CKT_Resultat.OK && lResultat != TC400DLL.CKT_Resultat.OK2)
                    break;

            }
        }

        /// <summary>
        /// Minutes to whole hours: 510 gives 8. Convert.ToByte throws an OverflowException for a
        /// negative input or for 15360 minutes and more.
        /// </summary>
        private byte LiefereAnzahlStunden(int pZeit)
        {
            //pZeit sind Minuten
            return Convert.ToByte(pZeit / 60);
        }

        /// <summary>
        /// Minutes past the full hour: 510 gives 30. A negative input gives a negative remainder,
        /// which Convert.ToByte rejects with an OverflowException.
        /// </summary>
        private byte LiefereAnzahlMinuten(int pZeit)
        {
            return Convert.ToByte(pZeit % 60);
        }

        public virtual void SpeichereZeitschema(Zeitschema pZeitschema)
        {
            // Writes 16 time-scheme slots, numbered 1 to 16 on the device, from entries 0 to 15 of
            // the function list.
            Verbinde();

            var lFunktionen = pZeitschema.Funktionen;

            // An empty function list writes nothing; any non-empty list must hold at least 16
            // entries, because the loop indexes up to 15.
            if (lFunktionen.Count <= 0)
                return;

            for (int lTag = 0; lTag < 16; lTag++)
            {

                // All 29 entries of this initializer are overwritten below, so its values never
                // reach the device.
                byte[] lArrey = new byte[] { 1, 2, 7, //1
                    1, 2, 3, //2
                    1, 2, 3, //3
                    9, 1, 2, //4
                    3, 3, 3, //5
                    1, 2, 7, //6
                    1, 2, 3,  //7
                    2, 2, 2, //8
                    9, 1, 2,  //9
                    1, 1//10
                };

                // For each weekday from Monday to Sunday there are four bytes: from-hour,
                // from-minute, to-hour, to-minute. A null time is sent as 0:00.
                lArrey[0] = LiefereAnzahlStunden(lFunktionen[lTag].mMontagVon.GetValueOrDefault());
                lArrey[1] = LiefereAnzahlMinuten(lFunktionen[lTag].mMontagVon.GetValueOrDefault());
                lArrey[2] = LiefereAnzahlStunden(lFunktionen[lTag].mMontagBis.GetValueOrDefault());
                lArrey[3] = LiefereAnzahlMinuten(lFunktionen[lTag].mMontagBis.GetValueOrDefault());

                lArrey[4] = LiefereAnzahlStunden(lFunktionen[lTag].mDienstagVon.GetValueOrDefault());
                lArrey[5] = LiefereAnzahlMinuten(lFunktionen[lTag].mDienstagVon.GetValueOrDefault());
                lArrey[6] = LiefereAnzahlStunden(lFunktionen[lTag].mDienstagBis.GetValueOrDefault());
                lArrey[7] = LiefereAnzahlMinuten(lFunktionen[lTag].mDienstagBis.GetValueOrDefault());

                lArrey[8] = LiefereAnzahlStunden(lFunktionen[lTag].mMittwochVon.GetValueOrDefault());
                lArrey[9] = LiefereAnzahlMinuten(lFunktionen[lTag].mMittwochVon.GetValueOrDefault());
                lArrey[10] = LiefereAnzahlStunden(lFunktionen[lTag].mMittwochBis.GetValueOrDefault());
                lArrey[11] = LiefereAnzahlMinuten(lFunktionen[lTag].mMittwochBis.GetValueOrDefault());

                lArrey[12] = LiefereAnzahlStunden(lFunktionen[lTag].mDonnerstagVon.GetValueOrDefault());
                lArrey[13] = LiefereAnzahlMinuten(lFunktionen[lTag].mDonnerstagVon.GetValueOrDefault());
                lArrey[14] = LiefereAnzahlStunden(lFunktionen[lTag].mDonnerstagBis.GetValueOrDefault());
                lArrey[15] = LiefereAnzahlMinuten(lFunktionen[lTag].mDonnerstagBis.GetValueOrDefault());

                lArrey[16] = LiefereAnzahlStunden(lFunktionen[lTag].mFreitagVon.GetValueOrDefault());
                lArrey[17] = LiefereAnzahlMinuten(lFunktionen[lTag].mFreitagVon.GetValueOrDefault());
                lArrey[18] = LiefereAnzahlStunden(lFunktionen[lTag].mFreitagBis.GetValueOrDefault());
                lArrey[19] = LiefereAnzahlMinuten(lFunktionen[lTag].mFreitagBis.GetValueOrDefault());

                lArrey[20] = LiefereAnzahlStunden(lFunktionen[lTag].mSamstagVon.GetValueOrDefault());
                lArrey[21] = LiefereAnzahlMinuten(lFunktionen[lTag].mSamstagVon.GetValueOrDefault());
                lArrey[22] = LiefereAnzahlStunden(lFunktionen[lTag].mSamstagBis.GetValueOrDefault());
                lArrey[23] = LiefereAnzahlMinuten(lFunktionen[lTag].mSamstagBis.GetValueOrDefault());

                lArrey[24] = LiefereAnzahlStunden(lFunktionen[lTag].mSonntagVon.GetValueOrDefault());
                lArrey[25] = LiefereAnzahlMinuten(lFunktionen[lTag].mSonntagVon.GetValueOrDefault());
                lArrey[26] = LiefereAnzahlStunden(lFunktionen[lTag].mSonntagBis.GetValueOrDefault());
                lArrey[27] = LiefereAnzahlMinuten(lFunktionen[lTag].mSonntagBis.GetValueOrDefault());

                // The last byte carries the function number; the cast keeps only its low byte.
                lArrey[28] = (byte)lFunktionen[lTag].StempelfunktionNummer;

                TC400DLL.CKT_Resultat lResultat;
                // Slot numbers on the device start at 1, hence lTag + 1.
                lResultat = (TC400DLL.CKT_Resultat)TC400DLL.CKT_SetStateChangeInfo(mID, lTag + 1, lArrey);
                switch (lResultat)
                {
                    // Any of the three success codes is accepted; every other result stops the
                    // loop with an exception, leaving earlier slots already written.
                    case TC400DLL.CKT_Resultat.OK:
                    case TC400DLL.CKT_Resultat.OK2:
                    case TC400DLL.CKT_Resultat.OK_WeitereDatenVorhanden:
                        break;
                    case TC400DLL.CKT_Resultat.Fehler:
                    default:
                        throw new TC400KommunikationsException("CKT_SetStateChangeInfo", lResultat, mID);
                }
            }
        }


        #endregion


    }
}
