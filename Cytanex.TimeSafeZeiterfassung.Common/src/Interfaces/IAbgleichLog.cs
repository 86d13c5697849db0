/*
 * Contract for recording events of the device synchronisation: start and stop, device connection,
 * initialisation and updates, clock, employee and balance updates, errors, and sent mails. Every
 * method takes the database context and an explicit timestamp, so the caller, not the logger,
 * decides the time recorded.
 */
using System;

namespace Cytanex.TimeSafeZeiterfassung.Common.Interfaces
{
  using Cytanex.TimeSafeZeiterfassung.Common.Daten;

  public interface IAbgleichLog
  {
    /// <summary>
    /// Takes both a device and a user, so one information entry can refer to both.
    /// </summary>
    void AllgemeineInformation(TSZDB pDB, IGerät lGerät, TBenutzer lBenutzer, DateTime pZeitpunkt, string pInformation);
    void GeräteInitialisierung(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt);
    void AbgleichErfolgreichBeendet(TSZDB pDB, IGerät pGerät, string pInfo, DateTime pZeitpunkt);
    void AllgemeinerGeräteFehler(TSZDB pDB, IGerät pGerät, Exception pFacException, DateTime pZeitpunkt);
    /// <summary>
    /// Unlike AllgemeinerGeräteFehler, this takes a URL instead of a device, for failures not tied
    /// to one device; pLoggeAlsInfo is false when omitted.
    /// </summary>
    void AllgemeinerFehler(TSZDB pDB, string pURL, Exception pFacException, DateTime pZeitpunkt, bool pLoggeAlsInfo = false);
    void AbgleichWurdeGestartet(TSZDB pDB, DateTime pZeitpunkt, string pName);
    void AbgleichWurdeGestoppt(TSZDB pDB, DateTime pZeitpunkt, string pName);
    void GeräteUpdate(TSZDB pDB, IGerät lGerät, DateTime pZeitpunkt);
    void GeräteVerbindung(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt);
    void UhrUpdate(TSZDB pDB, IGerät lGerät, DateTime pZeitpunkt);
    void MitarbeiterUpdate(TSZDB pDB, IGerät lGerät, TBenutzer lBenutzer, DateTime pZeitpunkt);
    void SaldoUpdate(TSZDB pDB, IGerät pGerät, DateTime pZeitpunkt);
    void MailVersendet(TSZDB pDB, string pEmpfänger, string lBetreff, string pMailServer, DateTime pZeitpunkt);
  }
}
