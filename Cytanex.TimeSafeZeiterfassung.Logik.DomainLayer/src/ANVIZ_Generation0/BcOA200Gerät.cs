using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Reflection;
using Cytanex.TimeSafeZeiterfassung.Common;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;
using Cytanex.TimeSafeZeiterfassung.Common.Interfaces;
using Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.Hilfsklassen;
using System.Net.Sockets;
using System.Threading;
using System.Net;
using System.Data;

#nullable enable

namespace Cytanex.TimeSafeZeiterfassung.Logik.DomainLayer.ANVIZ_Generation0;

/// <summary>
/// Repräsentiert ein OA-200-Gerät
/// </summary>
internal class BcOA200Gerät : IGerät
{
    static readonly private Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType);
    protected Socket? mVerbindung;
    protected string? mIdentifikation = "?";
    private string mGeräteTyp = "TS-200";
    protected string mWillkommensText = "";
    private Guid mGeräteID;
    protected string? mAdminPasswort;
    protected string? mFirmwareVersion = "?";
    protected int mLautstärke;
    protected int mSchliesszeit;
    protected int mWiegandModus;
    private bool mIstNeuVerbunden;
    /// <summary>
    /// Wie lange warten bis die angeforderte Antwort erfolgt?
    /// </summary>
    private const int mDatenPause = 10;
    private DateTime mVerbindungAufgebautAm;

    static private int mKommunikationsPause = 0;
    static private int mLetzteKommandoVerarbeitungsZeit = mKommunikationsPause;

    protected DateTime mLetzterUhrenAbgleich = new(0);

    /// <summary>
    /// Konstruktor
    /// </summary>
    /// <param name="pVerbindung"></param>
    public BcOA200Gerät(Socket pVerbindung)
    {
        mVerbindung = pVerbindung;
        mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, MethodBase.GetCurrentMethod().Name + "- RemoteEndpoint="+ mVerbindung.RemoteEndPoint);
        // Sets the static wait for the next command on all connections to 1000 ms, giving a
        // freshly connected device time before the first command.
        mLetzteKommandoVerarbeitungsZeit = 1000;
    }

    public bool BenutzerSpeichernIstNotwendig { get { return true; } }

    public bool GeräteDatenSpeichernNotwendig { get { return true; } }

    public bool GeräteUhrAbgleichenNotwendig { get { return true; } }

    /// <summary>
    /// OA-200 braucht keinen speziellen Befehl um Kommunikation zu beenden
    /// </summary>
    public virtual void BeendeKommunikation()
    {
    }

    /// <summary>
    /// OA-200 braucht keinen speziellen Befehl um Kommunikation zu starten
    /// </summary>
    public virtual void StarteKommunikation()
    {
    }

    /// <summary>
    /// Lieft den Namen des Gerätetyps
    /// </summary>
    public virtual string GeräteTyp 
    {
        get { return mGeräteTyp; }
        set { }
    }

    /// <summary>
    /// Wird nicht unterstützt.
    /// </summary>
    public virtual string Identifikation
    {
        get { return mIdentifikation ?? "?"; }
    }

    /// <summary>
    /// Der Willkommenstext, der im PIN-Code Modus in der Mitte des Displays erscheint.
    /// </summary>
    public virtual string WillkommensText
    {
        get { return mWillkommensText; }
        set
        {
            // The device displays at most 7 characters, e.g. "Willkommen" becomes "Willkom". A
            // null value throws before anything is sent.
            if (value.Length > 7)
                mWillkommensText = value.Substring(0, 7);
            else
                mWillkommensText = value;

            BcOA200Kommando lKommando = new BcOA200KommandoSetTitle(mWillkommensText);
            SendeKommando(lKommando);
        }
    }

    public int? FPPraezision
    {
        get { return null; }
        set { /* nichts machen, wird vom Gerät nicht unterstüzt */ }
    }

    public string Standardbeschreibung
    {
        get { return GeräteTyp.ToString(); }
    }

    /// <summary>
    /// Liefert die IP-Adresse der Gegenstation.
    /// </summary>
    public virtual string TCPAdresse
    {
        get
        {
            try
            {
                // Returns "?" once the socket is disposed (null reference) or the endpoint is not
                // an IPEndPoint.
                return ((IPEndPoint)mVerbindung.RemoteEndPoint).Address.ToString();
            }
            catch (Exception)
            {
                return "?";
            }
        }
    }
    /// <summary>
    /// Liefert die Portadresse der Gegenstation.
    /// </summary>
    public int TCPPort
    {
        get
        {
            try
            {
                return ((IPEndPoint)mVerbindung.RemoteEndPoint).Port;
            }
            catch (Exception)
            {
                return 0;
            }
        }
    }

    /// <summary>
    /// Die GeräteID, die intern vergeben wird und allen Geräten eindeutig ist.
    /// </summary>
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
    /// Liefert das Admin Passwort für die drei Geräte TS-100, TS-200.2 und TS-200
    /// </summary>
    public string? AdminPasswort
    {
        get { return mAdminPasswort; }
    }

    /// <summary>
    /// Liefert die Firmwareversion für die drei Geräte: TS-100, TS-200.2und TS-200
    /// </summary>
    public string? FirmwareVersion
    {
        get { return mFirmwareVersion; }
    }

    /// <summary>
    /// Liefert die Seriennummer des Gerätes.
    /// </summary>
    public string? Serienummer
    {
        get { return Identifikation; }
    }

    /// <summary>
    /// Lautstärke für die drei Geräte TS-100, TS-200 und TS-200.2
    /// </summary>
    public virtual int Lautstärke
    {
        get { return mLautstärke; }
        set
        {
            // The external scale is divided by 5 and clamped to the device range 0..20, e.g. 57 →
            // 11, 150 → 20. mLautstärke then stores device value × 5, as GeräteDatenLesen
            // does.
            value /= 5;
            value = Math.Max(0, value);
            value = Math.Min(20, value);

            BcOA200Kommando lKommando = new BcOA200KommandoSetVol(value);
            SendeKommando(lKommando);
            mLautstärke = value * 5;
        }
    }

    /// <summary>
    /// Schliesszeitzeit für die drei Geräte TS-100, TS-200 und TS-200.2
    /// </summary>
    public virtual int Schliesszeit
    {
        get { return mSchliesszeit; }
        set
        {
            mSchliesszeit = value;
            // The command depends on the type detected by GeräteDatenLesen. The field is already
            // set before an unknown type throws.
            switch (mGeräteTyp)
            {
                case "TS-100":
                    {
                        BcOA200Kommando lKommando = new BcOA200KommandoSetOutput(value);
                        SendeKommando(lKommando);
                    }
                    break;
                case "TS-200.2":
                case "TS-200":
                    {
                        BcOA200Kommando lKommando = new BcOA200KommandoSetDoor(value);
                        SendeKommando(lKommando);
                    }
                    break;
                default:
                    // Reached for any type other than the three known ones, including before
                    // GeräteDatenLesen has set a type.
                    throw new NotImplementedException("Unbekannter Gerätetyp: " + mGeräteTyp);
            }
        }
    }

    /// <summary>
    /// Wiegand-Modus (auf den drei Geräten: TS-100, TS-200 und TS-200.2)
    /// </summary>
    public virtual int WiegandModus
    {
        get { return mWiegandModus; }
        set
        {
            mWiegandModus = value;
            BcOA200Kommando lKommando = new BcOA200KommandoSetWiegand(value);
            SendeKommando(lKommando);
        }
    }

    /// <summary>
    /// Liest die neuen Zeiteinträge vom Gerät. Achtung, danach müssen von im Gerät diese
    /// Einträge Einträge gelöscht werden!
    /// </summary>
    /// <param name="pDB">Datenbank mit bestehenden Einträgen</param>
    /// <returns></returns>
    public virtual int ZeiteinträgeLesen(TSZDB pDB, GlobaleDaten pGlobaleDaten)
    {
        /*
         * 1.    Letzten Zeiteintrag aus der Datenbank lesen
         * 2,    Zeiteintrag aus dem OA von der letzten Datennummer lesen
         * 3a.   Wenn letzter Zeiteintrag im OA neuer, alle Zeiteinträge der Optima übertragen
         * 3b.   Ist der letzte Zeitinrag im OA gleich oder älter wie in der Optima, bis 
         *       zum nächst kleineren übertragen 
         */
        BcOA200KommandoKqData lKommando1 = new();
        SendeKommando(lKommando1);

        BcOA200KommandoKqData lKommando2 = new();
        SendeKommando(lKommando2);

        // The record list is requested twice and both answers are compared after removing "()" and
        // line breaks. Any difference is treated as a transmission error and nothing is imported
        // or counted.
        if (!lKommando1.IstAntwortIdentisch(lKommando2))
        {
            mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, MethodBase.GetCurrentMethod().Name + " - Übertragungsfehler erkannt bei Gerät: {0}-{1}", GeräteTyp, Identifikation);
            // Übertragungsfehler gefunden (Übertragung + Wire -> 2 mal Antwort anforden und vergleich).
            return 0;
        }

        if (lKommando1.Einträge.Count > 0)
        {
            // Existing entries are searched from one minute before the first device record onward.
            // Duplicate detection below only sees entries in that window.
            List<TZeiteintrag> lBestehendeZeiteinträge = pDB.SucheZeiteinträge(null, null, null, lKommando1.Einträge[0].Zeitstempel.AddMinutes(-1.0), null, GeräteID);
            // On TS-200 with firmware v1.8 the records are cleared here right after reading,
            // because ZeiteinträgeLöschen does nothing for that combination. The count must be the
            // number just read.
            if ((mFirmwareVersion == "v1.8") && (GeräteTyp == "TS-200")) // Bug im Gerät mit Version der alten Firmware!
            {
                BcOA200KommandoKqClr lKommando = new(lKommando1.Einträge.Count);
                SendeKommando(lKommando);
            }

            FülleStempeleinträgeAb(pDB, lBestehendeZeiteinträge, lKommando1.Einträge, pGlobaleDaten);
        }
        // Returns the number of records read, not the number of new entries created. An empty
        // device returns 0 without touching the database.
        return lKommando1.Einträge.Count;
    }

    protected virtual List<TZeiteintrag> FülleStempeleinträgeAb(TSZDB pDB, List<TZeiteintrag> pBestehendeZeiteinträge, List<GeräteStempeleintrag> pEinträge, GlobaleDaten pGlobaleDaten)
    {
        Dictionary<int, TStempelFunktion> lStempelFunktionen = BcStempelFunktion.ListeDerStempelFunktionen(pDB);
        TGerät lGerät = pDB.SucheGeräte(null, GeräteID).FirstOrDefault();

        List<TZeiteintrag> lNeueEinträge = new();
        foreach (GeräteStempeleintrag lEintrag in pEinträge)
        {
            TBenutzer? lBenutzer = pDB.SucheMitarbeiter(null, pGeräteBenutzerNr: lEintrag.BenutzerNr).FirstOrDefault();
            if (lBenutzer is null)
            {
                mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, MethodBase.GetCurrentMethod().Name + " - Unbekannter Benutzer Nr. '{1}' auf Gerät '{0}' entdeckt!", this.Identifikation, lEintrag.BenutzerNr.ToString());
                lBenutzer = new()
                {
                    Aktiv = false,
                    GeraeteBenutzerNr = lEintrag.BenutzerNr
                };
                // An unknown user number gets an inactive placeholder which is also pushed to the
                // device with prior deletion. That record itself is then skipped, because the
                // branch below is an else.
                SpeichereBenutzer(lBenutzer, true, pGlobaleDaten);
            }
            else if (pBestehendeZeiteinträge.Find(pZeiteintrag => pZeiteintrag.Zeitpunkt.Equals(lEintrag.Zeitstempel) && pZeiteintrag.TBenutzer.Id.Equals(lBenutzer.Id) && pZeiteintrag.Funktion.FunktionsNummer.Equals(lEintrag.Status) && pZeiteintrag.TGeraet.Id.Equals(GeräteID)) == null)
            {
                // A status with no matching stamp function is logged and skipped like an unknown
                // user, so the records after it are still taken.
                if (!lStempelFunktionen.ContainsKey(lEintrag.Status))
                {
                    mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, MethodBase.GetCurrentMethod().Name + " - Unbekannte Stempelfunktion Nr. '{1}' auf Gerät '{0}' entdeckt!", this.Identifikation, lEintrag.Status.ToString());
                    continue;
                }
                TZeiteintrag lNeuerEintrag = BcZeiteinträge.NeuerZeitEintrag(pDB);
                lNeuerEintrag.TBenutzer = lBenutzer;
                lNeuerEintrag.Funktion = lStempelFunktionen[lEintrag.Status];
                lNeuerEintrag.TGeraet = lGerät;
                // lGerät comes from FirstOrDefault. If no device row exists for GeräteID, this
                // line throws.
                lNeuerEintrag.TerminalInfo = string.Format("{0}:{1}", lGerät.TCPAdresse, lGerät.TCPPort);
                lNeuerEintrag.Zeitpunkt = lEintrag.Zeitstempel;
                lNeuerEintrag.TAuftrag = lNeuerEintrag.Funktion.TAuftrag;
                if (pGlobaleDaten.SystemEinstellungen.AuftragsdatenInHWTerminalsÜbernehmen)
                {
                    // Order matters. Data taken from the last order is applied first, then the
                    // function's own order, step and cost centre override it, and the default cost
                    // centre is only used when none is set yet.
                    BcZeiteinträge.ÜbernehmeLetzteAuftragsdaten(pDB, lNeuerEintrag);
                }
                if (lNeuerEintrag.Funktion.TAuftrag != null)
                {
                    lNeuerEintrag.TAuftrag = lNeuerEintrag.Funktion.TAuftrag;
                }
                if (lNeuerEintrag.Funktion.TArbeitsschritt != null)
                {
                    lNeuerEintrag.TArbeitsschritt = lNeuerEintrag.Funktion.TArbeitsschritt;
                }
                if (lNeuerEintrag.Funktion.TKostenstelle != null)
                {
                    lNeuerEintrag.TKostenstelle = lNeuerEintrag.Funktion.TKostenstelle;
                }
                if (lNeuerEintrag.TKostenstelle == null)
                {
                    lNeuerEintrag.TKostenstelle = BcKostenstelle.BestimmeStandardKostenstelle(lGerät, lBenutzer);
                }
                lNeueEinträge.Add(lNeuerEintrag);
            }
        }
        // The new entries are returned but not saved here, and ZeiteinträgeLesen discards this
        // result.
        return lNeueEinträge;
    }

    /// <summary>
    /// Initialisiert das Gerät mit den Standardeinstellungen (siehe OA-200 Protokoll)
    /// </summary>
    public virtual void Initialisieren()
    {
        BcOA200KommandoSysClr lKommandoSysClr = new();
        SendeKommando(lKommandoSysClr);
    }

    /// <summary>
    /// Löscht die ersten x Einträge im Gerät
    /// </summary>
    /// <param name="pAnzahl">x = AnzahlEinträge</param>
    public virtual void ZeiteinträgeLöschen(int pAnzahl)
    {
        // Ansonsten gibt es ein noch unerforschtes Problem mit der Firmware v1.8 der TS-200: 
        // Es kann die im KQ_CLR Befehl anzugebende Anzahl nicht ausgewertet werden
        // Auch kein Reset aller Zähler durch SYS_RST hilft.
        // Lösung: SYS_CLR und neue Versuche ab Einträge Empfang funktioniert danach wieder! Bug im Gerät.
        if (!((mFirmwareVersion == "v1.8") && (GeräteTyp == "TS-200")))
        {
            BcOA200Kommando lKommando = new BcOA200KommandoKqClr(pAnzahl);
            SendeKommando(lKommando);
        }
    }

    /// <summary>
    /// Gleicht die aktuelle Zeit im Gerät mit der übergebenen ab.
    /// </summary>
    /// <param name="pAktuelleZeit">Aktuelle Zeit (normalerweise SystemDateTime.Now, kann für Tests überschrieben werden)</param>
    public virtual void UhrAbgleichen(DateTime pAktuelleZeit)
    {
        // Date and time go in separate commands. If the time command fails after the date was set,
        // the exception leaves mLetzterUhrenAbgleich unchanged.
        BcOA200KommandoSetDate lKommandoSetDate = new BcOA200KommandoSetDate(pAktuelleZeit);
        SendeKommando(lKommandoSetDate);
        BcOA200KommandoSetTime lKommandoSetTime = new BcOA200KommandoSetTime(pAktuelleZeit);
        SendeKommando(lKommandoSetTime);

        mLetzterUhrenAbgleich = pAktuelleZeit;
    }

    /// <summary>
    /// Speichert einen Benutzer auf dem Gerät. SYS_RST_FP muss am Ende von UploadBenutzerDaten() aufgerufen werden,
    /// ansonsten funktioniert der Erkennungsalgorithmus nicht mit diesem Benutzer.
    /// </summary>
    /// <param name="pBenutzer">Der Mitarbeiter</param>
    /// <param name="pVorgängigLöschen">Vorerst löschen, weil sonst die Kodierung der Fingerabdrücke nicht aktualisiert wird (Bug der OA-200-Firmware?)</param>
    public virtual void SpeichereBenutzer(TBenutzer pBenutzer, bool pVorgängigLöschen, GlobaleDaten pGlobaleDaten)
    {
        // Wenn der Benutzer ausgetreten ist, löschen
        if (pBenutzer.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit) | pVorgängigLöschen)
        {
            BcOA200Kommando lKommando;
            lKommando = new BcOA200KommandoYgDel(pBenutzer.GeraeteBenutzerNr);
            SendeKommando(lKommando);
        }
        // Nur hinzufügen wenn er nicht ausgetreten ist
        if (!pBenutzer.IstAusgetreten(pGlobaleDaten.Uhr.AktuelleZeit))
        {
            // Commas are removed from the name because the protocol separates fields with commas.
            string lName = pBenutzer._Name.Replace(",", "");
            BcOA200Kommando lKommando = new BcOA200KommandoYgMod(pBenutzer.GeraeteBenutzerNr, lName, pBenutzer.GeraetePasswort, pBenutzer.GeraeteKartenNr, pBenutzer.AuthentifizierungsmodusDB);
            SendeKommando(lKommando);

            Fingerabdruck lFPDB;
            byte[]? lBinär;
            // Fingerprint templates are uploaded only for TS-200 (V2006 format) and TS-200.2
            // (V2007 format), slots 0 and 1. TS-100 gets no templates.
            switch (mGeräteTyp)
            {
                case "TS-200":
                    {
                        BcFingerabdruckV2006 lFPReader = new();
                        lFPDB = new Fingerabdruck(pBenutzer.Fingerabdruck1V2006);
                        lBinär = lFPReader.DatenExtrahieren(lFPDB);
                        if (lBinär != null)
                        {
                            SpeicherFingerprintInDatei(pBenutzer, lBinär, 1);
                            lKommando = new BcOA200KommandoSendTemplet(pBenutzer.GeraeteBenutzerNr, 0, lBinär);
                            SendeKommando(lKommando);
                        }
                        lFPDB = new Fingerabdruck(pBenutzer.Fingerabdruck2V2006);
                        lBinär = lFPReader.DatenExtrahieren(lFPDB);
                        if (lBinär != null)
                        {
                            SpeicherFingerprintInDatei(pBenutzer, lBinär, 2);
                            lKommando = new BcOA200KommandoSendTemplet(pBenutzer.GeraeteBenutzerNr, 1, lBinär);
                            SendeKommando(lKommando);
                        }
                    }
                    break;
                case "TS-200.2":
                    lFPDB = new Fingerabdruck(pBenutzer.Fingerabdruck1V2007);
                    lBinär = BcFingerabdruckV2007.DatenExtrahieren(lFPDB);
                    if (lBinär != null)
                    {
                        SpeicherFingerprintInDatei(pBenutzer, lBinär, 1);
                        lKommando = new BcOA200KommandoSendTemplet(pBenutzer.GeraeteBenutzerNr, 0, lBinär);
                        SendeKommando(lKommando);
                    }
                    lFPDB = new Fingerabdruck(pBenutzer.Fingerabdruck2V2007);
                    lBinär = BcFingerabdruckV2007.DatenExtrahieren(lFPDB);
                    if (lBinär != null)
                    {
                        SpeicherFingerprintInDatei(pBenutzer, lBinär, 2);
                        lKommando = new BcOA200KommandoSendTemplet(pBenutzer.GeraeteBenutzerNr, 1, lBinär);
                        SendeKommando(lKommando);
                    }
                    break;
                case "TS-100":
                    break;
                default:
                    throw new NotImplementedException("Unbekannter Gerätetyp: " + mGeräteTyp);
            }
        }
    }

    static private void SpeicherFingerprintInDatei(TBenutzer pBenutzer, byte[] lBinär, int gFingerprintNummer)
    {
    }

    /// <summary>
    /// Gerät wurde gestartet und noch nicht überprüft.
    /// </summary>
    public bool IstNeuVerbunden
    {
        get { return mIstNeuVerbunden; }
        set { mIstNeuVerbunden = value; }
    }

    #region IGerät Members


    public DateTime LetzterUhrenAbgleich
    {
        get { return mLetzterUhrenAbgleich; }
    }

    /// <summary>
    /// Wird aufgerufen, nachdem der Abgleichsvorgang erfolgreich beendet wurde und nun die zuletzt erfolgreichen Abgleichszeitpunkte
    /// der Thema SyncLog nachgeführt wird.
    /// </summary>
    public void SetzeLetztenAbgleich(TGerät pGerät, DateTime pAktuellerGeräteAbgleich)
    {
        pGerät.LetzterAbgleichDB = pAktuellerGeräteAbgleich;
    }

    public void SpeichereGerätedaten() { }

    #endregion

    #region IDisposable Members

    /// <summary>
    /// Socketverbindungen abbauen.
    /// </summary>
    public void Dispose()
    {
        if (mVerbindung != null)
        {
            try
            {
                // Errors from each step are swallowed so the reference is always cleared. A failed
                // Disconnect also skips Shutdown and Close.
                mVerbindung.Disconnect(false);
                mVerbindung.Shutdown(SocketShutdown.Both);
                mVerbindung.Close();
            }
            catch (Exception)
            {
                /* Ignorieren */
            }
            mVerbindung = null;
        }
    }
    #endregion

    /// <summary>
    /// Liest die Identifikation der Gegenstation.
    /// </summary>
    public virtual void GeräteDatenLesen()
    {
        try
        {
            // SetReal(false) is sent before querying info, so SysInfo's answer should not be mixed
            // with real-time records.
            BcOA200Kommando lKommando = new BcOA200KommandoSetReal(false);
            SendeKommando(lKommando);

            BcOA200KommandoSysInfo lInfo = new();
            SendeKommando(lInfo);
            mIdentifikation = lInfo.Serienummer.ToString();
            mAdminPasswort = lInfo.AdminPW.ToString();
            // The device reports volume 0..20. Multiplying by 5 converts it back to the external
            // scale used by the Lautstärke setter.
            mLautstärke = lInfo.Lautstärke * 5;
            mSchliesszeit = lInfo.Schliesszeit;
            mFirmwareVersion = lInfo.SWVersion;

            BcOA200KommandoSysCount lCount = new();
            SendeKommando(lCount);
            // A negative fingerprint count identifies the TS-100. Otherwise the type comes from
            // the firmware version, and unknown versions fall back to TS-200.2.
            if (lCount.AnzFingerprints < 0)
                mGeräteTyp = "TS-100";
            else
            {
                switch (mFirmwareVersion)
                {
                    case "v2.5":
                        mGeräteTyp = "TS-200.2";
                        break;
                    case "v1.11":
                    case "v1.8":
                        mGeräteTyp = "TS-200";
                        break;
                    default:
                        mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, "Unbekannte TS-200 Firmware-Version " + mFirmwareVersion);
                        mGeräteTyp = "TS-200.2";
                        break;
                }
            }
        }
        catch (Exception)
        {
            // On any failure the socket is closed and the exception rethrown, so this object can
            // no longer communicate.
            Dispose();
            throw;
        }
    }

    protected virtual void SendeKommando(BcOA200Kommando pKommando)
    {
        int lVersuch = 0;
        while (true)
        {
            lVersuch += 1;
            if (SendeKommandoEinmal(pKommando))
                break;
            // After MaxVersuche failed attempts (3 by default) an ApplicationException ends the
            // sequence. Exceptions from AntwortAnalysieren are not retried.
            if (lVersuch >= pKommando.MaxVersuche)
                throw new ApplicationException("Keine Antwort von Gerät erhalten:" + Environment.NewLine +
                    "Befehl:" + pKommando.LiefereKommandoText() + Environment.NewLine+
                    "Gerät:" + mVerbindung.RemoteEndPoint);
            mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, MethodBase.GetCurrentMethod().Name + " -  Erneuter Versuch: "+pKommando.LiefereKommandoText());
        }
    }
    protected virtual bool SendeKommandoEinmal(BcOA200Kommando pKommando)
    {
        StarteKommunikation();
        // Waits for the previous command's processing time plus the shared pause before sending.
        // Both fields are static, so one device's slow command or pause growth also delays every
        // other connection.
        Thread.Sleep(mLetzteKommandoVerarbeitungsZeit + mKommunikationsPause);

        // KeepAlive-Daten aus dem Weg räumen, welche das OA-200 produziert.
        int lLength = mVerbindung.Available;
        if (lLength > 0)
        {
            byte[] lData = new byte[lLength];
            mVerbindung.Receive(lData, lLength, SocketFlags.None);
            FlushAntwortSenden();
            mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, MethodBase.GetCurrentMethod().Name + "Flush: " + Encoding.ASCII.GetString(lData));
        }

        // Befehl senden!
        byte[] lCMDData = pKommando.LiefereKommandoBytes();
        mLogger.Log(Cytanex4.Common.Logging.Level.DiagnosticVerbose, "{1}-{2}-{0}", Encoding.ASCII.GetString(lCMDData), MethodBase.GetCurrentMethod().Name, mVerbindung.RemoteEndPoint.ToString());
        mVerbindung.Send(lCMDData, 0, lCMDData.Length, SocketFlags.None);
        Thread.Sleep(mDatenPause);

        // Auf Antwort warten
        DateTime lTimeout = new(0);
        TimeoutNachführen(ref lTimeout, pKommando.Timeout);
        bool lKommandoKomplett = false;
        while (!lKommandoKomplett && !TimeoutAbgelaufen(lTimeout))
        {
            lLength = mVerbindung.Available;
            if (lLength > 0)
            {
                byte[] lData = new byte[lLength];
                mVerbindung.Receive(lData, lLength, SocketFlags.None);
                mLogger.Log(Cytanex4.Common.Logging.Level.DiagnosticVerbose, "{1}-{2}-{0}", lLength.ToString() + " Bytes empfangen:" + Encoding.ASCII.GetString(lData, 0, lLength), MethodBase.GetCurrentMethod().Name, mVerbindung.RemoteEndPoint.ToString());
                lKommandoKomplett = pKommando.IstDieAntwortKomplett(lData);
                // The timeout restarts on every received chunk, so a device that keeps trickling
                // data can extend the wait beyond pKommando.Timeout in total.
                TimeoutNachführen(ref lTimeout, pKommando.Timeout);
                if (!lKommandoKomplett)
                {
                    mLogger.Log(Cytanex4.Common.Logging.Level.DiagnosticVerbose, "Daten erhalten, aber nicht komplett: " + Encoding.ASCII.GetString(lData));
                    // A bare "()" while waiting means the device likely ignored the command. The
                    // shared pause grows by 25 ms per occurrence up to 500 ms, e.g. 0 → 25 → 50,
                    // and is never reduced again.
                    if (Encoding.ASCII.GetString(lData) == "()")
                    {
                        if (mKommunikationsPause < 500)
                        {
                            mKommunikationsPause += 25;
                            mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, "Neue KommunikationsPause: " + mKommunikationsPause);
                        }
                        mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, "KeepAlive von Gerät empfangen! Gerät hat evtl. Befehl nicht erkannt!" + Environment.NewLine +
                                "Befehl:" + pKommando.LiefereKommandoText() + Environment.NewLine +
                                "Gerät:" + mVerbindung.RemoteEndPoint);
                        // Beim OA-200 kommt scheinbar auf einen gesendeten GET_REAL immer ein () zurück, auch lange bevor das Gerät 
                        // die Antwort senden kann im Extremfall.
                        return false;
                    }

                }
            }
            if (!lKommandoKomplett)
                Thread.Sleep(mDatenPause);
        }
        // Stored even on timeout so the next command waits long enough for the device to finish
        // this one.
        mLetzteKommandoVerarbeitungsZeit = pKommando.Verarbeitungszeit;

        if (lKommandoKomplett)
            //Kommando noch auswerten!
            pKommando.AntwortAnalysieren();
        else
        {
            //Timeout abgelaufen - Kommando kam nicht komplett
            mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, "Kommunikations Timeout beim Warten auf Antwort" + Environment.NewLine +
                "Befehl:" + pKommando.LiefereKommandoText() + Environment.NewLine +
                "Gerät:" + mVerbindung.RemoteEndPoint);
            return false;
        }

        return true;
    }

    // Vor jedem Befehl müssen wir sicherstellen, dass die Verbindung noch besteht - es kann sein, dass ein Gerät auf ein einfaches "()"
    // keine Antwort sendet und so die Verbindung unterbricht - bzw. die Empfangsdaten verschluckt sind.
    // Siehe auch Ticket: 30476
    protected virtual void FlushAntwortSenden()
    {
        // Answers the device's keep-alive with "()" and a newline, so the connection stays open
        // before the real command is sent.
        mVerbindung.Send(Encoding.ASCII.GetBytes("()" + Environment.NewLine));
    }

    private bool TimeoutAbgelaufen(DateTime pTimeout)
    {
        // True once the deadline is in the past. Based on local DateTime.Now, so a clock change
        // during a wait shortens or lengthens it.
        return pTimeout.CompareTo(DateTime.Now) < 0;
    }

    private void TimeoutNachführen(ref DateTime pTimeout, int pMilliseconds)
    {
        pTimeout = DateTime.Now.AddMilliseconds(pMilliseconds);
    }



    #region IGerät Members


    public int Standardfunktion { get; set; }

    #endregion

    public DateTime VerbindungAufgebautAm
    {
        get { return mVerbindungAufgebautAm; }
        set { mVerbindungAufgebautAm = value; }
    }

    public void SpeichereBenutzerSaldoAufGerät(TSZDB pDB, IAbgleichLog pAbgleichLog, GlobaleDaten pGlobaleDaten, List<MitarbeiterSaldoInformation> pSaldoInformationen)
    { }

    public void SpeichereStempelfunktionen(List<TStempelFunktion> pStempelfunktionen)
    { }

    public void SpeichereZeitschema(Zeitschema pZeitschema)
    { }
}


