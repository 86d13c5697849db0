/* Stand-in for the time-clock vendor's CChex library (tc-b_new_sdk.dll) of the second-generation clocks, which
 * cannot be had: one library with the entry points that 005's BcAnvizGerätG2 declares (class tcbsdk);
 * Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.dll.config maps the name to it for Mono.
 * No clock is ever reached: every request is taken and none is answered (CChex_Update never delivers a message),
 * so the callers wait for their answer and report that none came. */

static int mInstanz;

int CChex_Init(void) { return 0; }
void *CChex_Start(void) { return &mInstanz; }
void CChex_Stop(void *pHandle) { }
int CChex_ClientConnect(void *pHandle, const char *pAdresse, int pPort, int pArt) { return 0; }
int CChex_ClientDisconnect(void *pHandle, int pGeraet) { return 0; }

/* No message has arrived: length 0. */
int CChex_Update(void *pHandle, int *pGeraet, int *pTyp, void *pPuffer, int pLaenge) { return 0; }

int CChex_GetRecordInfoStatus(void *pHandle, int pGeraet) { return 0; }
int CChex_DownloadAllRecords(void *pHandle, int pGeraet) { return 0; }
int CChex_DownloadAllNewRecords(void *pHandle, int pGeraet) { return 0; }
int CChex_SetTime(void *pHandle, int pGeraet, int pJahr, int pMonat, int pTag, int pStunde, int pMinute, int pSekunde) { return 0; }
int CChex_InitConfig(void *pHandle, int pGeraet) { return 0; }
int CChex_SetBasicConfigInfo(void *pHandle, int pGeraet, void *pEinstellungen) { return 0; }
int CChex_ModifyPersonInfo(void *pHandle, int pGeraet, void *pPerson, unsigned char pAnzahl) { return 0; }
int CChex_DeletePersonInfo(void *pHandle, int pGeraet, void *pPerson) { return 0; }
int CChex_UploadFingerprint(void *pHandle, int pGeraet, void *pPerson, const unsigned char *pDaten, int pLaenge) { return 0; }
int CChex_GetBasicConfigInfo(void *pHandle, int pGeraet) { return 0; }
int CChex_DeleteRecordInfo(void *pHandle, int pGeraet, void *pLoeschen) { return 0; }
int CChex_MsgDelByIdx(void *pHandle, int pGeraet, unsigned char pIndex) { return 0; }
int CChex_MsgAddNew(void *pHandle, int pGeraet, const unsigned char *pDaten, int pLaenge) { return 0; }
int CChex_SetUserAttendanceStatusInfo(void *pHandle, int pGeraet, void *pZustaende) { return 0; }
int CChex_SetStatusSwitch(void *pHandle, int pGeraet, void *pWechsel) { return 0; }
int CChex_UploadFacePictureModule(void *pHandle, int pGeraet, void *pPerson, const unsigned char *pBild, int pLaenge) { return 0; }
