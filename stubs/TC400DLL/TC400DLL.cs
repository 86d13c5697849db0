// Stand-in for the time-clock vendor's TC400 library (TC400DLL: the CKT_* calls of the "TS-200C" family
// and its structures). The vendor's native library cannot be had, so no device is ever reached: every
// call answers with CKT_Resultat.Fehler (0), as the library does when the terminal does not answer.
using System;
using System.Runtime.InteropServices;
using System.Text;

/// <summary>
/// Every CKT_ call returns 0 at once without touching its arguments, so ref structures, counts and
/// byte buffers keep whatever the caller passed in instead of device data.
/// </summary>
public static class TC400DLL
{
    /// <summary>Return codes of the CKT_* calls.</summary>
    public enum CKT_Resultat
    {
        Fehler = 0,
        OK = 1,
        OK_WeitereDatenVorhanden = 2,
        OK2 = 3,
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct DEVICEINFO
    {
        public int ID;
        public int LockDelayTime;
        public int SpeakerVolume;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] AdminPassword;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
        public byte[] FirmwareVersion;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CLOCKINGRECORD
    {
        public int PersonID;
        public int Stat;
        public int ID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20)]
        public byte[] Time;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct PERSONINFOEX
    {
        public int PersonID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public byte[] Name;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Password;
        public uint CardNo;
        public int Dept;
        public int Group;
        public int KQOption;
        public int Other;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CKT_KQState
    {
        public int num;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 96)]
        public byte[] kqmsg;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct CKT_MessageInfo
    {
        public int PersonID;
        public int sYear;
        public int sMon;
        public int sDay;
        public int eYear;
        public int eMon;
        public int eDay;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 48)]
        public byte[] msg;
    }

    private const int cKeinGerät = (int)CKT_Resultat.Fehler;

    public static int CKT_RegisterNetWithPort(int pID, int pPort, string pAdresse) => cKeinGerät;
    public static int CKT_UnregisterSnoNet(int pID) => cKeinGerät;
    public static int CKT_GetMachineNumber(int pID, byte[] pNummer) => cKeinGerät;
    public static int CKT_GetDeviceInfoEx(int pID, ref DEVICEINFO pInfo) => cKeinGerät;
    public static int CKT_SetSpeakerVolume(int pID, int pLautstärke) => cKeinGerät;
    public static int CKT_GetCounts(int pID, ref int pPersonen, ref int pFinger, ref int pDatensätze) => cKeinGerät;
    public static int CKT_GetClockingNewRecordEx(int pID, ref int pDatensätze) => cKeinGerät;
    public static int CKT_GetClockingRecordProgress(int pDatensätze, ref int pGesamt, ref int pAnzahl, ref int pPuffer) => cKeinGerät;
    public static int CKT_FreeMemory(int pPuffer) => cKeinGerät;
    public static int CKT_ClearClockingRecord(int pID, int pArt, int pAnzahl) => cKeinGerät;
    public static int CKT_SetDeviceTime(int pID, byte pStunde, byte pMinute, byte pSekunde) => cKeinGerät;
    public static int CKT_SetDeviceDate(int pID, short pJahr, byte pMonat, byte pTag) => cKeinGerät;
    public static int CKT_DeleteAllPersonInfo(int pID) => cKeinGerät;
    public static int CKT_SetDefaultVerify(int pID, int pArt) => cKeinGerät;
    public static int CKT_SetRepeatKQ(int pID, int pMinuten) => cKeinGerät;
    public static int CKT_SetRingAllow(int pID, int pErlaubt) => cKeinGerät;
    public static int CKT_SetAutoUpdate(int pID, int pEin) => cKeinGerät;
    public static int CKT_SetWorkCode(int pID, int pEin) => cKeinGerät;
    public static int CKT_SetDoor(int pID, int pSekunden) => cKeinGerät;
    public static int CKT_SetWG(int pID, int pModus) => cKeinGerät;
    public static int CKT_SetComparePrecisionEx(int pID, int p1zu1, int p1zuN) => cKeinGerät;
    public static int CKT_GetKQState(int pID, ref CKT_KQState pStatus) => cKeinGerät;
    public static int CKT_SetKQState(int pID, ref CKT_KQState pStatus) => cKeinGerät;
    public static int CKT_DeletePersonInfo(int pID, int pPerson, int pFinger) => cKeinGerät;
    public static int CKT_ModifyPersonInfoLongName(int pID, ref PERSONINFOEX pPerson) => cKeinGerät;
    public static int CKT_PutFPTemplate(int pID, int pPerson, int pFinger, byte[] pTemplate, int pLänge) => cKeinGerät;
    public static int CKT_AddMessage(int pID, ref CKT_MessageInfo pMeldung) => cKeinGerät;
    public static int CKT_DelMessageByIndex(int pID, int pIndex) => cKeinGerät;
    public static int CKT_SetStateChangeInfo(int pID, int pTag, byte[] pZeiten) => cKeinGerät;

    /// <summary>Copies one record from the library's buffer at the given address.</summary>
    public static void RtlMoveMemory(ref CLOCKINGRECORD pZiel, int pQuelle, int pLänge)
    {
        // pLänge is ignored here and a whole CLOCKINGRECORD is read from the address, whereas
        // Windows' RtlMoveMemory copies exactly the given number of bytes.
        pZiel = (CLOCKINGRECORD)Marshal.PtrToStructure(new IntPtr(pQuelle), typeof(CLOCKINGRECORD));
    }

    /// <summary>The firmware version the device reports, e.g. "v2.5".</summary>
    public static string ExtrahiereVersion(DEVICEINFO pInfo)
    {
        return pInfo.FirmwareVersion == null ? string.Empty : Encoding.ASCII.GetString(pInfo.FirmwareVersion).TrimEnd('\0', ' ');
    }
}