/// <summary>
/// Diese Klasse repräsentiert eine Anfrage an ein OA-200 Gerät.
/// </summary>
internal abstract class BcOA200Kommando
{
    static readonly private Cytanex4.Common.Logging.ILogger mLogger = Cytanex4.Common.Logging.LogFactory.Neu(MethodBase.GetCurrentMethod().DeclaringType!);

    /// <summary>
    /// Diese Klasse muss für ein spezielles Kommando überschrieben werden und den Kommandotext
    /// für jedes Kommando erstellen.
    /// </summary>
    /// <returns></returns>
    internal abstract string LiefereKommandoText();

    /// <summary>
    /// Diese Klasse muss pro Kommando überschrieben werden und gibt die Antwort bei einem Kommando zurück.
    /// </summary>
    /// <param name="pAntwort"></param>
    protected abstract bool AntwortIstKomplett(string pAntwort);

    protected virtual string LiefereKommandoText(params string[] pParameterListe)
    {
        // Each parameter is made safe for the text protocol. Commas would split fields, and
        // parentheses would end the frame early, so they become "-" and "[" "]". Null entries stay
        // null and join as empty fields.
        for (int L = 0; L < pParameterListe.Length; L++)
        {
            if (pParameterListe[L] != null)
            {
                pParameterListe[L] = pParameterListe[L].Replace(",", "-");   // Komma als Trennzeichen!
                pParameterListe[L] = pParameterListe[L].Replace("ä", "ae");
                pParameterListe[L] = pParameterListe[L].Replace("ö", "oe");
                pParameterListe[L] = pParameterListe[L].Replace("ü", "ue");
                pParameterListe[L] = pParameterListe[L].Replace("é", "e");
                pParameterListe[L] = pParameterListe[L].Replace("è", "e");
                pParameterListe[L] = pParameterListe[L].Replace("ê", "e");
                pParameterListe[L] = pParameterListe[L].Replace("ë", "e");
                pParameterListe[L] = pParameterListe[L].Replace("à", "a");
                pParameterListe[L] = pParameterListe[L].Replace("á", "a");
                pParameterListe[L] = pParameterListe[L].Replace("â", "a");
                pParameterListe[L] = pParameterListe[L].Replace("(", "[");   // Klammer auflösen in eckige Klammer
                pParameterListe[L] = pParameterListe[L].Replace(")", "]");
            }
        }
        // Every command frame starts with "(0," and ends with ")", e.g. parameters "A","B" give
        // "(0,A,B)".
        return "(0," + String.Join(",", pParameterListe) + ")";
    }
    /// <summary>
    /// Gibt die Details des Kommandos als Feld zurück. Die Specials werden noch angezeigt.
    /// </summary>
    internal virtual byte[] LiefereKommandoBytes()
    {
        string lCMDText = LiefereKommandoText();
        byte[] lCMDData = Encoding.ASCII.GetBytes(lCMDText);
        return lCMDData;
    }

