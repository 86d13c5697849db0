/*
 * Reads time stamps from an Anviz face device and writes users with face photos to it, building on
 * the second-generation device base class. Reading connects and asks for the record count. It then
 * downloads all records, converting one reply per record until the reply's current index reaches
 * its total, and hands the list to BcZeiteinträge. Saving a user runs the base save, then uploads
 * the passport photo as the face image.
 */
using System;
using System.Net;
using static Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation2.BcAnvizGerätG2.tcbsdk;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex4.Common.Logging;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Hilfsklassen;
using System.Collections.Generic;
using System.Linq;

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation2
{
    class BcAnvizFaceDeep3 : BcAnvizGerätG2
    {
        private static readonly ILogger mLogger = LogFactory.Neu(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public BcAnvizFaceDeep3(IPAddress pTCPAdresse, int pTCPPort, string pGeräteTyp, bool pVerbindungStehenLassen) : base(pTCPAdresse, pTCPPort, pGeräteTyp, pVerbindungStehenLassen) { }

        #region Auslesen
        public override int ZeiteinträgeLesen(TSZDB pDB, GlobaleDaten pGlobaleDaten)
        {
            Verbinde();
            tcbsdk.CChex_GetRecordInfoStatus(mHandle, mDeviceIndex.Value);
            // Waits up to 4000 ms for the status reply; a total of zero or less ends reading
            // before any download starts and reports 0 entries.
            var lDatensatzstatus = WarteAufAntwort<tcbsdk.CCHEX_RET_DEV_STATUS_STRU>(tcbsdk.MsgType.CCHEX_RET_GET_RECORD_INFO_STATUS_TYPE, 4000);
            if (lDatensatzstatus.TotalRecNum <= 0) return 0;

            var lTimestamps = new List<GeräteStempeleintrag>();
            tcbsdk.CChex_DownloadAllRecords(mHandle, mDeviceIndex.Value);
            tcbsdk.CCHEX_RET_TM_RECORD_INFO_STRU lDatensatz;
            // Each pass consumes one record reply; the loop runs at least once and stops when
            // CurIdx is no longer below TotalCnt.
            do
            {
                lDatensatz = WarteAufAntwort<tcbsdk.CCHEX_RET_TM_RECORD_INFO_STRU>(tcbsdk.MsgType.CCHEX_RET_TM_ALL_RECORD_INFO_TYPE, 4000);
                var lStempeleintrag = new GeräteStempeleintrag();
                var lTageInBytes = lDatensatz.Date;
                // The bytes are reversed in place before BitConverter reads them in host order;
                // the value counts seconds from 2 January 2000, e.g. 86400 gives 3 January 2000.
                System.Array.Reverse(lTageInBytes);
                var lSekunden = BitConverter.ToUInt32(lTageInBytes, 0);
                lStempeleintrag.Zeitstempel = new DateTime(2000, 01, 02).AddSeconds(lSekunden);
                var lBenutzerIDInBytes = lDatensatz.EmployeeId;
                System.Array.Reverse(lBenutzerIDInBytes);
                lStempeleintrag.BenutzerNr = (int)BitConverter.ToInt32(lBenutzerIDInBytes, 0);
                lStempeleintrag.Status = (int)lDatensatz.RecordType;
                // Values of 128 and above lose 128, e.g. record type 129 becomes status 1.
                if (lStempeleintrag.Status >= 128) lStempeleintrag.Status -= 128;
                lTimestamps.Add(lStempeleintrag);
            } while (lDatensatz.CurIdx < lDatensatz.TotalCnt);

            BcZeiteinträge.FülleStempleinträgeAb(pDB, lTimestamps, GeräteID, pGlobaleDaten);
            return lTimestamps.Count;
        }
        #endregion

        #region Speichern
        public override void SpeichereBenutzer(TBenutzer pMitarbeiter, bool pVorgängigLöschen, GlobaleDaten pGlobaleDaten)
        {
            base.SpeichereBenutzer(pMitarbeiter, pVorgängigLöschen, pGlobaleDaten);
            // The photo is scaled with a limit of 999 before upload, after the base call has
            // written the user record.
            var lJPegBytes = BcBitmaps.SkaliereBildAufMaximaleGrösse(pMitarbeiter.TBenutzerPassbild.passbildBytes, 999);
            SpeichereFaceImage(pMitarbeiter.GeraeteBenutzerNr, lJPegBytes);
        }

        /// <summary>
        /// Overridden with an empty body, so no fingerprint is written to this device.
        /// </summary>
        protected override void SpeichereEinenFingerabdruck(TBenutzer pMitarbeiter, int pFingerNummer) { }
        #endregion

        #region Interne Funktionen

        private void SpeichereFaceImage(int pUserID, Byte[] pFaceImage)
        {
            // A missing or empty image skips the upload, so the user is saved without a face
            // image.
            if (pFaceImage == null || pFaceImage.Length == 0) return;
            var lDelPersonInfo = new tcbsdk.CCHEX_DEL_PERSON_INFO_STRU();
            lDelPersonInfo.EmployeeId = WandleIDInBytesUm(pUserID);
            lDelPersonInfo.operation = 11; //add / update operation 
            tcbsdk.CChex_UploadFacePictureModule(mHandle, mDeviceIndex.Value, ref lDelPersonInfo, pFaceImage, pFaceImage.Length);
            // The upload reply is awaited for up to 10000 ms, longer than the 4000 ms used when
            // reading records.
            WarteAufAntwort<tcbsdk.CCHEX_UPLOAD_FACE_PICTURE_MODULE>(MsgType.CCHEX_RET_UPLOAD_FACE_PICTURE_MODULE_TYPE, 10000);
        }

        #endregion
    }
}
