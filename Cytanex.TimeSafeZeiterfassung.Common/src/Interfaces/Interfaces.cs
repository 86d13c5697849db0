using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using Cytanex.TimeSafeZeiterfassung.Common.Daten;

namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
  /// <summary>
  /// Returns a native handle for a new preview object.
  /// </summary>
  public delegate IntPtr ErzeugeNeuesVorschauObjekt();

  #region IIdentifikationsServer

  public delegate void FehlerAufgetretenEventHandler<GenerischerParameterTyp>(IIdentifikationsServer pQuelle, GenerischerParameterTyp pParameter);

  /// <summary>
  /// Source of identification reads. Starte and Stoppe bracket the period in which its events fire.
  /// </summary>
  public interface IIdentifikationsServer
  {
    void Starte();
    void Stoppe();
    event IdentifikationGelesenEventHandler<IdentifikationGelesenEventArgs> IdentifikationGelesen;
    event FehlerAufgetretenEventHandler<FehlerAufgetretenEventArgs> FehlerAufgetreten;
  }

  #endregion

  #region IGeräteServer

  /// <summary>
  /// Raises NeuesGerät for devices it finds between Starte and Stoppe.
  /// </summary>
  public interface IGeräteServer
  {
    event NeuesGerätEventHandler NeuesGerät;
    void Starte();
    void Stoppe();
  }

  #endregion

  #region IGerät

  /// <summary>
  /// Contract for one clock terminal. Communication runs between StarteKommunikation and
  /// BeendeKommunikation. Implementations hold resources that must be released with Dispose.
  /// </summary>
  public interface IGerät : IDisposable
  {
    void BeendeKommunikation();

    void StarteKommunikation();

    string GeräteTyp { get; }
    string Identifikation { get; }
    string Standardbeschreibung { get; }
    /// <summary>
    /// Settable because the id is assigned when the terminal is bound to a stored device.
    /// </summary>
    Guid GeräteID { get; set; }

    int Lautstärke { get; set; }

    DateTime VerbindungAufgebautAm { get; set; }

    string AdminPasswort { get; }

    string FirmwareVersion { get; }
    string Serienummer { get; }
    /// <summary>
    /// Interne Geräte-IDs werden gelesen. Danach sind die Verweise für die Benutzer intern stimmig
    /// </summary>
    void GeräteDatenLesen();
    /// <summary>
    /// Holt alle Zeiteinträge des Geräts. Diese werden der Datenbank hinzugefügt (falls noch nicht vorhanden)
    /// </summary>
    /// <param name="pDB"></param>
    /// <returns></returns>
    int ZeiteinträgeLesen(TSZDB pDB, GlobaleDaten pGlobaleDaten);

    /// <summary>
    /// Löscht eine bestimmte Anzahl der gespeicherten Datensätze ebend der ältesten das Parmeter ist immer im Vielfachen von 20 definiert
    /// ist der Paramter 3 werden alle älteste gespeicherten Datensätze im Packet von 20 gelöscht ist der Parameter 0 werden alle Daten gelöscht 
    /// </summary>
    /// <param name="pAnzahl">Anzahl der Zeiteinträge die gelöscht werden sollten im Vielfacher von 20 </param>
    void ZeiteinträgeLöschen(int pAnzahl);
    /// <summary>
    /// setzt die Uhrzeit auf dem Gerät auf das angegebene Datum, resp Zeit
    /// </summary>
    /// <param name="pAktuelleZeit"></param>
    void UhrAbgleichen(DateTime pAktuelleZeit);
    /// <summary>
    /// setzt einmalige Geräteeigenschaften: zzt. Schliesszeit, WiegandModus, WillkommensText, FP-Präzision
    /// wird nach der Erstzuweisung eines Geräts ausgelöst.
    /// </summary>
    void Initialisieren();
    /// <summary>
    /// Schliesszeit, WiegandModus, WillkommensText and FPPraezision are written to the terminal by
    /// Initialisieren.
    /// </summary>
    int Schliesszeit { get; set; }
    int WiegandModus { get; set; }
    string WillkommensText { get; set; }
    /// <summary>
    /// Falls kein FP-Modus definiert ist, wird 0 zurückgegeben
    /// </summary>
    int? FPPraezision { get; set; }
    /// <summary>
    /// Standardfunktion is not one of the values named for Initialisieren.
    /// </summary>
    int Standardfunktion { get; set; }
    string TCPAdresse { get; }
    /// <summary>
    /// Together with TCPAdresse, this gives the terminal's network endpoint.
    /// </summary>
    int TCPPort { get; }

    /// <summary>
    /// Fügt einen Benuzter dem Gerät hinzu.
    /// Der Benutzer wird automatisch der Gruppe "1" zugewiesen
    /// </summary>
    /// <param name="pBenutzer"></param>
    /// <param name="pGlobaleDaten"></param>
    void SpeichereBenutzer(TBenutzer pBenutzer, Boolean pVorgängigLöschen, GlobaleDaten pGlobaleDaten);

    /// <summary>
    /// Wird true, sobald Geräte gestartet wird.
    /// Dadurch kann gesteuert werden, ob der Benutzer während eines Updates nur geändert will. (alter Wert wird gelöscht und dann neu gesetzt
    /// resp, ob ein neuer Benutzer erfasst wird. (der alte wird nicht zuvor gelöscht)
    /// </summary>
    bool IstNeuVerbunden { get; set; }

    /// <summary>
    /// Aktuelleste Abgleichzeit der Uhr der Geräteplattform (auf dem Server)
    /// </summary>
    DateTime LetzterUhrenAbgleich { get; }

    /// <summary>
    /// Sagt aus, ob SpeichereBenutzer aufgerufen werden muss. (is_NotUpdated = 1 gesetzt wurde, resp. die interne
    /// Update-Tabelle in TSZDB einen Eintrag enthält)
    /// </summary>
    bool BenutzerSpeichernIstNotwendig { get; }

    /// <summary>
    /// Sagt aus, ob die Geräteparameter (WiegandModus etc) noch nicht auf das Gerät aktualisiert wurden.
    /// </summary>
    bool GeräteDatenSpeichernNotwendig { get; }

    /// <summary>
    /// Sagt aus, ob UhrAbgleichen aufgerufen werden muss (d.h. Eintrag in AbgleichUhrAbfragen existiert)
    /// </summary>
    bool GeräteUhrAbgleichenNotwendig { get; }

    /// <summary>
    /// Versucht die Mitarbeiter, welche der benutzen Gruppe zugeordnet sind auf das Gerät zu speichern
    /// </summary>
    /// <param name="pDB"></param>
    /// <param name="pAbgleichLog"></param>
    /// <param name="pGlobaleDaten"></param>
    /// <param name="pSaldoInformationen"></param>
    void SpeichereBenutzerSaldoAufGerät(TSZDB pDB, IAbgleichLog pAbgleichLog, GlobaleDaten pGlobaleDaten, List<MitarbeiterSaldoInformation> pSaldoInformationen);
    /// <summary>
    /// Versucht die Stempel, welche der benutzten Gruppe zugeordnet sind auf das Gerät zu speichern
    /// </summary>
    /// <param name="pStempelfunktionen"></param>
    void SpeichereStempelfunktionen(List<TStempelFunktion> pStempelfunktionen);
    /// <summary>
    /// Versucht die Zeitschema, welche der benutzten Gruppe zugeordnet sind auf das Gerät zu speichern
    /// </summary>
    /// <param name="pZeitschema"></param>
    void SpeichereZeitschema(Zeitschema pZeitschema);
    /// <summary>
    /// Speichert die Gerätedaten
    /// </summary>
    void SpeichereGerätedaten();
    /// <summary>
    /// Setzt den AbgleichTimestamp auf den angegebenen Zeitpunkt. Dies ist nötig für das Berichten von erfolgreichen Gerätekommunikationen
    /// </summary>
    /// <param name="pGerät"></param>
    /// <param name="pAktuellerGeräteAbgleich"></param>
    void SetzeLetztenAbgleich(TGerät pGerät, DateTime pAktuellerGeräteAbgleich);
  }

  #endregion

  #region IBerichtExport

  /// <summary>
  /// Writes a report either to a named file or to a caller-supplied stream.
  /// </summary>
  public interface IBerichtExport
  {
    void Export(IBericht pBericht, string pDateiname);
    void Export(IBericht pBericht, Stream pDaten);
  }

  #endregion

  #region IBerichtsDaten

  public interface IBericht
  {
    /// <summary>
    /// The report's rows, exposed as an untyped list for the exporter.
    /// </summary>
    System.Collections.IList DatenQuelle { get; }
  }

  #endregion

  #region IBarcodeID

  /// <summary>
  /// Implemented by objects that can be identified by a barcode number.
  /// </summary>
  public interface IBarcodeID
  {
    string BarcodeNummer { get; }
  }

  #endregion

  #region IAuftragsObjekt

  /// <summary>
  /// Links an object to an order, a work step and a cost centre.
  /// </summary>
  public interface IAuftragsObjekt
  {
    TAuftrag TAuftrag { get; set; }
    TArbeitsschritt TArbeitsschritt { get; set; }
    TKostenstelle TKostenstelle { get; set; }
  }

  #endregion

  #region IDatenObjekt

  /// <summary>
  /// LetzteAenderung is a string, not a timestamp.
  /// </summary>
  public interface IDatenObjekt
  {
    string LetzteAenderung { get; set; }
  }

  #endregion

  #region IBcKomponente

  /// <summary>
  /// Hook called while a data object is being saved, with the database and the time of saving.
  /// </summary>
  public interface IBcKomponente
  {
    void ObjektWirdGespeichert(TSZDB pDB, IDatenObjekt pObjekt, DateTime pZeitpunkt);
  }

  #endregion

  /// <summary>
  /// A single check run against a new daily sum. Errors found are appended to the two Guid lists
  /// supplied by the caller, one for all bookings and one for active bookings.
  /// </summary>
  public interface IRegel
  {
    /// <param name="pTagessumme">neuste Tagessumme: wird gegen bestehende Liste überprüft</param>
    /// <param name="pTagessummenDesMitarbeiters">Liste der Tagessummen des Users, basierend auf der DB</param>
    /// <param name="pListeDerFehlerInAllenBuchungen">Ergebnis-Parameter: Liste aller Fehler, welche nicht nur vorhanden sind, sondern auch angezeigt werden</param>
    /// <param name="pListeDerFehlerInAktivenBuchungen">Ergebnis-Params: Liste aller Fehler welche in aktive Buchungen angezeigt wird</param>
    /// <returns>true falls Prüfung kein Fehler(darunter sind AnzeigenFehler zu verstehen)</returns>
    Boolean Prüfe(TTagessumme pTagessumme, SortedList<DateTime, TTagessumme> pTagessummenDesMitarbeiters, IRegelPrüfer pRegelPrüfer, List<Guid> pListeDerFehlerInAllenBuchungen, List<Guid> pListeDerFehlerInAktivenBuchungen, GlobaleDaten pGlobaleDaten);
  }
}