    internal virtual bool IstDieAntwortKomplett(byte[] pAntwort)
    {
        // Chunks are appended to everything received so far, so completeness is always judged on
        // the whole answer.
        byte[] lNeueAntwort = new byte[mAntwort.Length + pAntwort.Length];
        mAntwort.CopyTo(lNeueAntwort, 0);
        pAntwort.CopyTo(lNeueAntwort, mAntwort.Length);
        mAntwort = lNeueAntwort;
        string lAntwortString = Encoding.ASCII.GetString(mAntwort);
        return AntwortIstKomplett(lAntwortString);
    }

    /// <summary>
    /// Antwort analysieren - soll von der abgeleiteten Klasse überschrieben werden, kann aber
    /// für die meisten Kommandos auch aufgerufen werden.
    /// </summary>
    internal virtual void AntwortAnalysieren()
    {
        mLogger.Log(Cytanex4.Common.Logging.Level.InformationImportant, MethodBase.GetCurrentMethod().Name + " - Antwort: {0}", Encoding.ASCII.GetString(mAntwort));
        AntwortAnalysieren(Encoding.ASCII.GetString(mAntwort));
        if (!BefehlWarErfolgreich())
            throw new Exception(string.Format(MethodBase.GetCurrentMethod().Name + " - Befehl war nicht erfolgreich!! Befehl:{0} Antwort:{1}", LiefereKommandoText(), Encoding.ASCII.GetString(mAntwort)));
    }

    protected virtual void AntwortAnalysieren(string pAntwort)
    {
        // Normalerweise ist das letzte Wort das Resultat, es gibt aber auch Ausnahmen.
        string[] lAntwortListe = AntwortAufteilen(ref pAntwort);
        // By default the last comma-separated field is taken as the result code. For an empty
        // answer this is "".
        mResultat = lAntwortListe[lAntwortListe.Length - 1].Trim();
    }

    public bool IstAntwortIdentisch(BcOA200Kommando pKommando)
    {
        string lAntwortString1 = AntwortString(this);
        string lAntwortString2 = AntwortString(pKommando);
        return lAntwortString1.Equals(lAntwortString2);
    }

    private string AntwortString(BcOA200Kommando pKommando)
    {
        string lAntwort = Encoding.ASCII.GetString(pKommando.mAntwort);
        return lAntwort.Replace("()", "").Replace('\r'.ToString(), "").Replace('\n'.ToString(), "");
    }

    protected virtual bool BefehlWarErfolgreich()
    {
        // Only an exact lower-case "ok" counts as success. Anything else makes AntwortAnalysieren
        // throw.
        return mResultat.Equals("ok");
    }

    protected string[] AntwortAufteilen(ref string pAntwort)
    {
        // Removes all parentheses, including those of keep-alive frames, and Windows line breaks
        // before splitting on commas.
        pAntwort = pAntwort.Replace("(", "");
        pAntwort = pAntwort.Replace(")", "");
        pAntwort = pAntwort.Replace(Environment.NewLine, "");
        return pAntwort.Split(",".ToCharArray());
    }

    protected byte[] mAntwort = new byte[0];
    protected string mResultat = "";
    protected int mTimeout = 5000;
    protected int mVerarbeitungszeit = 250;
    protected int mMaxVersuche = 3;

    public virtual int Timeout { get { return mTimeout; } }
    /// <summary>
    /// Wie lange bis die Antwort des Gerätes sicher parat ist.
    /// </summary>
    public virtual int Verarbeitungszeit { get { return mVerarbeitungszeit; } }
    public virtual int MaxVersuche { get { return mMaxVersuche; } }

    protected BcOA200Kommando()
    { }
}
